#!/usr/bin/env python3
"""Stands in for the SMS gateways the program sends through, which can't be had: the angelsmsws
SendSms service (channels 1 and 2: Vallalia.Common.Sms01/Sms02) and the yfdx ISmsService
(channel 0: Vallalia.Common.WZSms818). A local SOAP 1.1 server on 127.0.0.1 (document/literal,
namespace http://tempuri.org/) at the addresses App.config gives the two proxies.

  Send(name, pwd, dst, msg)                    "1" sent
  GetLeft(name, pwd)                           the account's balance
  smsSend(orgCode, subCode, userName, passWord, mobiles, content, sendTime, extCode, reserve)
                                               "1" sent, "-21" outside the allowed hours,
                                               "-4" a refused word
  account(orgCode, userName, passWord)         the account's balance
Both services: "-1" unknown account or wrong password, "-3" balance below the number count.
dst/mobiles hold numbers separated by ',' (a trailing ',' as the callers send it). Each number
sent lowers the balance by one and adds a line to the outbox file:
  time TAB service TAB account TAB number TAB message
"""
import argparse
import datetime
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

NS = "http://tempuri.org/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"


def main():
    ap = argparse.ArgumentParser(description="Local SMS gateway (SOAP 1.1) on 127.0.0.1")
    ap.add_argument("--port", type=int, default=18818)
    ap.add_argument("--outbox", default="smsoutbox.txt")
    ap.add_argument("--account", action="append", default=[], metavar="NAME:PASSWORD:BALANCE")
    ap.add_argument("--refuse", default="发票,代开", help="refused words, separated by ','")
    ap.add_argument("--hours", default="0-24", help="hours the 818 channel may send in, from-to")
    a = ap.parse_args()
    accounts = {}
    for s in a.account:
        name, pwd, left = s.rsplit(":", 2)
        accounts[name] = [pwd, int(left)]
    words = [w for w in a.refuse.split(",") if w]
    hour_from, hour_to = (int(h) for h in a.hours.split("-"))

    def send(service, name, pwd, dst, msg, hours=False):
        if name not in accounts or accounts[name][0] != pwd:
            return "-1"
        if hours and not hour_from <= datetime.datetime.now().hour < hour_to:
            return "-21"
        if any(w in msg for w in words):
            return "-4"
        numbers = [n.strip() for n in dst.split(",") if n.strip()]
        if accounts[name][1] < len(numbers):
            return "-3"
        accounts[name][1] -= len(numbers)
        now = datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")
        text = " ".join(msg.split("\t")).replace("\r", " ").replace("\n", " ")
        with open(a.outbox, "a", encoding="utf-8") as f:
            for n in numbers:
                f.write("\t".join((now, service, name, n, text)) + "\n")
        return "1"

    def left(name, pwd):
        if name not in accounts or accounts[name][0] != pwd:
            return "-1"
        return str(accounts[name][1])

    ops = {
        "Send": lambda p: send("SendSms", p["name"], p["pwd"], p["dst"], p["msg"]),
        "GetLeft": lambda p: left(p["name"], p["pwd"]),
        "smsSend": lambda p: send("ISmsService", p["userName"], p["passWord"], p["mobiles"],
                                  p["content"], hours=True),
        "account": lambda p: left(p["userName"], p["passWord"]),
    }

    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
            try:
                call = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
                op = call.tag.split("}")[-1]
                params = {c.tag.split("}")[-1]: c.text or "" for c in call}
                inner = "<%sResponse xmlns=\"%s\"><%sResult>%s</%sResult></%sResponse>" % (
                    op, NS, op, escape(ops[op](params)), op, op)
                status = 200
            except Exception as ex:
                inner = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s</faultstring></soap:Fault>" % escape(repr(ex))
                status = 500
            data = ("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"%s\">"
                    "<soap:Body>%s</soap:Body></soap:Envelope>" % (SOAP, inner)).encode("utf-8")
            self.send_response(status)
            self.send_header("Content-Type", "text/xml; charset=utf-8")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def log_message(self, *args):
            pass

    HTTPServer(("127.0.0.1", a.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
