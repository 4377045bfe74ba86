using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 写日志文件（程序目录下的 ErrorLog.txt 与 AppLog.txt）
	/// </summary>
	public class csWriteLog
	{
		/// <summary>
		/// 记录异常
		/// </summary>
		/// <param name="ep">异常</param>
		/// <param name="strSource">出错时的语句或来源</param>
		public void ExceptionProcess(Exception ep, string strSource)
		{
			writeFile("ErrorLog.txt", ep.Message + "\r\n" + strSource + "\r\n" + ep.StackTrace);
		}

		/// <summary>
		/// 记录应用程序信息
		/// </summary>
		/// <param name="strMessage">信息</param>
		/// <param name="strSource">来源</param>
		public void WriteAppLog(string strMessage, string strSource)
		{
			writeFile("AppLog.txt", strSource + "\r\n" + strMessage);
		}

		private void writeFile(string strFile, string strText)
		{
			try
			{
				// Each entry is a timestamp, the text and a blank line, appended as UTF-8 next to
				// the executable. IO and access failures are swallowed, so logging never throws
				// those two.
				File.AppendAllText(Path.Combine(Application.StartupPath, strFile),
					"[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + strText + "\r\n\r\n", Encoding.UTF8);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
