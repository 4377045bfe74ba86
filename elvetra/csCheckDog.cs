/*
 * Finds the protection key through its COM wrapper, opens it, and reads its 16-byte storage into
 * csBasicConfig.strNoxNumber. StartCheck returns 0 on success, and 1, 3 or 4 when the find, open
 * or read step fails.
 */
using System;

namespace elvetra
{
	/// <summary>
	/// 加密狗检查
	/// </summary>
	public class csCheckDog
	{
		private NOXAPPCOMLib.NoxAppClass NoxApi;
		/// <summary>
		/// Room for eight handles, of which StartCheck uses only element 0.
		/// </summary>
		private int[] m_devHandle = new Int32[8];
		
		/// <summary>
		/// 加密狗检查功能的构造函数
		/// </summary>
		public csCheckDog()
		{
			NoxApi = new NOXAPPCOMLib.NoxAppClass();
		}

		/// <summary>
		/// 开始检查
		/// </summary>
		/// <returns></returns>
		public int StartCheck()
		{
			int cnt=0;
			int softNum = 537331201;
			int ret = NoxApi.NoxFind(softNum, ref m_devHandle[0],ref cnt);
			if (ret != 0) {//查找加密狗时失败，返回1
				return 1;
			}
			string pass = "NOX_PASSWORD_PLACEHOLDER";//不可改动的数据
			ret = NoxApi.NoxOpen(m_devHandle[0], pass);
			if (ret != 0)
			{//加密狗通讯初始化失败，返回3
				return 3;
			}
			byte[] sBuf = new byte[16];
			ret = NoxApi.NoxReadStorage(m_devHandle[0], ref sBuf[0]);//从加密狗的存储区取出数据
			if(ret != 0)
			{
				return 4;
			}
			else
			{
				// Decodes all 16 bytes with the system's default ANSI code page, so any trailing
				// zero bytes become characters in the stored string.
				csBasicConfig.strNoxNumber = System.Text.Encoding.Default.GetString(sBuf);
				NoxApi.NoxClose(m_devHandle[0]);				
				return 0;
			}
		}

	}
}
