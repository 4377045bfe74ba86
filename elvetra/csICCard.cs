/*
 * Reads and writes a card number on an SLE4442 memory card through the reader DLL. Each read or
 * write first closes any open device handle, opens the reader on the configured port at 9600 baud,
 * and checks that a 4442 card is present. The number sits at byte 32 of main memory. Writing first
 * presents the three-byte PSC. A failed read returns null, and a write returns a numeric code.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace elvetra
{
	/// <summary>
	/// csICCard IC卡（SLE4442 带密码的接触式存储卡），明华接触式IC卡读写器（mwic_32.dll）。
	/// 卡号存放在主存储区第32字节起（前32字节为厂商区）；写卡前校验卡密码（PSC，3字节，
	/// 基本设置 ICCardPassword 以16进制表示，如出厂密码 FFFFFF）。
	/// </summary>
	public class csICCard
	{
		[DllImport("mwic_32.dll")]
		public static extern int auto_init(int port, int baud);
		[DllImport("mwic_32.dll")]
		public static extern short ic_exit(int icdev);
		[DllImport("mwic_32.dll")]
		public static extern short chk_4442(int icdev);
		[DllImport("mwic_32.dll")]
		public static extern short csc_4442(int icdev, short len, [MarshalAs(UnmanagedType.LPArray)]byte[] psc);
		[DllImport("mwic_32.dll")]
		public static extern short srd_4442(int icdev, short offset, short len, [MarshalAs(UnmanagedType.LPArray)]byte[] databuff);
		[DllImport("mwic_32.dll")]
		public static extern short swr_4442(int icdev, short offset, short len, [MarshalAs(UnmanagedType.LPArray)]byte[] databuff);

		private const short iCardNumberOffset = 32;
		private int icdev = -1;
		private int iPort = 0;
		private int iCardNumberLenth = 8;

		public csICCard(int port, int lenth)
		{
			iPort = port;
			this.iCardNumberLenth = lenth;
		}
		/// <summary>
		/// Returns 0 on success, 1 if the reader cannot be opened, 2 if no 4442 card answers;
		/// WriteCardNumber passes these codes on.
		/// </summary>
		private int init()
		{
			this.DisposeSerialPort();
			icdev = auto_init(iPort, 9600);
			if(icdev < 0)
				return 1;
			if(chk_4442(icdev) != 0)
				return 2;
			return 0;
		}
		public string ReadCardNumber()
		{
			if(this.init() > 0)
				return null;
			byte[] dataBytesFromCard = new byte[iCardNumberLenth];
			if(srd_4442(icdev, iCardNumberOffset, (short)iCardNumberLenth, dataBytesFromCard) != 0)
				return null;
			// Always yields iCardNumberLenth characters, including any padding stored on the card.
			return Encoding.ASCII.GetString(dataBytesFromCard);
		}
		public int WriteCardNumber(string strCardNumber, string strPassword)
		{
			int iState = this.init();
			if(iState > 0)
				return iState;
			byte[] psc = new byte[3];
			for(int i = 0; i < psc.Length; i++)
				psc[i] = Convert.ToByte(strPassword.Substring(i * 2, 2), 16);
			if(csc_4442(icdev, (short)psc.Length, psc) != 0)
				return 3;
			byte[] dataBytes = Encoding.ASCII.GetBytes(strCardNumber);
			// Writes as many bytes as the string has, not iCardNumberLenth, at the offset the
			// reader uses.
			if(swr_4442(icdev, iCardNumberOffset, (short)dataBytes.Length, dataBytes) != 0)
				return 4;
			return 0;
		}
		public void DisposeSerialPort()
		{
			if(icdev >= 0)
				ic_exit(icdev);
			// Resetting to -1 keeps a second call from closing the same handle again.
			icdev = -1;
		}
	}
}
