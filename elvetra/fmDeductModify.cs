/*
 * Lists EmployeeDeduct rows for a date range under optional filters, and lets the user add, edit,
 * recalculate, delete and save them. setServiceDeduct builds the query from the filter controls,
 * loads myDataTable, binds it to gridEX1 and sets fMoney, strDeductSql and employeeType. The
 * recalculate, rate-adjust, save and delete handlers all work on that table and those fields, so a
 * search must run first before they have rows to act on. The filter check boxes enable their
 * combos and cascade: the cb_Type choice fills cb_DetailType, which in turn fills cb_Name.
 */
namespace elvetra
{
    using Vallalia.Common;
    using Vallalia.UICtrols;
    using Janus.Windows.CalendarCombo;
    using Janus.Windows.EditControls;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using Janus.Windows.UI;
    using Janus.Windows.UI.Dock;
    using ComboStyle = Janus.Windows.EditControls.ComboStyle;
    using FrameStyle = Janus.Windows.EditControls.FrameStyle;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class fmDeductModify : fmBaseForm
    {
        private Janus.Windows.EditControls.UIComboBox cb_DetailType;
        private Janus.Windows.EditControls.UIComboBox cb_Name;
        private Janus.Windows.EditControls.UIComboBox cb_Type;
        private CalendarCombo dt_From;
        private CalendarCombo dt_To;
        private Janus.Windows.EditControls.UICheckBox chb_DetailType;
        private Janus.Windows.EditControls.UICheckBox chb_Employee;
        private Janus.Windows.EditControls.UICheckBox chb_Name;
        private Janus.Windows.EditControls.UICheckBox chb_Named;
        private Janus.Windows.EditControls.UICheckBox chb_Type;
        /// <summary>
        /// Runs every query, update and delete this form issues.
        /// </summary>
        private csDataBaseOperator dBo = new csDataBaseOperator();
        /// <summary>
        /// 工种 of the employee named in mcc_Employee, looked up by setServiceDeduct and read by
        /// btn_Auto_Click to pick rows from DeductTable.
        /// </summary>
        private string employeeType = "";
        protected Janus.Windows.EditControls.UIButton btnCalculate;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnExit;
        protected Janus.Windows.EditControls.UIButton btnNew;
        protected Janus.Windows.EditControls.UIButton btnReCal;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnSetting;
        private Janus.Windows.EditControls.UIButton btn_Find;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Sum of the 金额 column over the rows of the last search; btn_Auto_Click compares it
        /// against the 累计金额 thresholds.
        /// </summary>
        private double fMoney;
        private GridEX gridEX1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
        private Label label1;
        private Label label11;
        private Label label4;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
        /// <summary>
        /// Currency manager for myDataTable; its Position is the row index used by btnDelete_Click
        /// and SelectItemRow.
        /// </summary>
        private BindingManagerBase myBind;
        /// <summary>
        /// Replaced with a fresh query result on every search, so grid edits not yet saved are lost
        /// when setServiceDeduct runs again.
        /// </summary>
        private System.Data.DataTable myDataTable = new System.Data.DataTable();
        private csMakeLog ml = new csMakeLog();
        private RichTextBox rb_Infor;
        /// <summary>
        /// Stays null until the first search; afterwards holds the query that loaded myDataTable
        /// and is passed to UpdateDataSource on save.
        /// </summary>
        private string strDeductSql = null;
        private Janus.Windows.GridEX.EditControls.EditBox tb_BillNumber;

        public fmDeductModify()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value == null) ? "" : value.Replace("'", "''");
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Logs leaving the form, matching the userEnter call made in the Load handler.
            this.ml.userOut(csBasicConfig.fmDeductModify_Text);
            base.Close();
        }

        private void btn_DeductSetting_Click(object sender, EventArgs e)
        {
            Form form = new fmDeductClassSetting();
            form.ShowDialog(this);
        }

        private void btn_Find_Click(object sender, EventArgs e)
        {
            this.setServiceDeduct();
        }

        /// <summary>
        /// Rule numbers fall back to "0" when csBasicConfig.dtDeductRule is null or has no row for
        /// that 规则类别; only the first matching rule row is used.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            double num = 0.0;
            DeductRules rules = new DeductRules();
            string serviceNumber = "0";
            string productNumber = "0";
            if ((csBasicConfig.dtDeductRule != null) && (csBasicConfig.dtDeductRule.Select("规则类别 ='服务'").Length > 0))
            {
                serviceNumber = csBasicConfig.dtDeductRule.Select("规则类别 ='服务'")[0]["规则编号"].ToString();
            }
            if ((csBasicConfig.dtDeductRule != null) && (csBasicConfig.dtDeductRule.Select("规则类别 ='产品'").Length > 0))
            {
                productNumber = csBasicConfig.dtDeductRule.Select("规则类别 ='产品'")[0]["规则编号"].ToString();
            }
            MyMessageBox box = new MyMessageBox("重新计算提成额", "是否真的要重新计算提成额？", 1);
            box.ShowDialog();
            if (1 == box.result)
            {
                // Each row's 提成额 is overwritten in myDataTable only; nothing reaches the database
                // until btnSave_Click.
                for (int i = 0; i < this.myDataTable.Rows.Count; i++)
                {
                    if (this.myDataTable.Rows[i]["类别"].ToString() == "服务")
                    {
                        num = rules.GetServiceDeduct(serviceNumber, this.ml.stringToSingle(this.myDataTable.Rows[i]["金额"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["数量"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["提成比例"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["提成系数"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["消费提成系数"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["点客提成"].ToString()), this.myDataTable.Rows[i]["是否点客"].ToString());
                    }
                    if (this.myDataTable.Rows[i]["类别"].ToString() == "产品")
                    {
                        num = rules.GetProductDeduct(productNumber, this.ml.stringToSingle(this.myDataTable.Rows[i]["金额"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["数量"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["提成比例"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["提成系数"].ToString()), this.ml.stringToSingle(this.myDataTable.Rows[i]["消费提成系数"].ToString()));
                    }
                    // For 发卡 and 充值 rows a 提成比例 below 1 is a ratio: 金额 500, 提成比例 0.05, 提成系数 1
                    // gives 25.00 after rounding to two places. A 提成比例 of 1 or more, for example
                    // 20, is taken as the amount itself.
                    if ((this.myDataTable.Rows[i]["类别"].ToString() == "发卡") || (this.myDataTable.Rows[i]["类别"].ToString() == "充值"))
                    {
                        if (this.ml.stringToSingle(this.myDataTable.Rows[i]["提成比例"].ToString()) < 1.0)
                        {
                            num = Math.Round((double) (this.ml.stringToSingle(this.myDataTable.Rows[i]["金额"].ToString()) * this.ml.stringToSingle(this.myDataTable.Rows[i]["提成比例"].ToString()) * this.ml.stringToSingle(this.myDataTable.Rows[i]["提成系数"].ToString())), 2);
                        }
                        else
                        {
                            num = this.ml.stringToSingle(this.myDataTable.Rows[i]["提成比例"].ToString());
                        }
                    }
                    this.myDataTable.Rows[i]["提成额"] = num;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Position is -1 when nothing is bound or selected, so the handler does nothing before
            // a search.
            if ((this.myBind != null) && (this.myBind.Position >= 0))
            {
                MyMessageBox box = new MyMessageBox("删除提成明细", "是否删除提成明细，是点确定，否点取消？", 1);
                box.ShowDialog();
                if (1 == box.result)
                {
                    string strSQL = " DELETE  FROM EmployeeDeduct WHERE 序号 =";
                    // The row is picked by binding position and deleted by its 序号 key, then the
                    // list is reloaded so the grid matches the table.
                    strSQL = strSQL + this.myDataTable.Rows[this.myBind.Position]["序号"].ToString();
                    this.dBo.ExecSQLNonQuery(strSQL);
                    this.setServiceDeduct();
                }
            }
        }

        /// <summary>
        /// Defaults keep the multipliers at 1 and the rates at 0, so btnCalculate_Click yields 0
        /// for the new row until the user fills in 金额 and rates.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            DataRow row = this.myDataTable.NewRow();
            row["消费提成系数"] = 1;
            row["数量"] = 1;
            row["提成系数"] = 1;
            row["提成比例"] = 0;
            row["点客提成"] = 0;
            row["是否点客"] = "否";
            row["提成额"] = 0;
            this.myDataTable.Rows.Add(row);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MyMessageBox box = new MyMessageBox("保存修改数据", "是否真的要保存数据？\n此结果将保存到员工提成表中，不可以恢复", 1);
            box.ShowDialog();
            if (1 == box.result)
            {
                // Writes the changed rows of myDataTable back using the query that loaded them;
                // the reload afterwards renumbers 顺序号 and recomputes fMoney.
                this.dBo.UpdateDataSource(this.myDataTable, this.strDeductSql);
                this.setServiceDeduct();
            }
        }

        private void btn_Auto_Click(object sender, EventArgs e)
        {
            string strSql = null;
            float num2;
            float num = 0f;
            // Requires a chosen employee because employeeType, which selects the DeductTable rows,
            // is set only when a search ran with an employee.
            if (this.chb_Employee.Checked && (this.mcc_Employee.Text.Length > 0))
            {
                strSql = " SELECT * FROM DeductTable ";
                strSql = ((strSql + " WHERE 工种 = '") + EscapeSql(this.employeeType)) + "' order by 累计金额 desc ";
                DataTable table = this.dBo.ExecSQLQuery(strSql);
                if (table.Rows.Count <= 0)
                {
                    new MyMessageBox("该工种的业绩累计提成没有设置！").ShowDialog();
                }
                else
                {
                    // Rows are sorted by 累计金额 descending, so the first threshold that fMoney
                    // exceeds is the highest tier reached. Example: tiers 10000→0.1 and 5000→0.08
                    // with fMoney 7000 skip the first and take 0.08; setting i to 100 ends the
                    // scan there for tables of up to 101 rows.
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        num2 = Convert.ToSingle(table.Rows[i]["累计金额"].ToString());
                        if (this.fMoney > num2)
                        {
                            num = Convert.ToSingle(table.Rows[i]["提成比例"].ToString());
                            i = 100;
                        }
                    }
                    // A rate of 0 means fMoney beat no threshold, and then nothing changes.
                    if (num > 0f)
                    {
                        MyMessageBox box = new MyMessageBox("自动调整提成比例", ("根据业绩累计提成表，该员工的提成比例应该调整为\n『" + num.ToString()) + "』\n是否真的要调整提成额？", 1);
                        box.ShowDialog();
                        if (1 == box.result)
                        {
                            // Sets the same 提成比例 on every loaded row; 提成额 is not recalculated
                            // until btnCalculate_Click runs.
                            for (int j = 0; j < this.myDataTable.Rows.Count; j++)
                            {
                                this.myDataTable.Rows[j]["提成比例"] = num.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                new MyMessageBox("请选择一个员工进行自动计算！").ShowDialog();
            }
        }

        /// <summary>
        /// Fills cb_Name with the names under the selected detail type; 发卡 and 充值 have no name
        /// level, so the name filter is cleared and switched off instead.
        /// </summary>
        private void ChangeDetailType()
        {
            string strSQL = "";
            if ((this.cb_Type.Text == "发卡") || (this.cb_Type.Text == "充值"))
            {
                this.cb_Name.Text = "";
                this.chb_Name.Checked = false;
                return;
            }
            if (this.cb_Type.Text == "服务")
            {
                strSQL = " SELECT 名称 FROM ItemInfor Where 大类 ='" + EscapeSql(this.cb_DetailType.Text) + "'";
            }
            if (this.cb_Type.Text == "产品")
            {
                strSQL = " SELECT 产品名称 as 名称 FROM ProductInfor Where 产品系列 ='" + EscapeSql(this.cb_DetailType.Text) + "'";
            }
            DataTable table = this.dBo.ExecSQLQuery(strSQL);
            this.cb_Name.DataSource = table;
            this.cb_Name.DisplayMember = "名称";
            if (table.Rows.Count > 0)
            {
                this.cb_Name.SelectedIndex = 0;
            }
            else
            {
                this.cb_Name.Text = "";
            }
        }

        /// <summary>
        /// Fills cb_DetailType for the selected top type: card classes for 发卡 and 充值, service
        /// categories for 服务, product series for 产品. The first entry is selected when the list is
        /// not empty.
        /// </summary>
        private void ChangeType()
        {
            string strSQL = "";
            if ((this.cb_Type.Text == "发卡") || (this.cb_Type.Text == "充值"))
            {
                strSQL = " SELECT 类别名称 as 小类 FROM ConsumptionCardClass";
            }
            if (this.cb_Type.Text == "服务")
            {
                strSQL = " SELECT 名称 as 小类 FROM OtherInfor Where 类别 ='服务类别'";
            }
            if (this.cb_Type.Text == "产品")
            {
                strSQL = " SELECT 名称 as 小类 FROM OtherInfor Where 类别 ='产品系列'";
            }
            DataTable table = this.dBo.ExecSQLQuery(strSQL);
            this.cb_DetailType.DataSource = table;
            this.cb_DetailType.DisplayMember = "小类";
            if (table.Rows.Count > 0)
            {
                this.cb_DetailType.SelectedIndex = 0;
            }
        }

        private void cb_DetailType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.chb_Name.Checked)
            {
                this.ChangeDetailType();
            }
        }

        private void cb_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.chb_DetailType.Checked)
            {
                this.ChangeType();
            }
        }

        private void chb_Type_CheckedChanged(object sender, EventArgs e)
        {
            // cb_Type and the detail-type box are usable only while this box is checked; checking
            // it starts the type at 服务.
            this.cb_Type.Enabled = this.chb_Type.Checked;
            this.chb_DetailType.Enabled = this.chb_Type.Checked;
            if (this.chb_Type.Checked)
            {
                this.cb_Type.Text = "服务";
                if (this.chb_DetailType.Checked)
                {
                    this.ChangeType();
                }
            }
            else
            {
                // Unchecking clears the narrower detail-type filter too, so no sub-filter stays on
                // without its parent type.
                this.chb_DetailType.Checked = false;
                this.cb_Type.Text = "";
            }
        }

        private void chb_Name_CheckedChanged(object sender, EventArgs e)
        {
            this.cb_Name.Enabled = this.chb_Name.Checked;
            if (this.chb_Name.Checked)
            {
                this.ChangeDetailType();
            }
            else
            {
                this.cb_Name.Text = "";
            }
        }

        private void chb_DetailType_CheckedChanged(object sender, EventArgs e)
        {
            // The name filter can only be used under an active detail-type filter, so it is
            // enabled or cleared with it.
            this.cb_DetailType.Enabled = this.chb_DetailType.Checked;
            this.chb_Name.Enabled = this.chb_DetailType.Checked;
            if (this.chb_DetailType.Checked)
            {
                this.ChangeType();
            }
            else
            {
                this.cb_DetailType.Text = "";
                this.chb_Name.Checked = false;
            }
        }

        private void chb_Employee_CheckedChanged(object sender, EventArgs e)
        {
            this.mcc_Employee.Enabled = this.chb_Employee.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default range to today from 00:00:00 to 23:59:59. Example: at 14:37:22 the
        /// three subtractions give 00:00:00, and adding 23 h 59 min 59 s gives the end of the same
        /// day.
        /// </summary>
        private void fmDeductModify_Load(object sender, EventArgs e)
        {
            this.Text = csBasicConfig.fmDeductModify_Text;
            this.ml.userEnter(csBasicConfig.fmDeductModify_Text);
            DateTime now = DateTime.Now;
            now = now.AddHours((double) -now.Hour);
            now = now.AddMinutes((double) -now.Minute);
            now = now.AddSeconds((double) -now.Second);
            this.dt_From.Value = now;
            now = now.AddHours(23.0);
            now = now.AddMinutes(59.0);
            now = now.AddSeconds(59.0);
            this.dt_To.Value = now;
            // Employee list comes from the shared csBasicConfig.dtEmployeeInfor table.
            this.mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;
        }

        /// <summary>
        /// A mouse-up while the current column is 员工姓名 opens the employee picker; SelectItemRow
        /// receives the chosen row.
        /// </summary>
        private void gridEX1_MouseUp(object sender, MouseEventArgs e)
        {
            if ((this.gridEX1.CurrentColumn != null) && (this.gridEX1.CurrentColumn.Caption == "员工姓名"))
            {
                fmEmployeeSelect select = new fmEmployeeSelect();
                select.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(this.SelectItemRow);
                select.ShowDialog(this);
            }
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. btnReCal runs btn_Auto_Click,
        /// btnSetting runs btn_DeductSetting_Click and btnExit runs btn_Close_Click. The grid's
        /// first 序号 column shows the 顺序号 counter, while the real 序号 key stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(fmDeductModify));
            UIComboBoxItem item = new UIComboBoxItem();
            UIComboBoxItem item2 = new UIComboBoxItem();
            UIComboBoxItem item3 = new UIComboBoxItem();
            UIComboBoxItem item4 = new UIComboBoxItem();
            GridEXLayout layout = new GridEXLayout();
            GridEXLayout layout2 = new GridEXLayout();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.label1 = new Label();
            this.label4 = new Label();
            this.chb_Type = new Janus.Windows.EditControls.UICheckBox();
            this.chb_DetailType = new Janus.Windows.EditControls.UICheckBox();
            this.rb_Infor = new RichTextBox();
            this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
            this.cb_DetailType = new Janus.Windows.EditControls.UIComboBox();
            this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnCalculate = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSetting = new Janus.Windows.EditControls.UIButton();
            this.btnReCal = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.gridEX1 = new GridEX();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.chb_Named = new Janus.Windows.EditControls.UICheckBox();
            this.chb_Employee = new Janus.Windows.EditControls.UICheckBox();
            this.cb_Name = new Janus.Windows.EditControls.UIComboBox();
            this.chb_Name = new Janus.Windows.EditControls.UICheckBox();
            this.dt_To = new CalendarCombo();
            this.dt_From = new CalendarCombo();
            this.tb_BillNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label11 = new Label();
            this.uiGroupBox1.BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox3.BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.gridEX1.BeginInit();
            this.uiGroupBox4.BeginInit();
            this.uiGroupBox4.SuspendLayout();
            base.SuspendLayout();
            this.btn_Find.BackColor = Color.FromArgb(0, 0xfd, 0xf5, 230);
            this.btn_Find.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btn_Find.Image = (Image) manager.GetObject("btn_Find.Image");
            this.btn_Find.Location = new Point(0x2d8, 0x28);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new Size(80, 0x17);
            this.btn_Find.TabIndex = 8;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_Find.Click += new EventHandler(this.btn_Find_Click);
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(0x40, 0x2c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x18, 0x10);
            this.label1.TabIndex = 0x68;
            this.label1.Text = "到";
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(8, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x18, 0x10);
            this.label4.TabIndex = 0x66;
            this.label4.Text = "从";
            this.chb_Type.BackColor = Color.Transparent;
            this.chb_Type.Location = new Point(0x100, 6);
            this.chb_Type.Name = "chb_Type";
            this.chb_Type.Size = new Size(0x38, 0x18);
            this.chb_Type.TabIndex = 4;
            this.chb_Type.Text = "大类";
            this.chb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_Type.CheckedChanged += new EventHandler(this.chb_Type_CheckedChanged);
            this.chb_DetailType.BackColor = Color.Transparent;
            this.chb_DetailType.Location = new Point(0x180, 6);
            this.chb_DetailType.Name = "chb_DetailType";
            this.chb_DetailType.Size = new Size(0x38, 0x18);
            this.chb_DetailType.TabIndex = 6;
            this.chb_DetailType.Text = "小类";
            this.chb_DetailType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_DetailType.CheckedChanged += new EventHandler(this.chb_DetailType_CheckedChanged);
            this.rb_Infor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rb_Infor.Dock = DockStyle.Bottom;
            this.rb_Infor.Location = new Point(0, 0x1ad);
            this.rb_Infor.Name = "rb_Infor";
            this.rb_Infor.Size = new Size(0x33a, 0x40);
            this.rb_Infor.TabIndex = 0x7d;
            this.rb_Infor.Text = "";
            this.cb_Type.ComboStyle = ComboStyle.DropDownList;
            this.cb_Type.Enabled = false;
            item.FormatStyle.Alpha = 0;
            item.Text = "发卡";
            item2.FormatStyle.Alpha = 0;
            item2.Text = "充值";
            item3.FormatStyle.Alpha = 0;
            item3.Text = "服务";
            item4.FormatStyle.Alpha = 0;
            item4.Text = "产品";
            this.cb_Type.Items.AddRange(new UIComboBoxItem[] { item, item2, item3, item4 });
            this.cb_Type.Location = new Point(0x130, 8);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.Size = new Size(0x48, 0x15);
            this.cb_Type.TabIndex = 5;
            this.cb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cb_Type.SelectedIndexChanged += new EventHandler(this.cb_Type_SelectedIndexChanged);
            this.cb_DetailType.ComboStyle = ComboStyle.DropDownList;
            this.cb_DetailType.Enabled = false;
            this.cb_DetailType.Location = new Point(440, 8);
            this.cb_DetailType.Name = "cb_DetailType";
            this.cb_DetailType.Size = new Size(120, 0x15);
            this.cb_DetailType.TabIndex = 7;
            this.cb_DetailType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cb_DetailType.SelectedIndexChanged += new EventHandler(this.cb_DetailType_SelectedIndexChanged);
            this.mcc_Employee.AutoScrollMargin = new Size(0, 0);
            this.mcc_Employee.AutoScrollMinSize = new Size(0, 0);
            layout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
            this.mcc_Employee.DesignTimeLayout = layout;
            this.mcc_Employee.DisplayMember = "员工姓名";
            this.mcc_Employee.Enabled = false;
            this.mcc_Employee.Location = new Point(0x180, 40);
            this.mcc_Employee.Name = "mcc_Employee";
            this.mcc_Employee.Size = new Size(80, 0x15);
            this.mcc_Employee.TabIndex = 0x1b7;
            this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee.ValueMember = "员工姓名";
            this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uiGroupBox1.BackColor = Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnCalculate);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSetting);
            this.uiGroupBox1.Controls.Add(this.btnReCal);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = FrameStyle.None;
            this.uiGroupBox1.Location = new Point(0, 0x235);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new Size(0x33a, 0x48);
            this.uiGroupBox1.TabIndex = 440;
            this.uiGroupBox1.VisualStyle = PanelVisualStyle.Office2003;
            this.btnNew.Image = (Image) manager.GetObject("btnNew.Image");
            this.btnNew.ImageSize = new Size(20, 20);
            this.btnNew.Location = new Point(0x1e8, 40);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new Size(0x60, 0x1a);
            this.btnNew.TabIndex = 0xb0;
            this.btnNew.Text = "新 增(&A)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnCalculate.Image = (Image) manager.GetObject("btnCalculate.Image");
            this.btnCalculate.ImageSize = new Size(20, 20);
            this.btnCalculate.Location = new Point(0x124, 8);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.ShowFocusRectangle = false;
            this.btnCalculate.Size = new Size(120, 0x1a);
            this.btnCalculate.TabIndex = 0xaf;
            this.btnCalculate.Text = "自动计算提成额";
            this.btnCalculate.TextHorizontalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.btnCalculate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            this.btnSave.Image = (Image) manager.GetObject("btnSave.Image");
            this.btnSave.ImageSize = new Size(20, 20);
            this.btnSave.Location = new Point(0x1aa, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new Size(120, 0x1a);
            this.btnSave.TabIndex = 0xae;
            this.btnSave.Text = "保存提成数据";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Image = (Image) manager.GetObject("btnDelete.Image");
            this.btnDelete.ImageSize = new Size(20, 20);
            this.btnDelete.Location = new Point(600, 40);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new Size(0x60, 0x1a);
            this.btnDelete.TabIndex = 0xad;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSetting.Image = (Image) manager.GetObject("btnSetting.Image");
            this.btnSetting.ImageSize = new Size(20, 20);
            this.btnSetting.Location = new Point(0x18, 8);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.ShowFocusRectangle = false;
            this.btnSetting.Size = new Size(0x70, 0x1a);
            this.btnSetting.TabIndex = 0xa9;
            this.btnSetting.Text = "业绩提成设置";
            this.btnSetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSetting.Click += new EventHandler(this.btn_DeductSetting_Click);
            this.btnReCal.Image = (Image) manager.GetObject("btnReCal.Image");
            this.btnReCal.ImageSize = new Size(20, 20);
            this.btnReCal.Location = new Point(150, 8);
            this.btnReCal.Name = "btnReCal";
            this.btnReCal.ShowFocusRectangle = false;
            this.btnReCal.Size = new Size(0x80, 0x1a);
            this.btnReCal.TabIndex = 0xac;
            this.btnReCal.Text = "重新计算提成比例";
            this.btnReCal.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnReCal.Click += new EventHandler(this.btn_Auto_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = (Image) manager.GetObject("btnExit.Image");
            this.btnExit.ImageSize = new Size(20, 20);
            this.btnExit.Location = new Point(0x2c8, 40);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new Size(0x60, 0x1a);
            this.btnExit.TabIndex = 0xab;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new EventHandler(this.btn_Close_Click);
            this.uiGroupBox3.BackColor = Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.gridEX1);
            this.uiGroupBox3.Controls.Add(this.rb_Infor);
            this.uiGroupBox3.Dock = DockStyle.Fill;
            this.uiGroupBox3.FrameStyle = FrameStyle.None;
            this.uiGroupBox3.Location = new Point(0, 0x48);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new Size(0x33a, 0x1ed);
            this.uiGroupBox3.TabIndex = 0x1ba;
            this.uiGroupBox3.VisualStyle = PanelVisualStyle.Office2003;
            layout2.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"序号\"><Caption>序号</Caption><DataMember>顺序号</DataMember><Key>序号</Key><Position>0</Position><Selectable>False</Selectable><Width>49</Width></Column0><Column1 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position><Width>61</Width></Column1><Column2 ID=\"编号\"><Caption>编号</Caption><DataMember>编号</DataMember><Key>编号</Key><Position>2</Position><Width>86</Width></Column2><Column3 ID=\"类别\"><Caption>类别</Caption><DataMember>类别</DataMember><Key>类别</Key><Position>3</Position><Width>58</Width></Column3><Column4 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>4</Position><Width>129</Width></Column4><Column5 ID=\"数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>数量</DataMember><Key>数量</Key><Position>5</Position><Width>42</Width></Column5><Column6 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>6</Position><Width>62</Width><TotalFormatString>f</TotalFormatString></Column6><Column7 ID=\"提成比例\"><Caption>提成比例</Caption><DataMember>提成比例</DataMember><Key>提成比例</Key><Position>7</Position><Width>65</Width></Column7><Column8 ID=\"点客提成\"><Caption>点客提成</Caption><DataMember>点客提成</DataMember><Key>点客提成</Key><Position>8</Position><Width>63</Width></Column8><Column9 ID=\"是否点客\"><Caption>点</Caption><DataMember>是否点客</DataMember><Key>是否点客</Key><Position>9</Position><Width>27</Width></Column9><Column10 ID=\"提成系数\"><Caption>提成系数</Caption><DataMember>提成系数</DataMember><Key>提成系数</Key><Position>10</Position><Width>62</Width></Column10><Column11 ID=\"消费提成系数\"><Caption>消费提成系数</Caption><DataMember>消费提成系数</DataMember><Key>消费提成系数</Key><Position>11</Position><Width>88</Width></Column11><Column12 ID=\"提成额\"><AggregateFunction>Sum</AggregateFunction><Caption>提成额</Caption><DataMember>提成额</DataMember><Key>提成额</Key><Position>12</Position><Width>49</Width><TotalFormatString>f</TotalFormatString></Column12><Column13 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><FormatString>d</FormatString><Key>日期</Key><Position>13</Position><Width>83</Width></Column13><Column14 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>14</Position><Width>72</Width></Column14><Column15 ID=\"序号\"><Caption>序号</Caption><DataMember>序号</DataMember><Key>序号</Key><Position>15</Position><Visible>False</Visible></Column15></Columns><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = layout2;
            this.gridEX1.Dock = DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.Location = new Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new Size(0x33a, 0x1ad);
            this.gridEX1.TabIndex = 0x80;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.MouseUp += new MouseEventHandler(this.gridEX1_MouseUp);
            this.uiGroupBox4.BackColor = Color.WhiteSmoke;
            this.uiGroupBox4.Controls.Add(this.chb_Named);
            this.uiGroupBox4.Controls.Add(this.chb_Employee);
            this.uiGroupBox4.Controls.Add(this.cb_Name);
            this.uiGroupBox4.Controls.Add(this.chb_Name);
            this.uiGroupBox4.Controls.Add(this.dt_To);
            this.uiGroupBox4.Controls.Add(this.dt_From);
            this.uiGroupBox4.Controls.Add(this.tb_BillNumber);
            this.uiGroupBox4.Controls.Add(this.label4);
            this.uiGroupBox4.Controls.Add(this.label1);
            this.uiGroupBox4.Controls.Add(this.btn_Find);
            this.uiGroupBox4.Controls.Add(this.mcc_Employee);
            this.uiGroupBox4.Controls.Add(this.cb_DetailType);
            this.uiGroupBox4.Controls.Add(this.cb_Type);
            this.uiGroupBox4.Controls.Add(this.chb_DetailType);
            this.uiGroupBox4.Controls.Add(this.chb_Type);
            this.uiGroupBox4.Controls.Add(this.label11);
            this.uiGroupBox4.Dock = DockStyle.Top;
            this.uiGroupBox4.FrameStyle = FrameStyle.None;
            this.uiGroupBox4.Location = new Point(0, 0);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new Size(0x33a, 0x48);
            this.uiGroupBox4.TabIndex = 0x1bb;
            this.uiGroupBox4.VisualStyle = PanelVisualStyle.Office2003;
            this.chb_Named.BackColor = Color.Transparent;
            this.chb_Named.Location = new Point(0x2f8, 8);
            this.chb_Named.Name = "chb_Named";
            this.chb_Named.Size = new Size(0x38, 0x18);
            this.chb_Named.TabIndex = 0x1c0;
            this.chb_Named.Text = "点客";
            this.chb_Named.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_Employee.BackColor = Color.Transparent;
            this.chb_Employee.Location = new Point(0x130, 40);
            this.chb_Employee.Name = "chb_Employee";
            this.chb_Employee.Size = new Size(0x48, 0x18);
            this.chb_Employee.TabIndex = 0x1bf;
            this.chb_Employee.Text = "指定员工";
            this.chb_Employee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_Employee.CheckedChanged += new EventHandler(this.chb_Employee_CheckedChanged);
            this.cb_Name.ComboStyle = ComboStyle.DropDownList;
            this.cb_Name.Enabled = false;
            this.cb_Name.Location = new Point(0x278, 8);
            this.cb_Name.Name = "cb_Name";
            this.cb_Name.Size = new Size(120, 0x15);
            this.cb_Name.TabIndex = 0x1be;
            this.cb_Name.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_Name.BackColor = Color.Transparent;
            this.chb_Name.Location = new Point(0x240, 6);
            this.chb_Name.Name = "chb_Name";
            this.chb_Name.Size = new Size(0x38, 0x18);
            this.chb_Name.TabIndex = 0x1bd;
            this.chb_Name.Text = "名称";
            this.chb_Name.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_Name.CheckedChanged += new EventHandler(this.chb_Name_CheckedChanged);
            this.dt_To.BindableValue = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_To.CustomFormat = "yyyy年M月d HH:mm:ss";
            this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.dt_To.DropDownCalendar.Location = new Point(15, 0x23);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new Size(170, 0xae);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_To.Location = new Point(0x58, 40);
            this.dt_To.Name = "dt_To";
            this.dt_To.ShowUpDown = true;
            this.dt_To.Size = new Size(0xd0, 0x15);
            this.dt_To.TabIndex = 0x1bc;
            this.dt_To.Value = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_From.BindableValue = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_From.CustomFormat = "yyyy年M月d HH:mm:ss";
            this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.dt_From.DropDownCalendar.Location = new Point(15, 0x23);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new Size(170, 0xae);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_From.Location = new Point(0x20, 8);
            this.dt_From.Name = "dt_From";
            this.dt_From.ShowUpDown = true;
            this.dt_From.Size = new Size(0xd0, 0x15);
            this.dt_From.TabIndex = 0x1bb;
            this.dt_From.Value = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.tb_BillNumber.AutoScrollMargin = new Size(0, 0);
            this.tb_BillNumber.AutoScrollMinSize = new Size(0, 0);
            this.tb_BillNumber.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_BillNumber.ImeMode = ImeMode.Off;
            this.tb_BillNumber.Location = new Point(0x210, 40);
            this.tb_BillNumber.MaxLength = 30;
            this.tb_BillNumber.Name = "tb_BillNumber";
            this.tb_BillNumber.Size = new Size(0x70, 0x15);
            this.tb_BillNumber.TabIndex = 0x1b8;
            this.tb_BillNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_BillNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.label11.AutoSize = true;
            this.label11.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label11.Location = new Point(480, 0x2a);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x30, 0x11);
            this.label11.TabIndex = 0x1b9;
            this.label11.Text = "单 号：";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x33a, 0x27d);
            base.Controls.Add(this.uiGroupBox3);
            base.Controls.Add(this.uiGroupBox4);
            base.Controls.Add(this.uiGroupBox1);
            base.Name = "fmDeductModify";
            this.Text = "fmDeductModify";
            base.Load += new EventHandler(this.fmDeductModify_Load);
            this.uiGroupBox1.EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox3.EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.gridEX1.EndInit();
            this.uiGroupBox4.EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Writes the picked name into the current row of myDataTable; a null row, as when the
        /// picker is left without a choice, changes nothing.
        /// </summary>
        private void SelectItemRow(DataRow drItem)
        {
            if (drItem != null)
            {
                this.myDataTable.Rows[this.myBind.Position]["员工姓名"] = drItem["员工姓名"].ToString();
            }
        }

        private void setServiceDeduct()
        {
            this.fMoney = 0.0;
            this.strDeductSql = " SELECT EmployeeDeduct.* FROM EmployeeDeduct ";
            // Dates are written as yyyy-MM-dd HH:mm:ss between # marks, and both ends of the range
            // are inclusive.
            this.strDeductSql = (this.strDeductSql + " WHERE EmployeeDeduct.日期 >= #") + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND EmployeeDeduct.日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            if (this.chb_Employee.Checked)
            {
                this.strDeductSql = this.strDeductSql + " AND 员工姓名 = '";
                this.strDeductSql = this.strDeductSql + EscapeSql(this.mcc_Employee.Text) + "'";
            }
            if (this.chb_Type.Checked)
            {
                this.strDeductSql = this.strDeductSql + " AND 类别 = '" + EscapeSql(this.cb_Type.Text) + "'";
            }
            if (this.chb_Name.Checked)
            {
                this.strDeductSql = this.strDeductSql + " AND 名称 = '" + EscapeSql(this.cb_Name.Text) + "'";
            }
            // The 点客 filter and the detail-type filter are exclusive: when 点客 is checked the
            // detail-type condition is not added.
            if (this.chb_Named.Checked)
            {
                this.strDeductSql = this.strDeductSql + " AND 是否点客 = '是'";
            }
            else if (this.chb_DetailType.Checked)
            {
                // For card types the detail value is matched directly against 名称; for services and
                // products it is matched through the item or product tables by 大类 or 产品系列.
                if ((this.cb_Type.Text == "发卡") || (this.cb_Type.Text == "充值"))
                {
                    this.strDeductSql = this.strDeductSql + " AND 名称 = '" + EscapeSql(this.cb_DetailType.Text) + "'";
                }
                if (this.cb_Type.Text == "服务")
                {
                    this.strDeductSql = this.strDeductSql + " AND 名称 In (Select 名称 FROM ItemInfor Where 大类='" + EscapeSql(this.cb_DetailType.Text) + "')";
                }
                if (this.cb_Type.Text == "产品")
                {
                    this.strDeductSql = this.strDeductSql + " AND 名称 In (Select 产品名称 FROM ProductInfor Where 产品系列='" + EscapeSql(this.cb_DetailType.Text) + "')";
                }
            }
            // A bill number replaces the whole query, so a substring match on 编号 ignores the date
            // range and every other filter.
            if (this.tb_BillNumber.Text.Length > 0)
            {
                this.strDeductSql = (" SELECT EmployeeDeduct.* FROM EmployeeDeduct " + " WHERE 编号 LIKE '%") + EscapeSql(this.tb_BillNumber.Text) + "%'";
            }
            this.myDataTable = this.dBo.ExecSQLQuery(this.strDeductSql);
            // Adds a 1-based display counter shown in the grid's first 序号 column; the summing loop
            // fills it and adds up 金额 into fMoney.
            this.myDataTable.Columns.Add("顺序号");
            int count = this.myDataTable.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                this.fMoney += this.ml.stringToSingle(this.myDataTable.Rows[i]["金额"].ToString());
                this.myDataTable.Rows[i]["顺序号"] = i + 1;
            }
            if (count > 0)
            {
                this.btnNew.Enabled = true;
            }
            this.gridEX1.DataSource = this.myDataTable;
            // Taken after the new table is bound, so Position refers to the rows now shown in the
            // grid.
            this.myBind = base.BindingContext[this.myDataTable];
            if (this.chb_Employee.Checked && (this.mcc_Employee.Text.Length > 0))
            {
                string strSQL = " SELECT 工种 FROM EmployeeInfor";
                strSQL = (strSQL + " WHERE  员工姓名 = '") + EscapeSql(this.mcc_Employee.Text) + "'";
                DataTable dtf = this.dBo.ExecSQLQuery(strSQL);
                if (dtf.Rows.Count > 0)
                {
                    this.employeeType = dtf.Rows[0]["工种"].ToString();
                }
                // Builds a summary text; its layout sets the highlight offsets below.
                this.rb_Infor.Text = "**" + this.employeeType + "** " + this.mcc_Employee.Text + " \n在 ";
                this.rb_Infor.Text = this.rb_Infor.Text + this.dt_From.Value.ToString() + " 到 " + this.dt_To.Value.ToString();
                this.rb_Infor.Text = this.rb_Infor.Text + " 的一段期间中完成的";
                if (this.chb_Type.Checked)
                {
                    this.rb_Infor.Text = this.rb_Infor.Text + "【" + this.cb_Type.Text + "】";
                }
                if (this.chb_DetailType.Checked)
                {
                    this.rb_Infor.Text = this.rb_Infor.Text + "【" + this.cb_DetailType.Text + "】";
                }
                if (this.chb_Name.Checked)
                {
                    this.rb_Infor.Text = this.rb_Infor.Text + "【" + this.cb_Name.Text + "】";
                }
                this.rb_Infor.Text = this.rb_Infor.Text + "总业绩是：";
                RichTextBox box = this.rb_Infor;
                box.Text = box.Text + " 【 " + Math.Round(this.fMoney, 2).ToString() + " 】元";
                // The name begins after "**", the type and "** ", that is at 5 plus the type
                // length; a two-character type puts the name at index 7.
                this.rb_Infor.Select((5 + this.employeeType.Length), this.mcc_Employee.Text.Length);
                this.rb_Infor.SelectionColor = Color.DarkBlue;
                this.rb_Infor.SelectionFont = new Font("宋体, 12pt, style=Bold, Underline", 12f);
                // The text ends with " 】元", three characters, so the selection steps back over
                // them and over the amount's length to reach the total.
                this.rb_Infor.Select((this.rb_Infor.Text.Length - 3) - this.fMoney.ToString().Length, this.fMoney.ToString().Length);
                this.rb_Infor.SelectionColor = Color.Red;
                this.rb_Infor.SelectionFont = new Font("宋体, 10pt, style=Bold", 10f);
            }
        }
    }
}
