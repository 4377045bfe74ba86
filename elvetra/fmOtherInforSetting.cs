/*
 * Maintains the names stored in OtherInfor under the one category given to the constructor. Load,
 * add and delete all end in dataRefresh. It reloads all of OtherInfor into the shared
 * csBasicConfig.dtOtherInfor and passes that through getDataByFilter with this category's
 * condition for the grid. It then rebinds the position tracker that delete and the grid click use.
 * Adding inserts the trimmed text box value. Deleting asks first, then removes every row of this
 * category carrying the selected name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	/// <summary>
	/// 其他信息设置：维护OtherInfor中某一类别（仓库信息、产品系列、部门信息……）的名称
	/// </summary>
	public class fmOtherInforSetting : fmBaseForm
	{
		private string strClass;
		private DataTable myDataTable = new DataTable();
		/// <summary>
		/// Recreated in every dataRefresh because myDataTable is replaced there; a manager for the
		/// old table would report the wrong position.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();

		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
		private Janus.Windows.EditControls.UIButton btn_Add;
		private Janus.Windows.EditControls.UIButton btn_Delete;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private System.ComponentModel.Container components = null;

		/// <param name="strClass">类别，如“仓库信息”</param>
		public fmOtherInforSetting(string strClass)
		{
			this.strClass = strClass;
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
			this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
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
			gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>OtherInfor</Caption><Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position><Width>200</Width></Column0></Columns><GroupCondition ID=\"\" /><Key>OtherInfor</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.Location = new System.Drawing.Point(0, 72);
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
			this.uiGroupBox1.Controls.Add(this.btn_Add);
			this.uiGroupBox1.Controls.Add(this.btn_Delete);
			this.uiGroupBox1.Controls.Add(this.btn_Close);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(304, 72);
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
			this.tb_Name.MaxLength = 30;
			this.tb_Name.Name = "tb_Name";
			this.tb_Name.Size = new System.Drawing.Size(240, 21);
			this.tb_Name.TabIndex = 0;
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(48, 40);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(72, 24);
			this.btn_Add.TabIndex = 1;
			this.btn_Add.Text = "添 加";
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.Location = new System.Drawing.Point(132, 40);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(72, 24);
			this.btn_Delete.TabIndex = 2;
			this.btn_Delete.Text = "删 除";
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Close.Location = new System.Drawing.Point(216, 40);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(72, 24);
			this.btn_Close.TabIndex = 3;
			this.btn_Close.Text = "关 闭";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// fmOtherInforSetting
			// 
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(304, 326);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmOtherInforSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.fmOtherInforSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void fmOtherInforSetting_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmOtherInforSetting_Text + "—" + strClass;
			ml.userEnter(this.Text);
			dataRefresh();
		}

		/// <summary>
		/// 读取本类别的名称，并刷新登录时缓存的OtherInfor
		/// </summary>
		private void dataRefresh()
		{
			// Reloading the shared table lets other code that reads dtOtherInfor see what was
			// added or deleted here.
			csBasicConfig.dtOtherInfor = dBo.ExecSQLQuery("SELECT * FROM OtherInfor");
			myDataTable = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='" + strClass + "'");
			gridEX1.DataSource = myDataTable;
			myBind = this.BindingContext[myDataTable];
			tb_Name.Text = "";
			tb_Name.Focus();
		}

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			string strName = tb_Name.Text.Trim().Replace("'", "''");
			// The check runs after trimming, so a name of only spaces is refused; an existing name
			// is not looked up and is inserted again.
			if (strName == "")
			{
				MyMessageBox myMsgBox = new MyMessageBox("名称不能为空！");
				myMsgBox.ShowDialog();
				return;
			}
			dBo.ExecSQLNonQuery("INSERT INTO OtherInfor(名称,类别) VALUES('" + strName + "','" + strClass + "')");
			ml.userOperate(this.Text + "：添加" + strName);
			dataRefresh();
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Position is -1 when the category has no names, so there is nothing to delete.
			if (myBind.Position < 0) return;
			string strName = myDataTable.Rows[myBind.Position]["名称"].ToString();
			MyMessageBox myMsgBox = new MyMessageBox("删除记录", "是否删除“" + strName + "”，是选确定，否选取消？", 1);
			myMsgBox.ShowDialog();
			// Only a result of 1 goes on to delete; any other answer leaves the list unchanged.
			if (myMsgBox.result == 1)
			{
				// Matching on category and name removes all rows with that name at once.
				dBo.ExecSQLNonQuery("DELETE FROM OtherInfor WHERE 类别='" + strClass + "' AND 名称='" + strName.Replace("'", "''") + "'");
				ml.userOperate(this.Text + "：删除" + strName);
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
			// Shows the current row's name in the text box; skipped when the grid is empty and
			// Position is -1.
			if (myBind.Position > -1) tb_Name.Text = myDataTable.Rows[myBind.Position]["名称"].ToString();
		}
	}
}
