// Stands in for the Janus Systems control library (Janus.Windows.EditControls.UIComboBox): a combo
// box over the Windows Forms one, with value/text items; the rows of a DataSource are copied in as
// items (not bound through the form's BindingContext), so more items may be added after them.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
	public class UIComboBox : ComboBox
	{
		private ComboStyle comboStyle = ComboStyle.DropDown;
		private object dataSource;
		private string displayMember = "", valueMember = "";
		private int boundCount;

		public UIComboBox()
		{
			Items = new UIComboBoxItemCollection(this);
		}

		public new UIComboBoxItemCollection Items { get; }

		internal ObjectCollection BaseItems { get { return base.Items; } }

		public ComboStyle ComboStyle
		{
			get { return comboStyle; }
			set
			{
				comboStyle = value;
				DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		#region DataSource: its rows become the first items, more items may follow

		public new object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				FillFromDataSource();
			}
		}

		public new string DisplayMember
		{
			get { return displayMember; }
			set
			{
				displayMember = value ?? "";
				FillFromDataSource();
			}
		}

		public new string ValueMember
		{
			get { return valueMember; }
			set
			{
				valueMember = value ?? "";
				FillFromDataSource();
			}
		}

		private void FillFromDataSource()
		{
			IList list = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IList;
			string text = Text;
			BeginUpdate();
			for (int i = 0; i < boundCount; i++) base.Items.RemoveAt(0);
			boundCount = 0;
			if (list != null)
				foreach (object row in list)
				{
					PropertyDescriptorCollection props = TypeDescriptor.GetProperties(row);
					object shown = Field(row, props, displayMember), value = Field(row, props, valueMember);
					base.Items.Insert(boundCount++, new UIComboBoxItem(value, shown == null ? "" : shown.ToString()));
				}
			EndUpdate();
			if (text != "") Text = text;
			if (SelectedIndex < 0 && boundCount > 0) SelectedIndex = 0;
		}

		private static object Field(object row, PropertyDescriptorCollection props, string member)
		{
			PropertyDescriptor p = member == "" ? null : props.Find(member, true);
			object v = p == null ? row : p.GetValue(row);
			return v is DBNull ? null : v;
		}

		#endregion

		/// <summary>The Value of the chosen item (the ValueMember of a DataSource row).</summary>
		public new object SelectedValue
		{
			get
			{
				var item = SelectedItem as UIComboBoxItem;
				return item == null ? null : item.Value;
			}
			set
			{
				for (int i = 0; i < base.Items.Count; i++)
				{
					var item = base.Items[i] as UIComboBoxItem;
					if (item != null && (Equals(item.Value, value) || (item.Value != null && value != null && item.Value.ToString() == value.ToString())))
					{
						SelectedIndex = i;
						return;
					}
				}
				SelectedIndex = -1;
			}
		}

		/// <summary>Setting the text chooses the item with that text (under DropDownList only such an item).</summary>
		public override string Text
		{
			get
			{
				if (DropDownStyle == ComboBoxStyle.DropDownList)
					return SelectedIndex >= 0 ? GetItemText(SelectedItem) : "";
				return base.Text;
			}
			set
			{
				int found = -1;
				for (int i = 0; i < base.Items.Count && found < 0; i++)
					if (GetItemText(base.Items[i]) == value) found = i;
				if (found >= 0) SelectedIndex = found;
				else if (DropDownStyle == ComboBoxStyle.DropDownList) SelectedIndex = -1;
				else base.Text = value;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			var h = SelectedItemChanged;
			if (h != null) h(this, e);
		}

		public event EventHandler SelectedItemChanged;

		// Accepted and not drawn.
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}

	/// <summary>An item of a UIComboBox: the text shown and the value behind it.</summary>
	public class UIComboBoxItem
	{
		public UIComboBoxItem() { }

		internal UIComboBoxItem(object value, string text)
		{
			Value = value;
			Text = text;
		}

		public string Text { get; set; }
		public object Value { get; set; }
		public UIFormatStyle FormatStyle { get; } = new UIFormatStyle();

		public override string ToString() { return Text ?? (Value == null ? "" : Value.ToString()); }
	}

	/// <summary>The items of a UIComboBox (the combo's DataSource rows when it has one).</summary>
	public class UIComboBoxItemCollection
	{
		private readonly UIComboBox owner;

		internal UIComboBoxItemCollection(UIComboBox owner) { this.owner = owner; }

		public int Count { get { return owner.BaseItems.Count; } }

		public void Add(object value, string text) { owner.BaseItems.Add(new UIComboBoxItem(value, text)); }

		public void Add(string text) { Add(text, text); }

		public void AddRange(UIComboBoxItem[] items)
		{
			foreach (UIComboBoxItem item in items) owner.BaseItems.Add(item);
		}
	}
}
