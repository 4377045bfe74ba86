/*
 * Wraps remote SMS web-service proxies so callers can send a message, read the remaining message
 * count and, in one case, fetch received replies. Each wrapper class holds an account name and
 * password, which it passes on every call, and its own proxy instance. Sending returns a readable
 * Chinese status string and never throws from inside its try block. The balance methods return -1
 * when the call throws. The classes built on the `cn.umob.dx` proxy differ only in the fixed
 * numeric string they pass to the service.
 */
using System;

namespace Vallalia.Common
{
	/// <summary>
	/// Sends and checks balance through `cn.umob.dx.Service1`, always passing the fixed string
	/// "1012802" together with the stored credentials.
	/// </summary>
	public class Sms
	{
		private string Name;
		private string Pwd;
		/// <summary>
		/// A new proxy is created per instance, so separate `Sms` objects never share a connection
		/// object.
		/// </summary>
		private cn.umob.dx.Service1 sv = new cn.umob.dx.Service1();

		public Sms()
		{
		}

		/// <summary>
		/// The parameterless constructor leaves `Name` and `Pwd` null, and they are passed to the
		/// service as null.
		/// </summary>
		public Sms(string strName, string strPwd)
		{
			Name = strName;
			Pwd = strPwd;
		}

		public string SingleSend(string dst, string msg)
		{
			cn.umob.dx.CSubmitState r = new cn.umob.dx.CSubmitState();
			try
			{
				// Semicolons become commas, and then the final character is dropped. For example,
				// "a;b;" becomes "a,b," and then "a,b". A trailing separator is therefore
				// expected. An empty `dst` makes `Remove` throw, and that exception lands in the
				// catch below.
				dst = dst.Replace(";", ",");
				dst = dst.Remove(dst.Length - 1, 1);//去除最后一个逗号
				r = sv.g_Submit(Name, Pwd, "", "1012802", dst, msg);
				// Only `State` 0 counts as success. Any other value is shown in the message, e.g.
				// "发送失败, 错误代码:5".
				if (r.State == 0)
					return "发送成功";
				else
					return "发送失败, 错误代码:" + r.State + "";
			}
			catch (Exception)
			{
				// Every exception maps to this network-error text, including exceptions from the
				// string handling above.
				return "发送失败！网络错误";
			}

		}

		//剩余短信数
		public int GetLeft()
		{
			try
			{
				cn.umob.dx.CRemain r = new cn.umob.dx.CRemain();
				int ret = 0;
				r = sv.Sm_GetRemain(Name, Pwd,"","1012802");
				// A nonzero `State` yields 0 rather than -1. Callers can therefore tell a thrown
				// call (-1) apart from a rejected one (0).
				if (r.State == 0)
					ret = r.Remain;
				return ret;
			}
			catch (Exception)
			{
				return -1;
			}
		}
	}
}

namespace Vallalia.Common
{
	namespace cn.net.mxtong.www
	{
#pragma warning disable 1591

		/// <summary>
		/// These five enums share the member names `Sucess` and `Faild`. They differ only in the
		/// XML type name and namespace used for serialization.
		/// </summary>
		[global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "CommonReturn")]
		public enum RetType
		{

			Sucess,

			Faild,
		}

		[global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "RetType", Namespace = "LoginReturns")]
		public enum RetType1
		{

			Sucess,

			Faild,
		}

		[global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "RetType", Namespace = "JobDescription")]
		public enum RetType2
		{

			Sucess,

			Faild,
		}

		[global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "RetType", Namespace = "JobSendedDescription")]
		public enum RetType3
		{

			Sucess,

			Faild,
		}

		[global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "RetType", Namespace = "http://tempuri.org/")]
		public enum RetType4
		{

			Sucess,

			Faild,
		}
#pragma warning restore 1591
	}
}

namespace Vallalia.Common
{
	public class MxSms
	{
		private string Name;
		private string Pwd;
		private cn.net.mxtong.www.Services sv = new cn.net.mxtong.www.Services();

		public MxSms()
		{
		}

		public MxSms(string strName, string strPwd)
		{
			Name = strName;
			Pwd = strPwd;
		}

		public string SingleSend(string dst, string msg)
		{
			cn.net.mxtong.www.SendStatus ss = new cn.net.mxtong.www.SendStatus();
			// The flag becomes 1 when `dst` starts with "1", e.g. "1..." gives 1 and "0..." gives
			// 0. This check sits outside the try, so an empty `dst` throws to the caller.
			int isLongSms = 1;
			if (dst.Substring(0, 1) == "1")
				isLongSms = 1;
			else
				isLongSms = 0;
			try
			{
				ss = sv.DirectSend("900108", Name, Pwd, dst, msg, "", isLongSms, "1");
				// Success is judged by a positive `OKPhoneCounts`, and that count is echoed in the
				// result. Otherwise the service's `Message` is shown.
				if ( ss.OKPhoneCounts > 0)
				{
					return "发送成功[" + ss.OKPhoneCounts.ToString() + "]条";
				}
				return "发送失败！错误原因："+ss.Message;
			}
			catch (Exception )
			{
				return "发送失败！网络错误";
			}
		}
		//剩余短信数
		public int GetLeft()
		{
			try
			{
				cn.net.mxtong.www.RetLoginInfo MyUss = new cn.net.mxtong.www.RetLoginInfo(); //登录返回
				int ret = 0;
				MyUss = sv.UserLogin("900108", Name, Pwd);
				// Success is tested by comparing the enum's name with the text "Sucess".
				if (MyUss.RetCode.ToString() == "Sucess") //登录成功了
				{
					// `SmsStock` is cast to `int` before returning.
					ret = (int)MyUss.SmsStock;
					// The session is logged off only after a successful login, using the token
					// that login returned.
					sv.UserLogOff(MyUss.Token);
				}
				return ret;
			}
			catch (Exception )
			{
				return -1;	
			}
		}

		//查询上行短信
		public class Sms
		{
			/// <summary>
			/// Fields start as empty strings, so unset properties read as "" rather than null.
			/// </summary>
			private string strPhone = "";
			private string strRecvTime = "";
			private string strMessage = "";
			public Sms()
			{ }
			public string Phone
			{
				get { return strPhone; }
				set { strPhone = value; }
			}
			public string Message
			{
				get { return strMessage; }
				set { strMessage = value; }
			}
			public string RecvTime
			{
				get { return strRecvTime; }
				set { strRecvTime = value; }
			}
		}
		/// <summary>
		/// Returns null in three cases: when the service returns nothing, when `Count` is 0, or
		/// when the call throws. A non-null result always has at least one element.
		/// </summary>
		public Sms[] Qurey()
		{
			cn.net.mxtong.www.RepliedSMS rep = new cn.net.mxtong.www.RepliedSMS();
			try
			{
				rep = sv.DirectFetchSMS("900108", Name, Pwd);
				if (rep != null)
				{
					if (rep.Count > 0)
					{
						// The array is sized from `Nodes.Length`, not from `Count`. Each node's
						// `Value` becomes `Message`, and `RecDateTime` becomes `RecvTime`.
						Sms[] sms = new Sms[rep.Nodes.Length];
						for (int i = 0; i < rep.Nodes.Length; i++)
						{
							sms[i] = new Sms();
							sms[i].Phone = rep.Nodes[i].Phone;
							sms[i].Message = rep.Nodes[i].Value;
							sms[i].RecvTime = rep.Nodes[i].RecDateTime;
						}
						return sms;
					}
					return null;
				}
				return null;
			}
			catch (Exception )
			{
				return null;	
			}
		}
	}
}

namespace Vallalia.Common
{
	/// <summary>
	/// Behaves the same as `Sms`, including the fixed string "1012802".
	/// </summary>
	public class WZSms
	{
		private string Name;
		private string Pwd;
		private cn.umob.dx.Service1 sv = new cn.umob.dx.Service1();

		public WZSms()
		{
		}

		public WZSms(string strName, string strPwd)
		{
			Name = strName;
			Pwd = strPwd;
		}

		public string SingleSend(string dst, string msg)
		{
			cn.umob.dx.CSubmitState r = new cn.umob.dx.CSubmitState();
			try
			{
				dst = dst.Replace(";", ",");
				dst = dst.Remove(dst.Length - 1, 1);//去除最后一个逗号
				r = sv.g_Submit(Name, Pwd, "", "1012802", dst, msg);
				if (r.State == 0)
					return "发送成功";
				else
					return "发送失败, 错误代码:" + r.State + "";
			}
			catch (Exception)
			{
				return "发送失败！网络错误";
			}

		}

		//剩余短信数
		public int GetLeft()
		{
			try
			{
				cn.umob.dx.CRemain r = new cn.umob.dx.CRemain();
				int ret = 0;
				r = sv.Sm_GetRemain(Name, Pwd,"","1012802");
				if (r.State == 0)
					ret = r.Remain;
				return ret;
			}
			catch (Exception)
			{
				return -1;
			}
		}
	}
}

namespace Vallalia.Common
{
	/// <summary>
	/// Behaves the same as `Sms` and also passes "1012802".
	/// </summary>
	public class WZSms801
	{
		private string Name;
		private string Pwd;
		private cn.umob.dx.Service1 sv = new cn.umob.dx.Service1();

		public WZSms801()
		{
		}

		public WZSms801(string strName, string strPwd)
		{
			Name = strName;
			Pwd = strPwd;
		}

		public string SingleSend(string dst, string msg)
		{
			cn.umob.dx.CSubmitState r = new cn.umob.dx.CSubmitState();
			try
			{
				dst = dst.Replace(";", ",");
				dst = dst.Remove(dst.Length - 1, 1);//去除最后一个逗号
				r = sv.g_Submit(Name, Pwd, "", "1012802", dst, msg);
				if (r.State == 0)
					return "发送成功";
				else
					return "发送失败, 错误代码:" + r.State + "";
			}
			catch (Exception)
			{
				return "发送失败！网络错误";
			}

		}

		//剩余短信数
		public int GetLeft()
		{
			try
			{
				cn.umob.dx.CRemain r = new cn.umob.dx.CRemain();
				int ret = 0;
				r = sv.Sm_GetRemain(Name, Pwd,"","1012802");
				if (r.State == 0)
					ret = r.Remain;
				return ret;
			}
			catch (Exception)
			{
				return -1;
			}
		}
	}
}

namespace Vallalia.Common
{
	/// <summary>
	/// Same as `Sms`, except that "1012812" is passed to both `g_Submit` and `Sm_GetRemain`.
	/// </summary>
	public class WZSms812
	{
		private string Name;
		private string Pwd;
		private cn.umob.dx.Service1 sv = new cn.umob.dx.Service1();

		public WZSms812()
		{
		}

		public WZSms812(string strName, string strPwd)
		{
			Name = strName;
			Pwd = strPwd;
		}

		public string SingleSend(string dst, string msg)
		{
			cn.umob.dx.CSubmitState r = new cn.umob.dx.CSubmitState();
			try
			{
				dst = dst.Replace(";", ",");
				dst = dst.Remove(dst.Length - 1, 1);//去除最后一个逗号
				// Keep this string equal to the one in `GetLeft`, so the balance matches what
				// sending draws from.
				r = sv.g_Submit(Name, Pwd, "", "1012812", dst, msg);
				if (r.State == 0)
					return "发送成功";
				else
					return "发送失败, 错误代码:" + r.State + "";
			}
			catch (Exception)
			{
				return "发送失败！网络错误";
			}

		}

		//剩余短信数
		public int GetLeft()
		{
			try
			{
				cn.umob.dx.CRemain r = new cn.umob.dx.CRemain();
				int ret = 0;
				r = sv.Sm_GetRemain(Name, Pwd,"","1012812");
				if (r.State == 0)
					ret = r.Remain;
				return ret;
			}
			catch (Exception)
			{
				return -1;
			}
		}
	}
}

namespace Vallalia.Common
{
	/// <summary>
	/// Same as `Sms`, except that "1012813" is passed to both service calls.
	/// </summary>
	public class WZSms813
	{
		private string Name;
		private string Pwd;
		private cn.umob.dx.Service1 sv = new cn.umob.dx.Service1();

		public WZSms813()
		{
		}

		public WZSms813(string strName, string strPwd)
		{
			Name = strName;
			Pwd = strPwd;
		}

		public string SingleSend(string dst, string msg)
		{
			cn.umob.dx.CSubmitState r = new cn.umob.dx.CSubmitState();
			try
			{
				dst = dst.Replace(";", ",");
				dst = dst.Remove(dst.Length - 1, 1);//去除最后一个逗号
				r = sv.g_Submit(Name, Pwd, "", "1012813", dst, msg);
				if (r.State == 0)
					return "发送成功";
				else
					return "发送失败, 错误代码:" + r.State + "";
			}
			catch (Exception)
			{
				return "发送失败！网络错误";
			}

		}

		//剩余短信数
		public int GetLeft()
		{
			try
			{
				cn.umob.dx.CRemain r = new cn.umob.dx.CRemain();
				int ret = 0;
				r = sv.Sm_GetRemain(Name, Pwd,"","1012813");
				if (r.State == 0)
					ret = r.Remain;
				return ret;
			}
			catch (Exception)
			{
				return -1;
			}
		}
	}
}
