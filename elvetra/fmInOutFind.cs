/*
 * Queries income or expense records, filtered optionally by subject, department and date range,
 * and shows them in a grid from which the current row can be deleted. The form's Load event fills
 * the subject and department combos from lookup tables and then calls dataRefresh, and the Find
 * button calls it again. dataRefresh shares state with the delete handler: it picks sQueryTable
 * from the radio buttons and replaces myDataTable and myBind. The delete handler uses all three to
 * build its DELETE statement, so it acts on the table and row set from the last refresh.
 */
using Vallalia.Common;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;


using Janus.Windows.GridEX;


namespace elvetra
{
	public class fmInOutFind :fmBaseForm	
	{

		private int				iCount;
		/// <summary>
		/// Holds the table used by the last query; the delete statement reuses it, so switching the
		/// radio button without pressing Find still deletes from the table last queried.
		/// </summary>
		private string			sQueryTable = " CompanyFare ";
		
		private  System.Windows.Forms.BindingManagerBase myBind ;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
	    protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_DateFrom;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_DateTo;
        private Janus.Windows.EditControls.UICheckBox cbb_Class;
        private Janus.Windows.EditControls.UICheckBox cbb_Date;
        private Janus.Windows.EditControls.UICheckBox cbb_Dept;
        private Janus.Windows.EditControls.UIButton btn_Find;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIComboBox cb_Class;
        private Janus.Windows.EditControls.UIComboBox cb_Dept;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIRadioButton rb_Income;
        private Janus.Windows.EditControls.UIRadioButton rb_Out;

        private System.Data.DataTable myDataTable=new System.Data.DataTable();
		
		
		private csDataBaseOperator dBo=new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmInOutFind()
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
				if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmInOutFind));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.rb_Out = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_Income = new Janus.Windows.EditControls.UIRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dt_DateFrom = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_DateTo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.cb_Dept = new Janus.Windows.EditControls.UIComboBox();
            this.cb_Class = new Janus.Windows.EditControls.UIComboBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.cbb_Class = new Janus.Windows.EditControls.UICheckBox();
            this.cbb_Dept = new Janus.Windows.EditControls.UICheckBox();
            this.cbb_Date = new Janus.Windows.EditControls.UICheckBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_Out
            // 
            this.rb_Out.BackColor = System.Drawing.Color.Transparent;
            this.rb_Out.Checked = true;
            this.rb_Out.Location = new System.Drawing.Point(128, 32);
            this.rb_Out.Name = "rb_Out";
            this.rb_Out.Size = new System.Drawing.Size(56, 24);
            this.rb_Out.TabIndex = 3;
            this.rb_Out.Text = "支 出";
            this.rb_Out.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rb_Income
            // 
            this.rb_Income.BackColor = System.Drawing.Color.Transparent;
            this.rb_Income.Location = new System.Drawing.Point(56, 32);
            this.rb_Income.Name = "rb_Income";
            this.rb_Income.Size = new System.Drawing.Size(56, 24);
            this.rb_Income.TabIndex = 2;
            this.rb_Income.Text = "收 入";
            this.rb_Income.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(336, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 24);
            this.label2.TabIndex = 133;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(152, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 24);
            this.label1.TabIndex = 132;
            this.label1.Text = "从：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dt_DateFrom
            // 
            this.dt_DateFrom.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_DateFrom.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_DateFrom.DropDownCalendar.Name = "";
            this.dt_DateFrom.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_DateFrom.DropDownCalendar.TabIndex = 0;
            this.dt_DateFrom.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_DateFrom.Location = new System.Drawing.Point(192, 64);
            this.dt_DateFrom.Name = "dt_DateFrom";
            this.dt_DateFrom.Size = new System.Drawing.Size(112, 21);
            this.dt_DateFrom.TabIndex = 9;
            this.dt_DateFrom.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_DateFrom.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_DateTo
            // 
            this.dt_DateTo.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_DateTo.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_DateTo.DropDownCalendar.Name = "";
            this.dt_DateTo.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_DateTo.DropDownCalendar.TabIndex = 0;
            this.dt_DateTo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_DateTo.Location = new System.Drawing.Point(376, 64);
            this.dt_DateTo.Name = "dt_DateTo";
            this.dt_DateTo.Size = new System.Drawing.Size(112, 21);
            this.dt_DateTo.TabIndex = 10;
            this.dt_DateTo.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_DateTo.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // cb_Dept
            // 
            this.cb_Dept.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Dept.Location = new System.Drawing.Point(584, 32);
            this.cb_Dept.Name = "cb_Dept";
            this.cb_Dept.Size = new System.Drawing.Size(104, 21);
            this.cb_Dept.TabIndex = 7;
            this.cb_Dept.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_Class
            // 
            this.cb_Class.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Class.Location = new System.Drawing.Point(328, 32);
            this.cb_Class.Name = "cb_Class";
            this.cb_Class.Size = new System.Drawing.Size(136, 21);
            this.cb_Class.TabIndex = 5;
            this.cb_Class.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.BackColor = System.Drawing.Color.Transparent;
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(584, 64);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 11;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // cbb_Class
            // 
            this.cbb_Class.Location = new System.Drawing.Point(248, 32);
            this.cbb_Class.Name = "cbb_Class";
            this.cbb_Class.Size = new System.Drawing.Size(80, 23);
            this.cbb_Class.TabIndex = 4;
            this.cbb_Class.Text = "选择科目";
            this.cbb_Class.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cbb_Class.CheckedChanged += new System.EventHandler(this.cbb_Class_CheckedChanged);
            // 
            // cbb_Dept
            // 
            this.cbb_Dept.Location = new System.Drawing.Point(504, 32);
            this.cbb_Dept.Name = "cbb_Dept";
            this.cbb_Dept.Size = new System.Drawing.Size(72, 23);
            this.cbb_Dept.TabIndex = 6;
            this.cbb_Dept.Text = "选择部门";
            this.cbb_Dept.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cbb_Dept.CheckedChanged += new System.EventHandler(this.cbb_Dept_CheckedChanged);
            // 
            // cbb_Date
            // 
            this.cbb_Date.Location = new System.Drawing.Point(72, 64);
            this.cbb_Date.Name = "cbb_Date";
            this.cbb_Date.Size = new System.Drawing.Size(72, 23);
            this.cbb_Date.TabIndex = 8;
            this.cbb_Date.Text = "选择日期";
            this.cbb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cbb_Date.CheckedChanged += new System.EventHandler(this.cbb_Date_CheckedChanged);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行" +
                "分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>CompanyFare</Caption><Columns Collection=\"" +
                "true\"><Column0 ID=\"凭证编号\"><Caption>凭证编号</Caption><DataMember>凭证编号</DataMember><Key>凭证编号</Key" +
                "><Position>0</Position><Width>119</Width></Column0><Column1 ID=\"科目\"><Caption>科目</C" +
                "aption><DataMember>科目</DataMember><Key>科目</Key><Position>1</Position><Width>149</Width" +
                "></Column1><Column2 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Cap" +
                "tion><DataMember>金额</DataMember><Key>金额</Key><Position>2</Position><Width>68</Width><Tota" +
                "lFormatString>f</TotalFormatString></Column2><Column3 ID=\"领用人\"><Caption>领用人</Caption><Da" +
                "taMember>领用人</DataMember><Key>领用人</Key><Position>3</Position><Width>61</Width></Column3><" +
                "Column4 ID=\"经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>4" +
                "</Position><Width>68</Width></Column4><Column5 ID=\"部门\"><Caption>部门</Caption><DataMember>部门</Data" +
                "Member><Key>部门</Key><Position>5</Position></Column5><Column6 ID=\"日期\"><Caption>日期</Caption><Data" +
                "Member>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarC" +
                "ombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>6</Position></Column6><Column7 ID=" +
                "\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>7</Position><Widt" +
                "h>227</Width></Column7><Column8 ID=\"编号\"><Caption>编号</Caption><DataMember>编号</DataMember><Key>编" +
                "号</Key><Position>8</Position><Visible>False</Visible></Column8></Columns><GroupCondition ID" +
                "=\"\" /><Key>CompanyFare</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 485);
            this.gridEX1.TabIndex = 437;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox1.TabIndex = 438;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(248, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(520, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 96);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 485);
            this.uiGroupBox2.TabIndex = 439;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.rb_Out);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.cb_Dept);
            this.uiGroupBox3.Controls.Add(this.dt_DateTo);
            this.uiGroupBox3.Controls.Add(this.dt_DateFrom);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.cb_Class);
            this.uiGroupBox3.Controls.Add(this.rb_Income);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.cbb_Class);
            this.uiGroupBox3.Controls.Add(this.cbb_Dept);
            this.uiGroupBox3.Controls.Add(this.cbb_Date);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 96);
            this.uiGroupBox3.TabIndex = 440;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // fmInOutFind
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmInOutFind";
            this.Text = "fmInOutFind";
            this.Load += new System.EventHandler(this.fmInOutFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region "方  法"

        //方法：删除按钮被点击时执行的动作
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            // Character 105 of the user's power string must be "1". The position check skips
            // deletion when the binding manager reports a negative position.
            if (csBasicConfig.strUserPower.Substring(105, 1) == "1" && myBind.Position >= 0)
            {
                MyMessageBox MyMessageBox = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", MyMessageBoxIcon.Warning);
                MyMessageBox.ShowDialog();
                if (MyMessageBox.result == 1)
                {
                    string sql = " DELETE  FROM ";
                    sql += sQueryTable;
                    sql += " WHERE 编号 =";
                    // The id is appended unquoted, taken from the row at the binding manager's
                    // current position in the table the last refresh loaded.
                    sql += myDataTable.Rows[myBind.Position]["编号"].ToString();
                    dBo.ExecSQLNonQuery(sql);
                    // Re-queries so the grid and myBind reflect the removed row.
                    dataRefresh();
                }
            }
        }

        //方法：关闭按钮被点击时执行的动作
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Logs the user's exit from this form before closing it.
            ml.userOut(csBasicConfig.fmInOutFind_Text);
            this.Close();
        }

        //方法：数据刷新
        private void dataRefresh()
        {
            string sql = null;
            string ss_from = "00:00:00";
            string ss_to;
            // The start date gets 00:00:00 and the end date 23:59:59, so records from the whole
            // end day are included.
            ss_from = dt_DateFrom.Value.ToString("yyyy-MM-dd") + " " + ss_from;
            ss_to = "23:59:59";
            ss_to = dt_DateTo.Value.ToString("yyyy-MM-dd") + " " + ss_to;
            sql += " SELECT * FROM ";
            if (rb_Income.Checked) { sQueryTable = " CompanyIncome "; } else { sQueryTable = " CompanyFare "; }
            sql += sQueryTable;
            sql += " WHERE 1=1 ";
            // Single quotes are doubled inside the literal, so a subject typed as a'b becomes
            // 'a''b'.
            if (cbb_Class.Checked) sql = sql + " AND 科目 = '" + (cb_Class.Text ?? "").Replace("'", "''") + "'";
            if (cbb_Dept.Checked) sql = sql + " AND 部门 = '" + (cb_Dept.Text ?? "").Replace("'", "''") + "'";
            // The # characters delimit date literals in the SQL text.
            if (cbb_Date.Checked) { sql += " AND 日期 >= #"; sql = sql + ss_from + "# and 日期 <= #"; sql = sql + ss_to + "#"; }
            myDataTable = dBo.ExecSQLQuery(sql);
            gridEX1.DataSource = myDataTable;
            // A new binding manager is taken for each new table, since the old one stays tied to
            // the replaced table.
            myBind = this.BindingContext[myDataTable];
            myBind.Position = 0;
            iCount = myDataTable.Rows.Count;
        }

        //窗口Load事件
        private void fmInOutFind_Load(object sender, EventArgs e)
        {
            this.Text = csBasicConfig.fmInOutFind_Text;
            ml.userEnter(csBasicConfig.fmInOutFind_Text);
            // Sets the default range from one month ago to now, even while the date filter is off.
            dt_DateFrom.Value = DateTime.Now.AddMonths(-1);
            dt_DateTo.Value = System.DateTime.Now;

            string sql = " SELECT 名称 FROM InOutClass ";
            // myDataTable briefly holds the subject list; cb_Class keeps that table as its source
            // after dataRefresh replaces the field with the query result.
            myDataTable = dBo.ExecSQLQuery(sql);
            cb_Class.DataSource = myDataTable;
            cb_Class.DisplayMember = "名称";

            sql = " SELECT 名称 FROM OtherInfor Where 类别 ='部门信息'";
            cb_Dept.DataSource = dBo.ExecSQLQuery(sql); ;
            cb_Dept.DisplayMember = "名称";

            // Loads the first result set, which also sets myBind before the delete button can use
            // it.
            dataRefresh();
        }

        //复选框选择时触发的事件
        private void cbb_Class_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbb_Class.Checked) { cb_Class.Enabled = true; cb_Class.Focus(); }
            else cb_Class.Enabled = false;
        }
        /// <summary>
        /// Enables both date pickers only while the date filter is checked.
        /// </summary>
        private void cbb_Date_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbb_Date.Checked)
            {
                dt_DateFrom.Enabled = true;
                dt_DateFrom.Focus();
                dt_DateTo.Enabled = true;
                dt_DateTo.Focus();
                // Re-checking the box resets the start date to one month ago, discarding any
                // earlier choice.
                dt_DateFrom.Value = DateTime.Now.AddMonths(-1);
            }
            else
            {
                dt_DateFrom.Enabled = false;
                dt_DateTo.Enabled = false;
            }
        }
        /// <summary>
        /// Enables the department combo only while its filter is checked.
        /// </summary>
        private void cbb_Dept_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbb_Dept.Checked) { cb_Dept.Enabled = true; cb_Dept.Focus(); }
            else cb_Dept.Enabled = false;
        }
        #endregion

        private void btn_Find_Click(object sender, EventArgs e)
        {
            dataRefresh();
        }
    }
}
