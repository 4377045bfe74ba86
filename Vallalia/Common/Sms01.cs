/*
 * Sends a text message through the SendSms instance with the stored name and password, and reads
 * the remaining balance; both methods turn any exception into a fixed failure result instead of
 * throwing.
 */
using System;
using Vallalia.Common.angelsmsws;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Vallalia.Common
{
	public class Sms01
	{
		public Sms01()
		{
		}

		private string Name;
		private string Pwd;

		SendSms sv = new SendSms();
		
		public Sms01(string strName, string strPwd)
		{
			this.Name = strName;
			this.Pwd = strPwd;

		}

		public string SingleSend(string dst, string msg)
		{
			try
			{
				// Semicolons in the recipient list become commas; a result of "1" is reported as
				// success and any other result is shown as an error code.
				dst = dst.Replace(";",",");
				string rd = this.sv.Send(this.Name, this.Pwd, dst, msg);
				if (rd == "1")
					return "发送成功";
				else
					return "发送失败, 错误代码:"+rd+"";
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
				string rstring = this.sv.GetLeft(this.Name, this.Pwd).ToString();
				return int.Parse(rstring);
			}
			catch(Exception Ex)
			{
				return -1;
			}
		}
	}
}
