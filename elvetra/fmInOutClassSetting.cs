/*
 * Maintains the income and expense categories stored in table InOutClass. Each add or delete
 * writes straight to the database and logs the action. It then reloads the whole table through
 * dataRefresh, which rebinds the grid and replaces the binding manager whose Position the delete
 * button and row click read. Clicking a grid row copies its name and type into the edit fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	/// <summary>
	/// 收支科目设置：维护InOutClass中的收入、支出科目（公司收入、公司支出选科目时用）
	/// </summary>
	public class fmInOutClassSetting : fmBaseForm
	{
		private DataTable myDataTable = new DataTable();
		/// <summary>
		/// Replaced on every refresh, so its Position always indexes the rows of the table just
		/// loaded.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();

		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
		private Janus.Windows.EditControls.UIComboBox cb_Class;
		private Janus.Windows.EditControls.UIButton btn_Add;
		private Janus.Windows.EditControls.UIButton btn_Delete;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private System.ComponentModel.Container components = null;

		public fmInOutClassSetting()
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb_Class = new Janus.Windows.EditControls.UIComboBox();
			this.btn_Add = new Janus.Windows.EditControls.UIButton();
			this.btn_Delete = new Janus.Windows.EditControls.UIButton();
			this.btn_Close = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>InOutClass</Caption><Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position><Width>200</Width></Column0><Column1 ID=\"类别\"><Caption>类别</Caption><DataMember>类别</DataMember><Key>类别</Key><Position>1</Position><Width>80</Width></Column1></Columns><GroupCondition ID=\"\" /><Key>InOutClass</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.Location = new System.Drawing.Point(0, 100);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(304, 254);
			this.gridEX1.TabIndex = 1;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this.tb_Name);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.cb_Class);
			this.uiGroupBox1.Controls.Add(this.btn_Add);
			this.uiGroupBox1.Controls.Add(this.btn_Delete);
			this.uiGroupBox1.Controls.Add(this.btn_Close);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(304, 100);
			this.uiGroupBox1.TabIndex = 0;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.Text = "名称：";
			// 
			// tb_Name
			// 
			this.tb_Name.Location = new System.Drawing.Point(48, 12);
			this.tb_Name.MaxLength = 50;
			this.tb_Name.Name = "tb_Name";
			this.tb_Name.Size = new System.Drawing.Size(240, 21);
			this.tb_Name.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(8, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.Text = "类别：";
			// 
			// cb_Class
			// 
			this.cb_Class.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_Class.Items.Add("支出");
			this.cb_Class.Items.Add("收入");
			this.cb_Class.Location = new System.Drawing.Point(48, 40);
			this.cb_Class.Name = "cb_Class";
			this.cb_Class.SelectedIndex = 0;
			this.cb_Class.Size = new System.Drawing.Size(100, 21);
			this.cb_Class.TabIndex = 1;
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(48, 68);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(72, 24);
			this.btn_Add.TabIndex = 2;
			this.btn_Add.Text = "添 加";
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.Location = new System.Drawing.Point(132, 68);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(72, 24);
			this.btn_Delete.TabIndex = 3;
			this.btn_Delete.Text = "删 除";
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Close.Location = new System.Drawing.Point(216, 68);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(72, 24);
			this.btn_Close.TabIndex = 4;
			this.btn_Close.Text = "关 闭";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// fmInOutClassSetting
			// 
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(304, 354);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmInOutClassSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.fmInOutClassSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void fmInOutClassSetting_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmInOutClassSetting_Text;
			ml.userEnter(this.Text);
			dataRefresh();
		}

		/// <summary>
		/// 读取全部收支科目
		/// </summary>
		private void dataRefresh()
		{
			myDataTable = dBo.ExecSQLQuery("SELECT * FROM InOutClass ORDER BY 类别, 名称");
			gridEX1.DataSource = myDataTable;
			// Must follow the new DataSource, otherwise Position would still point into the
			// discarded table.
			myBind = this.BindingContext[myDataTable];
			tb_Name.Text = "";
			tb_Name.Focus();
		}

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			// Single quotes are doubled for the SQL literal, e.g. a'b becomes a''b; a name that is
			// empty after trimming is rejected.
			string strName = tb_Name.Text.Trim().Replace("'", "''");
			if (strName == "")
			{
				MyMessageBox myMsgBox = new MyMessageBox("科目不能为空！");
				myMsgBox.ShowDialog();
				return;
			}
			// The type comes from the drop-down list, which is limited to its two items.
			dBo.ExecSQLNonQuery("INSERT INTO InOutClass(名称,类别) VALUES('" + strName + "','" + cb_Class.Text + "')");
			ml.userOperate(this.Text + "：添加" + cb_Class.Text + "科目" + strName);
			dataRefresh();
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Position is -1 when the table has no rows, so nothing is deleted then.
			if (myBind.Position < 0) return;
			DataRow myRow = myDataTable.Rows[myBind.Position];
			string strName = myRow["名称"].ToString();
			MyMessageBox myMsgBox = new MyMessageBox("删除记录", "是否删除“" + strName + "”，是选确定，否选取消？", 1);
			myMsgBox.ShowDialog();
			// A result of 1 means the user chose OK in the confirmation box.
			if (myMsgBox.result == 1)
			{
				// Rows are matched on both type and name, so the same name under the other type is
				// kept.
				dBo.ExecSQLNonQuery("DELETE FROM InOutClass WHERE 类别='" + myRow["类别"] + "' AND 名称='" + strName.Replace("'", "''") + "'");
				ml.userOperate(this.Text + "：删除" + myRow["类别"] + "科目" + strName);
				dataRefresh();
			}
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(this.Text);
			this.Close();
		}

		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Guards against an empty table, where Position is -1.
			if (myBind.Position > -1)
			{
				tb_Name.Text = myDataTable.Rows[myBind.Position]["名称"].ToString();
				cb_Class.Text = myDataTable.Rows[myBind.Position]["类别"].ToString();
			}
		}
	}
}
