/*
 * Builds monthly salary bills by letting the user pick months and employees in paired list boxes,
 * then writing one SalaryBill row for each month and employee pair. The load handler fills the
 * month and employee lists, and the add and remove handlers move entries between the "all" and
 * "selected" lists while keeping the remove buttons enabled only when the selected list has items.
 * Saving walks every selected month against every selected employee, deletes any existing bill for
 * that pair, then recomputes and inserts it. The figures are summed by per-category query helpers
 * into shared float fields, and salary() combines them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;

namespace elvetra
{
	/// <summary>
	/// fmMakeSalaryBill 的摘要说明。
	/// </summary>
	public class fmMakeSalaryBill : fmBaseForm
	{
		/// <summary>
		/// Reused by every query helper and overwritten on each call, so its contents only reflect
		/// the most recent query.
		/// </summary>
		DataTable myDataTable = new DataTable();
		private csDataBaseOperator dBo=new csDataBaseOperator();
		private csMakeLog ml=new csMakeLog();
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.Windows.Forms.ListBox ltb_AllMonth;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox ltb_SelectedMonth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox ltb_SelectedEmployee;
		private System.Windows.Forms.ListBox ltb_AllEmployee;
		private Janus.Windows.EditControls.UIButton btn_AddMonth;
		private Janus.Windows.EditControls.UIButton btn_AddEmployee;
		private Janus.Windows.EditControls.UIButton btn_SubMonth;
		private Janus.Windows.EditControls.UIButton btn_SubEmployee;
		private Janus.Windows.EditControls.UIButton btn_SubAllMonth;
		private Janus.Windows.EditControls.UIButton btn_SelectAllMonth;
		private Janus.Windows.EditControls.UIButton btn_SelectAllEmployee;
		private Janus.Windows.EditControls.UIButton btn_SubAllEmployee;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Per-bill totals shared between SaveToDb and salary(); they hold the figures for one
		/// month and employee pair at a time and are refilled before each insert.
		/// </summary>
		private	float		fBasicSalary;
		private	float		fServiceDeduct;
		private	float		fProductDeduct;
		private	float		fCardDeduct;
		private	float		fLoan;
		private	float		fFine;
		private	float		fReward;
		private	float		fSalary;

		public fmMakeSalaryBill()
		{
			// Windows 窗体设计器支持所必需的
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMakeSalaryBill));
			this.ltb_AllMonth = new System.Windows.Forms.ListBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ltb_SelectedMonth = new System.Windows.Forms.ListBox();
			this.ltb_SelectedEmployee = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ltb_AllEmployee = new System.Windows.Forms.ListBox();
			this.btn_AddMonth = new Janus.Windows.EditControls.UIButton();
			this.btn_SubAllMonth = new Janus.Windows.EditControls.UIButton();
			this.btn_SelectAllMonth = new Janus.Windows.EditControls.UIButton();
			this.btn_SubEmployee = new Janus.Windows.EditControls.UIButton();
			this.btn_SubMonth = new Janus.Windows.EditControls.UIButton();
			this.btn_AddEmployee = new Janus.Windows.EditControls.UIButton();
			this.btn_SelectAllEmployee = new Janus.Windows.EditControls.UIButton();
			this.btn_SubAllEmployee = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// ltb_AllMonth
			this.ltb_AllMonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ltb_AllMonth.ItemHeight = 12;
			this.ltb_AllMonth.Location = new System.Drawing.Point(96, 136);
			this.ltb_AllMonth.Name = "ltb_AllMonth";
			this.ltb_AllMonth.Size = new System.Drawing.Size(104, 302);
			this.ltb_AllMonth.TabIndex = 0;
			// label5
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(104, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 19);
			this.label5.TabIndex = 95;
			this.label5.Text = "请选择月份：";
			// label1
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(264, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 19);
			this.label1.TabIndex = 96;
			this.label1.Text = "选中的月份：";
			// ltb_SelectedMonth
			this.ltb_SelectedMonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ltb_SelectedMonth.ItemHeight = 12;
			this.ltb_SelectedMonth.Location = new System.Drawing.Point(264, 136);
			this.ltb_SelectedMonth.Name = "ltb_SelectedMonth";
			this.ltb_SelectedMonth.Size = new System.Drawing.Size(104, 302);
			this.ltb_SelectedMonth.TabIndex = 5;
			// ltb_SelectedEmployee
			this.ltb_SelectedEmployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ltb_SelectedEmployee.ItemHeight = 12;
			this.ltb_SelectedEmployee.Location = new System.Drawing.Point(584, 136);
			this.ltb_SelectedEmployee.Name = "ltb_SelectedEmployee";
			this.ltb_SelectedEmployee.Size = new System.Drawing.Size(96, 302);
			this.ltb_SelectedEmployee.TabIndex = 11;
			// label2
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(576, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 19);
			this.label2.TabIndex = 116;
			this.label2.Text = "选中的员工：";
			// label3
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(440, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 19);
			this.label3.TabIndex = 115;
			this.label3.Text = "请选择员工：";
			// ltb_AllEmployee
			this.ltb_AllEmployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ltb_AllEmployee.ItemHeight = 12;
			this.ltb_AllEmployee.Location = new System.Drawing.Point(424, 136);
			this.ltb_AllEmployee.Name = "ltb_AllEmployee";
			this.ltb_AllEmployee.Size = new System.Drawing.Size(96, 302);
			this.ltb_AllEmployee.TabIndex = 6;
			// btn_AddMonth
			this.btn_AddMonth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_AddMonth.Image = ((System.Drawing.Image)(resources.GetObject("btn_AddMonth.Image")));
			this.btn_AddMonth.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_AddMonth.Location = new System.Drawing.Point(200, 184);
			this.btn_AddMonth.Name = "btn_AddMonth";
			this.btn_AddMonth.ShowFocusRectangle = false;
			this.btn_AddMonth.Size = new System.Drawing.Size(64, 24);
			this.btn_AddMonth.TabIndex = 1;
			this.btn_AddMonth.Text = "添加";
			this.btn_AddMonth.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_AddMonth.Click += new System.EventHandler(this.btn_AddMonth_Click);
			// btn_SubAllMonth
			this.btn_SubAllMonth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_SubAllMonth.Image = ((System.Drawing.Image)(resources.GetObject("btn_SubAllMonth.Image")));
			this.btn_SubAllMonth.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_SubAllMonth.Location = new System.Drawing.Point(200, 336);
			this.btn_SubAllMonth.Name = "btn_SubAllMonth";
			this.btn_SubAllMonth.ShowFocusRectangle = false;
			this.btn_SubAllMonth.Size = new System.Drawing.Size(64, 24);
			this.btn_SubAllMonth.TabIndex = 4;
			this.btn_SubAllMonth.Text = "全删";
			this.btn_SubAllMonth.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_SubAllMonth.Click += new System.EventHandler(this.btn_SubAllMonth_Click);
			// btn_SelectAllMonth
			this.btn_SelectAllMonth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_SelectAllMonth.Image = ((System.Drawing.Image)(resources.GetObject("btn_SelectAllMonth.Image")));
			this.btn_SelectAllMonth.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_SelectAllMonth.Location = new System.Drawing.Point(200, 280);
			this.btn_SelectAllMonth.Name = "btn_SelectAllMonth";
			this.btn_SelectAllMonth.ShowFocusRectangle = false;
			this.btn_SelectAllMonth.Size = new System.Drawing.Size(64, 24);
			this.btn_SelectAllMonth.TabIndex = 3;
			this.btn_SelectAllMonth.Text = "全选";
			this.btn_SelectAllMonth.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_SelectAllMonth.Click += new System.EventHandler(this.btn_SelectAllMonth_Click);
			// btn_SubEmployee
			this.btn_SubEmployee.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_SubEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btn_SubEmployee.Image")));
			this.btn_SubEmployee.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_SubEmployee.Location = new System.Drawing.Point(520, 232);
			this.btn_SubEmployee.Name = "btn_SubEmployee";
			this.btn_SubEmployee.ShowFocusRectangle = false;
			this.btn_SubEmployee.Size = new System.Drawing.Size(64, 24);
			this.btn_SubEmployee.TabIndex = 8;
			this.btn_SubEmployee.Text = "删除";
			this.btn_SubEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_SubEmployee.Click += new System.EventHandler(this.btn_SubEmployee_Click);
			// btn_SubMonth
			this.btn_SubMonth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_SubMonth.Image = ((System.Drawing.Image)(resources.GetObject("btn_SubMonth.Image")));
			this.btn_SubMonth.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_SubMonth.Location = new System.Drawing.Point(200, 232);
			this.btn_SubMonth.Name = "btn_SubMonth";
			this.btn_SubMonth.ShowFocusRectangle = false;
			this.btn_SubMonth.Size = new System.Drawing.Size(64, 24);
			this.btn_SubMonth.TabIndex = 2;
			this.btn_SubMonth.Text = "删除";
			this.btn_SubMonth.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_SubMonth.Click += new System.EventHandler(this.btn_SubMonth_Click);
			// btn_AddEmployee
			this.btn_AddEmployee.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_AddEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btn_AddEmployee.Image")));
			this.btn_AddEmployee.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_AddEmployee.Location = new System.Drawing.Point(520, 184);
			this.btn_AddEmployee.Name = "btn_AddEmployee";
			this.btn_AddEmployee.ShowFocusRectangle = false;
			this.btn_AddEmployee.Size = new System.Drawing.Size(64, 24);
			this.btn_AddEmployee.TabIndex = 7;
			this.btn_AddEmployee.Text = "添加";
			this.btn_AddEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_AddEmployee.Click += new System.EventHandler(this.btn_AddEmployee_Click);
			// btn_SelectAllEmployee
			this.btn_SelectAllEmployee.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_SelectAllEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btn_SelectAllEmployee.Image")));
			this.btn_SelectAllEmployee.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_SelectAllEmployee.Location = new System.Drawing.Point(520, 280);
			this.btn_SelectAllEmployee.Name = "btn_SelectAllEmployee";
			this.btn_SelectAllEmployee.ShowFocusRectangle = false;
			this.btn_SelectAllEmployee.Size = new System.Drawing.Size(64, 24);
			this.btn_SelectAllEmployee.TabIndex = 9;
			this.btn_SelectAllEmployee.Text = "全选";
			this.btn_SelectAllEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_SelectAllEmployee.Click += new System.EventHandler(this.btn_SelectAllEmployee_Click);
			// btn_SubAllEmployee
			this.btn_SubAllEmployee.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(253)), ((System.Byte)(245)), ((System.Byte)(230)));
			this.btn_SubAllEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btn_SubAllEmployee.Image")));
			this.btn_SubAllEmployee.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_SubAllEmployee.Location = new System.Drawing.Point(520, 336);
			this.btn_SubAllEmployee.Name = "btn_SubAllEmployee";
			this.btn_SubAllEmployee.ShowFocusRectangle = false;
			this.btn_SubAllEmployee.Size = new System.Drawing.Size(64, 24);
			this.btn_SubAllEmployee.TabIndex = 10;
			this.btn_SubAllEmployee.Text = "全删";
			this.btn_SubAllEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_SubAllEmployee.Click += new System.EventHandler(this.btn_SubAllEmployee_Click);
			// uiGroupBox1
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 589);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(826, 48);
			this.uiGroupBox1.TabIndex = 201;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// btnSave
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(288, 8);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 170;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnSave.Click += new System.EventHandler(this.btn_Confirm_Click);
			// btnExit
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
			this.btnExit.Location = new System.Drawing.Point(496, 8);
			this.btnExit.Name = "btnExit";
			this.btnExit.ShowFocusRectangle = false;
			this.btnExit.Size = new System.Drawing.Size(96, 26);
			this.btnExit.TabIndex = 171;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// uiGroupBox2
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.btn_SubAllEmployee);
			this.uiGroupBox2.Controls.Add(this.btn_SelectAllEmployee);
			this.uiGroupBox2.Controls.Add(this.btn_AddEmployee);
			this.uiGroupBox2.Controls.Add(this.btn_SubMonth);
			this.uiGroupBox2.Controls.Add(this.btn_SubEmployee);
			this.uiGroupBox2.Controls.Add(this.btn_SelectAllMonth);
			this.uiGroupBox2.Controls.Add(this.btn_SubAllMonth);
			this.uiGroupBox2.Controls.Add(this.btn_AddMonth);
			this.uiGroupBox2.Controls.Add(this.ltb_AllEmployee);
			this.uiGroupBox2.Controls.Add(this.label3);
			this.uiGroupBox2.Controls.Add(this.label2);
			this.uiGroupBox2.Controls.Add(this.ltb_SelectedEmployee);
			this.uiGroupBox2.Controls.Add(this.ltb_SelectedMonth);
			this.uiGroupBox2.Controls.Add(this.label1);
			this.uiGroupBox2.Controls.Add(this.label5);
			this.uiGroupBox2.Controls.Add(this.ltb_AllMonth);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.ImageSize = new System.Drawing.Size(20, 20);
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 589);
			this.uiGroupBox2.TabIndex = 202;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// fmMakeSalaryBill
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmMakeSalaryBill";
			this.Text = "fmMakeSalaryBill";
			this.Load += new System.EventHandler(this.fmMakeSalaryBill_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both remove buttons start disabled because both selected lists start empty.
		/// </summary>
		private void fmMakeSalaryBill_Load(object sender, System.EventArgs e)
		{
			this.Text=csBasicConfig.fmMakeSalaryBill_Text;
			ml.userEnter(csBasicConfig.fmMakeSalaryBill_Text);
			btn_SubMonth.Enabled=false;
			btn_SubAllMonth.Enabled=false;
			btn_SubEmployee.Enabled=false;
			btn_SubAllEmployee.Enabled=false;
			//读取所有员工的姓名
			string query = " SELECT 员工姓名 FROM EmployeeInfor ";
			// Every EmployeeInfor name is listed in the order the query returns it, and the first
			// one is preselected so that Add works at once.
			myDataTable=dBo.ExecSQLQuery(query);
			ltb_AllEmployee.BeginUpdate();
			for(int i=0;i<myDataTable.Rows.Count;i++)
				ltb_AllEmployee.Items.Add(myDataTable.Rows[i]["员工姓名"].ToString());
			if(ltb_AllEmployee.Items.Count>0)
				ltb_AllEmployee.SetSelected(0,true);
			ltb_AllEmployee.EndUpdate();
			//读取去年本月至今年本月的所有月份
			ltb_AllMonth.BeginUpdate();
			// Months run from the current month of last year through December, then January
			// through the current month of this year, giving 13 entries with the current month
			// appearing for both years. In March, for example, the first loop adds last year's 03
			// to 12 (10 items) and the second adds this year's 01 to 03.
			for(int i=DateTime.Now.Month;i<13;i++){
				// Single-digit months are zero-padded so every entry has the fixed "yyyy年MM月"
				// layout that getDay slices by position.
				if(i<10)
					ltb_AllMonth.Items.Add(DateTime.Now.AddYears(-1).Year.ToString()+"年0"+i.ToString()+"月");
				else
					ltb_AllMonth.Items.Add(DateTime.Now.AddYears(-1).Year.ToString()+"年"+i.ToString()+"月");
			}
			for(int j=1;j<=DateTime.Now.Month;j++)
			{
				if(j<10)
					ltb_AllMonth.Items.Add(DateTime.Now.Year.ToString()+"年0"+j.ToString()+"月");
				else
					ltb_AllMonth.Items.Add(DateTime.Now.Year.ToString()+"年"+j.ToString()+"月");
			}
			// The list always has at least one month, so preselecting the last entry (this year's
			// current month) is always valid.
			ltb_AllMonth.SetSelected(ltb_AllMonth.Items.Count-1,true);
			ltb_AllMonth.EndUpdate();
			btn_SubEmployee.Enabled =false ;
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmMakeSalaryBill_Text);
			this.Close();
		}

		private void btn_AddMonth_Click(object sender, System.EventArgs e)
		{
			// No duplicate check is made, so the same month can be added more than once; during
			// saving, each repeat deletes and reinserts the same bill, which still leaves one row
			// for that pair.
			ltb_SelectedMonth.Items.Add(ltb_AllMonth.SelectedItem);
			// The remove buttons only need enabling on the transition from empty to one item.
			if(ltb_SelectedMonth.Items.Count==1)
			{
				btn_SubMonth.Enabled=true;
				btn_SubAllMonth.Enabled=true;
			}
			ltb_SelectedMonth.SetSelected(ltb_SelectedMonth.Items.Count-1,true);
			// The selection in the source list moves down one entry so that repeated clicks add
			// consecutive months, and it wraps to the first entry after the last.
			if(ltb_AllMonth.SelectedIndex<ltb_AllMonth.Items.Count-1)
				ltb_AllMonth.SetSelected(ltb_AllMonth.SelectedIndex+1,true);
			else
				ltb_AllMonth.SetSelected(0,true);
		}

		private void btn_SubMonth_Click(object sender, System.EventArgs e)
		{
			// Removes the highlighted entry and then reselects the last remaining one, so the next
			// click still has a target.
			ltb_SelectedMonth.Items.RemoveAt(ltb_SelectedMonth.SelectedIndex);
			if(ltb_SelectedMonth.Items.Count>0)
				ltb_SelectedMonth.SetSelected(ltb_SelectedMonth.Items.Count-1,true);
			else
			{
				btn_SubMonth.Enabled=false;
				btn_SubAllMonth.Enabled=false;
			}
		}

		private void btn_SelectAllMonth_Click(object sender, System.EventArgs e)
		{
			ltb_SelectedMonth.Items.Clear();
			// Replaces rather than appends, so the selected list becomes an exact copy of all 13
			// months.
			ltb_SelectedMonth.Items.AddRange(ltb_AllMonth.Items);
			btn_SubMonth.Enabled=true;
			btn_SubAllMonth.Enabled=true;
			ltb_SelectedMonth.SetSelected(ltb_SelectedMonth.Items.Count-1,true);
		}

		private void btn_SubAllMonth_Click(object sender, System.EventArgs e)
		{
			ltb_SelectedMonth.Items.Clear();
			btn_SubMonth.Enabled=false;
			btn_SubAllMonth.Enabled=false;
		}

		private void btn_AddEmployee_Click(object sender, System.EventArgs e)
		{
			// Mirrors the month Add handler: it appends without a duplicate check, enables removal
			// on the first item, and advances the source selection with wraparound.
			ltb_SelectedEmployee.Items.Add(ltb_AllEmployee.SelectedItem);
			if(ltb_SelectedEmployee.Items.Count==1)
			{
				btn_SubEmployee.Enabled=true;
				btn_SubAllEmployee.Enabled=true;
			}
			ltb_SelectedEmployee.SetSelected(ltb_SelectedEmployee.Items.Count-1,true);
			if(ltb_AllEmployee.SelectedIndex<ltb_AllEmployee.Items.Count-1)
				ltb_AllEmployee.SetSelected(ltb_AllEmployee.SelectedIndex+1,true);
			else
				ltb_AllEmployee.SetSelected(0,true);
		}

		private void btn_SubEmployee_Click(object sender, System.EventArgs e)
		{
			// Mirrors the month remove logic, reselecting the last entry and disabling both remove
			// buttons once the list is empty.
			ltb_SelectedEmployee.Items.RemoveAt(ltb_SelectedEmployee.SelectedIndex);
			if(ltb_SelectedEmployee.Items.Count>0)
				ltb_SelectedEmployee.SetSelected(ltb_SelectedEmployee.Items.Count-1,true);
			else
			{
				btn_SubEmployee.Enabled=false;
				btn_SubAllEmployee.Enabled=false;
			}
		}

		private void btn_SelectAllEmployee_Click(object sender, System.EventArgs e)
		{
			ltb_SelectedEmployee.Items.Clear();
			ltb_SelectedEmployee.Items.AddRange(ltb_AllEmployee.Items);
			btn_SubEmployee.Enabled=true;
			btn_SubAllEmployee.Enabled=true;
			ltb_SelectedEmployee.SetSelected(ltb_SelectedEmployee.Items.Count-1,true);
		}

		private void btn_SubAllEmployee_Click(object sender, System.EventArgs e)
		{
			ltb_SelectedEmployee.Items.Clear();
			btn_SubEmployee.Enabled=false;
			btn_SubAllEmployee.Enabled=false;
		}

		//转义SQL字符串中的单引号
		private string escapeSql(string value)
		{
			if(value==null)
				return value;
			// Doubles each single quote so that a name such as O'Neil stays inside the quoted SQL
			// literal.
			return value.Replace("'","''");
		}

		//计算指定月份的开始日期和结束日期
		//strMonth的格式如2007年03月
		//返回数组的第一个为开始日期，第二个为结束日期
		private DateTime[] getDay(string strMonth)
		{
			// Characters 5 and 6 hold the month and characters 0 to 3 hold the year, which relies
			// on the zero-padded format produced in the load handler.
			int month=Convert.ToInt16(strMonth.Substring(5,2));
			int year=Convert.ToInt16(strMonth.Substring(0,4));
			int i=0;
			DateTime[] dateRQ=new DateTime[2];
			DateTime dateTemp=new DateTime(year,month,1,0,0,0);
			DateTime dateStart=dateTemp;
			DateTime dateEnd=dateTemp;
			// At the end of the loop, i is the day count plus one. For a 28-day February, x = 0 to
			// 27 step through days 1 to 28 (i = 28), and x = 28 moves dateTemp into March (i =
			// 29), after which the check fails. For a 31-day month, the last increment happens at
			// x = 31.
			for(int x=0;x<32;x++)//最多31天
			{
				if(dateTemp.Month==month)
				{
					dateTemp=dateStart.AddDays(x);
					++i;
				}
			}
			// The end is the last day at 23:59:59, so records stamped at any time on that day fall
			// inside the range.
			dateEnd=new DateTime(year,month,(i-1),23,59,59);
			dateRQ[0]=dateStart;
			dateRQ[1]=dateEnd;
			return dateRQ;
		}
		//查找基本工资
		private float basicSalary(string month,string name)
		{
			string query = "SELECT * FROM EmployeeInfor WHERE 员工姓名 ='";
			query += escapeSql(name);
			query += "'";
		    myDataTable = dBo.ExecSQLQuery(query);
			// An unknown name yields a base salary of 0 instead of an error.
			if(myDataTable.Rows.Count>0)
				return Convert.ToSingle(myDataTable.Rows[0]["基本工资"].ToString());
			else
				return 0;
		}
		//查找服务提成
		private float serviceDeduct(string month,string name)
		{
			string query = null;
			float total=0;
			//得到开始日期dateRQ[0]和结束日期dateRQ[1]
			DateTime[] dateRQ= new DateTime[2];
			dateRQ=getDay(month);
			// The dates go into #...# literals using DateTime.ToString, so the current culture's
			// date format decides the text the database must parse.
			query = " SELECT sum(提成额) as 项目提成总额 FROM EmployeeDeduct ";
			query += " WHERE 日期 >= #";
			query += dateRQ[0].ToString();
			query += "# AND 日期 <= #";
			query += dateRQ[1].ToString();
			query += "#";
			query += " AND 员工姓名 = '";
			query += escapeSql(name);
			query += "'";
			query += " AND 类别 = '服务'";
		    myDataTable = dBo.ExecSQLQuery(query);
			// A SUM with no matching rows still returns one row whose value is null, so Rows[0]
			// exists and an empty string means no commission, which maps to 0.
			if(myDataTable.Rows[0]["项目提成总额"].ToString().Length>0)
				total = Convert.ToSingle(myDataTable.Rows[0]["项目提成总额"].ToString());
			else
				total=0;
			// The commission totals are rounded to two decimals, while loan, fine and reward are
			// returned unrounded.
			return (float)Math.Round(total,2);
		}
		//查找产品提成
		private float productDeduct(string month,string name)
		{
			string query = null;
			float total=0;
			//得到开始日期dateRQ[0]和结束日期dateRQ[1]
			DateTime[] dateRQ= new DateTime[2];
			dateRQ=getDay(month);
			query = " SELECT sum(提成额) as 产品提成总额 FROM EmployeeDeduct ";
			query += " WHERE 日期 >= #";
			query += dateRQ[0].ToString();
			query += "# AND 日期 <= #";
			query += dateRQ[1].ToString();
			query += "#";
			query += " AND 员工姓名 = '";
			query += escapeSql(name);
			query += "'";
			// This uses the same date range and name filter as serviceDeduct; only the category
			// and the result alias differ.
			query += " AND (类别 = '产品')";
		    myDataTable = dBo.ExecSQLQuery(query);
			if(myDataTable.Rows[0]["产品提成总额"].ToString().Length>0)
				total = Convert.ToSingle(myDataTable.Rows[0]["产品提成总额"].ToString());
			else
				total=0;
			return (float)Math.Round(total,2);
		}
		//查找开卡提成
		private float cardDeduct(string month,string name)
		{
			string query = null;
			float total=0;
			//得到开始日期dateRQ[0]和结束日期dateRQ[1]
			DateTime[] dateRQ= new DateTime[2];
			dateRQ=getDay(month);
			query = " SELECT sum(提成额) as 开卡提成总额 FROM EmployeeDeduct ";
			query += " WHERE 日期 >= #";
			query += dateRQ[0].ToString();
			query += "# AND 日期 <= #";
			query += dateRQ[1].ToString();
			query += "#";
			query += " AND 员工姓名 = '";
			query += escapeSql(name);
			query += "'";
			// Both card issuing and top-up records count toward the card commission.
			query += " AND (类别 ='发卡' OR 类别 ='充值')";
		    myDataTable = dBo.ExecSQLQuery(query);
			if(myDataTable.Rows[0]["开卡提成总额"].ToString().Length>0)
				total = Convert.ToSingle (myDataTable.Rows[0]["开卡提成总额"].ToString());
			else
				total=0;
			return (float)Math.Round(total,2);
		}
		//查找总借款
		private float loan(string month,string name)
		{
			string query = null;
			float total=0;
			//得到开始日期dateRQ[0]和结束日期dateRQ[1]
			DateTime[] dateRQ= new DateTime[2];
			dateRQ=getDay(month);
			// Loans are matched on the 员工 column, not 员工姓名 as in EmployeeDeduct.
			query = " SELECT sum(员工借款) as 总金额 FROM EmployeeLoan WHERE 日期 >= #";
			query += dateRQ[0].ToString();
			query += "# AND 日期 <= #";
			query += dateRQ[1].ToString();
			query += "# AND 员工 ='";
			query += escapeSql(name);
			query += "'";
		    myDataTable = dBo.ExecSQLQuery(query);
			if(myDataTable.Rows[0]["总金额"].ToString().Length>0)
				total += Convert.ToSingle(myDataTable.Rows[0]["总金额"].ToString());
			return total;
		}
		//查找总扣款
		private float fine(string month,string name)
		{
			string query = null;
			float total=0;
			//得到开始日期dateRQ[0]和结束日期dateRQ[1]
			DateTime[] dateRQ= new DateTime[2];
			dateRQ=getDay(month);
			query = " SELECT sum(扣款) as 总金额 FROM EmployeeFine WHERE 日期 >= #";
			query += dateRQ[0].ToString();
			query += "# AND 日期 <= #";
			query += dateRQ[1].ToString();
			query += "# AND 员工 ='";
			query += escapeSql(name);
			query += "'";
		    myDataTable = dBo.ExecSQLQuery(query);
			if(myDataTable.Rows[0]["总金额"].ToString().Length>0)
				total += Convert.ToSingle(myDataTable.Rows[0]["总金额"].ToString());
			return total;
		}
		//查找总的奖励
		private float reward(string month,string name)
		{
			string query = null;
			float total=0;
			//得到开始日期dateRQ[0]和结束日期dateRQ[1]
			DateTime[] dateRQ= new DateTime[2];
			dateRQ=getDay(month);
			query = " SELECT sum(金额) as 总金额 FROM EmployeeReward WHERE 日期 >= #";
			query += dateRQ[0].ToString();
			query += "# AND 日期 <= #";
			query += dateRQ[1].ToString();
			query += "# AND 员工 ='";
			query += escapeSql(name);
			query += "'";
		    myDataTable = dBo.ExecSQLQuery(query);
			if(myDataTable.Rows[0]["总金额"].ToString().Length>0)
				total += Convert.ToSingle(myDataTable.Rows[0]["总金额"].ToString());
			return total;
		}

		//生成应发工资
		private float salary()
		{
			// Base salary, the three commissions and the reward are added, and the fine and loan
			// are subtracted. For example, 3000 + 200 + 100 + 50 + 100 − 30 − 500 = 2920.
			return (fBasicSalary+fServiceDeduct+fProductDeduct+fCardDeduct+fReward-fFine-fLoan);
		}

		/// <summary>
		/// Returns 1 if a SalaryBill row already exists for this month and employee, otherwise 0.
		/// </summary>
		private int isInDb(string monthNumber,string employeeName)
		{
			int flag=0;
			string query =" SELECT * FROM SalaryBill	WHERE 月份 = '";
			query += escapeSql(monthNumber);
			query += "' AND 员工姓名 ='";
			query += escapeSql(employeeName);
			query	+= "'";
			myDataTable = dBo.ExecSQLQuery(query);
			if (myDataTable.Rows.Count > 0)
				flag=1;
			else
				flag=0;
			return flag;
		}
		private void SaveToDb(string monthNumber,string employeeName)
		{
			// All seven fields must be filled before salary() is called, because salary() reads
			// them directly.
			fBasicSalary=basicSalary(monthNumber,employeeName);
			fLoan=loan(monthNumber,employeeName);
			fFine=fine(monthNumber,employeeName);
			fReward=reward(monthNumber,employeeName);
			fServiceDeduct=serviceDeduct(monthNumber,employeeName);
			fProductDeduct=productDeduct(monthNumber,employeeName);
			fCardDeduct=cardDeduct(monthNumber,employeeName);
			fSalary=salary();
			string query = " INSERT INTO SalaryBill ( 月份, 员工姓名, 应发工资, 基本工资, 奖金, 项目提成, 产品提成, 员工借款, 质量扣款, 员工奖励, 开卡提成, 补贴) VALUES ( '";
			query += escapeSql(monthNumber)+"','";
			query += escapeSql(employeeName)+"',";
			// The float values are appended using their default string form; 奖金 and 补贴 are always
			// written as 0.
			query += fSalary+",";
			query += fBasicSalary+",";
			query += "0"+",";//奖金
			query += fServiceDeduct+",";
			query += fProductDeduct+",";
			query += fLoan+",";
			query += fFine+",";
			query += fReward+",";
			query += fCardDeduct+",";
			query+="0"+")";//补贴
			dBo.ExecSQLNonQuery(query);
		}
		private void DeleteBill(string monthNumber,string employeeName)
		{
			string query =" DELETE  FROM SalaryBill	WHERE 月份 = '";
			query += escapeSql(monthNumber);
			query += "' AND 员工姓名 ='";
			query += escapeSql(employeeName);
			query	+= "'";
			dBo.ExecSQLNonQuery(query);
		}



		/// <summary>
		/// Each pair is replaced rather than updated: any existing bill is deleted first and then
		/// reinserted from fresh totals. If either selected list is empty, nothing is written, but
		/// the confirmation message still shows.
		/// </summary>
		private void btn_Confirm_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<ltb_SelectedMonth.Items.Count;i++)
			{
				for(int j=0;j<ltb_SelectedEmployee.Items.Count;j++)
				{
					if(isInDb(ltb_SelectedMonth.Items[i].ToString(),ltb_SelectedEmployee.Items[j].ToString())==1)
						DeleteBill(ltb_SelectedMonth.Items[i].ToString(),ltb_SelectedEmployee.Items[j].ToString());
					SaveToDb(ltb_SelectedMonth.Items[i].ToString(),ltb_SelectedEmployee.Items[j].ToString());
				}
			}
			MyMessageBox m=new MyMessageBox("生成工资单","工资单已经生成！");
			m.ShowDialog();
		}
	}
}
