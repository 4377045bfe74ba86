/*
 * Shows a searchable employee list and hands the chosen row to the caller through
 * eventSendItemInfor. On load, the form takes a private copy of the shared employee table, and
 * each change to the search text rebinds the grid to a freshly filtered view. Clicking a row shows
 * that employee's photo below the grid. Double-clicking a row, or pressing Enter on a selected
 * row, looks up the employee number in the copy, raises the event and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data; 
using System.Resources;
using System.IO;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace elvetra  
{
	/// <summary>
	/// 员工选择：双击或回车把选中的员工行交给调用窗体。
	/// </summary>
	public class fmEmployeeSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Subscribers receive the matching employee DataRow, and only when SetData finds one.
		/// </summary>
		public event SendItemInfor eventSendItemInfor;
		private System.Windows.Forms.BindingManagerBase myBind;
		
        DataTable myDataTable=new DataTable(); 
		csDataBaseOperator dBo = new csDataBaseOperator();
		csMakeLog ml = new csMakeLog();
		private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private System.Windows.Forms.Label lb_Caption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbClose;
        private Janus.Windows.GridEX.EditControls.EditBox txbNumber;
        private System.Windows.Forms.Label label23;
        private PictureBox pictureBox1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

		public fmEmployeeSelect()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout GridEX_fmEmployeeSelect_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmEmployeeSelect));
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.lb_Caption = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txbNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbClose = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            GridEX_fmEmployeeSelect_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeInfor</Caption><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Caption>员工编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><Width>96</Width></Column0><Column1 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position><Width>100</Width></Column1><Column2 ID=\"部门\"><Caption>部门</Caption><DataMember>部门</DataMember><Key>部门</Key><Position>2</Position><Width>110</Width></Column2><Column3 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><Key>工种</Key><Position>3</Position><Width>110</Width></Column3></Columns><GroupCondition ID=\"\" /><Key>EmployeeInfor</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = GridEX_fmEmployeeSelect_Layout_0;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(0, 77);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.RowFormatStyle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridEX1.Size = new System.Drawing.Size(480, 306);
            this.gridEX1.TabIndex = 2;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            this.gridEX1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEX1_RowDoubleClick);
            this.gridEX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEX1_KeyDown);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.txbNumber);
            this.uiGroupBox2.Controls.Add(this.lbClose);
            this.uiGroupBox2.Controls.Add(this.label1);
            this.uiGroupBox2.Controls.Add(this.lb_Caption);
            this.uiGroupBox2.Controls.Add(this.label23);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(480, 77);
            this.uiGroupBox2.TabIndex = 101;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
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
            this.lb_Caption.Size = new System.Drawing.Size(480, 37);
            this.lb_Caption.TabIndex = 12;
            this.lb_Caption.Text = "选择员工";
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(8, 49);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(153, 17);
            this.label23.TabIndex = 481;
            this.label23.Text = "请输入员工编号或姓名：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbNumber
            // 
            this.txbNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txbNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txbNumber.Location = new System.Drawing.Point(160, 45);
            this.txbNumber.Name = "txbNumber";
            this.txbNumber.Size = new System.Drawing.Size(98, 22);
            this.txbNumber.TabIndex = 213;
            this.txbNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txbNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.txbNumber.TextChanged += new System.EventHandler(this.txbNumber_TextChanged);
            this.txbNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNumber_KeyDown);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(264, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 23);
            this.label1.TabIndex = 19;
            this.label1.Text = "双击鼠标或回车选定员工，ESC键退出";
            // 
            // lbClose
            // 
            this.lbClose.BackColor = System.Drawing.Color.SteelBlue;
            this.lbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbClose.Image = ((System.Drawing.Image)(resources.GetObject("lbClose.Image")));
            this.lbClose.Location = new System.Drawing.Point(442, 2);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new System.Drawing.Size(32, 34);
            this.lbClose.TabIndex = 212;
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 383);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(480, 197);
            this.pictureBox1.TabIndex = 424;
            this.pictureBox1.TabStop = false;
            // 
            // fmEmployeeSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(480, 580);
            this.Controls.Add(this.gridEX1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.uiGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmEmployeeSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工选择";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.fmEmployeeSelect_Closing);
            this.Load += new System.EventHandler(this.fmEmployeeSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Escape closes the form and F1 moves focus to the search box, from whichever control has
		/// focus.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) 
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
            if (keyData == Keys.F1)
            {
                txbNumber.Select();
                txbNumber.Focus();
            }          
            // Returning false lets every key continue through normal processing, so Enter still
            // reaches the KeyDown handlers below.
            return false;
        }
		private void fmEmployeeSelect_Load(object sender, System.EventArgs e)
		{
            // Working on a copy means clearing and disposing it on close leaves
            // csBasicConfig.dtEmployeeInfor untouched.
            myDataTable = csBasicConfig.dtEmployeeInfor.Copy();
			
			this.gridEX1.DataSource=this.myDataTable;
			this.myBind=this.BindingContext[this.myDataTable];
			this.txbNumber.Select();
			this.txbNumber.Focus();
		}
        /// <summary>
        /// 设置返回的参数
        /// </summary>
        /// <param name="strNumber"></param>
        private void SetData(string strNumber)
        {
            // Single quotes are doubled for the Select expression. The form closes whether or not
            // a row matched.
            DataRow[] drItem = myDataTable.Select("员工编号='" + strNumber.Replace("'", "''") + "'");   
            if(drItem.Length>0)this.eventSendItemInfor(drItem[0]);
            Close();
            
        }
		#region 代理

		public delegate void SendItemInfor(DataRow drItem);
		#endregion
	
		private void gridEX1_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			SetData(e.Row.Cells["员工编号"].Text);
		}

		private void gridEX1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter uses the first selected grid row; with nothing selected, the key is ignored.
			if(e.KeyCode==Keys.Return && this.gridEX1.SelectedItems.Count>0)SetData(this.gridEX1.SelectedItems[0].GetRow().Cells["员工编号"].Text);
		}
		/// <summary>
		/// 设置过滤条件
		/// </summary>
		private void SetFilter(string strFilter)
		{
			// Each call binds a view of a new copy of the shared table, so a filter replaces the
			// previous one instead of narrowing it.
			DataView dv=csBasicConfig.dtEmployeeInfor.Copy().DefaultView;
			dv.RowFilter=strFilter;
			this.gridEX1.DataSource=dv;
		}

		/// <summary>
		/// Escapes text for a DataColumn LIKE pattern by wrapping the wildcards * and % and the
		/// brackets in brackets, and by doubling single quotes; for example, a*b' becomes a[*]b''.
		/// </summary>
		private static string EscapeLikeValue(string strValue)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char ch in strValue)
			{
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
				else if (ch == '\'') sb.Append("''");
				else sb.Append(ch);
			}
			return sb.ToString();
		}

		private void lbClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void txbNumber_TextChanged(object sender, System.EventArgs e)
		{
			string strText = EscapeLikeValue(this.txbNumber.Text);
			// Matches the text anywhere in the number, name or card number; for example, typing 12
			// filters on 员工编号 like '*12*' OR 员工姓名 like '*12*' OR 员工卡号 like '*12*'.
			SetFilter("员工编号 like '*"+strText+"*' OR 员工姓名 like '*"+strText+"*' OR 员工卡号 like '*"+strText+"*'");
		}

		private void txbNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the search box moves focus to the grid, where a second Enter picks the
			// selected row.
			if(e.KeyData==Keys.Enter)this.gridEX1.Select();
		}

		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The photo is looked up by the selected row's employee number rather than by binding
			// position, because the grid may be showing a filtered view.
			if(this.myBind.Position>-1 && this.gridEX1.SelectedItems.Count>0)
			{
				DataRow[] dr=myDataTable.Select("员工编号='"+this.gridEX1.SelectedItems[0].GetRow().Cells["员工编号"].Text.Replace("'", "''")+"'");
				// A photo is shown only when the 照片 field's text is longer than 10 characters;
				// otherwise the picture box is cleared and hidden.
				if(dr[0]["照片"].ToString().Length>10)
				{
					this.pictureBox1.Visible=true;
					//将表中的照片放在内存中
					Byte[] myImage= new Byte[0];
					myImage=(byte[])dr[0]["照片"];
					int imgSize=0;
					imgSize=(myImage.GetUpperBound(0));
					MemoryStream memStream = new MemoryStream(myImage, true); 
					memStream.Write(myImage, 0, imgSize); 
					Bitmap myBitmap = new Bitmap(new Bitmap(memStream)); 
					memStream.Close();
                    // Only an image larger than the box in both dimensions is scaled to the box
                    // size; for example, 800×600 becomes 480×197, but 800×100 is shown as is.
                    if (myBitmap.Width > this.pictureBox1.Size.Width && myBitmap.Height > this.pictureBox1.Size.Height)
                    {
                        Bitmap myBitmap2 = new Bitmap(myBitmap, new Size(this.pictureBox1.Size.Width, this.pictureBox1.Size.Height));
                        this.pictureBox1.Image = myBitmap2;
                    }
                    else
                    {
                        this.pictureBox1.Image = myBitmap;
                    }
				}
				else
				{
					this.pictureBox1.Image=null;
					this.pictureBox1.Visible=false;
				}

			}
		}

		private void fmEmployeeSelect_Closing(object sender, CancelEventArgs e)
		{
			// Releases the private copy made in Load.
			this.myDataTable.Clear();
			this.myDataTable.Dispose();
		}
	}
}
