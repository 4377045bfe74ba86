/*
 * Stock total report screen: loading it fills the warehouse picker and may lock it to the user's
 * own warehouse. The generate button sums StockLeft per product and derives a unit price per row.
 * It then drops unwanted rows, hides the money columns for some users and binds the table to
 * RptAllStockLeft.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// fmReportStock 的摘要说明。
	/// </summary>
	public class fmReportStock : fmBaseForm
	{
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvMemberAmount;
		private Janus.Windows.EditControls.UIButton btn_Make;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private System.Data.DataTable myDataTable = new System.Data.DataTable();
		private csMakeLog ml = new csMakeLog();
        private Janus.Windows.EditControls.UIComboBox cb_Stock;
        private System.Windows.Forms.Label label11;
        private Janus.Windows.EditControls.UICheckBox cb_DispNull;

		private System.ComponentModel.Container components = null;	

		public fmReportStock()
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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportStock));
            this.CvMemberAmount = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_Make = new Janus.Windows.EditControls.UIButton();
            this.btn_Close = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.cb_DispNull = new Janus.Windows.EditControls.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CvMemberAmount
            // 
            this.CvMemberAmount.ActiveViewIndex = -1;
            this.CvMemberAmount.BackColor = System.Drawing.SystemColors.Desktop;
            this.CvMemberAmount.DisplayGroupTree = false;
            this.CvMemberAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CvMemberAmount.EnableDrillDown = false;
            this.CvMemberAmount.Location = new System.Drawing.Point(0, 48);
            this.CvMemberAmount.Name = "CvMemberAmount";
            this.CvMemberAmount.ReportSource = null;
            this.CvMemberAmount.ShowTextSearchButton = false;
            this.CvMemberAmount.ShowZoomButton = false;
            this.CvMemberAmount.Size = new System.Drawing.Size(834, 620);
            this.CvMemberAmount.TabIndex = 9;
            this.CvMemberAmount.TabStop = false;
            // 
            // cb_Stock
            // 
            this.cb_Stock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDown;
            this.cb_Stock.Location = new System.Drawing.Point(208, 16);
            this.cb_Stock.Name = "cb_Stock";
            this.cb_Stock.Size = new System.Drawing.Size(136, 21);
            this.cb_Stock.TabIndex = 1;
            this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.Location = new System.Drawing.Point(104, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 17);
            this.label11.TabIndex = 227;
            this.label11.Text = "选择要查看仓库：";
            // 
            // btn_Make
            // 
            this.btn_Make.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject("btn_Make.Image")));
            this.btn_Make.Location = new System.Drawing.Point(552, 16);
            this.btn_Make.Name = "btn_Make";
            this.btn_Make.ShowFocusRectangle = false;
            this.btn_Make.Size = new System.Drawing.Size(88, 24);
            this.btn_Make.TabIndex = 2;
            this.btn_Make.Text = "生成报表";
            this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
            this.btn_Close.Location = new System.Drawing.Point(672, 16);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ShowFocusRectangle = false;
            this.btn_Close.Size = new System.Drawing.Size(80, 24);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "关 闭(&C)";
            this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.cb_DispNull);
            this.uiGroupBox1.Controls.Add(this.cb_Stock);
            this.uiGroupBox1.Controls.Add(this.btn_Make);
            this.uiGroupBox1.Controls.Add(this.btn_Close);
            this.uiGroupBox1.Controls.Add(this.label11);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(834, 48);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Standard;
            // 
            // cb_DispNull
            // 
            this.cb_DispNull.BackColor = System.Drawing.Color.Transparent;
            this.cb_DispNull.Location = new System.Drawing.Point(392, 16);
            this.cb_DispNull.Name = "cb_DispNull";
            this.cb_DispNull.Size = new System.Drawing.Size(112, 24);
            this.cb_DispNull.TabIndex = 228;
            this.cb_DispNull.Text = "只显示库存为0的";
            this.cb_DispNull.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // fmReportStock
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(834, 668);
            this.Controls.Add(this.CvMemberAmount);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmReportStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "库存总量分析";
            this.Load += new System.EventHandler(this.fmReportStock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmReportStock_Text);
			this.Close();
		}

		private void btn_Make_Click(object sender, System.EventArgs e)
		{
			string strSql = null;

			strSql += " SELECT ProductInfor.产品系列, ProductInfor.产品类别, ProductInfor.产品编号, ProductInfor.产品名称, round(sum(StockLeft.数量),0) as 数量, round(sum(StockLeft.金额),2) as 库存金额  From ProductInfor ";
			// The right join keeps StockLeft rows with no matching product; their product columns
			// come back null and group into a row with an empty 产品编号, which the loop below
			// deletes.
			strSql += " right join StockLeft ON StockLeft.产品编号 = ProductInfor.产品编号  WHERE 1=1";
            
            // 所有仓库 skips the warehouse filter; any other name is quoted with single quotes
            // doubled.
            if (this.cb_Stock.Text != "所有仓库")
            {
                strSql += " And StockLeft.仓库 ='";
                strSql = strSql + this.cb_Stock.Text.Replace("'", "''") + "'";
            }

			strSql += " Group By ProductInfor.产品系列, ProductInfor.产品类别,ProductInfor.产品编号, ProductInfor.产品名称 ";

            //只显示库存为0的
            if (this.cb_DispNull.Checked) strSql += " Having round(sum(StockLeft.数量),0) = 0";

			// With the checkbox ticked, HAVING keeps only products whose rounded total quantity is
			// 0.
			System.Data.DataTable dtTemp = dBo.ExecSQLQuery(strSql); 

			//加库存价列
			System.Data.DataColumn dtColTemp = new System.Data.DataColumn();
			dtColTemp.DataType = System.Type.GetType("System.Decimal");
			dtColTemp.ColumnName = "库存价";
			dtTemp.Columns.Add(dtColTemp);
			
			for( int i = 0; i < dtTemp.Rows.Count; i++ )
			{
                // Unit price is amount over quantity to two places, so 库存金额 150.00 and 数量 60 give
                // 2.50. A zero quantity gives 0 rather than a division.
                if (ml.stringToSingle(dtTemp.Rows[i]["数量"].ToString()) != 0)
                    dtTemp.Rows[i]["库存价"] = Math.Round(ml.stringToSingle(dtTemp.Rows[i]["库存金额"].ToString()) / ml.stringToSingle(dtTemp.Rows[i]["数量"].ToString()), 2);
                else dtTemp.Rows[i]["库存价"] = 0;
                // Rows with an empty product number always go; zero-quantity rows also go unless
                // only zero stock was requested.
                if (dtTemp.Rows[i]["产品编号"].ToString().Length < 1)
                    dtTemp.Rows[i].Delete();
                else if (!this.cb_DispNull.Checked) //只显示库存为0的，不能删除
                {
                    if (ml.stringToSingle(dtTemp.Rows[i]["数量"].ToString()) == 0) dtTemp.Rows[i].Delete();
                }
			}

            // When the character at index 68 of csBasicConfig.strUserPower is 0, both money
            // columns are removed before the report gets the table.
            if (csBasicConfig.strUserPower.Substring(68, 1) == "0")
            {
                dtTemp.Columns.Remove("库存价");
                dtTemp.Columns.Remove("库存金额"); 
            }
			
			// Commits the deletions marked in the loop, so those rows are gone from the table the
			// report receives.
			dtTemp.AcceptChanges();

			elvetra.Rpt.RptAllStockLeft rpt = new elvetra.Rpt.RptAllStockLeft();
			rpt.SetDataSource(dtTemp);

			this.CvMemberAmount.ReportSource = rpt;
		}

		private void fmReportStock_Load(object sender, System.EventArgs e)
		{
			ml.userEnter(csBasicConfig.fmReportStock_Text);

            this.cb_Stock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'");
            this.cb_Stock.DisplayMember = "名称";
            this.cb_Stock.Items.Add("所有仓库", "所有仓库");
            this.cb_Stock.Text = "所有仓库";

            // A user tied to one warehouse gets the picker fixed to it and disabled, so every
            // report is filtered to that warehouse.
            if (csBasicConfig.strUserStock != "所有")
            {
                this.cb_Stock.Text = csBasicConfig.strUserStock;
                this.cb_Stock.Enabled = false;
            }

		}

	}
}
