namespace elvetra
{
	/// <summary>
	/// 结帐模块
	/// </summary>
	public class csCheckBill
	{

		/// <summary>
		/// Plain value holder: no setter checks or derives anything, so change, balance and the
		/// payment split are only what the caller assigns. Amounts start at 0 and are double, so
		/// 0.1 + 0.2 gives 0.30000000000000004; round before comparing.
		/// </summary>
		private double fAllMoney;
		
		private double fRealMoney;
		
		private double fOddMoney;
		
		private double fCashMoney;

		private double fCardMoney;

		private double fExtraMoney;
		
		private double fBankMoney;
		
		private double fLeftMoney;
		
		private bool bIsMember = false;

		/// <summary>
		/// Point and CurrentPoint are separate fields; setting one never updates the other.
		/// </summary>
		private int iPoint;

		private int iCurrentPoint;

		/// <summary>
		/// 应收金额
		/// </summary>
		public double AllMoney
		{
			get { return fAllMoney; }
			set { fAllMoney = value; }
		}

		/// <summary>
		/// 实收金额
		/// </summary>
		public double RealMoney
		{
			get	{ return fRealMoney; }
			set	{ fRealMoney = value; }
		}

		/// <summary>
		/// 找零金额
		/// </summary>
		public double OddMoney
		{
			get	{ return fOddMoney; }
			set	{ fOddMoney = value; }
		}
	
		/// <summary>
		/// 剩余金额
		/// </summary>
		public double LeftMoney
		{
			get	{ return fLeftMoney; }
			set	{ fLeftMoney = value; }
		}
	
		/// <summary>
		/// 现金金额
		/// </summary>
		public double CashMoney
		{
			get	{ return fCashMoney; }
			set	{ fCashMoney = value; }
		}

		/// <summary>
		/// 消费卡支付金额
		/// </summary>
		public double CardMoney
		{
			get	{ return fCardMoney; }
			set	{ fCardMoney = value; }
		}

		/// <summary>
		/// 挂账金额
		/// </summary>
		public double ExtraMoney
		{
			get	{ return fExtraMoney; }
			set	{ fExtraMoney = value; }
		}

		/// <summary>
		/// 银行卡金额
		/// </summary>
		public double BankMoney
		{
			get	{ return fBankMoney; }
			set	{ fBankMoney = value; }
		}

		/// <summary>
		/// 是否会员
		/// </summary>
		public bool IsMember
		{
			get	{ return bIsMember; }
			set	{ bIsMember = value; }
		}
	
		/// <summary>
		/// 消费卡积分
		/// </summary>
		public int Point
		{
			get	{ return iPoint; }
			set	{ iPoint = value; }
		}

		/// <summary>
		/// 消费卡当前积分
		/// </summary>
		public int CurrentPoint
		{
			get	{ return iCurrentPoint; }
			set	{ iCurrentPoint = value; }
		}		
	}
}
