/*
 * Exposes the native device functions as static StdCall imports, with every call after Create
 * identified by the uint handle that Create returns. A caller obtains a handle, opens a serial
 * port number on it, then polls AllowDial and GetEvent while the port is open, and finally calls
 * Close and Release. GetEvent copies the native event record into the managed Event struct.
 */
using System.Runtime.InteropServices;

namespace CSM
{
	/// <summary>
	/// Holds no state of its own: the caller keeps the handle from Create, compares it with
	/// Constant.CSM_INVALID_HANDLE, and passes that same value to every later call. After Release
	/// the handle must not be reused.
	/// </summary>
	public class Device
	{

		//创建设备//Create函数用于创建一个CSM设备对象。如果成功返回大于0的句柄，调用失败则返回0xffffffff。
		[DllImport("CSM400.dll", EntryPoint = "CSM_Create", CallingConvention = CallingConvention.StdCall)]
		public static extern uint Create();

		//释放设备//释放设备对象只能通过Release函数，Release的参数是与该对象关联的句柄。
		[DllImport("CSM400.dll", EntryPoint = "CSM_Release", CallingConvention = CallingConvention.StdCall)]
		public static extern void Release(uint Handle);


		//检测指定端口是否有CSM设备，返回1表示成功，返回0表示失败.
		[DllImport("CSM400.dll", EntryPoint = "CSM_TestComm", CallingConvention = CallingConvention.StdCall)]
		public static extern uint TestComm(uint Handle, byte ComNum);


		//打开端口//Open函数用以打开一个物理端口。返回1表示成功，返回0表示失败。
		[DllImport("CSM400.dll", EntryPoint = "CSM_Open", CallingConvention = CallingConvention.StdCall)]
		public static extern uint Open(uint Handle, byte ComNum);


		//关闭端口//Close函数用以关闭一个物理端口。无返回值。
		[DllImport("CSM400.dll", EntryPoint = "CSM_Close", CallingConvention = CallingConvention.StdCall)]
		public static extern void Close(uint Handle);


		//发出指定号码//该函数使CSM检测到拨号音（无拨号声则拨号失败）后向局方发出拨号。无返回值。PhoneNum为待拨的电话字符
		[DllImport("CSM400.dll", EntryPoint = "CSM_Dial", CallingConvention = CallingConvention.StdCall)]
		public static extern void Dial(uint Handle, [In, MarshalAs(UnmanagedType.LPStr)] string PhoneNum);

		
		//检测摘机状态//调用该函数以检测是否摘机，非零表示摘机，0表示没有摘机。该函数必须在CSM_Open函数调用以后才能正确使用。可在定时器中定时调用确保不漏掉任何信息。定时器时间不超过100ms。
		[DllImport("CSM400.dll", EntryPoint = "CSM_AllowDial", CallingConvention = CallingConvention.StdCall)]
		public static extern uint AllowDial(uint Handle);


		//接收事件//调用该函数以从设备接收各类事件。事件以数据结构（如下所示）的形式返回举例：u_char recv buf[256]; //函数使用前要初始化，函数返回以后recv中即含有被读到的数据，其长度存储在事件结构中
		[DllImport("CSM400.dll", EntryPoint = "CSM_GetEvent", CallingConvention = CallingConvention.StdCall)]
		public static extern void GetEvent(uint Handle, out Event e);


	}
}
