/*
 * A borderless, always-on-top message dialog that shows a caption and centred text. Each
 * constructor first calls InitializeComponent and then the matching showMessage overload, which
 * adds a text label and one or two buttons to the group box. The caption label also works as a
 * drag handle: left mouse-down stores the form-to-cursor offset, mouse-move moves the form while
 * dragging, and left mouse-up stops it. The public result field stays 0 unless the confirm button
 * of the two-button layout is clicked.
 */
using Janus.Windows.EditControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 消息对话框
	/// </summary>
	public partial class MyMessageBox : Form
	{
		/// <summary>
		/// Form location minus the cursor's screen position when the drag starts. For example, a
		/// form at (420,320) and a cursor at (500,330) give (-80,-10).
		/// </summary>
		private Point mouseOffset;
		private UIGroupBox uiGroupBox1;
		private Label lb_Caption;
		/// <summary>
		/// 默认为0 否则为1
		/// </summary>
		public int result = 0;

		/// <summary>
		/// 按钮样式：确定和取消
		/// </summary>
		public class MessageBoxButton
		{
			public const int OK_Cancel = 1;
		}

		/// <summary>
		/// True only between a left mouse-down and a left mouse-up on the caption label.
		/// </summary>
		private bool isMouseDown = false;

		public MyMessageBox()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 只显示内容,标题为默认的“软件提醒”,只有一个确定按钮，并且禁用最大小化按钮
		/// </summary>
		/// <param name="content">内容</param>
		public MyMessageBox(string content)
		{
			this.InitializeComponent();
			// InitializeComponent must run first because showMessage writes to lb_Caption and
			// uiGroupBox1, which it creates.
			this.showMessage(content);
		}

		/// <summary>
		/// 显示标题及内容，只有一个确定按钮
		/// </summary>
		/// <param name="caption">标题文本</param>
		/// <param name="content">内容</param>
		public MyMessageBox(string caption, string content)
		{
			this.InitializeComponent();
			this.showMessage(caption, content);
		}

		/// <summary>
		/// 显示标题及内容，有确定和取消按钮，点击确定时result赋值为1
		/// </summary>
		/// <param name="caption">标题文本</param>
		/// <param name="content">内容</param>
		public MyMessageBox(string caption, string content,int i)
		{
			this.InitializeComponent();
			this.showMessage(caption, content,i);
		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		private
        
        
        
        
        

        System.ComponentModel.Container components = null;

		/// <summary>
		/// Loads the caption image, background image and icon from the resources keyed by this
		/// type. The form has no border, so the caption label stands in for a title bar.
		/// </summary>
		private void InitializeComponent()
		{
            ResourceManager resources = new ResourceManager(typeof(MyMessageBox));
            this.lb_Caption = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_Caption
            // 
            this.lb_Caption.BackColor = System.Drawing.Color.SteelBlue;
            this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_Caption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_Caption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Caption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lb_Caption.Image = ((System.Drawing.Image)(resources.GetObject("lb_Caption.Image")));
            this.lb_Caption.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lb_Caption.Location = new System.Drawing.Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(310, 35);
            this.lb_Caption.TabIndex = 11;
            this.lb_Caption.Text = "软件提醒";
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Caption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lb_Caption_MouseUp);
            this.lb_Caption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Caption_MouseMove);
            this.lb_Caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Caption_MouseDown);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.White;
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.FormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.uiGroupBox1.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(310, 136);
            this.uiGroupBox1.TabIndex = 177;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.uiGroupBox1.Click += new System.EventHandler(this.uiGroupBox1_Click);
            // 
            // MyMessageBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(310, 136);
            this.Controls.Add(this.lb_Caption);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(420, 320);
            this.MinimizeBox = false;
            this.Name = "MyMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MyMessageBox";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Two-button layout. The int argument is passed in but not read here.
		/// </summary>
		private void showMessage(string caption, string content, int i)
		{
			this.SuspendLayout();
			this.lb_Caption.Text = caption;
            UIButton ok = new UIButton();
            UIButton cancel = new UIButton();
            Label lb_Text = new Label();
            lb_Text.BackColor = Color.Transparent;
			lb_Text.Text=content;
            lb_Text.TextAlign = ContentAlignment.MiddleCenter;
            // The text label spans y 48 to 104, so the buttons at y 106 sit just below it. The
            // buttons are 60 wide at x 72 and 176, so they span 72–132 and 176–236.
            lb_Text.Location = new Point(60, 48);
            lb_Text.Size = new Size(210, 56); 
            ok.ShowFocusRectangle = false;
			ok.Text="确定(&Y)";
			ok.TabIndex=0;
            ok.Location = new Point(72, 106);
            ok.Size = new Size(60, 21);
            ok.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            cancel.ShowFocusRectangle = false;
			cancel.Text="取消(&N)";
            ok.TabIndex = 1;
			cancel.Location=new Point(176,106);
            cancel.Size = new Size(60, 21);
            cancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // Only the confirm button gets a click handler, and that handler is the only place
            // result becomes 1.
            ok.Click += new EventHandler(this.button1_Click);
			this.Text=caption;
			// Enter triggers the confirm button and Escape triggers the cancel button.
			this.AcceptButton=ok;
			this.CancelButton=cancel;
            this.uiGroupBox1.Controls.Add(lb_Text);
            this.uiGroupBox1.Controls.Add(ok);
            this.uiGroupBox1.Controls.Add(cancel);
			this.ResumeLayout(false);
		}

		private void showMessage(string caption, string content)
		{
			this.SuspendLayout();
			this.lb_Caption.Text = caption;
            UIButton ok = new UIButton();
            Label lb_Text = new Label();
            lb_Text.BackColor = Color.Transparent;
			lb_Text.Text=content;
			lb_Text.TextAlign=ContentAlignment.MiddleCenter;
            lb_Text.Location = new Point(60, 48);
            lb_Text.Size = new Size(210, 56);
			ok.ShowFocusRectangle=false;
			ok.Text="确定";
			ok.TabIndex=0;
			// At x 120 with width 60, the single button spans 120–180 and sits near the middle of
			// the 310-wide form.
			ok.Location=new Point(120,106);
            ok.Size = new Size(60, 21);
            ok.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.Text=caption;
			// The single button is also the cancel button, so Escape activates it.
			this.CancelButton=ok;
            this.uiGroupBox1.Controls.Add(lb_Text);
            this.uiGroupBox1.Controls.Add(ok);

			this.ResumeLayout(false);
		}

		private void showMessage(string content)
		{
			this.SuspendLayout();
			lb_Caption.Text = "软件提醒";
			UIButton ok=new UIButton();
			Label lb_Text=new Label();
			lb_Text.BackColor=Color.Transparent;
			lb_Text.Text=content;
			lb_Text.TextAlign=ContentAlignment.MiddleCenter;
            lb_Text.Location = new Point(60, 48);
            lb_Text.Size = new Size(210, 56);
			ok.ShowFocusRectangle=false;
			ok.Text="确定";
			ok.TabIndex=0;
			ok.Location=new Point(120,106);
			ok.Size=new Size(60,21);
            ok.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// The window text copies the default caption set just above.
			this.Text=this.lb_Caption.Text;
			//禁用最大化按钮
			this.MaximizeBox=false;
			//禁用最小化按钮
			this.MinimizeBox=false;
			this.CancelButton=ok;
			this.uiGroupBox1.Controls.Add(lb_Text);
			this.uiGroupBox1.Controls.Add(ok);

            this.ResumeLayout(false);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// result is set after Close, but it is a field, so the caller can still read it after
			// the dialog returns.
			this.Close();
			this.result=1; 
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lb_Caption_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                // Adding the stored offset keeps the grab point under the cursor. With offset
                // (-80,-10), a cursor at (600,400) moves the form to (520,390).
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePos;
            }
        }

        private void lb_Caption_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, so other buttons leave the offset unchanged.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.mouseOffset = new Point(this.Location.X - Control.MousePosition.X, this.Location.Y - Control.MousePosition.Y);
                this.isMouseDown = true;
            }
        }

        private void lb_Caption_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.isMouseDown = false;
            }
        }
        private void uiGroupBox1_Click(object sender, EventArgs e)
        {

        }
    }

	/// <summary>
	/// 提示图标：警告（确定和取消）
	/// </summary>
	public class MyMessageBoxIcon
	{
		public const int Warning = 1;
	}
}
