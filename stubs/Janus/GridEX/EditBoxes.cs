// Stands in for the Janus Systems control library (Janus.Windows.GridEX.EditControls): the text
// boxes EditBox, NumericEditBox, MaskedEditBox and the IntegerUpDown, over Windows Forms boxes.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	/// <summary>A text box; TextBox is the box itself, OnTextChanged runs on every change of the text.</summary>
	public class EditBox : TextBox
	{
		private Janus.Windows.GridEX.BorderStyle borderStyle = Janus.Windows.GridEX.BorderStyle.Fixed3D;

		public TextBox TextBox { get { return this; } }

		public TextAlignment TextAlignment
		{
			get { return EditBoxes.ToAlignment(TextAlign); }
			set { TextAlign = EditBoxes.ToHorizontal(value); }
		}

		public new Janus.Windows.GridEX.BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == Janus.Windows.GridEX.BorderStyle.Fixed3D
					? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		// Accepted and not drawn.
		public Size AutoScrollMargin { get; set; }
		public Size AutoScrollMinSize { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public HoverMode HoverMode { get; set; }
		public string ButtonText { get; set; }
	}

	/// <summary>A number box: Text is always a plain number (the FormatMask is not shown), Value its decimal.</summary>
	public class NumericEditBox : TextBox
	{
		private int decimalDigits = -1;

		public NumericEditBox()
		{
			Text = "0";
		}

		public int DecimalDigits
		{
			get { return decimalDigits; }
			set { decimalDigits = value; }
		}

		public NumericEditValueType ValueType { get; set; }

		public decimal Value
		{
			get
			{
				decimal d;
				return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : 0;
			}
			set { Text = FormatValue(value); }
		}

		private string FormatValue(decimal d)
		{
			if (ValueType == NumericEditValueType.Int16 || FormatMask == NumericEditFormatMask.IntegralPart)
				return decimal.Truncate(d).ToString(CultureInfo.CurrentCulture);
			return decimalDigits >= 0 ? d.ToString("F" + decimalDigits, CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>Text set to something that is not a number shows 0.</summary>
		public override string Text
		{
			get { return base.Text; }
			set
			{
				decimal d;
				base.Text = value != null && decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
					? value : FormatValue(0);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && sep.IndexOf(e.KeyChar) < 0)
				e.Handled = true;
		}

		protected override void OnLeave(EventArgs e)
		{
			decimal d;
			if (!decimal.TryParse(base.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
				base.Text = FormatValue(0);
			base.OnLeave(e);
		}

		public TextAlignment TextAlignment
		{
			get { return EditBoxes.ToAlignment(TextAlign); }
			set { TextAlign = EditBoxes.ToHorizontal(value); }
		}

		// Accepted and not drawn.
		public NumericEditFormatMask FormatMask { get; set; }
		public Size AutoScrollMargin { get; set; }
		public Size AutoScrollMinSize { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public HoverMode HoverMode { get; set; }
	}

	/// <summary>A box for a fixed pattern: a Mask of 0 and 9 places takes digits only, up to its length.</summary>
	public class MaskedEditBox : TextBox
	{
		private string mask = "";

		public string Mask
		{
			get { return mask; }
			set
			{
				mask = value ?? "";
				MaxLength = mask.Length > 0 ? mask.Length : 32767;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			int at = SelectionStart;
			if (!char.IsControl(e.KeyChar) && at < mask.Length && (mask[at] == '0' || mask[at] == '9') && !char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

		public TextAlignment TextAlignment
		{
			get { return EditBoxes.ToAlignment(TextAlign); }
			set { TextAlign = EditBoxes.ToHorizontal(value); }
		}

		// Accepted and not drawn.
		public Size AutoScrollMargin { get; set; }
		public Size AutoScrollMinSize { get; set; }
		public VisualStyle VisualStyle { get; set; }
	}

	/// <summary>An up-down box of whole numbers.</summary>
	public class IntegerUpDown : NumericUpDown
	{
		public TextAlignment TextAlignment
		{
			get { return EditBoxes.ToAlignment(TextAlign); }
			set { TextAlign = EditBoxes.ToHorizontal(value); }
		}

		public VisualStyle VisualStyle { get; set; }
	}

	internal static class EditBoxes
	{
		internal static HorizontalAlignment ToHorizontal(TextAlignment a)
		{
			return a == TextAlignment.Center ? HorizontalAlignment.Center
				: a == TextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}

		internal static TextAlignment ToAlignment(HorizontalAlignment a)
		{
			return a == HorizontalAlignment.Center ? TextAlignment.Center
				: a == HorizontalAlignment.Right ? TextAlignment.Far : TextAlignment.Near;
		}
	}
}
