/*
 * Opens the port named by the PrinterPort setting, writes a short command to it and closes it.
 * getPort, openMoneyBox and closePort share the stream in fsPort, so they run in that order on one
 * instance, and the returned handle is only compared with IntPtr.Zero.
 */
using System;
using System.Configuration;
using System.IO;

namespace elvetra
{
	/// <summary>
	/// 钱箱：经小票打印机的端口发开钱箱指令（发卡、充值、还款保存后调用）。
	/// 端口由配置项 PrinterPort 指定（如 LPT1、/dev/lp0）；没有设置或没有该端口时不开钱箱，也不报错。
	/// </summary>
	public class fileAPI
	{
		private FileStream fsPort = null;		//打开的打印机端口

		/// <summary>
		/// 打开打印机端口
		/// </summary>
		/// <returns>端口句柄，打不开时为IntPtr.Zero</returns>
		public IntPtr getPort()
		{
			string strPort = ConfigurationSettings.AppSettings["PrinterPort"];
			if (strPort == null || strPort == "")
				return IntPtr.Zero;
			try
			{
				fsPort = new FileStream(strPort, FileMode.Open, FileAccess.Write);
				return fsPort.SafeFileHandle.DangerousGetHandle();
			}
			catch (Exception)
			{
				// Any failure to open, such as a missing port, leaves fsPort null, so openMoneyBox
				// writes nothing.
				fsPort = null;
				return IntPtr.Zero;
			}
		}

		/// <summary>
		/// 开钱箱：ESC p 0 60 255
		/// </summary>
		/// <param name="port">getPort得到的句柄</param>
		public void openMoneyBox(IntPtr port)
		{
			if (port == IntPtr.Zero || fsPort == null)
				return;
			byte[] command = new byte[] { 27, 112, 0, 60, 255 };
			fsPort.Write(command, 0, command.Length);
			fsPort.Flush();
		}

		/// <summary>
		/// 关闭打印机端口
		/// </summary>
		/// <param name="port">getPort得到的句柄</param>
		public void closePort(IntPtr port)
		{
			if (fsPort != null)
				fsPort.Close();
			fsPort = null;
		}
	}
}
