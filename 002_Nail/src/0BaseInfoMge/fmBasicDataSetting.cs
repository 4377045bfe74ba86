using System.Windows.Forms;
using System.Data;
using Vallalia.Service;
using Janus.Windows.GridEX;
using Vallalia.Provider;
using Vallalia.Utilities;
using Vallalia.Log;
using Vallalia.Common;

namespace elvetra
{
    public partial class fmBasicDataSetting : fmBaseForm
    {
        DataSet myDataSet = new DataSet();
        DataRow myRow;
        csMakeLog ml = new csMakeLog();

        #region 控件初始化信息
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private System.Windows.Forms.Label label3;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Fax;
        private System.Windows.Forms.Label label6;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Telephone;
        private System.Windows.Forms.Label label5;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Contacter;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Post;
        private System.Windows.Forms.Label label43;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Address;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.GridEX.EditControls.EditBox tb_CompanyName;
        private System.Windows.Forms.Label label1;
        #endregion
        private System.Windows.Forms.Label label11;
        private Janus.Windows.EditControls.UICheckBox chb_AutoBackDatabase;
        private Janus.Windows.EditControls.UICheckBox chb_ConsumptionCardFillPrint;
        private Janus.Windows.EditControls.UICheckBox chb_ConsumptionCardInforRegisterPrint;
        private Janus.Windows.EditControls.UICheckBox chb_ReceiptPrint;
        private Janus.Windows.EditControls.UICheckBox chb_AutoRead;
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.UI.Tab.UITab uiTab1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage2;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_DatabaseSaveDays;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_CardNumberLenth;
        private System.Windows.Forms.Label label10;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_AutoMinute;
        private Janus.Windows.GridEX.EditControls.EditBox tb_ServicePromise;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private Janus.Windows.GridEX.EditControls.EditBox tb_SmsUserName;
        private Janus.Windows.GridEX.EditControls.EditBox tb_SmsPassword;
        private Janus.Windows.EditControls.UIButton btnSmsTest;
        private System.Windows.Forms.Label lb_Left;
        private Janus.Windows.EditControls.UICheckBox chb_UseBarCodeAsSelect;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UICheckBox chb_AutoReceiptBillNumber;
        private System.Windows.Forms.Label label25;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_CardPointValue;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage3;
        private System.Windows.Forms.Label label22;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_AutoRemind;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private Janus.Windows.EditControls.UICheckBox chb_MemberBirthMind;
        private Janus.Windows.EditControls.UICheckBox chb_CardTimesMind;
        private Janus.Windows.EditControls.UICheckBox chb_CardMoneyMind;
        private Janus.Windows.EditControls.UICheckBox chb_MemberBookMind;
        private Janus.Windows.EditControls.UICheckBox chb_MemberCareMind;
        private Janus.Windows.EditControls.UICheckBox chb_MemberReceiptMind;
        private Janus.Windows.EditControls.UICheckBox chb_EmployeeBirthMind;
        private Janus.Windows.EditControls.UICheckBox chb_ProductOverDepositMind;
        private Janus.Windows.EditControls.UICheckBox chb_ProductLackDepositMind;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_CardTimesMind;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_CardMoneyMind;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_MemberCareMind;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_MemberReceiptMind;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage4;
        private Janus.Windows.EditControls.UIRadioButton chb_BasicDataSetting;
        private Janus.Windows.EditControls.UIRadioButton chb_SmsAutoMind;
        private Janus.Windows.EditControls.UIRadioButton chb_Receipt;
        private Janus.Windows.EditControls.UIRadioButton chb_MemberBooking;
        private Janus.Windows.EditControls.UIRadioButton chb_CardFlow;
        private Janus.Windows.EditControls.UIRadioButton chb_StockFlow;
        private Janus.Windows.EditControls.UIRadioButton chb_Null;
        private Janus.Windows.EditControls.UICheckBox chb_ForceChangeWork;
        private Janus.Windows.EditControls.UICheckBox chb_AutoSaleReduceStock;
        private Janus.Windows.EditControls.UICheckBox chb_EmployeePrint;
        private Janus.Windows.EditControls.UICheckBox chb_EmployeeScore;
        private Janus.Windows.EditControls.UICheckBox chb_EmployeeScoreMind;
        private Janus.Windows.EditControls.UICheckBox chb_ManualReceiptBillNumber;
        private Janus.Windows.GridEX.EditControls.MaskedEditBox tb_ScorePhoneNumber;
        private System.Windows.Forms.Label label36;
        private Janus.Windows.EditControls.UIComboBox cb_Stock;
        private System.Windows.Forms.Label label37;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_ReceiptMoneyDigital;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_MemberBirthMind;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_MemberBookMind;
        private Janus.Windows.GridEX.EditControls.EditBox tb_SubCompanyName;
        private Janus.Windows.EditControls.UIComboBox cb_DefaultService;
        private Janus.Windows.EditControls.UICheckBox chb_DefaultService;
        private Janus.Windows.EditControls.UICheckBox chb_DisplayProductTab;
        private Janus.Windows.EditControls.UICheckBox chb_ShortMoneyMind;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label35;
        private Janus.Windows.EditControls.UIComboBox cbSmsSupplier;
        private System.Windows.Forms.Label label45;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown nu_PrintTimes;
        private Janus.Windows.EditControls.UICheckBox chb_FingerRegister;
        private Janus.Windows.EditControls.UICheckBox chb_DirectWorkCheckRegister;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private Janus.Windows.GridEX.EditControls.EditBox tb_MemberBirthMind;
        private Janus.Windows.GridEX.EditControls.EditBox tb_CardTimesMind;
        private Janus.Windows.GridEX.EditControls.EditBox tb_CardMoneyMind;
        private Janus.Windows.GridEX.EditControls.EditBox tb_MemberReceiptMind;
        private Janus.Windows.EditControls.UICheckBox chb_AutoSendReceiptMessage;
        private Janus.Windows.GridEX.EditControls.EditBox tb_AutoSendReceiptMessage;
        private Janus.Windows.EditControls.UICheckBox chb_AutoFindAllCard;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        protected Janus.Windows.EditControls.UIButton btnSelectVideo;
        private Janus.Windows.GridEX.EditControls.EditBox tb_DemoVideoPath;
        private Janus.Windows.EditControls.UICheckBox chb_SubAssistant;
        private Janus.Windows.EditControls.UICheckBox chb_AutoSendFillMessage;
        private Janus.Windows.EditControls.UICheckBox chb_AutoSendRegisterMessage;
        private Janus.Windows.GridEX.EditControls.EditBox tb_AutoSendFillMessage;
        private Janus.Windows.GridEX.EditControls.EditBox tb_AutoSendRegisterMessage;
        private Janus.Windows.EditControls.UICheckBox chb_CallDevice;
        private System.Windows.Forms.Label label16;
        private Janus.Windows.EditControls.UICheckBox chb_AutoCloudBackDatabase;
        private Janus.Windows.EditControls.UICheckBox chb_AutoSendBookingMessage;
        private Janus.Windows.GridEX.EditControls.EditBox tb_AutoSendBookingMessage;
        private Janus.Windows.GridEX.EditControls.EditBox tb_SmsSub;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        protected Janus.Windows.EditControls.UIButton btnCancelCode;
        private System.Windows.Forms.PictureBox picCode;
        private System.Windows.Forms.Label label18;
        protected Janus.Windows.EditControls.UIButton btnSelectCode;

        public fmBasicDataSetting()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
