/*
 * Lets the user add, edit and delete the units in the supplier and customer table that
 * csBasicConfig.dtSupplierInfor holds, shown in a grid above a button bar. dataRefresh binds the
 * grid and puts the form in new-entry mode with empty boxes. A grid click (gridEX1_MouseUp) loads
 * the current row into the boxes and switches to edit mode. Save and Delete change the in-memory
 * table, then write it back with dBo.UpdateDataSource. The fields isNew, myDataRow and myBind
 * carry this state from one handler to the next.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 往来单位设置：维护供应商、客户等往来单位（SupplierInfor），即单据录入和往来单位定金中选择的往来单位
	/// </summary>
	public class fmSupplierInforSetting : fmBaseForm
	{
		private csMakeLog ml = new csMakeLog();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		/// <summary>
		/// 1 means Save adds a new row and dataValidate checks for duplicates. 0 means Save
		/// overwrites myDataRow, and neither duplicate check runs.
		/// </summary>
		private int isNew;
		private BindingManagerBase myBind;
		/// <summary>
		/// The row picked by the last grid click. Save reads it only in edit mode.
		/// </summary>
		private DataRow myDataRow;
		private DataTable myDataTable = new DataTable();
		/// <summary>
		/// The query UpdateDataSource receives along with the table it writes back.
		/// </summary>
		private string strUpdateSql = "SELECT * FROM SupplierInfor";

		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
		private Janus.Windows.EditControls.UIComboBox cb_Type;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Area;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Contacter;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Phone;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Address;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Bank;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Account;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		protected Janus.Windows.EditControls.UIButton btnNew;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnDelete;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private System.ComponentModel.Container components = null;

		public fmSupplierInforSetting()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
			this.tb_Area = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Contacter = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Phone = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Address = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Bank = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Account = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.btnNew = new Janus.Windows.EditControls.UIButton();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnDelete = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>SupplierInfor</Caption><Columns Collection=\"true\">"
				+ "<Column0 ID=\"往来单位编号\"><Caption>编号</Caption><DataMember>往来单位编号</DataMember><Key>往来单位编号</Key><Position>0</Position><Width>70</Width></Column0>"
				+ "<Column1 ID=\"往来单位名称\"><Caption>往来单位名称</Caption><DataMember>往来单位名称</DataMember><Key>往来单位名称</Key><Position>1</Position><Width>150</Width></Column1>"
				+ "<Column2 ID=\"类型\"><Caption>类型</Caption><DataMember>类型</DataMember><Key>类型</Key><Position>2</Position><Width>60</Width></Column2>"
				+ "<Column3 ID=\"地区\"><Caption>地区</Caption><DataMember>地区</DataMember><Key>地区</Key><Position>3</Position><Width>70</Width></Column3>"
				+ "<Column4 ID=\"联系人\"><Caption>联系人</Caption><DataMember>联系人</DataMember><Key>联系人</Key><Position>4</Position><Width>60</Width></Column4>"
				+ "<Column5 ID=\"电话\"><Caption>电话</Caption><DataMember>电话</DataMember><Key>电话</Key><Position>5</Position><Width>90</Width></Column5>"
				+ "<Column6 ID=\"地址\"><Caption>地址</Caption><DataMember>地址</DataMember><Key>地址</Key><Position>6</Position><Width>150</Width></Column6>"
				+ "<Column7 ID=\"开户行\"><Caption>开户行</Caption><DataMember>开户行</DataMember><Key>开户行</Key><Position>7</Position><Width>100</Width></Column7>"
				+ "<Column8 ID=\"帐号\"><Caption>帐号</Caption><DataMember>帐号</DataMember><Key>帐号</Key><Position>8</Position><Width>120</Width></Column8>"
				+ "<Column9 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>9</Position><Width>120</Width></Column9>"
				+ "</Columns><GroupCondition ID=\"\" /><Key>SupplierInfor</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.TabIndex = 2;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
			// 
			// uiGroupBox1：资料
			// 
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this.tb_Number);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.tb_Name);
			this.uiGroupBox1.Controls.Add(this.label3);
			this.uiGroupBox1.Controls.Add(this.cb_Type);
			this.uiGroupBox1.Controls.Add(this.label4);
			this.uiGroupBox1.Controls.Add(this.tb_Area);
			this.uiGroupBox1.Controls.Add(this.label5);
			this.uiGroupBox1.Controls.Add(this.tb_Contacter);
			this.uiGroupBox1.Controls.Add(this.label6);
			this.uiGroupBox1.Controls.Add(this.tb_Phone);
			this.uiGroupBox1.Controls.Add(this.label7);
			this.uiGroupBox1.Controls.Add(this.tb_Address);
			this.uiGroupBox1.Controls.Add(this.label8);
			this.uiGroupBox1.Controls.Add(this.tb_Bank);
			this.uiGroupBox1.Controls.Add(this.label9);
			this.uiGroupBox1.Controls.Add(this.tb_Account);
			this.uiGroupBox1.Controls.Add(this.label10);
			this.uiGroupBox1.Controls.Add(this.tb_Memo);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(760, 136);
			this.uiGroupBox1.TabIndex = 0;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			this.setField(this.label1, "编    号：", this.tb_Number, 16, 16);
			this.setField(this.label2, "单位名称：", this.tb_Name, 264, 16);
			this.setField(this.label3, "类    型：", this.cb_Type, 512, 16);
			this.setField(this.label4, "地    区：", this.tb_Area, 16, 44);
			this.setField(this.label5, "联 系 人：", this.tb_Contacter, 264, 44);
			this.setField(this.label6, "电    话：", this.tb_Phone, 512, 44);
			this.setField(this.label7, "地    址：", this.tb_Address, 16, 72);
			this.setField(this.label8, "开 户 行：", this.tb_Bank, 264, 72);
			this.setField(this.label9, "帐    号：", this.tb_Account, 512, 72);
			this.setField(this.label10, "备    注：", this.tb_Memo, 16, 100);
			this.tb_Memo.Width = 660;
			this.tb_Number.Name = "tb_Number";
			this.tb_Name.Name = "tb_Name";
			this.cb_Type.Name = "cb_Type";
			this.tb_Area.Name = "tb_Area";
			this.tb_Contacter.Name = "tb_Contacter";
			this.tb_Phone.Name = "tb_Phone";
			this.tb_Address.Name = "tb_Address";
			this.tb_Bank.Name = "tb_Bank";
			this.tb_Account.Name = "tb_Account";
			this.tb_Memo.Name = "tb_Memo";
			uiComboBoxItem1.Text = "供应商";
			uiComboBoxItem1.Value = "供应商";
			uiComboBoxItem2.Text = "客户";
			uiComboBoxItem2.Value = "客户";
			this.cb_Type.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] { uiComboBoxItem1, uiComboBoxItem2 });
			// 
			// uiGroupBox2：按钮
			// 
			this.uiGroupBox2.Controls.Add(this.btnNew);
			this.uiGroupBox2.Controls.Add(this.btnSave);
			this.uiGroupBox2.Controls.Add(this.btnDelete);
			this.uiGroupBox2.Controls.Add(this.btnExit);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(760, 48);
			this.uiGroupBox2.TabIndex = 1;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			this.btnNew.Location = new System.Drawing.Point(360, 12);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(88, 28);
			this.btnNew.Text = "新 增(&A)";
			this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
			this.btnSave.Location = new System.Drawing.Point(456, 12);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(88, 28);
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
			this.btnDelete.Location = new System.Drawing.Point(552, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(88, 28);
			this.btnDelete.Text = "删 除(&D)";
			this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
			this.btnExit.Location = new System.Drawing.Point(648, 12);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 28);
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// fmSupplierInforSetting
			// 
			this.ClientSize = new System.Drawing.Size(760, 480);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmSupplierInforSetting";
			this.Load += new System.EventHandler(this.fmSupplierInforSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 放置一个标签和它后面的输入框
		/// </summary>
		private void setField(Label lb, string strText, Control c, int x, int y)
		{
			// The label sits 4 px lower than its box so their text lines up, and the box starts
			// just past the 72 px label. For x=264, y=16, the label is at (264,20) and the box
			// spans 336 to 496, leaving 16 px before the next column at 512.
			lb.Location = new System.Drawing.Point(x, y + 4);
			lb.Size = new System.Drawing.Size(72, 17);
			lb.Text = strText;
			c.Location = new System.Drawing.Point(x + 72, y);
			c.Size = new System.Drawing.Size(160, 21);
		}
		#endregion

		private void fmSupplierInforSetting_Load(object sender, System.EventArgs e)
		{
			ml.userEnter(csBasicConfig.fmSupplierInforSetting_Text);
			this.Text = csBasicConfig.fmSupplierInforSetting_Text;
			dataRefresh();
		}

		//登录时缓存的往来单位表即本窗体的数据，保存后其他窗体即可选到
		private void dataRefresh()
		{
			// The shared cached table itself is assigned, not a copy. Rows saved or deleted here
			// are therefore in csBasicConfig.dtSupplierInfor for any other code that reads it.
			myDataTable = csBasicConfig.dtSupplierInfor;
			gridEX1.DataSource = myDataTable;
			// Delete and the grid click read this manager's Position and Current to find the
			// selected row.
			myBind = this.BindingContext[myDataTable];
			tb_Number.Text = "";
			// Unlocks the number box, which a grid click disables.
			tb_Number.Enabled = true;
			tb_Number.Focus();
			tb_Name.Text = "";
			cb_Type.Text = "供应商";
			tb_Area.Text = "";
			tb_Contacter.Text = "";
			tb_Phone.Text = "";
			tb_Address.Text = "";
			tb_Bank.Text = "";
			tb_Account.Text = "";
			tb_Memo.Text = "";
			isNew = 1;
		}

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			dataRefresh();
		}

		/// <summary>
		/// Returns 1 when the input passes. Otherwise it returns 0 after a message and focuses the
		/// box at fault. Checks run in order, so only the first problem is reported.
		/// </summary>
		private int dataValidate()
		{
			if (tb_Number.Text.Trim() == "")
			{
				MyMessageBox dialog = new MyMessageBox("请输入往来单位编号！");
				dialog.ShowDialog();
				tb_Number.Focus();
				return 0;
			}
			if (tb_Name.Text.Trim() == "")
			{
				MyMessageBox dialog = new MyMessageBox("请输入往来单位名称！");
				dialog.ShowDialog();
				tb_Name.Focus();
				return 0;
			}
			if (isNew == 1 && ml.isValueExistInTable("SupplierInfor", "往来单位编号", tb_Number.Text.Trim()))
			{
				MyMessageBox dialog = new MyMessageBox("您输入的往来单位编号已经存在!");
				dialog.ShowDialog();
				tb_Number.Focus();
				return 0;
			}
			if (isNew == 1 && ml.isValueExistInTable("SupplierInfor", "往来单位名称", tb_Name.Text.Trim()))
			{
				MyMessageBox dialog = new MyMessageBox("您输入的往来单位名称已经存在!");
				dialog.ShowDialog();
				tb_Name.Focus();
				return 0;
			}
			return 1;
		}

		private void btn_Modify_Click(object sender, System.EventArgs e)
		{
			if (dataValidate() != 1)
				return;
			// The backup is taken before any field changes so that a failed save can restore the
			// table.
			DataTable dBackup = myDataTable.Copy();
			// In edit mode, myDataRow is the clicked grid row and is changed in place.
			if (isNew == 1) myDataRow = myDataTable.NewRow();
			myDataRow["往来单位编号"] = tb_Number.Text.Trim();
			myDataRow["往来单位名称"] = tb_Name.Text.Trim();
			myDataRow["类型"] = cb_Type.Text.Trim();
			myDataRow["地区"] = tb_Area.Text.Trim();
			myDataRow["联系人"] = tb_Contacter.Text.Trim();
			myDataRow["电话"] = tb_Phone.Text.Trim();
			myDataRow["地址"] = tb_Address.Text.Trim();
			myDataRow["开户行"] = tb_Bank.Text.Trim();
			myDataRow["帐号"] = tb_Account.Text.Trim();
			myDataRow["备注"] = tb_Memo.Text.Trim();
			// A new row joins the table only after all ten fields are set.
			if (isNew == 1) myDataTable.Rows.Add(myDataRow);

			// A count above zero is taken as success.
			if (dBo.UpdateDataSource(myDataTable, strUpdateSql) > 0)
			{
				MyMessageBox dialog = new MyMessageBox("您输入的数据已经保存");
				dialog.ShowDialog();
				dataRefresh();
			}
			else
			{
				MyMessageBox dialog = new MyMessageBox("数据保存失败！");
				dialog.ShowDialog();
				// On failure the shared cache is replaced by the pre-save copy, and the form
				// closes.
				myDataTable = dBackup.Copy();
				csBasicConfig.dtSupplierInfor = myDataTable;
				this.Close();
			}
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Deleting requires the character at index 15 of the user's power string to be "1" and
			// a current row (Position 0 or more).
			if (csBasicConfig.strUserPower.Substring(15, 1) == "1" && myBind.Position >= 0)
			{
				MyMessageBox dialog = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
				dialog.ShowDialog();
				if (dialog.result == 1)
				{
					DataRow delRow = ((DataRowView)myBind.Current).Row;
					// The log entry is written before the delete is attempted.
					ml.userOperate("删除往来单位：" + delRow["往来单位名称"].ToString());
					delRow.Delete();
					// Delete only marks the row. The update sends it, and on failure RejectChanges
					// brings the row back.
					if (dBo.UpdateDataSource(myDataTable, strUpdateSql) <= 0)
					{
						delRow.RejectChanges();
						MyMessageBox failDialog = new MyMessageBox("数据删除失败！");
						failDialog.ShowDialog();
					}
					// Whether the delete succeeds or fails, the form returns to new-entry mode.
					dataRefresh();
				}
			}
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmSupplierInforSetting_Text);
			this.Close();
		}

		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Position -1 means the table has no current row, so nothing is loaded.
			if (myBind.Position > -1)
			{
				isNew = 0;
				myDataRow = ((DataRowView)myBind.Current).Row;
				// The number cannot be changed while editing because duplicate checks are skipped
				// in this mode.
				tb_Number.Enabled = false;
				tb_Number.Text = myDataRow["往来单位编号"].ToString();
				tb_Name.Text = myDataRow["往来单位名称"].ToString();
				cb_Type.Text = myDataRow["类型"].ToString();
				tb_Area.Text = myDataRow["地区"].ToString();
				tb_Contacter.Text = myDataRow["联系人"].ToString();
				tb_Phone.Text = myDataRow["电话"].ToString();
				tb_Address.Text = myDataRow["地址"].ToString();
				tb_Bank.Text = myDataRow["开户行"].ToString();
				tb_Account.Text = myDataRow["帐号"].ToString();
				tb_Memo.Text = myDataRow["备注"].ToString();
			}
		}
	}
}
