/*
 * Shows a borderless, centred splash window with the ProductNameCn app setting as its title and a
 * status line along the bottom. Startup code can update the status line and later close the
 * window. The state is held in static fields, so ShowSplashScreen must run first; until then, and
 * after CloseForm, SetStatus and CloseForm do nothing.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 启动画面
	/// </summary>
	public class SplashScreen
	{
		/// <summary>
		/// 启动画面窗体（未显示时为null）
		/// </summary>
		public static Form SplashForm = null;
		private static Label lbStatus;

		/// <summary>
		/// 显示启动画面
		/// </summary>
		public static void ShowSplashScreen()
		{
			SplashForm = new Form();
			SplashForm.FormBorderStyle = FormBorderStyle.None;
			SplashForm.StartPosition = FormStartPosition.CenterScreen;
			SplashForm.ShowInTaskbar = false;
			SplashForm.ClientSize = new Size(400, 180);
			SplashForm.BackColor = Color.SkyBlue;
			Label lbName = new Label();
			lbName.Text = ConfigurationSettings.AppSettings["ProductNameCn"];
			lbName.Font = new Font(SplashForm.Font.FontFamily, 18F, FontStyle.Bold);
			lbName.TextAlign = ContentAlignment.MiddleCenter;
			lbName.Dock = DockStyle.Fill;
			lbStatus = new Label();
			lbStatus.TextAlign = ContentAlignment.MiddleLeft;
			lbStatus.Dock = DockStyle.Bottom;
			// The Fill label is added first so the Bottom label is docked first, leaving the name
			// the remaining space.
			SplashForm.Controls.Add(lbName);
			SplashForm.Controls.Add(lbStatus);
			SplashForm.Show();
		}

		/// <summary>
		/// 显示加载状态
		/// </summary>
		/// <param name="strStatus">状态文字</param>
		public static void SetStatus(string strStatus)
		{
			if (SplashForm == null)
				return;
			lbStatus.Text = strStatus;
			// Refresh repaints immediately, so the text appears even while the UI thread is busy
			// loading.
			lbStatus.Refresh();
		}

		/// <summary>
		/// 关闭启动画面
		/// </summary>
		public static void CloseForm()
		{
			if (SplashForm == null)
				return;
			SplashForm.Close();
			// Clearing the field turns later SetStatus calls into no-ops.
			SplashForm = null;
		}
	}
}
