// Stands in for the Janus Systems control library (Janus.Windows.UI.Tab): a tab control and its
// pages over the Windows Forms TabControl; a page with TabVisible false is taken out of the strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
	public enum TabStripAlignment { Top, Bottom, Left }
	public enum TabVisualStyle { Office2003, Office2007, VisualStudio2003, VisualStudio2005, VS2005, ExcelWorkBook, Gallery, Platform }

	public class TabEventArgs : EventArgs { }

	public delegate void TabEventHandler(object sender, TabEventArgs e);

	public class UITab : TabControl, ISupportInitialize
	{
		/// <summary>Every page in order, the hidden ones included.</summary>
		internal readonly List<UITabPage> AllPages = new List<UITabPage>();
		private TabStripAlignment alignment = TabStripAlignment.Top;

		public UITab()
		{
			TabPages = new UITabPageCollection(this);
		}

		public new UITabPageCollection TabPages { get; }

		internal TabPageCollection BasePages { get { return base.TabPages; } }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			var page = e.Control as UITabPage;
			if (page != null && !AllPages.Contains(page)) AllPages.Add(page);
		}

		/// <summary>Puts a page into the strip or takes it out, keeping the order of the pages.</summary>
		internal void ShowPage(UITabPage page, bool visible)
		{
			if (!visible)
			{
				if (base.TabPages.Contains(page)) base.TabPages.Remove(page);
				return;
			}
			if (base.TabPages.Contains(page)) return;
			int at = 0;
			foreach (UITabPage p in AllPages)
			{
				if (p == page) break;
				if (base.TabPages.Contains(p)) at++;
			}
			base.TabPages.Insert(at, page);
		}

		public new UITabPage SelectedTab
		{
			get { return base.SelectedTab as UITabPage; }
			set { base.SelectedTab = value; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			var h = SelectedTabChanged;
			if (h != null) h(this, new TabEventArgs());
		}

		public event TabEventHandler SelectedTabChanged;

		public TabStripAlignment TabStripAlignment
		{
			get { return alignment; }
			set
			{
				alignment = value;
				Alignment = value == TabStripAlignment.Bottom ? TabAlignment.Bottom
					: value == TabStripAlignment.Left ? TabAlignment.Left : TabAlignment.Top;
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		// Accepted and not drawn.
		public TabVisualStyle VisualStyle { get; set; }
		public UIFormatStyle PanelFormatStyle { get; } = new UIFormatStyle();
		public UIFormatStyle TabStripFormatStyle { get; } = new UIFormatStyle();
	}

	/// <summary>The pages of a UITab; adding a page that is there already does nothing.</summary>
	public class UITabPageCollection
	{
		private readonly UITab owner;

		internal UITabPageCollection(UITab owner) { this.owner = owner; }

		internal void Add(UITabPage page)
		{
			if (!owner.AllPages.Contains(page)) owner.AllPages.Add(page);
			if (page.TabVisible && !owner.BasePages.Contains(page)) owner.ShowPage(page, true);
		}

		public void AddRange(UITabPage[] pages)
		{
			foreach (UITabPage p in pages) Add(p);
		}
	}

	public class UITabPage : TabPage
	{
		private bool tabVisible = true;

		/// <summary>False takes the page out of its tab's strip.</summary>
		public bool TabVisible
		{
			get { return tabVisible; }
			set
			{
				tabVisible = value;
				UITab tab = Parent as UITab ?? owner;
				if (tab != null)
				{
					owner = tab;
					tab.ShowPage(this, value);
				}
			}
		}

		private UITab owner;

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent is UITab) owner = (UITab)Parent;
		}

		public Icon Icon { get; set; }
	}
}
