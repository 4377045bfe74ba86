using System;
using System.Configuration;
using System.IO.Ports;

namespace elvetra
{
	/// <summary>
	/// csICCard IC卡（带密码的接触式存储卡）读写器，串口通讯。
	/// 读写器的命令（一行一条）：READ 读卡号，应答 OK 卡号；PSC 密码 校验卡密码；WRITE 卡号 写卡号；
	/// 成功应答 OK，失败应答 ERR。
	/// </summary>
	public class csICCard
	{
		private SerialPort serialPort = new SerialPort();
		private int iCardNumberLenth = 8;

		public csICCard(int port, int lenth)
		{
			serialPort.PortName = this.GetPortByNumber(port);
			serialPort.ReadTimeout = 1000;
			this.iCardNumberLenth = lenth;
		}
		/// <summary>
		/// 串口名称：App.config 的 ICCardPortName（如 COM{0}、/dev/ttyS{0}），{0} 为端口号
		/// </summary>
		private string GetPortByNumber(int iPort)
		{
			return string.Format(ConfigurationSettings.AppSettings["ICCardPortName"], iPort);
		}
		/// <summary>
		/// 发送一条命令，返回读写器的应答；串口打不开或无应答时返回空串
		/// </summary>
		private string SendCommand(string strCommand)
		{
			try
			{
				if (!serialPort.IsOpen)
					serialPort.Open();
				serialPort.WriteLine(strCommand);
				return serialPort.ReadLine().Trim();
			}
			catch (Exception)
			{
				return "";
			}
		}

		public string ReadCardNumber()
		{
			string strReply = SendCommand("READ");
			if (strReply.StartsWith("OK ") && strReply.Length >= 3 + iCardNumberLenth)
				return strReply.Substring(3, iCardNumberLenth);
			else
				return null;
		}
		public int WriteCardNumber(string strCardNumber, string strPassword)
		{
			if (SendCommand("PSC " + strPassword) != "OK")
				return 1;
			if (SendCommand("WRITE " + strCardNumber) != "OK")
				return 2;
			return 0;
		}
		public void DisposeSerialPort()
		{
			serialPort.Close();
		}
	}
}
