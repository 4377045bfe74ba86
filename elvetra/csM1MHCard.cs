/*
 * Reads and writes a card number string on sector 1 of a contactless card through mwrf32.dll. Each
 * public read or write calls init, which opens the device, resets, requests, anticollides,
 * selects, loads a key for the sector and authenticates. Init keeps the device handle in icdv and
 * the serial in cardSerial for the calls that follow. The number is stored as ASCII text in block
 * sec * 4 + 1, which is block 5 for sector 1. A successful read or write sounds the beeper, and
 * DisposeSerialPort releases the handle held in icdv.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace elvetra
{
	/// <summary>
	/// csM1MHCard 的摘要说明。
	/// </summary>
	public class csM1MHCard
	{
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern int rf_init(short port, int baud);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_beep(int icdev, int msec);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_request(int icdev, int mode, out ushort tagtype);
		[DllImport("mwrf32.dll")]
		public static extern void rf_exit(int icdv);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_reset(int icdev, int msec);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short a_hex([MarshalAs(UnmanagedType.LPArray)]byte[] asc, [MarshalAs(UnmanagedType.LPArray)]byte[] hex, int len);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_read(int icdev, int blocknr, [MarshalAs(UnmanagedType.LPArray)]byte[] databuff);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_anticoll(int icdev, int bcnt, out uint snr);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_select(int icdev, uint snr, out byte size);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_authentication(int icdev, int mode, int secnr);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short hex_a([MarshalAs(UnmanagedType.LPArray)]byte[] hex, [MarshalAs(UnmanagedType.LPArray)]byte[] asc, int len);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_load_key(int icdev, int mode, int secnr, [MarshalAs(UnmanagedType.LPArray)]byte[] keybuff);
		[DllImport("mwrf32.dll",CharSet = CharSet.Auto,SetLastError = true,CallingConvention = CallingConvention.StdCall)]
		public static extern short rf_write(int icdev, int blocknr, [MarshalAs(UnmanagedType.LPArray)]byte[] databuff);
		

		/// <summary>
		/// Device handle returned by rf_init; a negative value means the open failed, and every
		/// later native call and rf_exit uses it.
		/// </summary>
		private int icdv = 0;
		/// <summary>
		/// Holds the result of the last rf_read.
		/// </summary>
		private int st;
		/// <summary>
		/// Sector used for loading the key, for authentication and for the block address sec * 4 +
		/// 1.
		/// </summary>
		private int sec = 1;
		private uint cardSerial = 0;
		private int iCardNumberLenth = 8;
		/// <summary>
		/// Passed to rf_init as its port argument; the parameterless constructor leaves it at 0.
		/// </summary>
		private int iPort = 0;
		
		public csM1MHCard()
		{
			this.icdv = 0;
			this.st = 0;
		}
		public csM1MHCard(int port, int lenth)
		{
			iPort = port;
			this.iCardNumberLenth = lenth;
		}
		/// <summary>
		/// Returns 0 on success or the number 1 to 7 of the first failing step; rf_init fails only
		/// on a negative handle, while every later step fails on any nonzero result.
		/// </summary>
		private int init()
		{
			icdv = rf_init((short)iPort, 0);
			if(icdv < 0)
				return 1;
			if(rf_reset(icdv, 3) != 0)
				return 2;
			ushort iTagType = 0;
			if(rf_request(icdv, 1, out iTagType) != 0)
				return 3;
			if(rf_anticoll(icdv, 0, out cardSerial) != 0)
				return 4;
			byte cardType = 0;
			if(rf_select(icdv, cardSerial, out cardType) != 0)
				return 5;
			// a_hex is given the 12 ASCII characters of key and fills keybuff, which rf_load_key
			// then loads for sector sec with mode 0, the same mode rf_authentication uses next.
			string key = "ffffffffffff";
			byte[] atq = new byte[17];
			byte[] keybuff = new byte[7];
			// Replaces the 17-byte array with the 12-byte encoding of key.
			atq = Encoding.ASCII.GetBytes(key);
			a_hex(atq, keybuff, 12);
			//此处对1扇区进行密钥销入和对第1扇区
			if(rf_load_key(icdv, 0, sec, keybuff) != 0)
				return 6;
			if(rf_authentication(icdv, 0, sec) != 0)
				return 7;
			return 0;
		}
		public string ReadCardNumber()
		{
			int iState = this.init();
			if(iState>0)
				return null;
			// Receives block sec * 4 + 1, which is block 5 while sec is 1.
			byte[] dataBytesFromCard = new byte[16];
			st = rf_read(icdv, sec * 4 + 1, dataBytesFromCard);
			if(st == 0)
			{
				// ASCII decoding turns all 16 bytes into 16 characters, trailing zeros included,
				// so a length of 8 returns the first 8 characters and any configured length above
				// 16 returns null.
				string str =  Encoding.ASCII.GetString(dataBytesFromCard);
				rf_beep(icdv, 30);
				if(str.Length >= this.iCardNumberLenth)
					return str.Substring(0, this.iCardNumberLenth);
				else
					return null;
			}
			else
				return null;
		}
		/// <summary>
		/// Returns 0 on success, the init step number 1 to 7, or the nonzero result of rf_write.
		/// </summary>
		public int WriteCardNumber(string strCardNumber)
		{
			int iState = this.init();
			if(iState > 0)
				return iState;
			else
			{
				byte[] dataBytes = new byte[32];
				string str = strCardNumber;
				// Encodes at most 32 characters of the number into the zeroed buffer; any bytes
				// after them stay zero.
				Encoding.ASCII.GetBytes(str, 0, System.Math.Min(str.Length, dataBytes.Length), dataBytes, 0);
				iState = rf_write(icdv, sec * 4 + 1, dataBytes);
				if(iState == 0)
				{
					rf_beep(icdv, 30);
					return 0;
				}
				else
					return iState;
			}
		}
		/// <summary>
		/// Releases the handle from the most recent init.
		/// </summary>
		public void DisposeSerialPort()
		{
			rf_exit(icdv);
		}
	}
}
