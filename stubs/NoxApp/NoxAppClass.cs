// Stands in for NOXAPPCOMLib.NoxAppClass, the COM object of the NoxApp USB dongle (NoxAppCOM.dll).
// No dongle can be attached here: NoxFind finds none, and every other call fails as it would
// without a device, so csCheckDog.StartCheck never reports a licence.
namespace NOXAPPCOMLib
{
	/// <summary>
	/// 加密狗接口（无加密狗）
	/// </summary>
	public class NoxAppClass
	{
		/// <summary>未找到加密狗时的返回值</summary>
		public const int NoDevice = -1;

		/// <summary>
		/// 查找加密狗：找不到，句柄和数量为0
		/// </summary>
		public int NoxFind(int appId, ref int handle, ref int count)
		{
			handle = 0;
			count = 0;
			return NoDevice;
		}

		/// <summary>
		/// 打开加密狗：没有设备
		/// </summary>
		public int NoxOpen(int handle, string password)
		{
			return NoDevice;
		}

		/// <summary>
		/// 读存储区：没有设备，不读出数据
		/// </summary>
		public int NoxReadStorage(int handle, ref byte buffer)
		{
			return NoDevice;
		}

		/// <summary>
		/// 关闭加密狗：没有设备
		/// </summary>
		public int NoxClose(int handle)
		{
			return NoDevice;
		}
	}
}
