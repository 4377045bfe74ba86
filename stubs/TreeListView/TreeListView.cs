// Stands in for the third-party TreeListView control (System.Windows.Forms.TreeListView,
// TreeListViewItem, CheckBoxesTypes): a details list view whose items hold child items, shown
// indented under their parent while it is expanded. With RecursiveCheckboxes, checking an item
// checks its children. Only the members fmOperatorInforSetting uses.
using System.Collections.Generic;

namespace System.Windows.Forms
{
	public enum CheckBoxesTypes
	{
		None,
		RecursiveCheckboxes
	}

	public class TreeListView : ListView
	{
		private CheckBoxesTypes checkBoxes = CheckBoxesTypes.None;
		private readonly TreeListViewItemCollection items;

		public TreeListView()
		{
			items = new TreeListViewItemCollection(this);
			View = View.Details;
			FullRowSelect = true;
		}

		/// <summary>The top-level items; each holds its own child items.</summary>
		public new TreeListViewItemCollection Items
		{
			get { return items; }
		}

		public new CheckBoxesTypes CheckBoxes
		{
			get { return checkBoxes; }
			set
			{
				checkBoxes = value;
				base.CheckBoxes = value != CheckBoxesTypes.None;
			}
		}

		public void ExpandAll()
		{
			SetExpanded(items, true);
		}

		public void CollapseAll()
		{
			SetExpanded(items, false);
		}

		private void SetExpanded(TreeListViewItemCollection list, bool expanded)
		{
			foreach (TreeListViewItem item in list)
			{
				item.expanded = expanded;
				SetExpanded(item.Items, expanded);
			}
			Rebuild();
		}

		/// <summary>Lists the items that show: the top level, and the children of expanded items.</summary>
		internal void Rebuild()
		{
			BeginUpdate();
			base.Items.Clear();
			Add(items, 0);
			EndUpdate();
		}

		private void Add(TreeListViewItemCollection list, int level)
		{
			foreach (TreeListViewItem item in list)
			{
				item.IndentCount = level;
				base.Items.Add(item);
				if (item.expanded)
					Add(item.Items, level + 1);
			}
		}

		protected override void OnItemChecked(ItemCheckedEventArgs e)
		{
			TreeListViewItem item = e.Item as TreeListViewItem;
			if (item != null)
				item.Checked = item.Checked;
			base.OnItemChecked(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			TreeListViewItem item = FocusedItem as TreeListViewItem;
			if (item != null && item.Items.Count > 0)
			{
				item.expanded = !item.expanded;
				Rebuild();
			}
		}
	}

	public class TreeListViewItem : ListViewItem
	{
		internal bool expanded;
		private readonly TreeListViewItemCollection items;

		public TreeListViewItem(string text, int imageIndex) : base(text, imageIndex)
		{
			items = new TreeListViewItemCollection(this);
		}

		/// <summary>The child items.</summary>
		public TreeListViewItemCollection Items
		{
			get { return items; }
		}

		internal TreeListViewItemCollection owner;

		/// <summary>The tree list the item is in, through its parents.</summary>
		internal TreeListView Tree
		{
			get { return owner == null ? null : owner.Tree; }
		}

		/// <summary>Checked; with RecursiveCheckboxes the children take the same state.</summary>
		public new bool Checked
		{
			get { return base.Checked; }
			set
			{
				base.Checked = value;
				TreeListView tree = Tree;
				if (tree != null && tree.CheckBoxes == CheckBoxesTypes.RecursiveCheckboxes)
					foreach (TreeListViewItem child in items)
						child.Checked = value;
			}
		}
	}

	public class TreeListViewItemCollection : IEnumerable<TreeListViewItem>
	{
		private readonly List<TreeListViewItem> list = new List<TreeListViewItem>();
		private readonly TreeListView tree;
		private readonly TreeListViewItem parent;

		internal TreeListViewItemCollection(TreeListView tree)
		{
			this.tree = tree;
		}

		internal TreeListViewItemCollection(TreeListViewItem parent)
		{
			this.parent = parent;
		}

		internal TreeListView Tree
		{
			get { return tree ?? parent.Tree; }
		}

		public int Count
		{
			get { return list.Count; }
		}

		public TreeListViewItem this[int index]
		{
			get { return list[index]; }
		}

		public void Add(TreeListViewItem item)
		{
			item.owner = this;
			list.Add(item);
			if (Tree != null)
				Tree.Rebuild();
		}

		public IEnumerator<TreeListViewItem> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
