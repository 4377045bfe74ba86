/*
 * Shows customer-satisfaction ratings per employee for a chosen date range in two grids. Loading
 * sets the range, gives the score table its columns, then queries. Each refresh loads
 * per-employee, per-rating counts into the left grid. It then folds those rows into one row per
 * employee for the right grid, holding total points, total ratings and a two-decimal average. The
 * score table needs its columns before any refresh, because the lookup filters on the name column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace elvetra {
    public class fmEmployeeAbility : fmBaseForm {
        private BindingManagerBase myBind;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIButton btn_Find;
        /// <summary>
        /// Grouped query result for the left grid, replaced on each refresh.
        /// </summary>
        private System.Data.DataTable myDataTable = new System.Data.DataTable();
        private System.Data.DataTable dtEmployeeScore = new System.Data.DataTable();//存储员工分数
        private elvetra.csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();
        private System.ComponentModel.Container components = null;
        private Janus.Windows.GridEX.GridEX gridEX2;

        public fmEmployeeAbility() {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用
        /// 代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmEmployeeAbility));
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>员工服" +
                "务评价明细表</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeAbility</Caption><Columns Collectio" +
                "n=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMembe" +
                "r><Key>员工姓名</Key><Position>0</Position><Width>66</Width></Column0><Column1 ID=\"顾客满意度\">" +
                "<Caption>顾客满意度</Caption><DataMember>顾客满意度</DataMember><Key>顾客满意度</Key><Position>1</Pos" +
                "ition></Column1><Column2 ID=\"次数\"><Caption>次数</Caption><DataMember>次数" +
                "</DataMember><Key>次数</Key><Position>2</Position></Column2></Columns><GroupCondition ID=\"\" /><Key>EmployeeAbility</Key" +
                "></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(384, 533);
            this.gridEX1.TabIndex = 427;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox1.TabIndex = 442;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(664, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridEX2);
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 48);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 533);
            this.uiGroupBox2.TabIndex = 443;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 48);
            this.uiGroupBox3.TabIndex = 444;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(253)))), ((int)(((byte)(245)))), ((int)(((byte)(230)))));
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(472, 12);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(80, 24);
            this.btn_Find.TabIndex = 200;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(176, 16);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 196;
            this.dt_From.Value = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(344, 16);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 197;
            this.dt_To.Value = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(120, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 198;
            this.label1.Text = "日期从：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(312, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 17);
            this.label2.TabIndex = 199;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX2.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>员工服" +
                "务评价得分表</GroupByBoxInfo></LocalizableData>";
            gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeAbility</Caption><Columns Collectio" +
                "n=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMembe" +
                "r><Key>员工姓名</Key><Position>0</Position><Width>66</Width></Column0><Column1 ID=\"总分数\">" +
                "<Caption>总分数</Caption><DataMember>总分数</DataMember><Key>总分数</Key><Position>1</Pos" +
                "ition></Column1><Column2 ID=\"总评价次数\"><Caption>总评价次数</Caption><DataMember>总评价次数" +
                "</DataMember><Key>总评价次数</Key><Position>2</Position></Column2><Column3 ID=\"平均得分\"><" +
                "Caption>平均得分</Caption><DataMember>平均得分</DataMember><Key>平均得分</Key><Position" +
                ">3</Position></Column3></Columns><GroupCondition ID=\"\" /><Key>EmployeeAbility</Key" +
                "></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX2.Location = new System.Drawing.Point(384, 0);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.Size = new System.Drawing.Size(442, 533);
            this.gridEX2.TabIndex = 428;
            this.gridEX2.TabStop = false;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // fmEmployeeAbility
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmEmployeeAbility";
            this.Text = "fmEmployeeAbility";
            this.Load += new System.EventHandler(this.fmEmployeeAbility_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void btn_Close_Click(object sender, System.EventArgs e) {
            ml.userOut(csBasicConfig.fmEmployeeAbility_Text);
            this.Close();
        }

        private void fmEmployeeAbility_Load(object sender, System.EventArgs e) {
            this.Text = elvetra.csBasicConfig.fmEmployeeAbility_Text;
            ml.userEnter(csBasicConfig.fmEmployeeAbility_Text);
            // The end date is a day ahead, so records logged earlier today still fall inside the
            // inclusive range.
            dt_From.Value = DateTime.Now.AddMonths(-1);
            dt_To.Value = DateTime.Now.AddDays(1);
            InitTable();
            dataRefresh();
        }

        /// <summary>
        /// Totals are typed as integers and the average as decimal, so they hold numbers, not text.
        /// </summary>
        private void InitTable() {
            string[] strCol = { "员工姓名", "总分数", "总评价次数", "平均得分" };
            dtEmployeeScore = new DataTable();
            for (int i = 0; i < strCol.Length; i++) {
                DataColumn dc = new DataColumn();
                dc.ColumnName = strCol[i];
                dtEmployeeScore.Columns.Add(dc);
            }
            dtEmployeeScore.Columns["总分数"].DataType = Type.GetType("System.Int32");
            dtEmployeeScore.Columns["总评价次数"].DataType = Type.GetType("System.Int32");
            dtEmployeeScore.Columns["平均得分"].DataType = Type.GetType("System.Decimal");
        }

        private void dataRefresh() {
            myDataTable.Clear();
            dtEmployeeScore.Clear();
            string sqlStr = "SELECT 员工姓名,顾客满意度,count(顾客满意度) as 次数 from EmployeeAbility ";
            // Both bounds are inclusive and keep the pickers' time of day.
            sqlStr += " Where 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sqlStr += " AND 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sqlStr += " group by 员工姓名,顾客满意度";
            myDataTable = dBo.ExecSQLQuery(sqlStr);
            gridEX1.DataSource = myDataTable;
            myBind = this.BindingContext[this.myDataTable];

            //计算每个员工的平均满意得分
            for (int i = 0; i < myDataTable.Rows.Count; i++) {
                // Single quotes are doubled so a name with an apostrophe still forms a valid
                // filter.
                DataRow[] drs = dtEmployeeScore.Select("员工姓名 ='" + myDataTable.Rows[i]["员工姓名"].ToString().Replace("'", "''") + "'");
                // Rows with a zero count are skipped, which keeps a new row's average from
                // dividing by zero.
                if (myDataTable.Rows[i]["次数"].ToString() != "0") {
                    if (drs.Length < 1) {
                        DataRow dr = dtEmployeeScore.NewRow();
                        dr["员工姓名"] = myDataTable.Rows[i]["员工姓名"];
                        dr["总分数"] = GetPoint(myDataTable.Rows[i]["顾客满意度"].ToString(), myDataTable.Rows[i]["次数"].ToString());
                        dr["总评价次数"] = Convert.ToInt32(myDataTable.Rows[i]["次数"]);
                        // For example, 14 points over 3 ratings gives 4.67.
                        dr["平均得分"] = Math.Round((decimal)Convert.ToInt32(dr["总分数"]) / (decimal)Convert.ToInt32(dr["总评价次数"]), 2);
                        dtEmployeeScore.Rows.Add(dr);
                    } else {
                        // Further rating levels add to the running totals. For example, 3 top
                        // ratings (15 points) plus 1 middle rating (3 points) give 18 over 4, an
                        // average of 4.5.
                        drs[0]["总分数"] = Convert.ToInt32(drs[0]["总分数"]) + GetPoint(myDataTable.Rows[i]["顾客满意度"].ToString(), myDataTable.Rows[i]["次数"].ToString());
                        drs[0]["总评价次数"] = Convert.ToInt32(drs[0]["总评价次数"]) + Convert.ToInt32(myDataTable.Rows[i]["次数"]);
                        drs[0]["平均得分"] = Math.Round((decimal)Convert.ToInt32(drs[0]["总分数"]) / (decimal)Convert.ToInt32(drs[0]["总评价次数"]), 2);
                    }
                    // Each change is committed so the table holds no pending row states.
                    dtEmployeeScore.AcceptChanges();
                }
            }
            gridEX2.DataSource = dtEmployeeScore;
        }

        /// <summary>
        /// The five known levels score 5 down to 1. Any other text scores 0, yet its count still
        /// adds to the ratings total.
        /// </summary>
        private int GetPoint(string strScore, string strTimes) {
            int iPoint = 0;
            if (strScore == "非常满意") iPoint = 5;
            if (strScore == "满意") iPoint = 4;
            if (strScore == "一般") iPoint = 3;
            if (strScore == "不满意") iPoint = 2;
            if (strScore == "非常不满意") iPoint = 1;
            return iPoint * Convert.ToInt32(strTimes);
        }

        /// <summary>
        /// The score table is cleared here, not rebuilt.
        /// </summary>
        private void btn_Find_Click(object sender, System.EventArgs e) {
            dataRefresh();
        }
    }
}
