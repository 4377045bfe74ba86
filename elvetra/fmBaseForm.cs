using System;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 各业务窗体的基类
	/// </summary>
	public class fmBaseForm : Form
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public fmBaseForm()
		{
		}
	}
}
