/*
 * Event handlers for the basic settings form, which keeps the program's settings as one DataRow in
 * a DataSet saved to BasicSettings.xml in the startup folder. On load, the combo boxes are bound
 * to lookup tables first. dataRefresh then reads the XML, keeps the settings row in the shared
 * myRow field and copies each column into its control. Save does the reverse: it copies every
 * control back into myRow and rewrites the whole DataSet. The other handlers query an SMS
 * provider's remaining balance, toggle the default service picker, choose a demo video folder, and
 * set or remove a code image kept at pic/code.jpg.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using System.Data.SqlClient;

namespace elvetra
{
	/// <summary>
	/// fmBasicDataSetting 的摘要说明。
	/// </summary>
	public partial class fmBasicDataSetting : fmBaseForm
	{
		#region 窗口代码

        /// <summary>
        /// Logs the user leaving this form under its configured title through ml.userOut, which
        /// pairs with the ml.userEnter call in the Load handler, and then closes the form.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e) {
            ml.userOut(csBasicConfig.fmBasicDataSetting_Text);
            this.Close();
        }

        /// <summary>
        /// Copies every control back into myRow, the row that dataRefresh loaded and kept.
        /// dataRefresh must therefore have run (it does in Load) or myRow is null here. Because
        /// myRow belongs to myDataSet, writing the DataSet at the end carries these edits to disk.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e) {
            myRow["CompanyName"] = this.tb_CompanyName.Text;
            myRow["SubCompanyName"] = this.tb_SubCompanyName.Text;
            myRow["Address"] = this.tb_Address.Text;
            myRow["Post"] = this.tb_Post.Text;
            myRow["Contacter"] = this.tb_Contacter.Text;
            myRow["Telephone"] = this.tb_Telephone.Text;
            myRow["Fax"] = this.tb_Fax.Text;
            myRow["ServicePromise"] = this.tb_ServicePromise.Text;
            // Only the SMS credential and signature fields are trimmed; all other free-text fields
            // are stored exactly as typed.
            myRow["SmsUserName"] = this.tb_SmsUserName.Text.Trim();
            myRow["SmsPassword"] = this.tb_SmsPassword.Text.Trim();
            myRow["SmsSub"] = this.tb_SmsSub.Text.Trim();
            myRow["Memo"] = this.tb_Memo.Text;

            // Numeric spinners are stored by their Text, so the XML holds the displayed string,
            // and dataRefresh writes that string straight back into the same control's Text.
            myRow["DatabaseSaveDays"] = this.nu_DatabaseSaveDays.Text;
            myRow["CardNumberLenth"] = this.nu_CardNumberLenth.Text;
            myRow["AutoMinute"] = this.nu_AutoMinute.Text;
            myRow["AutoRemind"] = this.nu_AutoRemind.Text;
            myRow["CardPointValue"] = this.nu_CardPointValue.Text;
            myRow["ReceiptMoneyDigital"] = this.nu_ReceiptMoneyDigital.Text;
            // Convert.ToInt16 on a bool gives 1 for checked and 0 for unchecked. Each flag is
            // therefore persisted as 0/1, and dataRefresh converts it back with Convert.ToBoolean.
            myRow["AutoBackDatabase"] = Convert.ToInt16(this.chb_AutoBackDatabase.Checked);
            myRow["AutoCloudBackDatabase"] = Convert.ToInt16(this.chb_AutoCloudBackDatabase.Checked);
            myRow["UseBarCodeAsSelect"] = Convert.ToInt16(this.chb_UseBarCodeAsSelect.Checked);
            myRow["ConsumptionCardFillPrint"] = Convert.ToInt16(this.chb_ConsumptionCardFillPrint.Checked);
            myRow["ConsumptionCardInforRegisterPrint"] = Convert.ToInt16(this.chb_ConsumptionCardInforRegisterPrint.Checked);
            myRow["ReceiptPrint"] = Convert.ToInt16(this.chb_ReceiptPrint.Checked);
            myRow["EmployeePrint"] = Convert.ToInt16(this.chb_EmployeePrint.Checked);
            myRow["AutoRead"] = Convert.ToInt16(this.chb_AutoRead.Checked);
            myRow["AutoReceiptBillNumber"] = Convert.ToInt16(this.chb_AutoReceiptBillNumber.Checked);
            myRow["ManualReceiptBillNumber"] = Convert.ToInt16(this.chb_ManualReceiptBillNumber.Checked);
            myRow["ForceChangeWork"] = Convert.ToInt16(this.chb_ForceChangeWork.Checked);
            myRow["AutoSaleReduceStock"] = Convert.ToInt16(this.chb_AutoSaleReduceStock.Checked);
            myRow["MemberBirthMind"] = Convert.ToInt16(this.chb_MemberBirthMind.Checked);
            myRow["CardTimesMind"] = Convert.ToInt16(this.chb_CardTimesMind.Checked);
            myRow["CardMoneyMind"] = Convert.ToInt16(this.chb_CardMoneyMind.Checked);
            myRow["MemberBookMind"] = Convert.ToInt16(this.chb_MemberBookMind.Checked);
            myRow["MemberCareMind"] = Convert.ToInt16(this.chb_MemberCareMind.Checked);
            myRow["MemberReceiptMind"] = Convert.ToInt16(this.chb_MemberReceiptMind.Checked);
            myRow["EmployeeBirthMind"] = Convert.ToInt16(this.chb_EmployeeBirthMind.Checked);
            myRow["EmployeeScoreMind"] = Convert.ToInt16(this.chb_EmployeeScoreMind.Checked);
            myRow["ProductOverDepositMind"] = Convert.ToInt16(this.chb_ProductOverDepositMind.Checked);
            myRow["ProductLackDepositMind"] = Convert.ToInt16(this.chb_ProductLackDepositMind.Checked);
            myRow["ShortMoneyMind"] = Convert.ToInt16(this.chb_ShortMoneyMind.Checked);
            myRow["EmployeeScore"] = Convert.ToInt16(this.chb_EmployeeScore.Checked);

            // These columns hold the advance-reminder amounts for each reminder type, taken from
            // the nu_ controls that sit beside the matching chb_ flags stored above.
            myRow["CardTimesLeftMind"] = this.nu_CardTimesMind.Text;
            myRow["CardMoneyLeftMind"] = this.nu_CardMoneyMind.Text;
            myRow["MemberCareLeftMind"] = this.nu_MemberCareMind.Text;
            myRow["MemberReceiptLeftMind"] = this.nu_MemberReceiptMind.Text;
            myRow["MemberBirthLeftMind"] = this.nu_MemberBirthMind.Text;
            myRow["MemberBookLeftMind"] = this.nu_MemberBookMind.Text;
            myRow["MemberBirthMindContent"] = this.tb_MemberBirthMind.Text;
            myRow["CardTimesMindContent"] = this.tb_CardTimesMind.Text;
            myRow["CardMoneyMindContent"] = this.tb_CardMoneyMind.Text;
            myRow["MemberReceiptMindContent"] = this.tb_MemberReceiptMind.Text;
            myRow["ScorePhoneNumber"] = this.tb_ScorePhoneNumber.Text;
            // cb_Stock has no ValueMember, so the stock's display text is stored. dataRefresh
            // later restores the selection by assigning that same text.
            myRow["DefaultStock"] = this.cb_Stock.Text;
            myRow["AllowDefaultService"] = Convert.ToInt16(this.chb_DefaultService.Checked);
            // Convert.ToString of a null SelectedValue yields an empty string, so having no
            // service selected saves an empty DefaultService rather than failing.
            myRow["DefaultService"] = Convert.ToString(this.cb_DefaultService.SelectedValue);
            myRow["DisplayProductTab"] = Convert.ToInt16(this.chb_DisplayProductTab.Checked); 
            // The supplier code is stored as a number. A null SelectedValue converts to 0, so with
            // nothing selected the saved supplier is the one whose code is 0.
            myRow["SmsSupplier"] = Convert.ToInt16(this.cbSmsSupplier.SelectedValue);
            myRow["PrintTimes"] = this.nu_PrintTimes.Text;
            myRow["FingerRegister"] = Convert.ToInt16(this.chb_FingerRegister.Checked);
            myRow["DirectWorkCheckRegister"] = Convert.ToInt16(this.chb_DirectWorkCheckRegister.Checked);
            myRow["AutoSendReceiptMessage"] = Convert.ToInt16(this.chb_AutoSendReceiptMessage.Checked);
            myRow["AutoSendReceiptMessageContent"] = this.tb_AutoSendReceiptMessage.Text;
            myRow["AutoSendFillMessage"] = Convert.ToInt16(this.chb_AutoSendFillMessage.Checked);
            myRow["AutoSendFillMessageContent"] = this.tb_AutoSendFillMessage.Text;
            myRow["AutoSendRegisterMessage"] = Convert.ToInt16(this.chb_AutoSendRegisterMessage.Checked);
            myRow["AutoSendRegisterMessageContent"] = this.tb_AutoSendRegisterMessage.Text;
            myRow["AutoSendBookingMessage"] = Convert.ToInt16(this.chb_AutoSendBookingMessage.Checked);
            myRow["AutoSendBookingMessageContent"] = this.tb_AutoSendBookingMessage.Text;
            myRow["AutoFindAllCard"] = Convert.ToInt16(this.chb_AutoFindAllCard.Checked);
            myRow["DemoVideoPath"] = this.tb_DemoVideoPath.Text;
            myRow["SubAssistant"] = Convert.ToInt16(this.chb_SubAssistant.Checked);
            myRow["CallDevice"] = Convert.ToInt16(this.chb_CallDevice.Checked);
            // These checks run in order and each one overwrites AutoMind, so the last checked box
            // wins. For example, with chb_Receipt and chb_StockFlow both checked, the value ends
            // as 6. If none is checked, AutoMind keeps whatever value it already had.
            if (this.chb_Null.Checked) myRow["AutoMind"] = 0;
            if (this.chb_BasicDataSetting.Checked) myRow["AutoMind"] = 1;
            if (this.chb_SmsAutoMind.Checked) myRow["AutoMind"] = 2;
            if (this.chb_Receipt.Checked) myRow["AutoMind"] = 3;
            if (this.chb_MemberBooking.Checked) myRow["AutoMind"] = 4;
            if (this.chb_CardFlow.Checked) myRow["AutoMind"] = 5;
            if (this.chb_StockFlow.Checked) myRow["AutoMind"] = 6;

            // The whole DataSet is written without its schema, replacing the existing
            // BasicSettings.xml. On the next ReadXml, column types are inferred from the data,
            // which is why the values are read back through ToString.
            String appPath = Application.StartupPath.ToString();
            StreamWriter sw = new StreamWriter(appPath + "/BasicSettings.xml");
            myDataSet.WriteXml(sw, XmlWriteMode.IgnoreSchema);
            sw.Close();
            // The confirmation box is shown only after the writer is closed, so the file is
            // complete before the user is told it was saved.
            MyMessageBox mmb = new MyMessageBox("您输入的数据已经保存");
            mmb.ShowDialog();

            csMakeLog ml = new csMakeLog();
        }

        /// <summary>
        /// Rebuilds the form from BasicSettings.xml in the startup folder. ReadXml merges the file
        /// into myDataSet, and the settings row is taken as the first row of the second table. It
        /// must run after the combo boxes are bound, because SelectedValue and Text assignments
        /// below only select an item that already exists in the bound list.
        /// </summary>
        private void dataRefresh() {
            //读取XML
            String appPath = Application.StartupPath.ToString();

            // FileMode.Open throws if BasicSettings.xml is missing, so the form cannot load
            // without an existing settings file.
            FileStream fs = new FileStream(appPath + "/BasicSettings.xml", FileMode.Open);
            XmlTextReader xtr = new XmlTextReader(fs); //XML阅读器
            // With no resolver, the reader does not fetch external DTDs or entities that the
            // settings file might reference.
            xtr.XmlResolver = null;
            myDataSet.ReadXml(xtr);
            xtr.Close();
            // Throws if the file yields fewer than two tables or no rows in the second table. The
            // first row of that table is the only settings record this form reads or writes.
            myRow = myDataSet.Tables[1].Rows[0];
            this.tb_CompanyName.Text = myRow["CompanyName"].ToString();
            this.tb_SubCompanyName.Text = myRow["SubCompanyName"].ToString();
            this.tb_Address.Text = myRow["Address"].ToString();
            this.tb_Post.Text = myRow["Post"].ToString();
            this.tb_Contacter.Text = myRow["Contacter"].ToString();
            this.tb_Telephone.Text = myRow["Telephone"].ToString();
            this.tb_Fax.Text = myRow["Fax"].ToString();
            this.tb_ServicePromise.Text = myRow["ServicePromise"].ToString();
            this.tb_SmsUserName.Text = myRow["SmsUserName"].ToString();
            this.tb_SmsPassword.Text = myRow["SmsPassword"].ToString();
            this.tb_SmsSub.Text = myRow["SmsSub"].ToString();
            this.tb_Memo.Text = myRow["Memo"].ToString();

            this.nu_DatabaseSaveDays.Text = myRow["DatabaseSaveDays"].ToString();
            this.nu_CardNumberLenth.Text = myRow["CardNumberLenth"].ToString();
            this.nu_AutoMinute.Text = myRow["AutoMinute"].ToString();
            this.nu_AutoRemind.Text = myRow["AutoRemind"].ToString();
            this.nu_CardPointValue.Text = myRow["CardPointValue"].ToString();
            this.nu_ReceiptMoneyDigital.Text = myRow["ReceiptMoneyDigital"].ToString();
            // Flags are parsed through ml.stringToInt and then Convert.ToBoolean, so any nonzero
            // integer shows as checked and 0 as unchecked.
            this.chb_UseBarCodeAsSelect.Checked = Convert.ToBoolean(ml.stringToInt(myRow["UseBarCodeAsSelect"].ToString()));
            this.chb_AutoBackDatabase.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoBackDatabase"].ToString()));
            this.chb_AutoCloudBackDatabase.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoCloudBackDatabase"].ToString()));
            this.chb_ConsumptionCardFillPrint.Checked = Convert.ToBoolean(ml.stringToInt(myRow["ConsumptionCardFillPrint"].ToString()));
            // This flag is parsed directly with Convert.ToInt16, so its column must hold integer
            // text; empty or non-numeric text throws FormatException here.
            this.chb_ConsumptionCardInforRegisterPrint.Checked = Convert.ToBoolean(Convert.ToInt16(myRow["ConsumptionCardInforRegisterPrint"].ToString()));
            this.chb_ReceiptPrint.Checked = Convert.ToBoolean(ml.stringToInt(myRow["ReceiptPrint"].ToString()));
            this.chb_EmployeePrint.Checked = Convert.ToBoolean(ml.stringToInt(myRow["EmployeePrint"].ToString()));
            this.chb_AutoRead.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoRead"].ToString()));
            this.chb_AutoReceiptBillNumber.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoReceiptBillNumber"].ToString()));
            this.chb_ManualReceiptBillNumber.Checked = Convert.ToBoolean(ml.stringToInt(myRow["ManualReceiptBillNumber"].ToString()));
            this.chb_ForceChangeWork.Checked = Convert.ToBoolean(ml.stringToInt(myRow["ForceChangeWork"].ToString()));
            this.chb_AutoSaleReduceStock.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoSaleReduceStock"].ToString()));
            this.chb_MemberBirthMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["MemberBirthMind"].ToString()));
            this.chb_CardTimesMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["CardTimesMind"].ToString()));
            this.chb_CardMoneyMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["CardMoneyMind"].ToString()));
            this.chb_MemberBookMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["MemberBookMind"].ToString()));
            this.chb_MemberCareMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["MemberCareMind"].ToString()));
            this.chb_MemberReceiptMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["MemberReceiptMind"].ToString()));
            this.chb_EmployeeBirthMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["EmployeeBirthMind"].ToString()));
            this.chb_EmployeeScoreMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["EmployeeScoreMind"].ToString()));
            this.chb_ProductOverDepositMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["ProductOverDepositMind"].ToString()));
            this.chb_ProductLackDepositMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["ProductLackDepositMind"].ToString()));
            this.chb_EmployeeScore.Checked = Convert.ToBoolean(ml.stringToInt(myRow["EmployeeScore"].ToString()));
            this.chb_ShortMoneyMind.Checked = Convert.ToBoolean(ml.stringToInt(myRow["ShortMoneyMind"].ToString()));
            this.nu_CardTimesMind.Text = myRow["CardTimesLeftMind"].ToString();
            this.nu_CardMoneyMind.Text = myRow["CardMoneyLeftMind"].ToString();
            this.nu_MemberCareMind.Text = myRow["MemberCareLeftMind"].ToString();
            this.nu_MemberReceiptMind.Text = myRow["MemberReceiptLeftMind"].ToString();
            this.nu_MemberBirthMind.Text = myRow["MemberBirthLeftMind"].ToString();
            this.nu_MemberBookMind.Text = myRow["MemberBookLeftMind"].ToString();
            this.tb_MemberBirthMind.Text = myRow["MemberBirthMindContent"].ToString();
            this.tb_CardTimesMind.Text = myRow["CardTimesMindContent"].ToString();
            this.tb_CardMoneyMind.Text = myRow["CardMoneyMindContent"].ToString();
            this.tb_MemberReceiptMind.Text = myRow["MemberReceiptMindContent"].ToString();
            this.tb_ScorePhoneNumber.Text = myRow["ScorePhoneNumber"].ToString();
            this.cb_Stock.Text = myRow["DefaultStock"].ToString();
            this.chb_DefaultService.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AllowDefaultService"].ToString()));
            this.chb_DisplayProductTab.Checked = Convert.ToBoolean(ml.stringToInt(myRow["DisplayProductTab"].ToString())); 
            // The value is matched against the 编号 column set as ValueMember in Load; if no item
            // has that number, the selection is not set to it.
            this.cb_DefaultService.SelectedValue = myRow["DefaultService"].ToString();
            // The supplier is assigned only when the stored text is non-empty, so an empty column
            // leaves the combo box on its current selection.
            if (myRow["SmsSupplier"].ToString().Length > 0) this.cbSmsSupplier.SelectedValue = myRow["SmsSupplier"].ToString();
            this.nu_PrintTimes.Text = myRow["PrintTimes"].ToString();
            this.chb_FingerRegister.Checked = Convert.ToBoolean(ml.stringToInt(myRow["FingerRegister"].ToString()));
            this.chb_DirectWorkCheckRegister.Checked = Convert.ToBoolean(ml.stringToInt(myRow["DirectWorkCheckRegister"].ToString()));
            this.chb_AutoSendReceiptMessage.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoSendReceiptMessage"].ToString()));
            this.tb_AutoSendReceiptMessage.Text = myRow["AutoSendReceiptMessageContent"].ToString();
            this.chb_AutoSendFillMessage.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoSendFillMessage"].ToString()));
            this.tb_AutoSendFillMessage.Text = myRow["AutoSendFillMessageContent"].ToString();
            this.chb_AutoSendRegisterMessage.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoSendRegisterMessage"].ToString()));
            this.tb_AutoSendRegisterMessage.Text = myRow["AutoSendRegisterMessageContent"].ToString();
            this.chb_AutoSendBookingMessage.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoSendBookingMessage"].ToString()));
            this.tb_AutoSendBookingMessage.Text = myRow["AutoSendBookingMessageContent"].ToString();
            this.chb_AutoFindAllCard.Checked = Convert.ToBoolean(ml.stringToInt(myRow["AutoFindAllCard"].ToString()));
            this.chb_CallDevice.Checked = Convert.ToBoolean(ml.stringToInt(myRow["CallDevice"].ToString()));
            this.tb_DemoVideoPath.Text = myRow["DemoVideoPath"].ToString();
            // Only the box matching the stored number is set to checked, and none of the others
            // are cleared. A value outside 0 to 6 leaves every box as it was. For example, a
            // stored 3 checks chb_Receipt.
            Int16 myInt = Convert.ToInt16(ml.stringToInt(myRow["AutoMind"].ToString()));
            if (myInt == 0) this.chb_Null.Checked = true;
            if (myInt == 1) this.chb_BasicDataSetting.Checked = true;
            if (myInt == 2) this.chb_SmsAutoMind.Checked = true;
            if (myInt == 3) this.chb_Receipt.Checked = true;
            if (myInt == 4) this.chb_MemberBooking.Checked = true;
            if (myInt == 5) this.chb_CardFlow.Checked = true;
            if (myInt == 6) this.chb_StockFlow.Checked = true;

            this.chb_SubAssistant.Checked = Convert.ToBoolean(ml.stringToInt(myRow["SubAssistant"].ToString()));
        }

        /// <summary>
        /// Logs entry, sets the title, and binds both combo boxes before calling dataRefresh, so
        /// the stored stock name and service number can be matched to list items.
        /// </summary>
        private void fmBasicDataSetting_Load(object sender, EventArgs e) {
            ml.userEnter(csBasicConfig.fmBasicDataSetting_Text);
            this.Text = csBasicConfig.fmBasicDataSetting_Text;

            // cb_Stock lists only rows of csBasicConfig.dtOtherInfor whose 类别 column equals 仓库信息,
            // shown by their 名称 column.
            this.cb_Stock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'"); ;
            this.cb_Stock.DisplayMember = "名称";
            this.cb_DefaultService.DataSource = csBasicConfig.dtItemInfor;
            this.cb_DefaultService.DisplayMember = "名称";
            this.cb_DefaultService.ValueMember = "编号";

            dataRefresh();
            // The code image path is relative, so it resolves against the current working
            // directory, unlike the XML path built from StartupPath. With no file present, the
            // preview is cleared.
            if (File.Exists("pic/code.jpg")) {
                FileStream fs = new FileStream("pic/code.jpg", FileMode.Open, FileAccess.ReadWrite);
                picCode.Image = Image.FromStream(fs);
                fs.Close();
            }
            else this.picCode.Image = null;
            // This mirrors chb_DefaultService_CheckedChanged, so the service picker's enabled
            // state matches the flag just loaded from the file.
            if (this.chb_DefaultService.Checked) this.cb_DefaultService.Enabled = true;
            else this.cb_DefaultService.Enabled = false;
        }
		#endregion

        /// <summary>
        /// Queries the remaining message count for the entered account. Supplier code "0", "1" or
        /// "2" selects the client class; any other code leaves myLeft at 0 and is reported as
        /// exhausted. SelectedValue must be non-null, or ToString throws.
        /// </summary>
        private void btnSmsTest_Click(object sender, EventArgs e) {
            int myLeft = 0;
            if (this.cbSmsSupplier.SelectedValue.ToString() == "0") {
                Vallalia.Common.WZSms818 sms = new Vallalia.Common.WZSms818(this.tb_SmsUserName.Text, this.tb_SmsPassword.Text);
                myLeft = sms.GetLeft();
            }
            if (this.cbSmsSupplier.SelectedValue.ToString() == "1") {
                Vallalia.Common.Sms01 sms = new Vallalia.Common.Sms01(this.tb_SmsUserName.Text, this.tb_SmsPassword.Text);
                myLeft = sms.GetLeft();
            }
            if (this.cbSmsSupplier.SelectedValue.ToString() == "2") {
                Vallalia.Common.Sms02 sms = new Vallalia.Common.Sms02(this.tb_SmsUserName.Text, this.tb_SmsPassword.Text);
                myLeft = sms.GetLeft();
            }
            // Only a balance above zero counts as usable; zero or a negative result both produce
            // the exhausted message.
            if (myLeft > 0) this.lb_Left.Text = "短信账号[" + this.tb_SmsUserName.Text + "]名下的短信余量是：" + myLeft.ToString() + "，请保存设置！";
            else this.lb_Left.Text = "短信账号[" + this.tb_SmsUserName.Text + "]名下的短信已经用完，请联系销售商充值！";

        }

        /// <summary>
        /// The default service combo box can be used only while its allow flag is checked; its
        /// value is still saved either way.
        /// </summary>
        private void chb_DefaultService_CheckedChanged(object sender, EventArgs e) {
            if (this.chb_DefaultService.Checked) this.cb_DefaultService.Enabled = true;
            else this.cb_DefaultService.Enabled = false;
        }

        /// <summary>
        /// Runs the same supplier balance query as btnSmsTest_Click on every change of the box,
        /// checked or unchecked. When fewer than one message remains, it warns the user and clears
        /// all four auto-send flags together, not just the receipt one.
        /// </summary>
        private void chb_AutoSendReceiptMessage_CheckedChanged(object sender, EventArgs e) {
            int myLeft = 0;
            if (this.cbSmsSupplier.SelectedValue.ToString() == "0") {
                Vallalia.Common.WZSms818 sms = new Vallalia.Common.WZSms818(this.tb_SmsUserName.Text, this.tb_SmsPassword.Text);
                myLeft = sms.GetLeft();
            }
            if (this.cbSmsSupplier.SelectedValue.ToString() == "1") {
                Vallalia.Common.Sms01 sms = new Vallalia.Common.Sms01(this.tb_SmsUserName.Text, this.tb_SmsPassword.Text);
                myLeft = sms.GetLeft();
            }
            if (this.cbSmsSupplier.SelectedValue.ToString() == "2") {
                Vallalia.Common.Sms02 sms = new Vallalia.Common.Sms02(this.tb_SmsUserName.Text, this.tb_SmsPassword.Text);
                myLeft = sms.GetLeft();
            }
            if (myLeft < 1) {
                MyMessageBox mmb = new MyMessageBox("短信账号[" + this.tb_SmsUserName.Text + "]名下的短信已经用完，请联系销售商充值！");
                mmb.ShowDialog();
                this.chb_AutoSendReceiptMessage.Checked = false;
                this.chb_AutoSendFillMessage.Checked = false;
                this.chb_AutoSendRegisterMessage.Checked = false;
                this.chb_AutoSendBookingMessage.Checked = false;
            }
        }

        /// <summary>
        /// Stores the chosen folder path in the text box only on OK; cancelling leaves the previous
        /// path, which Save then writes to DemoVideoPath.
        /// </summary>
        private void btnSelectVideo_Click(object sender, EventArgs e) {
            FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
            if (dlgFolder.ShowDialog() == DialogResult.OK) this.tb_DemoVideoPath.Text = dlgFolder.SelectedPath;
        }

        /// <summary>
        /// Lets the user pick a jpg, bmp or gif and copies it to pic/code.jpg, overwriting any
        /// existing copy, whatever its original format. The preview is then loaded from the source
        /// file rather than from the copy.
        /// </summary>
        private void btnSelectCode_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "JPG files (jpg)|*.jpg|BMP files (bmp)|*.bmp|GIF files (gif)|*.gif";
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                // The read-only attribute cleared here belongs to the chosen source file, not to
                // the destination copy.
                picCode.Image = null;
                // 只读属性设置为false                
                if (File.GetAttributes(openFileDialog1.FileName).ToString().IndexOf("ReadOnly") != -1)
                    File.SetAttributes(openFileDialog1.FileName, FileAttributes.Normal);
                // 复制到服务器
                File.Copy(openFileDialog1.FileName, "pic/code.jpg", true);

                // Image.FromFile keeps the source file locked for as long as the image is in use.
                picCode.Image = Image.FromFile(openFileDialog1.FileName);
                picCode.Refresh();
            }
        }

        /// <summary>
        /// Removes the stored code image, but only if it exists. The shown image is disposed and
        /// detached before the file is deleted, and the code assumes a preview image is present
        /// whenever the file exists, otherwise Dispose is called on null.
        /// </summary>
        private void btnCancelCode_Click(object sender, EventArgs e) {
            if (File.Exists("pic/code.jpg")) {
                this.picCode.Image.Dispose();
                this.picCode.Image = null;
                File.Delete("pic/code.jpg");
            }
        }

    }
}
