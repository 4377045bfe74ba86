/*
 * Defines the numeric codes shared with the native telephone-device functions, and the Event
 * struct that those functions fill in when the program polls for events.
 */
using System.Runtime.InteropServices;
namespace CSM
{
	/// <summary>
	/// 一些CSM函数需要用到得常量
	/// </summary>
	public class Constant
	{
		public const uint CSM_MAX_DATA_LEN		= 255;

		public const uint CSM_FAILED			= 0;
		public const uint CSM_SUCCEEDED			= 1;
		public const uint CSM_INVALID_HANDLE	= 0xffffffff;

		public const uint CSM_EVENT_USER			= 0x1400;

		/// <summary>
		/// Shares the value 0x1400 with CSM_EVENT_USER, the base of the event codes 0x1401 to
		/// 0x140c below, so a code equal to the base is read as this error event.
		/// </summary>
		public const uint CSM_EVENT_ERRROR			= 0x1400;

		public const uint CSM_EVENT_OPEN			= 0x1401;
		public const uint CSM_EVENT_CLOSE			= 0x1402;
		public const uint CSM_EVENT_CONNECT			= 0x1403;
		public const uint CSM_EVENT_DISCONNECT		= 0x1404;
		public const uint CSM_EVENT_OFFHOOK			= 0x1405;
		public const uint CSM_EVENT_HANGUP			= 0x1406;
		public const uint CSM_EVENT_RING			= 0x1407;
		public const uint CSM_EVENT_RINGEND			= 0x1408;
		public const uint CSM_EVENT_CALLIN			= 0x1409;
		public const uint CSM_EVENT_CALLOUT			= 0x140a;
		public const uint CSM_EVENT_DIALING			= 0x140b;
		public const uint CSM_EVENT_DIALFAILED		= 0x140c;

		public const uint CSM_ERROR_USER			= 0xffff0000;

		/// <summary>
		/// Equal to the CSM_ERROR_USER base, so the first error code in the range is the
		/// device-not-found case.
		/// </summary>
		public const uint CSM_ERROR_DEVICENOFOUND	= 0xffff0000;
		public const uint CSM_ERROR_COMMAND			= 0xffff0001;
	}

	/// <summary>
	/// 设备事件
	/// </summary>
	/// code为事件代码结果为0表示发生错误
	/// data为保存接收到的数据
	public struct Event
	{
		public uint code;

		public uint result;

		/// <summary>
		/// Marshalled as an inline character buffer of CSM_MAX_DATA_LEN + 1 = 256, which holds up
		/// to 255 characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=(int)Constant.CSM_MAX_DATA_LEN+1)] 
		public string data;

		public void reset()
		{
			// Only code and result are cleared; data keeps its old text until the next GetEvent
			// overwrites it.
			this.code = 0;
			this.result = 0;
		}
	}
}
