/*
 * Reads and writes a card number string on a contactless card through the native functions of
 * MifsDLL.dll. Each public read or write first runs init, which opens the port and then takes the
 * card through request, anticollision, select and authentication. Init stops at the first native
 * call that returns a positive value. The serial that anticollision fills is reused by select and
 * authentication. Block 4 then holds the number as text, which a read trims to the configured
 * length, and DisposeSerialPort closes the port.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace elvetra
{
	/// <summary>
	/// csM1Card 的摘要说明。
	/// </summary>
	public class csM1Card
	{
		[DllImport( "MifsDLL.dll" )]
		public static extern int OpenComm(string commPort , int baud);
		[DllImport( "MifsDLL.dll" )]
		public static extern void CloseComm();
		[DllImport( "MifsDLL.dll" )]
		public static extern int mifs_request_2(int Mode );
		[DllImport( "MifsDLL.dll" )]
		public static extern int mifs_anticoll(int Bcnt,byte[] serial);
		[DllImport( "MifsDLL.dll" )]
		public static extern int mifs_select(byte[] serial);
		[DllImport( "MifsDLL.dll" )]
		public static extern int mifs_authenticationE2(int auth_mode,byte[] serial,int sector);
		[DllImport( "MifsDLL.dll" )]
		public static extern int mifs_read(int adr,byte[] data);
		[DllImport( "MifsDLL.dll" )]
		public static extern int mifs_write(int adr,byte[] data);
		[DllImport( "MifsDLL.dll" )]
		public static extern void mifs_Buzzer(int times);

		/// <summary>
		/// Filled by mifs_anticoll in init and then passed to the select and authentication calls
		/// that follow it.
		/// </summary>
		private byte[] cardSerial = new byte[8];
		private string strPort = "COM1";
		private int iCardNumberLenth = 8;

	
		public csM1Card()
		{
		}
		public csM1Card(int port, int lenth)
		{
			strPort = this.GetPortByNumber(port);
			this.iCardNumberLenth = lenth;
		}
		/// <summary>
		/// Maps 0 to "USB" and 1 through 9 to the matching COM name; any other value, negatives
		/// included, falls back to "COM1".
		/// </summary>
		private string GetPortByNumber(int iPort)
		{
			switch(iPort)
			{
				case 0:
					return "USB";
				case 1:
					return "COM1";
				case 2:
					return "COM2";
				case 3:
					return "COM3";
				case 4:
					return "COM4";
				case 5:
					return "COM5";
				case 6:
					return "COM6";
				case 7:
					return "COM7";
				case 8:
					return "COM8";
				case 9:
					return "COM9";
				default:
					return "COM1";
			}
		}
		/// <summary>
		/// Returns 0 when every step succeeds, otherwise the number 1 to 5 of the step that stopped
		/// it; a step counts as failed only when its result is above zero.
		/// </summary>
		private int init()
		{
			if(OpenComm(strPort,9600)>0)
				return 1;
			if(mifs_request_2(38)>0)
				return 2;
			if(mifs_anticoll(0,cardSerial)>0)
				return 3;
			if(mifs_select(cardSerial)>0)
				return 4;
			if(mifs_authenticationE2(96,cardSerial,1)>0)
				return 5;
			return 0;
		}

		public string ReadCardNumber()
		{
			int iState = this.init();
			if(iState > 0)
				return null;
			byte[] dataBytesFromCard = new byte[32];
			if(mifs_read(4, dataBytesFromCard) == 0)
			{
				// All 32 bytes are decoded, so the string keeps the padding after the number; with
				// a length of 8 only its first 8 characters are returned.
				string dataString = Encoding.Default.GetString(dataBytesFromCard);
				mifs_Buzzer(1);
				if(dataString.Length >= iCardNumberLenth)
					return dataString.Substring(0, iCardNumberLenth);
				else
					return null;
			}
			else
				return null;
		}
		/// <summary>
		/// Returns 0 on success, the init step number 1 to 5 if setup failed, or the nonzero result
		/// of mifs_write.
		/// </summary>
		public int WriteCardNumber(string strCardNumber)
		{
			int iState = this.init();

			if(iState > 0)
				return iState;
			byte[] dataBytes = new byte[32];
			byte[] encodedBytes = Encoding.Default.GetBytes(strCardNumber);
			// Copies at most 32 bytes, so a longer number is cut off and a shorter one leaves the
			// rest of the buffer zeroed.
			Array.Copy(encodedBytes, dataBytes, Math.Min(encodedBytes.Length, dataBytes.Length));
			iState = mifs_write(4,dataBytes);
			if(iState == 0)
				return 0;
			else
				return iState;
		}
		public void DisposeSerialPort()
		{
			CloseComm();
		}
	}
} 
