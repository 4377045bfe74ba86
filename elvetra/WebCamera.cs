/*
 * Drives the Video for Windows capture API. A capture child window is created inside the parent
 * handle given to the constructor, and that window is sent WM_CAP messages. These messages connect
 * it to capture driver 0, start live preview, save the current frame as a bitmap file, and
 * disconnect. StartWebCam must run first, because the other methods use the window handle it
 * stores in hWndC.
 */
using System;
using System.Runtime.InteropServices;

namespace elvetra
{
	/// <summary>
	/// WebCamera 摄像头拍照：在指定控件上打开视频捕获窗口（avicap32）预览，拍照保存为 bmp 文件。
	/// </summary>
	public class WebCamera
	{
		[DllImport("avicap32.dll")]
		public static extern IntPtr capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, int nID);
		[DllImport("user32.dll", EntryPoint = "SendMessageA")]
		public static extern bool SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
		[DllImport("user32.dll", EntryPoint = "SendMessageA")]
		public static extern bool SendMessage(IntPtr hWnd, int wMsg, int wParam, string lParam);

		private const int WS_CHILD = 0x40000000;
		private const int WS_VISIBLE = 0x10000000;
		/// <summary>
		/// Capture messages are offsets from WM_USER, 0x400, as the avicap message constants define
		/// them.
		/// </summary>
		private const int WM_CAP_START = 0x400;
		private const int WM_CAP_DRIVER_CONNECT = WM_CAP_START + 10;
		private const int WM_CAP_DRIVER_DISCONNECT = WM_CAP_START + 11;
		private const int WM_CAP_FILE_SAVEDIBA = WM_CAP_START + 25;
		private const int WM_CAP_SET_PREVIEW = WM_CAP_START + 50;
		private const int WM_CAP_SET_PREVIEWRATE = WM_CAP_START + 52;

		private IntPtr hWndC;
		private IntPtr hWndParent;
		private int iWidth;
		private int iHeight;

		/// <summary>
		/// 摄像头
		/// </summary>
		/// <param name="handle">显示预览的控件</param>
		/// <param name="width">宽</param>
		/// <param name="height">高</param>
		public WebCamera(IntPtr handle, int width, int height)
		{
			hWndParent = handle;
			iWidth = width;
			iHeight = height;
		}
		/// <summary>
		/// 打开摄像头，开始预览
		/// </summary>
		public void StartWebCam()
		{
			// A visible child window at the parent's top-left corner, sized by the width and
			// height given to the constructor.
			hWndC = capCreateCaptureWindowA("WebCamera", WS_CHILD | WS_VISIBLE, 0, 0, iWidth, iHeight, hWndParent, 0);
			// wParam 0 selects the first capture driver; preview settings are sent only if the
			// connection succeeds.
			if (SendMessage(hWndC, WM_CAP_DRIVER_CONNECT, 0, 0))
			{
				// The preview rate is in milliseconds, so 100 gives about ten frames per second.
				SendMessage(hWndC, WM_CAP_SET_PREVIEWRATE, 100, 0);
				SendMessage(hWndC, WM_CAP_SET_PREVIEW, 1, 0);
			}
		}
		/// <summary>
		/// 拍照，保存为 bmp 文件
		/// </summary>
		public void CaptureImage(string strFileName)
		{
			// The string overload passes the file path in lParam; the frame is written as a
			// device-independent bitmap.
			SendMessage(hWndC, WM_CAP_FILE_SAVEDIBA, 0, strFileName);
		}
		/// <summary>
		/// 关闭摄像头
		/// </summary>
		public void CloseWebcam()
		{
			SendMessage(hWndC, WM_CAP_DRIVER_DISCONNECT, 0, 0);
		}
	}
}
