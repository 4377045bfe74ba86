/*
 * Sends text messages and reads the account balance through an ISmsService instance, passing Name
 * as two of the arguments in each call. Sending applies the same signature check as Sms02 and maps
 * the known result codes to readable messages.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using Vallalia.Common.cn.yfdx;

namespace Vallalia.Common
{
	public class WZSms818
	{
		public WZSms818()
		{
		}

		private string Name;
		private string Pwd;

		ISmsService sv = new ISmsService();
		
		public WZSms818(string strName, string strPwd)
		{
			this.Name = strName;
			this.Pwd = strPwd;

		}

		public string SingleSend(string dst, string msg)
		{
			try
			{
				dst = dst.Replace(";",",");
                int iStart = msg.LastIndexOf("【");
                int iClose = msg.LastIndexOf("】");
                // Same rule as Sms02: the message ends with 】, the text inside the last brackets
                // is not empty, and 【 is at index 2 or later.
                if ((iClose + 1 == msg.Length) && (iStart < iClose - 1) && (iStart>1))
                {
                            string rd = this.sv.smsSend(this.Name, "", this.Name, this.Pwd,
                                                        dst, msg, "", "", "");
                            // Codes "1", "-21" and "-4" get their own messages; any other code is
                            // echoed back in the failure text.
                            if (rd == "1")
                                return "发送成功";
                            else if (rd == "-21")
                                return "发送失败, 非允许发送时间段";
                            else if (rd == "-4")
                                return "发送失败, 内容包含不合法文字";
                            else
                                return "发送失败, 错误代码:" + rd + "";
                }
                else
                {
                    return "发送失败, 签名格式不正确";
                }
			}
			catch(System.Exception Ex)
			{
				return "发送失败！网络错误";
			}
		}
	
		public int GetLeft()
		{
			try
			{
				// A result that does not parse as an integer gives -1, just as a failed call does.
				string rstring = this.sv.account(this.Name, this.Name, this.Pwd).ToString();
				return int.Parse(rstring);
			}
			catch(Exception Ex)
			{
				return -1;
			}
		}
	}
}
