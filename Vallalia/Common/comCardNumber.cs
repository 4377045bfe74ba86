/*
 * An edit box that derives a card number from its text on every text change. Text that starts with
 * ";" has its first and last characters dropped, and any other text is used whole.
 * CardNumberLength and CardFlag are only stored here and not read by this class's logic.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Vallalia.Common
{
	public class comCardNumber : Janus.Windows.GridEX.EditControls.EditBox
	{
        private System.ComponentModel.Container components = null;
        private string strCardNumber = "";
        private int iCardNumberLength;
        private int iCardFlag;             
           

		/// <summary>
		/// Adding the control to the container lets the container dispose it along with its other
		/// components.
		/// </summary>
		public comCardNumber(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public comCardNumber()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

        protected override void OnTextChanged(EventArgs ke)
        {          
            if (this.TextBox.Text.Length > 0)
            {     
                // ";12345?" gives "12345"; with two characters or fewer the earlier card number is
                // kept, so ";1" does not update it.
                if (this.TextBox.Text.Substring(0,1) == ";")
                {
                    if (this.TextBox.Text.Length > 2)
                         strCardNumber = this.TextBox.Text.Substring(1, this.TextBox.Text.Length - 2);                    
                }
                else
                    strCardNumber = this.TextBox.Text;
            }
            else
                strCardNumber = "";
        }
        public int CardNumberLength
        {
            get { return this.iCardNumberLength; }
            set { this.iCardNumberLength = value; }
        }

        public int CardFlag
        {
            get { return this.iCardFlag; }
            set { this.iCardFlag = value; }            
        }

        /// <summary>
        /// The setter can overwrite the derived number, but the next text change replaces it again.
        /// </summary>
        public string CardNumber
        {
            get { return this.strCardNumber; }
            set { this.strCardNumber = value; }
        }

        #region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
