/*
 * Shows Equipment records in a grid, optionally filtered by department and by a date range, and
 * lets the user delete the selected record. Load logs entry, fills the department list and the
 * default dates, then calls dataRefresh. dataRefresh builds the query from the two checkboxes,
 * replaces myDataTable, rebinds the grid and resets myBind. The Find button calls dataRefresh
 * again. Delete works on the row at myBind.Position and then refreshes.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;

#endregion

namespace elvetra
{
    public class fmEquipmentFind : fmBaseForm
    {
        private int iCount;
        /// <summary>
        /// Tracks the current row of myDataTable through the form's BindingContext; btnDelete_Click
        /// uses its Position to choose the row to delete.
        /// </summary>
        private BindingManagerBase myBind;
        private DataTable myDataTable = new DataTable();
        private GridEX gridEX1;
        private UICheckBox cbb_Dept;
        private UIComboBox cb_Dept;
        private UIButton uiButton1;
        private UICheckBox cbb_Date;
        private Label label2;
        private Label label1;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_DateFrom;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_DateTo;
        private UIGroupBox uiGroupBox1;
        protected UIButton btnDelete;
        protected UIButton btnExit;
        private UIGroupBox uiGroupBox2;
        private UIGroupBox uiGroupBox3;
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public fmEquipmentFind()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(fmEquipmentFind));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            cb_Dept = new UIComboBox();
            uiButton1 = new UIButton();
            cbb_Dept = new UICheckBox();
            label2 = new Label();
            label1 = new Label();
            dt_DateFrom = new Janus.Windows.CalendarCombo.CalendarCombo();
            dt_DateTo = new Janus.Windows.CalendarCombo.CalendarCombo();
            cbb_Date = new UICheckBox();
            gridEX1 = new GridEX();
            uiGroupBox1 = new UIGroupBox();
            btnDelete = new UIButton();
            btnExit = new UIButton();
            uiGroupBox2 = new UIGroupBox();
            uiGroupBox3 = new UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uiGroupBox1)).BeginInit();
            uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(uiGroupBox2)).BeginInit();
            uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(uiGroupBox3)).BeginInit();
            uiGroupBox3.SuspendLayout();
            SuspendLayout();
            //
            // cb_Dept
            //
            cb_Dept.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            cb_Dept.Enabled = false;
            cb_Dept.Location = new System.Drawing.Point(104, 32);
            cb_Dept.Name = "cb_Dept";
            cb_Dept.Size = new System.Drawing.Size(104, 21);
            cb_Dept.TabIndex = 2;
            cb_Dept.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            //
            // uiButton1
            //
            uiButton1.BackColor = Color.Transparent;
            uiButton1.Font = new System.Drawing.Font("宋体", 9F);
            uiButton1.Image = (Image)resources.GetObject("uiButton1.Image");
            uiButton1.Location = new System.Drawing.Point(672, 32);
            uiButton1.Name = "uiButton1";
            uiButton1.ShowFocusRectangle = false;
            uiButton1.Size = new System.Drawing.Size(88, 24);
            uiButton1.TabIndex = 6;
            uiButton1.Text = "查 询(&F)";
            uiButton1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            uiButton1.Click += btn_Find_Click;
            //
            // cbb_Dept
            //
            cbb_Dept.Location = new System.Drawing.Point(24, 32);
            cbb_Dept.Name = "cbb_Dept";
            cbb_Dept.Size = new System.Drawing.Size(72, 23);
            cbb_Dept.TabIndex = 1;
            cbb_Dept.Text = "选择部门";
            cbb_Dept.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            cbb_Dept.CheckedChanged += cbb_Dept_CheckedChanged;
            //
            // label2
            //
            label2.BackColor = Color.Transparent;
            label2.Location = new System.Drawing.Point(472, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(32, 24);
            label2.TabIndex = 133;
            label2.Text = "到：";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label1
            //
            label1.BackColor = Color.Transparent;
            label1.Location = new System.Drawing.Point(304, 32);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(32, 24);
            label1.TabIndex = 132;
            label1.Text = "从：";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // dt_DateFrom
            //
            dt_DateFrom.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            dt_DateFrom.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            dt_DateFrom.DropDownCalendar.Name = "";
            dt_DateFrom.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            dt_DateFrom.DropDownCalendar.TabIndex = 0;
            dt_DateFrom.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            dt_DateFrom.Location = new System.Drawing.Point(344, 32);
            dt_DateFrom.Name = "dt_DateFrom";
            dt_DateFrom.Size = new System.Drawing.Size(112, 21);
            dt_DateFrom.TabIndex = 4;
            dt_DateFrom.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            dt_DateFrom.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            //
            // dt_DateTo
            //
            dt_DateTo.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            dt_DateTo.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            dt_DateTo.DropDownCalendar.Name = "";
            dt_DateTo.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            dt_DateTo.DropDownCalendar.TabIndex = 0;
            dt_DateTo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            dt_DateTo.Location = new System.Drawing.Point(512, 32);
            dt_DateTo.Name = "dt_DateTo";
            dt_DateTo.Size = new System.Drawing.Size(112, 21);
            dt_DateTo.TabIndex = 5;
            dt_DateTo.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            dt_DateTo.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            //
            // cbb_Date
            //
            cbb_Date.Location = new System.Drawing.Point(224, 32);
            cbb_Date.Name = "cbb_Date";
            cbb_Date.Size = new System.Drawing.Size(72, 23);
            cbb_Date.TabIndex = 3;
            cbb_Date.Text = "选择日期";
            cbb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            cbb_Date.CheckedChanged += cbb_Date_CheckedChanged;
            //
            // gridEX1
            //
            gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>Equipment</Caption><Columns Collection=\"true\"><Column0 ID=\"编" +
                                                    "号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue" +
                                                    "><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Positio" +
                                                    "n>0</Position><Width>47</Width></Column0><Column1 ID=\"品名\"><Caption>品名</Caption><DataMemb" +
                                                    "er>品名</DataMember><Key>品名</Key><Position>1</Position><Width>135</Width" +
                                                    "></Column1><Column2 ID=\"型号\"><Caption>型号</Caption><DataMember>型号</DataMember><Key>" +
                                                    "型号</Key><Position>2</Position><Width>64</Width></Column2><Column3 ID=\"单位\"><Caption>单" +
                                                    "位</Caption><DataMember>单位</DataMember><Key>单位</Key><Position>3</Position><W" +
                                                    "idth>59</Width></Column3><Column4 ID=\"供应商\"><Caption>供应商</Caption><DataMember>供应商<" +
                                                    "/DataMember><Key>供应商</Key><Position>4</Position><Width>108</Width></Colu" +
                                                    "mn4><Column5 ID=\"价格\"><Caption>价格</Caption><DataMember>价格</DataMember><Key>" +
                                                    "价格</Key><Position>5</Position><Width>51</Width></Column5><Column6 ID=\"数量\"><Aggre" +
                                                    "gateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>数量</DataMemb" +
                                                    "er><Key>数量</Key><Position>6</Position><Width>53</Width></Column6><Column7 ID=\"" +
                                                    "经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Positio" +
                                                    "n>7</Position><Width>61</Width></Column7><Column8 ID=\"部门\"><Caption>部门</Caption" +
                                                    "><DataMember>部门</DataMember><Key>部门</Key><Position>8</Position><Width>55</Widt" +
                                                    "h></Column8><Column9 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Def" +
                                                    "aultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</Edit" +
                                                    "Type><FormatString>d</FormatString><Key>日期</Key><Position>9</Position><Width>" +
                                                    "89</Width></Column9><Column10 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember>" +
                                                    "<Key>备注</Key><Position>10</Position></Column10></Columns><GroupCondition ID=\"\" /><" +
                                                    "Key>Equipment</Key></RootTable></GridEXLayoutData>";
            gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            gridEX1.Hierarchical = true;
            gridEX1.Location = new System.Drawing.Point(0, 0);
            gridEX1.Name = "gridEX1";
            gridEX1.Size = new System.Drawing.Size(826, 517);
            gridEX1.TabIndex = 438;
            gridEX1.TabStop = false;
            gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            //
            // uiGroupBox1
            //
            uiGroupBox1.BackColor = Color.WhiteSmoke;
            uiGroupBox1.Controls.Add(btnDelete);
            uiGroupBox1.Controls.Add(btnExit);
            uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            uiGroupBox1.Name = "uiGroupBox1";
            uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            uiGroupBox1.TabIndex = 439;
            uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            //
            // btnDelete
            //
            btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            btnDelete.Location = new System.Drawing.Point(248, 8);
            btnDelete.Name = "btnDelete";
            btnDelete.ShowFocusRectangle = false;
            btnDelete.Size = new System.Drawing.Size(96, 26);
            btnDelete.TabIndex = 169;
            btnDelete.Text = "删 除(&D)";
            btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            btnDelete.Click += btnDelete_Click;
            //
            // btnExit
            //
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Image = (Image)resources.GetObject("btnExit.Image");
            btnExit.ImageSize = new System.Drawing.Size(20, 20);
            btnExit.Location = new System.Drawing.Point(520, 8);
            btnExit.Name = "btnExit";
            btnExit.ShowFocusRectangle = false;
            btnExit.Size = new System.Drawing.Size(96, 26);
            btnExit.TabIndex = 171;
            btnExit.Text = "退 出(&E)";
            btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            btnExit.Click += btn_Close_Click;
            //
            // uiGroupBox2
            //
            uiGroupBox2.BackColor = Color.WhiteSmoke;
            uiGroupBox2.Controls.Add(gridEX1);
            uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            uiGroupBox2.Location = new System.Drawing.Point(0, 64);
            uiGroupBox2.Name = "uiGroupBox2";
            uiGroupBox2.Size = new System.Drawing.Size(826, 517);
            uiGroupBox2.TabIndex = 440;
            uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            //
            // uiGroupBox3
            //
            uiGroupBox3.BackColor = Color.WhiteSmoke;
            uiGroupBox3.Controls.Add(label1);
            uiGroupBox3.Controls.Add(dt_DateTo);
            uiGroupBox3.Controls.Add(cbb_Date);
            uiGroupBox3.Controls.Add(cb_Dept);
            uiGroupBox3.Controls.Add(uiButton1);
            uiGroupBox3.Controls.Add(dt_DateFrom);
            uiGroupBox3.Controls.Add(cbb_Dept);
            uiGroupBox3.Controls.Add(label2);
            uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            uiGroupBox3.Name = "uiGroupBox3";
            uiGroupBox3.Size = new System.Drawing.Size(826, 64);
            uiGroupBox3.TabIndex = 441;
            uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            //
            // fmEquipmentFind
            //
            AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            ClientSize = new System.Drawing.Size(826, 637);
            Controls.Add(uiGroupBox2);
            Controls.Add(uiGroupBox3);
            Controls.Add(uiGroupBox1);
            Name = "fmEquipmentFind";
            Text = "fmEquipmentFind";
            Load += fmEquipmentFind_Load;
            ((System.ComponentModel.ISupportInitialize)(gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uiGroupBox1)).EndInit();
            uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(uiGroupBox2)).EndInit();
            uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(uiGroupBox3)).EndInit();
            uiGroupBox3.ResumeLayout(false);
            ResumeLayout(false);

        }

        private void dataRefresh()
        {
            // Starting from WHERE 1=1 lets each optional filter be appended with AND, whichever
            // filters are switched on.
            string sqlString = null;
            sqlString += " SELECT * FROM Equipment WHERE 1=1 ";
            // Single quotes in the department name are doubled so a name containing an apostrophe
            // stays inside the string literal.
            if (cbb_Dept.Checked) sqlString += " AND 部门 = '" + cb_Dept.Text.Replace("'", "''") + "'";
            if (cbb_Date.Checked)
            {
                // Both bounds are cut to their day and written as yyyy-MM-dd between # marks, and
                // both are inclusive; a From value with a time of day becomes midnight of that
                // day.
                sqlString += " AND 日期 >= #";
                sqlString += System.Convert.ToDateTime(dt_DateFrom.Text).Date.ToString("yyyy-MM-dd") + "# and 日期 <= #";
                sqlString += System.Convert.ToDateTime(dt_DateTo.Text).Date.ToString("yyyy-MM-dd") + "#";
            }
            // Each refresh replaces myDataTable and rebinds the grid, so myBind is fetched again
            // for the new table before its Position is set.
            myDataTable = dBo.ExecSQLQuery(sqlString);
            gridEX1.DataSource = myDataTable;
            myBind = BindingContext[myDataTable];
            myBind.Position = 0;
            iCount = myDataTable.Rows.Count;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Logs leaving the form under the same caption text that Load logged on entry.
            ml.userOut(csBasicConfig.fmEquipmentFind_Text);
            Close();
        }

        private void fmEquipmentFind_Load(object sender, EventArgs e)
        {
            this.Text = csBasicConfig.fmEquipmentFind_Text;
            ml.userEnter(csBasicConfig.fmEquipmentFind_Text);
            //Fill in the data.
            dt_DateFrom.Value = System.DateTime.Now.AddMonths(-1);
            dt_DateTo.Value = System.DateTime.Now;
            // Departments are the dtOtherInfor rows whose 类别 is 部门信息, shown by their 名称 column;
            // cb_Dept.Text is the value dataRefresh filters on.
            cb_Dept.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='部门信息'");
            cb_Dept.DisplayMember = "名称";
            dataRefresh();
        }

        private void cbb_Date_CheckedChanged(object sender, EventArgs e)
        {
            // Focus ends on dt_DateTo, and the From date is reset to one month back each time the
            // box is checked.
            if (cbb_Date.Checked == true)
            {
                dt_DateFrom.Enabled = true;
                dt_DateFrom.Focus();
                dt_DateTo.Enabled = true;
                dt_DateTo.Focus();
                //set the current data.
                dt_DateFrom.Value = System.DateTime.Now.AddMonths(-1);
            }
            else { dt_DateFrom.Enabled = false; dt_DateTo.Enabled = false; }
        }

        private void cbb_Dept_CheckedChanged(object sender, EventArgs e)
        {
            if (cbb_Dept.Checked == true)
            {
                cb_Dept.Enabled = true;
                cb_Dept.Focus();
            }
            else cb_Dept.Enabled = false;
        }

        private void btn_Find_Click(object sender, EventArgs e)
        {
            dataRefresh();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs the character at index 105 of the user's power string to be "1";
            // otherwise the click does nothing.
            if (csBasicConfig.strUserPower.Substring(105, 1) == "1")
            {
                if (myBind.Position >= 0)
                {
                    MyMessageBox m = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
                    m.ShowDialog();
                    // Only a result of 1 from the confirmation dialog deletes; any other result
                    // leaves the data unchanged.
                    if (m.result == 1)
                    {
                        string sqlString = " DELETE  FROM Equipment WHERE 编号 =";
                        // The 编号 of the row at the binding position is appended without quotes,
                        // and the refresh afterwards reloads the grid.
                        sqlString += myDataTable.Rows[myBind.Position]["编号"];
                        dBo.ExecSQLNonQuery(sqlString);
                        dataRefresh();
                    }
                }
            }
        }
    }
}
