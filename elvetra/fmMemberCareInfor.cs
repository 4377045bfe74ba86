/*
 * Edits the MemberCareInfor row for the customer number passed to the constructor. On load it
 * takes the customer's name from the cached member table and queries MemberCareInfor for that
 * number. If nothing comes back, it builds an unsaved row with empty 列名 and 内容. Row 0 is handed to
 * the care-card control for editing. Saving reads the edited values back from that same row. It
 * issues an INSERT when the row was built locally and an UPDATE keyed on 编号 otherwise, and closes
 * the form only when the statement reports at least one affected row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Vallalia.UICtrols.MemberCareCard;

namespace elvetra
{
	/// <summary>
	/// 顾客美容资料修改：编辑某顾客在MemberCareInfor中的一行（列名/内容），即顾客资料查看中美容资料页所显示的内容
	/// </summary>
	public class fmMemberCareInfor : fmBaseForm
	{
		private string strMemberNumber;
		/// <summary>
		/// Set on load when the query returned no rows; it picks INSERT or UPDATE on save, so it
		/// must match whether Rows[0] came from the database.
		/// </summary>
		private bool isNew;
		private DataTable myDataTable = new DataTable();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();

		private ctrlMemberCareCard ctrlMemberCareCard1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIButton btnSave;
		private Janus.Windows.EditControls.UIButton btnExit;
		private System.ComponentModel.Container components = null;

		/// <param name="strMemberNumber">顾客编号</param>
		public fmMemberCareInfor(string strMemberNumber)
		{
			this.strMemberNumber = strMemberNumber;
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
			this.ctrlMemberCareCard1 = new Vallalia.UICtrols.MemberCareCard.ctrlMemberCareCard();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctrlMemberCareCard1
			// 
			this.ctrlMemberCareCard1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMemberCareCard1.Location = new System.Drawing.Point(0, 0);
			this.ctrlMemberCareCard1.Name = "ctrlMemberCareCard1";
			this.ctrlMemberCareCard1.Size = new System.Drawing.Size(834, 568);
			this.ctrlMemberCareCard1.TabIndex = 0;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 568);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(834, 48);
			this.uiGroupBox1.TabIndex = 1;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(280, 12);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(456, 12);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(96, 26);
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// fmMemberCareInfor
			// 
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(834, 616);
			this.Controls.Add(this.ctrlMemberCareCard1);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmMemberCareInfor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "顾客美容资料";
			this.Load += new System.EventHandler(this.fmMemberCareInfor_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 读出顾客的美容资料；还没有时新建一行
		/// </summary>
		private void fmMemberCareInfor_Load(object sender, System.EventArgs e)
		{
			string strName = "";
			// Quotes are doubled so a number containing ' still forms a valid filter literal; with
			// no match strName stays empty and the title ends with the dash.
			DataRow[] drMember = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + strMemberNumber.Replace("'", "''") + "'");
			if (drMember.Length > 0)
				strName = drMember[0]["顾客姓名"].ToString();
			this.Text = "顾客美容资料—" + strName;
			ml.userEnter(this.Text);

			myDataTable = dBo.ExecSQLQuery("SELECT * FROM MemberCareInfor WHERE 顾客编号 = '" + strMemberNumber.Replace("'", "''") + "'");
			// When several rows exist for the customer, only Rows[0] is shown and updated.
			isNew = myDataTable.Rows.Count == 0;
			if (isNew)
			{
				// The column assignments below need the returned table to carry the
				// MemberCareInfor columns even when it has no rows.
				DataRow dr = myDataTable.NewRow();
				dr["顾客编号"] = strMemberNumber;
				dr["顾客姓名"] = strName;
				dr["列名"] = "";
				dr["内容"] = "";
				myDataTable.Rows.Add(dr);
			}
			// The control edits this row in place, and btnSave_Click reads the same row back
			// through drData.
			ctrlMemberCareCard1.drData = myDataTable.Rows[0];
		}

		/// <summary>
		/// 保存：把美容资料卡上的内容写回MemberCareInfor
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			DataRow dr = ctrlMemberCareCard1.drData;
			// Values are escaped once here and reused by both statements.
			string strColName = dr["列名"].ToString().Replace("'", "''");
			string strContent = dr["内容"].ToString().Replace("'", "''");
			string sql;
			if (isNew)
			{
				sql = "INSERT INTO MemberCareInfor ( 顾客编号, 顾客姓名, 列名, 内容 ) VALUES ( '";
				sql += strMemberNumber.Replace("'", "''") + "','" + dr["顾客姓名"].ToString().Replace("'", "''") + "','";
				sql += strColName + "','" + strContent + "')";
			}
			else
			{
				// 编号 goes in unquoted, so this branch relies on Rows[0] having come from the
				// database with its key filled.
				sql = "UPDATE MemberCareInfor SET 列名 ='" + strColName + "', 内容 ='" + strContent + "' WHERE 编号 =" + dr["编号"].ToString();
			}
			// A result of 0 keeps the form and its edits open so the user can try again.
			if (dBo.ExecSQLNonQuery(sql) > 0)
			{
				ml.userOperate("顾客美容资料修改：顾客编号[" + strMemberNumber + "]");
				MyMessageBox mb = new MyMessageBox("顾客美容资料已经保存");
				mb.ShowDialog();
				this.Close();
			}
			else
			{
				MyMessageBox mb = new MyMessageBox("数据保存失败！");
				mb.ShowDialog();
			}
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			ml.userOut(this.Text);
			this.Close();
		}
	}
}
