/*
 * Draws five sales documents line by line onto a System.Drawing Graphics: a narrow consumption
 * bill (printContent), a work order (printWork), a staff reconciliation slip
 * (printContentEmployee), and A4-width versions of the bill and the reconciliation. Callers fill
 * the write-only properties first, then pass a Graphics to one print method. No print method
 * writes to the fields, so one filled instance can print several layouts from the same data. Each
 * method moves down the page with a local row counter multiplied by an 18-unit row height. It adds
 * whole or half rows per line drawn and skips optional blocks whose value is empty, null-checked
 * or not positive. String fields read through Trim or Length must be non-null, and the DataTables
 * must hold every column name the chosen layout reads.
 */
using System;
using System.Drawing;
using System.Data;

namespace Vallalia.PrintBill
{
    /// <summary>
    /// 前台打印小票类
    /// </summary>
    public class ReceiptBillPrint
    {
        #region 成员变量
        /// <summary>
        /// Printed as the heading of every layout; the narrow layouts centre it or split it over
        /// two rows by comparing its length with iPrintMaxNameLength, while the A4 layouts centre
        /// it against a fixed 40-character width.
        /// </summary>
        private string strCompanyName;//公司名称
        private string strBillNumber;//单据编号
        /// <summary>
        /// A character count used three ways: as the split point for the company name and service
        /// logo, as the centring offset (8 units per character short of it), and as the chunk size
        /// when wrapping address and memo. It must be positive before a non-empty address or memo
        /// is printed, because it is the divisor there.
        /// </summary>
        private int iPrintMaxNameLength;//打印名称的最大长度
        private string strDate;//打印时间

        /// <summary>
        /// Gates the member block (card number, balance or remaining uses, points) in printContent
        /// and printContentA4 only; the work order and both reconciliation layouts never read it.
        /// </summary>
        private bool bIsMember = false;//是否为会员
        /// <summary>
        /// Every layout calls Trim on this without a null check, so it must be assigned before
        /// printing; an empty or blank value hides the customer line.
        /// </summary>
        private string strMemberName;//会员姓名

        /// <summary>
        /// Every layout reads item name, count, discount and amount columns from here, and all but
        /// printContentEmployee also read unit price and the other-payment pair. The reconciliation
        /// layouts also read the staff, performance and point-customer columns, and the times-card
        /// block searches its item-name column with Select.
        /// </summary>
        private DataTable dtServiceTable;//服务项目列表

        /// <summary>
        /// Read for name, quantity, price, discount, amount and the other-payment pair; the
        /// reconciliation layouts also read the four seller columns.
        /// </summary>
        private DataTable dtProductTable;//商品列表

        /// <summary>
        /// The money fields are printed through double.ToString with no format string, so the
        /// digits shown follow the default formatting of the current culture.
        /// </summary>
        private double fAllMoney = 0;//总金额
        private double fRealMoney = 0;//实收金额
        private double fExtraMoney = 0;//免单
        private double fCardMoney = 0;//刷卡金额
        private double fBankMoney = 0;//银行账号实收金额
        private double fCashMoney = 0;//实收现金
        /// <summary>
        /// Its sign picks the label: negative prints the amount owed as a positive number, positive
        /// prints change, zero prints neither.
        /// </summary>
        private double fOddMoney = 0;//找零
        private double fCardLeftMoney = 0;//剩余金额
        private double fPreLeftMoney = 0;//前次金额
        /// <summary>
        /// Printed only inside the member block, so it appears only when bIsMember is true.
        /// </summary>
        private int iCardPoint = 0;//累计积分

        /// <summary>
        /// Trim is called on this in printContent, printWork and printContentA4 without a null
        /// check, so it must be set; the member block concatenates it as is, where null prints as
        /// empty text.
        /// </summary>
        private string strCardNumber;//会员卡号

        /// <summary>
        /// Compared by exact string equality with the stored-value and times-card literals; any
        /// other value, including null, prints neither a balance nor remaining uses.
        /// </summary>
        private string strCardType;//会员卡类型

        /// <summary>
        /// Needs name and count columns; only read when the member block runs and the card type
        /// equals the times-card literal.
        /// </summary>
        private DataTable dtCardTimes;//会员次数表

        /// <summary>
        /// Only concatenated, and C# string concatenation treats null as empty, so an unset
        /// operator prints just the label.
        /// </summary>
        private string strOperator;//操作人

        /// <summary>
        /// Length is read directly in printContent, printWork and printContentA4, so this must be
        /// non-null before those run; empty hides the hotline.
        /// </summary>
        private string strTelNumber;//联系电话
        /// <summary>
        /// Length is read directly; the narrow layouts wrap it in iPrintMaxNameLength-character
        /// chunks, while printContentA4 prints it on one row.
        /// </summary>
        private string strAddress;//送货地址

        /// <summary>
        /// Handled like the address: Length must be readable, and it is wrapped in the narrow
        /// layouts but printed on one row in A4.
        /// </summary>
        private string strMemo;//备注 

        /// <summary>
        /// Length is read without a null check in printContent, printWork and printContentA4.
        /// </summary>
        private string strServiceLogo;//客户意见

        /// <summary>
        /// A comma-separated list that replaces the five default role labels in the reconciliation
        /// layouts; it needs at least as many parts as the highest role index whose column is
        /// filled on any row.
        /// </summary>
        private string strReceiptEmployeeName;//前台员工承包人员的名称

        /// <summary>
        /// Null-checked before Trim, so it may be left unset; a blank value hides the plate line.
        /// </summary>
        private string strCarNumber;             //   车牌号码

        /// <summary>
        /// Null-checked like the car number and printed only by printContent.
        /// </summary>
        private string strRoomNumber;            //   房号

        /// <summary>
        /// Only printContent draws this, stretched into a 144 by 144 square; null skips the image
        /// but the following blank row is still added.
        /// </summary>
        private Image imgCode;            //   条码图片
        #endregion

        #region 属性
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillNumber
        {
            // Every property here has only a setter, so values go in from outside and are read
            // only by the print methods; the DataTable and Image properties keep the reference
            // passed in, so later changes to those objects show in the next print.
            set { strBillNumber = value; }
        }
        /// <summary>
        /// 打印名称的最大长度
        /// </summary>
        public int PrintMaxNameLength
        {
            set { iPrintMaxNameLength = value; }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            set { strCompanyName = value; }
        }
        /// <summary>
        /// 打印时间
        /// </summary>
        public string Date
        {
            set { strDate = value; }
        }
        /// <summary>
        /// 是否为会员
        /// </summary>
        public bool IsMember
        {
            set { bIsMember = value; }
        }
        /// <summary>
        ///会员姓名
        /// </summary>
        public string MemberName
        {
            set { strMemberName = value; }
        }
        /// <summary>
        /// 服务项目信息
        /// </summary>
        public DataTable ServiceTable
        {
            set { dtServiceTable = value; }
        }
        /// <summary>
        ///商品信息
        /// </summary>
        public DataTable ProductTable
        {
            set { dtProductTable = value; }
        }
        /// <summary>
        /// 总金额
        /// </summary>
        public double AllMoney
        {
            set { fAllMoney = value; }
        }
        /// <summary>
        ///实收金额
        /// </summary>
        public double RealMoney
        {
            set { fRealMoney = value; }
        }
        /// <summary>
        /// 免单金额
        /// </summary>
        public double ExtraMoney
        {
            set { fExtraMoney = value; }
        }
        /// <summary>
        /// 刷卡金额
        /// </summary>
        public double CardMoney
        {
            set { fCardMoney = value; }
        }
        /// <summary>
        /// 银行账号实收金额
        /// </summary>
        public double BankMoney
        {
            set { fBankMoney = value; }
        }
        /// <summary>
        /// 实收现金
        /// </summary>
        public double CashMoney
        {
            set { fCashMoney = value; }
        }
        /// <summary>
        /// 找零
        /// </summary>
        public double OddMoney
        {
            set { fOddMoney = value; }
        }
        /// <summary>
        /// 剩余金额
        /// </summary>
        public double CardLeftMoney
        {
            set { fCardLeftMoney = value; }
        }
        /// <summary>
        /// 前次金额
        /// </summary>
        public double PreLeftMoney
        {
            set { fPreLeftMoney = value; }
        }
        /// <summary>
        /// 累计积分
        /// </summary>
        public int CardPoint
        {
            set { iCardPoint = value; }
        }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string CardNumber
        {
            set { strCardNumber = value; }
        }
        /// <summary>
        /// 会员卡类型
        /// </summary>
        public string CardType
        {
            set { strCardType = value; }
        }
        /// <summary>
        /// 次卡剩余次数表
        /// </summary>
        public DataTable CardTimes
        {
            set { dtCardTimes = value; }
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator
        {
            set { strOperator = value; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string TelNumber
        {
            set { strTelNumber = value; }
        }
        /// <summary>
        /// 送货地址
        /// </summary>
        public string Address
        {
            set { strAddress = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            set { strMemo = value; }
        }
        /// <summary>
        /// 客户意见
        /// </summary>
        public string ServiceLogo
        {
            set { strServiceLogo = value; }
        }
        /// <summary>
        /// 承包人员
        /// </summary>
        public string ReceiptEmployeeName
        {
            set { strReceiptEmployeeName = value; }
        }
        /// <summary>
        /// 车牌号码
        /// </summary>
        public string CarNumber
        {
            set { strCarNumber = value; }
        }
        /// <summary>
        /// 房间号码
        /// </summary>
        public string RoomNumber
        {
            set { strRoomNumber = value; }
        }
        /// <summary>
        /// 条形码
        /// </summary>
        public Image ImgCode
        {
            set { imgCode = value; }
        }


        #endregion

        /// <summary>
        /// Leaves every field at its default, so string fields start as null and those read through
        /// Trim or Length must be assigned before any print method runs.
        /// </summary>
        public ReceiptBillPrint()
        {

        }

        /// <summary>
        /// 打印消费单
        /// </summary>
        /// <param name="g"></param>
        public void printContent(Graphics g)
        {
            // str carries the heading and title text; str1 is reused for each body line.
            string str = null;
            string str1 = null;
            // Each text row is iStep units tall; a line's Y is iStep * fCurrentStep, so
            // fCurrentStep 3.5 puts the line at 63. fCurrentStep is a float so separators can
            // advance half a row.
            int iStep = 18;
            float fCurrentStep = 1;
            // font1 draws the heading and the long service logo, font1Bold the document title and
            // the short logo, and font2 every body line.
            Font font1 = new Font("宋体, 10pt", 10, System.Drawing.FontStyle.Bold);
            Font font1Bold = new System.Drawing.Font("宋体, 9pt", 9, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体, 8.5pt", 8.5F);
            #region 第一行

            str = strCompanyName;
            // With a maximum of 16 and a 10-character name, the name fits and starts at (16 - 10)
            // * 8 = 48, Y = 18 - 6 = 12. A 20-character name takes the other branch: its first 16
            // characters go at x 1, and the rest go on the next row.
            if (str.Length < (iPrintMaxNameLength + 1))
            {
                // The -6 lifts the heading rows above the row grid used by body lines.
                g.DrawString(str, font1, System.Drawing.Brushes.Black, (iPrintMaxNameLength - str.Length) * 8, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
            }
            else
            {
                //如果名称长度大于 小票显示的最大长度
                g.DrawString(str.Substring(0, iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 1, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
                // The remainder is drawn whole at x 20 without further wrapping, so a name more
                // than twice the maximum makes a long second row.
                g.DrawString(str.Substring(iPrintMaxNameLength, str.Length - iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 20, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 第二行
            str = "消费单";
            // The title sits at a fixed x of 60 and uses the same -6 lift as the heading.
            g.DrawString(str, font1Bold, System.Drawing.Brushes.Black, 60, iStep * fCurrentStep - 6);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第三行 单据号
            str1 = "单据号: ";
            str1 = str1 + strBillNumber;
            // Bill number and date each take a full row and are printed unconditionally.
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第四行 日期
            str1 = "日期: ";
            str1 = str1 + strDate;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 会员名称
            // Trim here needs a non-null name; only a name with visible characters adds the
            // customer row.
            if (strMemberName.Trim().Length > 0)
            {
                str1 = "客户名称: ";
                str1 = str1 + strMemberName;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 会员卡号
            // Printed whenever a card number is present, independent of bIsMember, so a member
            // bill shows the card number here and again in the member block.
            if (strCardNumber.Trim().Length > 0)
            {
                str1 = "卡号: ";
                str1 = str1 + strCardNumber.Trim();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 车牌号码
            // Checked for null first, so this block is skipped when the car number was never set.
            if (this.strCarNumber != null && this.strCarNumber.Trim().Length > 0)
            {
                str1 = "车牌号码: ";
                str1 = str1 + this.strCarNumber.Trim();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 第五行    
            // The header is plain text whose spacing lines up with the fixed x positions below:
            // name at 2, quantity 60, unit price 95, discount 130, discounted amount 155.
            str1 = "项目           数量   单价 折率 折后";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            // Only half a row after the tilde line, so the first item sits 9 units below the
            // separator.
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion    
            //具体的服务项目和商品   
            #region          
            int i = 0;
            // Each service uses two rows: its name alone, then its numbers on the row below. An
            // optional third row shows the other payment. Three services without other payments
            // advance six rows, which is 108 units.
            for (i = 0; i < dtServiceTable.Rows.Count; i++)
            {
                //项目名称
                str1 = dtServiceTable.Rows[i]["项目名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;

                // fCurrentStep was advanced after the name, so quantity, price, discount and
                // amount all share the row under it.
                str1 = dtServiceTable.Rows[i]["项目次数"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 60, iStep * fCurrentStep);

                str1 = dtServiceTable.Rows[i]["项目单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 95, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 130, iStep * fCurrentStep);

                str1 = dtServiceTable.Rows[i]["项目金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 155, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                // CommonMethod.stringToSingle converts the other-amount cell, and only a result
                // above zero adds a row with the other-payment label, a full-width dash and the
                // amount, indented to x 10.
                if (CommonMethod.stringToSingle(dtServiceTable.Rows[i]["其他金额"].ToString()) > 0)
                {
                    str1 = dtServiceTable.Rows[i]["其他支付"].ToString() + "－" + dtServiceTable.Rows[i]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            int j = 0;
            // Products follow services with the same two-row layout and optional third row,
            // reading product column names instead.
            for (j = 0; j < dtProductTable.Rows.Count; j++)
            {
                //商品名称
                str1 = dtProductTable.Rows[j]["产品名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                str1 = dtProductTable.Rows[j]["产品数量"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 60, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 95, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 130, iStep * fCurrentStep);

                str1 = dtProductTable.Rows[j]["产品金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 155, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                if (CommonMethod.stringToSingle(dtProductTable.Rows[j]["其他金额"].ToString()) > 0)
                {
                    str1 = dtProductTable.Rows[j]["其他支付"].ToString() + "－" + dtProductTable.Rows[j]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            // The closing separator also advances only half a row before the totals.
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion
            #region 总金额  
            // Total and amount due always share one row.
            str1 = "总金额: ";
            str1 = str1 + fAllMoney.ToString();
            str1 = str1 + "    应 收: ";
            str1 = str1 + fRealMoney.ToString();
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #region 免单金额
            // Waived, member-card and bank amounts each get a row only when above zero; zero or
            // negative values leave no line.
            if (fExtraMoney > 0)
            {
                str1 = "免 单: ";
                str1 = str1 + fExtraMoney.ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region fCardMoney刷卡金额
            if (fCardMoney > 0)
            {
                str1 = "会员卡: ";
                str1 = str1 + fCardMoney.ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 银行卡金额
            if (fBankMoney > 0)
            {
                str1 = "银行卡: ";
                str1 = str1 + fBankMoney.ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 实收现金
            // The cash row is always printed; the debt or change note is appended to the same row.
            str1 = "实收现金: ";
            str1 = str1 + fCashMoney.ToString();
            // A negative balance such as -5 is shown as a debt of 5 by negating it; a positive 5
            // is shown as change; exactly zero appends nothing.
            if (fOddMoney < 0)
            {
                str1 = str1 + "  欠款: ";
                str1 = str1 + (-fOddMoney).ToString();
            }
            if (fOddMoney > 0)
            {
                str1 = str1 + "  找零: ";
                str1 = str1 + fOddMoney.ToString();
            }
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;

            #endregion
            #endregion
            // The member block runs only when bIsMember is true, and its contents depend on
            // strCardType.
            if (bIsMember == true)
            {

                #region 卡号
                str1 = "卡号: ";
                // Card number is concatenated without Trim here, unlike the top-of-bill card line.
                str1 = str1 + strCardNumber;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                #endregion
                #region 余额
                // Only the stored-value literal shows balances; the previous balance is placed
                // before the current one on the same row.
                if (strCardType == "储值卡")
                {
                    // With a previous balance of 100 and a remaining 80 the row reads previous 100
                    // then balance 80; a previous balance of 0 drops that part and leaves just the
                    // balance.
                    if (fPreLeftMoney != 0)
                    {
                        str1 = "前次余额: ";
                        str1 = str1 + fPreLeftMoney.ToString() + "   ";
                    }
                    else
                        str1 = "";
                    str1 = str1 + "余额: ";
                    str1 = str1 + fCardLeftMoney.ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                #endregion
                #region 剩余次数
                if (strCardType == "次卡")
                {

                    // For a times-card, each row of dtCardTimes is printed only if a service with
                    // exactly that name is on this bill, so uses left on items not bought are not
                    // listed.
                    for (int i1 = 0; i1 < dtCardTimes.Rows.Count; i1++)
                    {
                        // The name is quoted into a DataTable.Select filter expression, and each
                        // single quote is doubled so a name like A'B becomes 'A''B' and stays one
                        // string literal; Length > 0 means at least one service row matched.
                        if (dtServiceTable.Select("项目名称 ='" + dtCardTimes.Rows[i1]["名称"].ToString().Replace("'", "''") + "'").Length > 0)
                        {
                            // Names of seven or more characters print as their first seven
                            // characters; shorter names print whole.
                            if (dtCardTimes.Rows[i1]["名称"].ToString().Length > 6)
                                str1 = "项目: " + dtCardTimes.Rows[i1]["名称"].ToString().Substring(0, 7);
                            else
                                str1 = "项目: " + dtCardTimes.Rows[i1]["名称"].ToString();
                            str1 = str1 + "  余次: " + dtCardTimes.Rows[i1]["次数"].ToString();
                            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                            fCurrentStep = fCurrentStep + 1;
                        }
                    }
                }
                #endregion

                #region 积分
                // Points are printed for every member, whatever the card type.
                str1 = "累计积分:  ";
                str1 = str1 + iCardPoint.ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                #endregion

            }
            #region 房号
            // Null-checked, blank-checked, then printed untrimmed.
            if (this.strRoomNumber != null && this.strRoomNumber.Trim().Length > 0)
            {
                str1 = "房号: ";
                str1 = str1 + this.strRoomNumber;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 操作人员
            // The cashier row is always printed.
            str1 = "收银员: ";
            str1 = str1 + strOperator;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 联系电话
            if (strTelNumber.Length > 0)
            {
                str1 = "客服热线: ";
                str1 = str1 + strTelNumber;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 送货地址
            // The label takes x 0 on the first chunk's row, and chunks start at x 30. A
            // 35-character address with a maximum of 16 gives 35 / 16 = 2 full chunks and 35 % 16
            // = 3 leftover characters, so it uses three rows of 16, 16 and 3.
            if (strAddress.Length > 0)
            {
                str1 = "地址: ";
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                string strTemp1 = strAddress;
                int iTemp = strTemp1.Length / iPrintMaxNameLength;
                int i1 = strTemp1.Length % iPrintMaxNameLength;
                // Full chunks are cut at multiples of the maximum, so the i-th chunk starts at i *
                // iPrintMaxNameLength.
                for (int i2 = 0; i2 < iTemp; i2++)
                {
                    str1 = strTemp1.Substring(i2 * iPrintMaxNameLength, iPrintMaxNameLength);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                // The remainder row appears only when the length is not a multiple of the maximum;
                // a 32-character address with maximum 16 uses exactly two rows.
                if (i1 > 0)
                {
                    str1 = strTemp1.Substring(iTemp * iPrintMaxNameLength, i1);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            #endregion
            #region 备注
            // The memo is wrapped with the same chunk arithmetic as the address, under its own
            // label.
            if (strMemo.Length > 0)
            {
                str1 = "备注: ";
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                string strTemp1 = strMemo;
                int iTemp = strTemp1.Length / iPrintMaxNameLength;
                int i1 = strTemp1.Length % iPrintMaxNameLength;
                for (int i2 = 0; i2 < iTemp; i2++)
                {
                    str1 = strTemp1.Substring(i2 * iPrintMaxNameLength, iPrintMaxNameLength);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                if (i1 > 0)
                {
                    str1 = strTemp1.Substring(iTemp * iPrintMaxNameLength, i1);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }

            }
            #endregion
            #region 顾客签名
            // The signature label takes one row, and nothing extra is reserved after it beyond
            // that row.
            str1 = "顾客签名: ";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 服务意见
            string strTemp = strServiceLogo;
            // The inner if/else is the whole body of this braceless if, so an empty logo draws
            // nothing and adds no rows; a non-empty one goes through the length test.
            if (strTemp.Length > 0)
                if (strTemp.Length < (iPrintMaxNameLength + 1))
                {
                    // A logo that fits uses font1Bold; a longer one switches to the larger font1
                    // for both of its rows.
                    g.DrawString(strTemp, font1Bold, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                else
                {
                    //如果名称长度大于 小票显示的最大长度
                    g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                    // As with the heading, the part after the maximum is drawn whole on a second
                    // row.
                    g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength),
                        font1, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            #endregion
            // The source rectangle is the whole image in pixels and the destination is an 8-row
            // square, 144 by 144, at the current Y, so the image is stretched to a square whatever
            // its own shape.
            if (imgCode != null)
            {
                g.DrawImage(imgCode,
                    new Rectangle(0, System.Convert.ToInt16(iStep * fCurrentStep), System.Convert.ToInt16(iStep * 8), System.Convert.ToInt16(iStep * 8)),
                    new Rectangle(0, 0, imgCode.Width, imgCode.Height),
                    GraphicsUnit.Pixel);
                // Eight rows equal the 144-unit height just drawn, so the next line starts
                // directly below the image.
                fCurrentStep += 8;
            }
            #region 条形码

            // Adds one blank row after the image area, whether or not an image was drawn.
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 分割线
            str1 = "................................................................";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            // Two spaces draw nothing visible; the call only sits on a row that is then skipped.
            str1 = "  ";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = ".";
            // The closing dot is placed 10 units below the last row, making it the lowest mark the
            // method draws; nothing advances after it.
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep + 10);

            #endregion
        }

        /// <summary>
        /// 打印施工单
        /// </summary>
        /// <param name="g"></param>
        public void printWork(Graphics g)
        {
            // Follows printContent for heading, customer, card, plate, item rows and footer, but
            // has no totals, member block, room line, barcode or cut-off spacing after the
            // signature beyond the shared ending.
            string str = null;
            string str1 = null;
            int iStep = 18;
            float fCurrentStep = 1;
            Font font1 = new Font("宋体, 10pt", 10, System.Drawing.FontStyle.Bold);
            Font font1Bold = new System.Drawing.Font("宋体, 9pt", 9, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体, 8.5pt", 8.5F);
            #region 第一行

            // Heading split and centring work exactly as in printContent, with the same dependence
            // on iPrintMaxNameLength.
            str = strCompanyName;
            if (str.Length < (iPrintMaxNameLength + 1))
            {
                g.DrawString(str, font1, System.Drawing.Brushes.Black, (iPrintMaxNameLength - str.Length) * 8, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
            }
            else
            {
                //如果名称长度大于 小票显示的最大长度
                g.DrawString(str.Substring(0, iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 1, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
                g.DrawString(str.Substring(iPrintMaxNameLength, str.Length - iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 20, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 第二行
            // Only the title text differs from the consumption bill.
            str = "施工单";
            g.DrawString(str, font1Bold, System.Drawing.Brushes.Black, 60, iStep * fCurrentStep - 6);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第三行 单据号
            str1 = "单据号: ";
            str1 = str1 + strBillNumber;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第四行 日期
            str1 = "日期: ";
            str1 = str1 + strDate;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 会员名称
            // Trim here also needs strMemberName and strCardNumber to be non-null.
            if (strMemberName.Trim().Length > 0)
            {
                str1 = "客户名称: ";
                str1 = str1 + strMemberName;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 会员卡号
            if (strCardNumber.Trim().Length > 0)
            {
                str1 = "卡号: ";
                str1 = str1 + strCardNumber.Trim();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 车牌号码
            if (this.strCarNumber != null && this.strCarNumber.Trim().Length > 0)
            {
                str1 = "车牌号码: ";
                str1 = str1 + this.strCarNumber.Trim();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 第五行    
            // Uses the same header text and the same column x positions as printContent, so a
            // change to one layout's columns does not reach the other.
            str1 = "项目           数量   单价 折率 折后";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion
            //具体的服务项目和商品   
            #region          
            int i = 0;
            // The service and product loops are copies of those in printContent, including the
            // two-row item layout and the other-payment row.
            for (i = 0; i < dtServiceTable.Rows.Count; i++)
            {
                //项目名称
                str1 = dtServiceTable.Rows[i]["项目名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;

                str1 = dtServiceTable.Rows[i]["项目次数"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 60, iStep * fCurrentStep);

                str1 = dtServiceTable.Rows[i]["项目单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 95, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 130, iStep * fCurrentStep);

                str1 = dtServiceTable.Rows[i]["项目金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 155, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                if (CommonMethod.stringToSingle(dtServiceTable.Rows[i]["其他金额"].ToString()) > 0)
                {
                    str1 = dtServiceTable.Rows[i]["其他支付"].ToString() + "－" + dtServiceTable.Rows[i]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            int j = 0;
            for (j = 0; j < dtProductTable.Rows.Count; j++)
            {
                //商品名称
                str1 = dtProductTable.Rows[j]["产品名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                str1 = dtProductTable.Rows[j]["产品数量"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 60, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 95, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 130, iStep * fCurrentStep);

                str1 = dtProductTable.Rows[j]["产品金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 155, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                if (CommonMethod.stringToSingle(dtProductTable.Rows[j]["其他金额"].ToString()) > 0)
                {
                    str1 = dtProductTable.Rows[j]["其他支付"].ToString() + "－" + dtProductTable.Rows[j]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion
            #region 操作人员
            // The cashier follows directly after the half-row closing separator, since no totals
            // are printed on a work order.
            str1 = "收银员: ";
            str1 = str1 + strOperator;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 联系电话
            // Length is read directly, so strTelNumber must be non-null here too.
            if (strTelNumber.Length > 0)
            {
                str1 = "客服热线: ";
                str1 = str1 + strTelNumber;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 送货地址
            if (strAddress.Length > 0)
            {
                str1 = "地址: ";
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                string strTemp1 = strAddress;
                // A 16-character address with maximum 16 gives one full chunk and a remainder of
                // 0, so it uses one row and skips the remainder branch.
                int iTemp = strTemp1.Length / iPrintMaxNameLength;
                int i1 = strTemp1.Length % iPrintMaxNameLength;
                for (int i2 = 0; i2 < iTemp; i2++)
                {
                    str1 = strTemp1.Substring(i2 * iPrintMaxNameLength, iPrintMaxNameLength);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                if (i1 > 0)
                {
                    str1 = strTemp1.Substring(iTemp * iPrintMaxNameLength, i1);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            #endregion
            #region 备注
            // Memo wrapping repeats the address arithmetic.
            if (strMemo.Length > 0)
            {
                str1 = "备注: ";
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                string strTemp1 = strMemo;
                int iTemp = strTemp1.Length / iPrintMaxNameLength;
                int i1 = strTemp1.Length % iPrintMaxNameLength;
                for (int i2 = 0; i2 < iTemp; i2++)
                {
                    str1 = strTemp1.Substring(i2 * iPrintMaxNameLength, iPrintMaxNameLength);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                if (i1 > 0)
                {
                    str1 = strTemp1.Substring(iTemp * iPrintMaxNameLength, i1);
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 30, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }

            }
            #endregion
            #region 顾客签名
            str1 = "顾客签名: ";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 服务意见
            string strTemp = strServiceLogo;
            // The same braceless nesting as in printContent: empty logo, no rows.
            if (strTemp.Length > 0)
                if (strTemp.Length < (iPrintMaxNameLength + 1))
                {
                    g.DrawString(strTemp, font1Bold, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                else
                {
                    //如果名称长度大于 小票显示的最大长度
                    g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                    g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength),
                        font1, System.Drawing.Brushes.Black, 10, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            #endregion

            #region 分割线
            // The dotted line, blank row and final dot match the end of printContent.
            str1 = "................................................................";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = "  ";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = ".";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep + 10);

            #endregion
        }
        /// <summary>
        /// 打印对账单
        /// </summary>
        /// <param name="g"></param>
        public void printContentEmployee(Graphics g)
        {
            string str = null;
            string str1 = null;
            int iStep = 18;
            // fCurrentStep is an int in this method, and every advance here is a whole row, so
            // this layout has no half-row separators.
            int fCurrentStep = 1;
            // The five default labels line up by index with the five role column groups read
            // below: main server, then first to fourth assistant.
            string[] empName = new string[] { "服务师", "第一助理", "第二助理", "第三助理", "第四助理" };

            // Split does not trim, so "A, B" yields labels "A" and " B" with the space kept; a
            // list with fewer than five parts is enough only if the missing roles' columns stay
            // empty.
            if (strReceiptEmployeeName != null && strReceiptEmployeeName.Trim().Length > 0)
                empName = strReceiptEmployeeName.Split(',');


            Font font1 = new Font("宋体, 10pt", 10, System.Drawing.FontStyle.Bold);
            Font font1Bold = new System.Drawing.Font("宋体, 9pt", 9, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体, 8.5pt", 8.5F);
            #region 第一行

            str = strCompanyName;
            // The heading is placed and split as in the other narrow layouts.
            if (str.Length < (iPrintMaxNameLength + 1))
            {
                g.DrawString(str, font1, System.Drawing.Brushes.Black, (iPrintMaxNameLength - str.Length) * 8, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
            }
            else
            {
                //如果名称长度大于 小票显示的最大长度
                g.DrawString(str.Substring(0, iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 1, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
                g.DrawString(str.Substring(iPrintMaxNameLength, str.Length - iPrintMaxNameLength), font1, System.Drawing.Brushes.Black, 20, iStep * fCurrentStep - 6);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 第二行
            // The title is drawn at the same x and lift as the other narrow titles.
            str = "对账单";
            g.DrawString(str, font1Bold, System.Drawing.Brushes.Black, 60, iStep * fCurrentStep - 6);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第三行 单据号
            str1 = "单据号: ";
            str1 = str1 + strBillNumber;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第四行 日期
            str1 = "日期: ";
            str1 = str1 + strDate;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 会员名称
            // Only the customer name is shown; card number and plate are not printed on this slip.
            if (strMemberName.Trim().Length > 0)
            {
                str1 = "客户名称: ";
                str1 = str1 + strMemberName;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 第五行    
            // The separator comes before the header here and advances a full row, unlike the
            // narrow bill.
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            // The column x positions are name 0, quantity 95, discount 120, amount 150; there is
            // no unit price column.
            str1 = "项目                    数量 折率 金额";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion    
            #region 具体的服务项目
            int i = 0;
            for (i = 0; i < dtServiceTable.Rows.Count; i++)
            {
                //项目名称
                if (dtServiceTable.Rows[i]["项目名称"].ToString().Length > 6)
                    str1 = dtServiceTable.Rows[i]["项目名称"].ToString().Substring(0, 7);
                else
                    str1 = dtServiceTable.Rows[i]["项目名称"].ToString();
                // The name is cut to seven characters when longer than six, and it shares its row
                // with the numbers, unlike the two-row items of the bill.
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目次数"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 95, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 120, iStep * fCurrentStep);

                str1 = dtServiceTable.Rows[i]["项目金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 150, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                // Each filled role column adds one row with label, colon, staff value and
                // performance value; when the role's point-customer column equals the literal yes,
                // a marker is drawn at x 150 on that same row.
                if (dtServiceTable.Rows[i]["服务师"].ToString().Length > 0)
                {
                    str1 = empName[0] + ":" + dtServiceTable.Rows[i]["服务师"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["服务师业绩"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    if (dtServiceTable.Rows[i]["服务师点客"].ToString() == "是")
                    {
                        str1 = "点";
                        g.DrawString(str1, font2, System.Drawing.Brushes.Black, 150, iStep * fCurrentStep);
                    }
                    fCurrentStep = fCurrentStep + 1;
                }
                // The assistant roles repeat the pattern with label indexes 1 to 4 and their own
                // name, performance and point-customer columns.
                if (dtServiceTable.Rows[i]["助理"].ToString().Length > 0)
                {
                    str1 = empName[1] + ":" + dtServiceTable.Rows[i]["助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["助理业绩"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    if (dtServiceTable.Rows[i]["助理点客"].ToString() == "是")
                    {
                        str1 = "点";
                        g.DrawString(str1, font2, System.Drawing.Brushes.Black, 150, iStep * fCurrentStep);
                    }
                    fCurrentStep = fCurrentStep + 1;
                }
                // Second assistant uses label index 2.
                if (dtServiceTable.Rows[i]["第二助理"].ToString().Length > 0)
                {
                    str1 = empName[2] + ":" + dtServiceTable.Rows[i]["第二助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["第二助理业绩"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    if (dtServiceTable.Rows[i]["第二助理点客"].ToString() == "是")
                    {
                        str1 = "点";
                        g.DrawString(str1, font2, System.Drawing.Brushes.Black, 150, iStep * fCurrentStep);
                    }
                    fCurrentStep = fCurrentStep + 1;
                }
                // Third assistant uses label index 3.
                if (dtServiceTable.Rows[i]["第三助理"].ToString().Length > 0)
                {
                    str1 = empName[3] + ":" + dtServiceTable.Rows[i]["第三助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["第三助理业绩"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    if (dtServiceTable.Rows[i]["第三助理点客"].ToString() == "是")
                    {
                        str1 = "点";
                        g.DrawString(str1, font2, System.Drawing.Brushes.Black, 150, iStep * fCurrentStep);
                    }
                    fCurrentStep = fCurrentStep + 1;
                }
                // Fourth assistant uses label index 4; a custom label list needs a fifth part if
                // this column can be filled.
                if (dtServiceTable.Rows[i]["第四助理"].ToString().Length > 0)
                {
                    str1 = empName[4] + ":" + dtServiceTable.Rows[i]["第四助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["第四助理业绩"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    if (dtServiceTable.Rows[i]["第四助理点客"].ToString() == "是")
                    {
                        str1 = "点";
                        g.DrawString(str1, font2, System.Drawing.Brushes.Black, 150, iStep * fCurrentStep);
                    }
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            #endregion
            #region 具体的商品
            int j = 0;
            for (j = 0; j < dtProductTable.Rows.Count; j++)
            {
                //商品名称
                if (dtProductTable.Rows[j]["产品名称"].ToString().Length > 6)
                    str1 = dtProductTable.Rows[j]["产品名称"].ToString().Substring(0, 7);
                else
                    str1 = dtProductTable.Rows[j]["产品名称"].ToString();
                // Product names are truncated the same way as service names and share the row with
                // quantity, discount and amount.
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品数量"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 95, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 120, iStep * fCurrentStep);

                str1 = dtProductTable.Rows[j]["产品金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 150, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                // bHaveMan records whether the first pair of seller columns produced text, so
                // sellers 1 and 2 share one row and sellers 3 and 4 the next. A pair with both
                // empty adds no row.
                bool bHaveMan = false;
                if (dtProductTable.Rows[j]["销售员1"].ToString().Length > 0)
                {
                    str1 = "销售员:" + dtProductTable.Rows[j]["销售员1"].ToString();
                    bHaveMan = true;
                }
                if (dtProductTable.Rows[j]["销售员2"].ToString().Length > 0)
                {
                    str1 = str1 + "     销售员:" + dtProductTable.Rows[j]["销售员2"].ToString();
                    bHaveMan = true;
                }
                if (bHaveMan)
                {
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
                // Resets the flag so the second pair's row is printed only on its own content.
                bHaveMan = false;
                if (dtProductTable.Rows[j]["销售员3"].ToString().Length > 0)
                {
                    str1 = "销售员:" + dtProductTable.Rows[j]["销售员3"].ToString();
                    bHaveMan = true;
                }
                if (dtProductTable.Rows[j]["销售员4"].ToString().Length > 0)
                {
                    str1 = str1 + "     销售员:" + dtProductTable.Rows[j]["销售员4"].ToString();
                    bHaveMan = true;
                }
                if (bHaveMan == true)
                {
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            // The closing separator takes a full row before the cashier line.
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 操作人员
            // The slip ends with the cashier, without tel, address, memo, signature or logo.
            str1 = "收银员: ";
            str1 = str1 + strOperator;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 分割线
            str1 = "................................................................";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = "  ";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = ".";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep + 10);

            #endregion
        }
        /// <summary>
        /// 打印A4幅面的消费单
        /// </summary>
        /// <param name="g"></param>
        public void printContentA4(Graphics g)
        {
            string str = null;
            string str1 = null;
            int iStep = 18;
            // iStart is the left margin added to most x positions in this layout; the times-card
            // rows and the closing marks are drawn at x 0 instead.
            int iStart = 30;
            float fCurrentStep = 1;
            // The A4 heading and title both use a 12-point bold font, and the body uses 9 point.
            Font font1 = new Font("黑体, 12pt", 12, System.Drawing.FontStyle.Bold);
            Font font1Bold = new System.Drawing.Font("黑体, 12pt", 12, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体, 9pt", 9);
            #region 第一行

            str = strCompanyName;
            // The heading is centred against a fixed 40-character width instead of
            // iPrintMaxNameLength and is never split: a 10-character name starts at (40 - 10) * 8
            // + 30 - 20 = 250.
            g.DrawString(str, font1, System.Drawing.Brushes.Black, (40 - str.Length) * 8 + iStart - 20, iStep * fCurrentStep - 6);
            fCurrentStep = fCurrentStep + 1;
            // The heading is followed by an extra half row.
            fCurrentStep = fCurrentStep + 0.5F; ;
            #endregion
            #region 第二行
            str = "消费单";
            // The title uses +80 instead of the margin, so the 3-character title starts at (40 -
            // 3) * 8 + 80 = 376; it also gets an extra half row.
            g.DrawString(str, font1Bold, System.Drawing.Brushes.Black, (40 - str.Length) * 8 + 80, iStep * fCurrentStep - 6);
            fCurrentStep = fCurrentStep + 1;
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion
            #region 第三行 单据号
            // Bill number, date and cashier share one row.
            str1 = "单据号: ";
            str1 = str1 + strBillNumber;
            str1 = str1 + "    日期: ";
            str1 = str1 + strDate;
            str1 = str1 + "    收银员: ";
            str1 = str1 + strOperator;
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            // Clearing str1 lets customer and plate be appended optionally; this row is drawn and
            // advanced even when both are empty, leaving a blank row.
            str1 = "";
            if (strMemberName.Trim().Length > 0)
            {
                str1 = "购买单位: ";
                str1 = str1 + strMemberName;
            }
            if (this.strCarNumber != null && this.strCarNumber.Trim().Length > 0)
            {
                str1 = str1 + "    车牌号码: ";
                str1 = str1 + this.strCarNumber.Trim();
            }
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 会员卡号
            // Card number keeps its own row; Trim needs it non-null.
            if (strCardNumber.Trim().Length > 0)
            {
                str1 = "卡号: ";
                str1 = str1 + strCardNumber.Trim();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 第五行    
            // Header spacing lines up with item columns at x 32, 405, 480, 555 and 630 once the 30
            // margin is added.
            str1 = "商品/服务                                            数量      单价      折率     折后金额";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion    
            #region 具体的服务项目
            int i = 0;
            // Each service fits on one row here, name and numbers together.
            for (i = 0; i < dtServiceTable.Rows.Count; i++)
            {
                //项目名称
                str1 = dtServiceTable.Rows[i]["项目名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2 + iStart, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目次数"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 375 + iStart, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 450 + iStart, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 525 + iStart, iStep * fCurrentStep);

                str1 = dtServiceTable.Rows[i]["项目金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 600 + iStart, iStep * fCurrentStep);
                // For a positive other amount the counter is advanced before drawing, so the
                // other-payment text lands on the row below at x 520; the common advance after it
                // then moves past that row.
                if (CommonMethod.stringToSingle(dtServiceTable.Rows[i]["其他金额"].ToString()) > 0)
                {
                    fCurrentStep = fCurrentStep + 1;
                    str1 = dtServiceTable.Rows[i]["其他支付"].ToString() + "－" + dtServiceTable.Rows[i]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 490 + iStart, iStep * fCurrentStep);
                }
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 具体的商品
            int j = 0;
            // Products use the same one-row layout and other-payment handling as services.
            for (j = 0; j < dtProductTable.Rows.Count; j++)
            {
                //商品名称
                str1 = dtProductTable.Rows[j]["产品名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2 + iStart, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品数量"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 375 + iStart, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 450 + iStart, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 525 + iStart, iStep * fCurrentStep);

                str1 = dtProductTable.Rows[j]["产品金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 600 + iStart, iStep * fCurrentStep);
                if (CommonMethod.stringToSingle(dtProductTable.Rows[j]["其他金额"].ToString()) > 0)
                {
                    fCurrentStep = fCurrentStep + 1;
                    str1 = dtProductTable.Rows[j]["其他支付"].ToString() + "－" + dtProductTable.Rows[j]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 490 + iStart, iStep * fCurrentStep);
                }
                fCurrentStep = fCurrentStep + 1;
            }
            // The closing separator advances half a row before the money line.
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion
            #region 总金额  
            // All money figures are concatenated onto one row: total and amount due always,
            // waived, member-card and bank amounts only when above zero, then cash with debt or
            // change.
            str1 = "总金额: ";
            str1 = str1 + fAllMoney.ToString();
            str1 = str1 + "    应 收: ";
            str1 = str1 + fRealMoney.ToString();
            #region 免单金额
            if (fExtraMoney > 0)
            {
                str1 = str1 + "     免 单: ";
                str1 = str1 + fExtraMoney.ToString();
            }
            #endregion
            #region fCardMoney刷卡金额
            if (fCardMoney > 0)
            {
                str1 = str1 + "     会员卡: ";
                str1 = str1 + fCardMoney.ToString();
            }
            #endregion
            #region 银行卡金额
            if (fBankMoney > 0)
            {
                str1 = str1 + "     银行卡: ";
                str1 = str1 + fBankMoney.ToString();
            }
            #endregion
            #region 实收现金
            // Cash is always appended; the sign of fOddMoney picks debt, change or nothing, as in
            // printContent.
            str1 = str1 + "     实收现金: ";
            str1 = str1 + fCashMoney.ToString();
            if (fOddMoney < 0)
            {
                str1 = str1 + "     欠款: ";
                str1 = str1 + (-fOddMoney).ToString();
            }
            if (fOddMoney > 0)
            {
                str1 = str1 + "     找零: ";
                str1 = str1 + fOddMoney.ToString();
            }
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;

            #endregion
            #endregion
            // For members, card number, the balance (stored-value cards only) and points share one
            // row; no previous balance is shown in this layout.
            if (bIsMember == true)
            {

                #region 卡号
                str1 = "卡号: ";
                str1 = str1 + strCardNumber;
                if (strCardType == "储值卡")
                {
                    str1 = str1 + "     余额: ";
                    str1 = str1 + fCardLeftMoney.ToString();
                }
                str1 = str1 + "     累计积分:  ";
                str1 = str1 + iCardPoint.ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
                #endregion
                #region 剩余次数
                // Times-card rows use the same exact-name Select filter and seven-character
                // truncation as printContent, but are drawn at x 0.
                if (strCardType == "次卡")
                {

                    for (int i1 = 0; i1 < dtCardTimes.Rows.Count; i1++)
                    {
                        if (dtServiceTable.Select("项目名称 ='" + dtCardTimes.Rows[i1]["名称"].ToString().Replace("'", "''") + "'").Length > 0)
                        {
                            if (dtCardTimes.Rows[i1]["名称"].ToString().Length > 6)
                                str1 = "项目: " + dtCardTimes.Rows[i1]["名称"].ToString().Substring(0, 7);
                            else
                                str1 = "项目: " + dtCardTimes.Rows[i1]["名称"].ToString();
                            str1 = str1 + "  余次: " + dtCardTimes.Rows[i1]["次数"].ToString();
                            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
                            fCurrentStep = fCurrentStep + 1;
                        }
                    }
                }
                #endregion
            }

            // Hotline and address share one row that is drawn and advanced even when both are
            // empty; the address here is not wrapped.
            str1 = "";
            #region 联系电话
            if (strTelNumber.Length > 0)
            {
                str1 = "客服热线: ";
                str1 = str1 + strTelNumber;
            }
            #endregion
            #region 送货地址
            if (strAddress.Length > 0)
            {
                str1 = str1 + "     地址: ";
                str1 = str1 + strAddress;
            }
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;

            #endregion
            #region 备注
            // The memo is printed on one row at any length.
            if (strMemo.Length > 0)
            {
                str1 = "备注: ";
                str1 = str1 + strMemo;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }
            #endregion
            #region 服务意见
            // The service logo is printed in the body font on one row at any length.
            string strTemp = strServiceLogo;
            if (strTemp.Length > 0)
            {
                str1 = strTemp;
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
                fCurrentStep = fCurrentStep + 1;
            }



            #endregion
            #region 顾客签名
            str1 = "     顾客签名: ";
            // Y is iStep * fCurrentStep - 20, which is 2 units above the row just printed, so the
            // label sits at x 390 beside the last line.
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 360 + iStart, iStep * fCurrentStep - 20);
            // Only half a row follows the signature label.
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion
            #region 分割线

            // The blank text and final dot end the page as in the narrow layouts, but with no
            // dotted line.
            str1 = "  ";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = ".";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep + 10);

            #endregion
        }
        /// <summary>
        /// 打印A4幅面的对账单
        /// </summary>
        /// <param name="g"></param>
        public void printContentEmployeeA4(Graphics g)
        {
            string str = null;
            string str1 = null;
            int iStep = 18;
            float fCurrentStep = 1;
            // This layout uses a 50-unit margin and the narrow body fonts.
            int iStart = 50;
            // Labels are chosen as in printContentEmployee; here they are joined into one row per
            // item.
            string[] empName = new string[] { "服务师", "第一助理", "第二助理", "第三助理", "第四助理" };
            if (strReceiptEmployeeName != null && strReceiptEmployeeName.Trim().Length > 0)
                empName = strReceiptEmployeeName.Split(',');

            Font font1 = new Font("宋体, 10pt", 10, System.Drawing.FontStyle.Bold);
            Font font1Bold = new System.Drawing.Font("宋体, 9pt", 9, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体, 8.5pt", 8.5F);
            #region 第一行

            str = strCompanyName;
            // Heading and title use the same fixed 40-character centring: a 10-character name
            // starts at (40 - 10) * 8 + 50 = 290, and the 3-character title at 346.
            g.DrawString(str, font1, System.Drawing.Brushes.Black, (40 - str.Length) * 8 + iStart, iStep * fCurrentStep - 6);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第二行
            str = "对账单";
            g.DrawString(str, font1Bold, System.Drawing.Brushes.Black, (40 - str.Length) * 8 + iStart, iStep * fCurrentStep - 6);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第三行 单据号
            // Bill number, date, cashier and optional customer name all share one row.
            str1 = "单据号: ";
            str1 = str1 + strBillNumber;
            str1 = str1 + "           日期: ";
            str1 = str1 + strDate;

            str1 = str1 + "         收银员: ";
            str1 = str1 + strOperator;
            if (strMemberName.Trim().Length > 0)
            {
                str1 = str1 + "     客户名称: ";
                str1 = str1 + strMemberName;
            }
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            #endregion
            #region 第五行    
            // Header spacing lines up with item columns at x 52, 230, 265, 310 and 350 after the
            // margin.
            str1 = "项目                                            数量      单价      折率     折后";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion    
            #region 具体的服务项目
            int i = 0;
            for (i = 0; i < dtServiceTable.Rows.Count; i++)
            {
                //项目名称
                str1 = dtServiceTable.Rows[i]["项目名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2 + iStart, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目次数"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 180 + iStart, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 215 + iStart, iStep * fCurrentStep);
                str1 = dtServiceTable.Rows[i]["项目折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 260 + iStart, iStep * fCurrentStep);

                str1 = dtServiceTable.Rows[i]["项目金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 300 + iStart, iStep * fCurrentStep);
                // The other-payment text is drawn on the item's own row at x 540, without an extra
                // row.
                if (CommonMethod.stringToSingle(dtServiceTable.Rows[i]["其他金额"].ToString()) > 0)
                {
                    str1 = dtServiceTable.Rows[i]["其他支付"].ToString() + "－" + dtServiceTable.Rows[i]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 490 + iStart, iStep * fCurrentStep);
                }
                fCurrentStep = fCurrentStep + 1;
                // The staff row is built from empty text: each filled role adds two spaces, label,
                // colon, name, performance and an optional point marker.
                str1 = "";
                if (dtServiceTable.Rows[i]["服务师"].ToString().Length > 0)
                {
                    str1 = empName[0] + ":" + dtServiceTable.Rows[i]["服务师"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["服务师业绩"].ToString();
                    if (dtServiceTable.Rows[i]["服务师点客"].ToString() == "是")
                    {
                        str1 = str1 + "  点";
                    }
                }
                if (dtServiceTable.Rows[i]["助理"].ToString().Length > 0)
                {
                    str1 = str1 + "  " + empName[1] + ":" + dtServiceTable.Rows[i]["助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["助理业绩"].ToString();
                    if (dtServiceTable.Rows[i]["助理点客"].ToString() == "是")
                    {
                        str1 = str1 + "  点";
                    }
                }
                if (dtServiceTable.Rows[i]["第二助理"].ToString().Length > 0)
                {
                    str1 = str1 + "  " + empName[2] + ":" + dtServiceTable.Rows[i]["第二助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["第二助理业绩"].ToString();
                    if (dtServiceTable.Rows[i]["第二助理点客"].ToString() == "是")
                    {
                        str1 = str1 + "  点";
                    }
                }
                if (dtServiceTable.Rows[i]["第三助理"].ToString().Length > 0)
                {
                    str1 = str1 + "  " + empName[3] + ":" + dtServiceTable.Rows[i]["第三助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["第三助理业绩"].ToString();
                    if (dtServiceTable.Rows[i]["第三助理点客"].ToString() == "是")
                    {
                        str1 = str1 + "  点";
                    }
                }
                if (dtServiceTable.Rows[i]["第四助理"].ToString().Length > 0)
                {
                    str1 = str1 + "  " + empName[4] + ":" + dtServiceTable.Rows[i]["第四助理"].ToString();
                    str1 = str1 + "  业绩:" + dtServiceTable.Rows[i]["第四助理业绩"].ToString();
                    if (dtServiceTable.Rows[i]["第四助理点客"].ToString() == "是")
                    {
                        str1 = str1 + "  点";
                    }
                }
                // Empty text trims to length 0 and is skipped. Any filled role contributes at
                // least a colon, a non-empty name and the performance label, which is more than
                // three characters, so the row is drawn exactly when some role column is filled.
                if (str1.Trim().Length > 3)
                {
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2 + iStart, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            #endregion
            #region 具体的商品
            int j = 0;
            for (j = 0; j < dtProductTable.Rows.Count; j++)
            {
                //商品名称
                str1 = dtProductTable.Rows[j]["产品名称"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2 + iStart, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品数量"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 180 + iStart, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品单价"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 215 + iStart, iStep * fCurrentStep);
                str1 = dtProductTable.Rows[j]["产品折扣"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 260 + iStart, iStep * fCurrentStep);

                str1 = dtProductTable.Rows[j]["产品金额"].ToString();
                g.DrawString(str1, font2, System.Drawing.Brushes.Black, 300 + iStart, iStep * fCurrentStep);
                if (CommonMethod.stringToSingle(dtProductTable.Rows[j]["其他金额"].ToString()) > 0)
                {
                    str1 = dtProductTable.Rows[j]["其他支付"].ToString() + "－" + dtProductTable.Rows[j]["其他金额"].ToString();
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 490 + iStart, iStep * fCurrentStep);
                }
                fCurrentStep = fCurrentStep + 1;
                // All four seller columns are joined onto one row in order, each after the first
                // prefixed with spaces.
                str1 = "";
                if (dtProductTable.Rows[j]["销售员1"].ToString().Length > 0)
                    str1 = "销售员:" + dtProductTable.Rows[j]["销售员1"].ToString();
                if (dtProductTable.Rows[j]["销售员2"].ToString().Length > 0)
                    str1 = str1 + "     销售员:" + dtProductTable.Rows[j]["销售员2"].ToString();
                if (dtProductTable.Rows[j]["销售员3"].ToString().Length > 0)
                    str1 = str1 + "     销售员:" + dtProductTable.Rows[j]["销售员3"].ToString();
                if (dtProductTable.Rows[j]["销售员4"].ToString().Length > 0)
                    str1 = str1 + "     销售员:" + dtProductTable.Rows[j]["销售员4"].ToString();
                // The same length test skips the row when no seller column is filled; a single
                // seller already gives more than three characters.
                if (str1.Trim().Length > 3)
                {
                    g.DrawString(str1, font2, System.Drawing.Brushes.Black, 2 + iStart, iStep * fCurrentStep);
                    fCurrentStep = fCurrentStep + 1;
                }
            }
            // The closing separator ends the slip; it shows no totals, and the cashier appears
            // only in the top row.
            str1 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, iStart, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 0.5F;
            #endregion
            #region 分割线

            // The blank text and the final dot 10 units below the last row end the page, as in the
            // A4 bill.
            str1 = "  ";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep);
            fCurrentStep = fCurrentStep + 1;
            str1 = ".";
            g.DrawString(str1, font2, System.Drawing.Brushes.Black, 0, iStep * fCurrentStep + 10);
            #endregion
        }


    }
}
