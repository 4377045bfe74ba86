/*
 * Keeps the TimeLine control in step with a data source reached through a CurrencyManager, and
 * publishes the control's events. When ListManager changes, the control detaches from the old
 * list, reloads its items and attaches to the new list. Change notifications then arrive in
 * dataListChanged or itemInSourceListChanged, which update m_ItemsTemp, m_Items and the row-group
 * tree under m_GroupRootSection and refresh the layout. While the control writes to the source
 * itself, it clears one of the allowDataSource* flags so that the resulting notification is not
 * applied a second time. BuildItemsStructure and LayoutChanged rebuild the row tree and flatten it
 * into m_MainLayout and m_layoutRows, which also size the vertical scroll bar.
 */
using Janus.Windows.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Security.Permissions;
using Janus.Windows.TimeLine.Internal;
using Janus.Windows.TimeLine.Design;
using Janus.Windows.Common.Layouts;
using System.Globalization;
namespace Janus.Windows.TimeLine
{
	public partial class TimeLine
	{
	/// <summary>
	/// Writes the item's start time, end time, text and every column value read from the layout
	/// back into the source row at item.SourceIndex. It then adds the item to m_Items only if the
	/// item passes the applied filter. Column values are looked up by position: with three columns
	/// the reader is asked for "Field0", "Field1" and "Field2". A null result leaves that field in
	/// the row unchanged.
	/// </summary>
	internal void AddItemFromLayout(TimeLineItem item, JanusLayoutReader reader)
	{
		// m_CurrencyManager must be set, and SourceIndex must point at an existing row of its
		// list.
		object listItem = m_CurrencyManager.List[item.SourceIndex];
		// For editable rows, the field writes are grouped into one edit that is committed by the
		// EndEdit call after the loop.
		if (listItem is IEditableObject)
			((IEditableObject)listItem).BeginEdit();
		setListItemPropertyValue(listItem, StartTimeField, item.StartTime);
		setListItemPropertyValue(listItem, EndTimeField, item.EndTime);
		setListItemPropertyValue(listItem, DescriptionField, item.Text);
		int fieldIndex = 0;
		foreach (TimeLineField field in m_Columns)
		{
			object value = JanusLayoutReader.GetPropertyValue(reader, "Field" + fieldIndex, field.Type, null);
			if (value != null)
				setListItemPropertyValue(listItem, field.DataMember, value);
			fieldIndex++;
		}
		if (listItem is IEditableObject)
			((IEditableObject)listItem).EndEdit();
		// When no filter is applied, every item read from the layout is added and resorted into
		// m_Items.
		if (this.FilterConditionApplied == null || this.FilterConditionApplied.IsValid(item))
			m_Items.AddAndResort(item);
	}

	/// <summary>
	/// Assigning a different manager moves the change subscription from the old list to the new one
	/// and reloads all items.
	/// </summary>
	internal CurrencyManager ListManager
	{
		get
		{
			return m_CurrencyManager;
		}
		set
		{
			// Reassigning the same manager is ignored, so handlers are never attached twice and no
			// reload happens.
			if (m_CurrencyManager != value)
			{
				if (m_CurrencyManager != null)
				{
					// Detaching repeats the type test used when attaching, so the handler is
					// removed from the same event it was added to.
					if (typeof(IBindingList).IsAssignableFrom(m_CurrencyManager.List.GetType()))
					{
						m_BindingList = (IBindingList)m_CurrencyManager.List;
						m_BindingList.ListChanged -= new ListChangedEventHandler(dataListChanged);
					}
					else
					{
						m_CurrencyManager.ItemChanged -= new ItemChangedEventHandler(itemInSourceListChanged);
					}
				}
				m_CurrencyManager = value;
				// Items are loaded before the new subscription is made, so the handlers only see
				// changes made after the load.
				LoadItems();
				if (m_CurrencyManager != null)
				{
					// Lists that implement IBindingList report adds, deletes, moves and resets
					// through ListChanged. Other lists are watched only through the manager's
					// ItemChanged event.
					if (typeof(IBindingList).IsAssignableFrom(m_CurrencyManager.List.GetType()))
					{
						m_BindingList = (IBindingList)m_CurrencyManager.List;
						m_BindingList.ListChanged += new ListChangedEventHandler(dataListChanged);
					}
					else
					{
						m_CurrencyManager.ItemChanged += new ItemChangedEventHandler(itemInSourceListChanged);
					}
				}
			}
		}
	}

	#region SelectionChanged event

	/// <summary>
	/// Internal entry point for raising SelectedItemsChanged. Unlike the item Fire helpers, it
	/// ignores m_SuppressItemEvents.
	/// </summary>
	internal void FireSelectedItemsChanged()
	{
		OnSelectedItemsChanged(EventArgs.Empty);
	}

	/// <summary>
	/// Handlers are stored in the inherited Events list under the key s_SelectedItemsChanged. The
	/// other events in this file follow the same pattern, each with its own key.
	/// </summary>
	[DescriptionAttribute("Event fired when the SelectedItems collection of the TimeLine is changed.")]
		public event System.EventHandler SelectedItemsChanged
	{
		add
		{
			Events.AddHandler(s_SelectedItemsChanged, value);
		}
		remove
		{
			Events.RemoveHandler(s_SelectedItemsChanged, value);
		}
	}

		protected virtual void OnSelectedItemsChanged(System.EventArgs e)
	{
		// The lookup returns null when no handler is registered. Otherwise it returns a single
		// delegate that combines all subscribers.
		EventHandler handler = (EventHandler)Events[s_SelectedItemsChanged];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region EditingItem event

	/// <summary>
	/// Handlers receive ItemCancelEventArgs and can set Cancel to refuse the edit.
	/// </summary>
	[DescriptionAttribute("Event raised when a TimeLineItem in the TimeLine control is clicked in the edit area.")]
		public event ItemCancelEventHandler EditingItem
	{
		add
		{
			Events.AddHandler(s_EditingItem, value);
		}
		remove
		{
			Events.RemoveHandler(s_EditingItem, value);
		}
	}

		protected virtual void OnEditingItem(ItemCancelEventArgs e)
	{
		ItemCancelEventHandler handler = (ItemCancelEventHandler)Events[s_EditingItem];
		if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region FormattingGroupRow event

	/// <summary>
	/// Raised once per group row by FormatGroupRows, after CreateGroupRows has built the rows.
	/// </summary>
	[DescriptionAttribute("Event fired each time a TimeLineGroupRow is loaded for display")]
		public event FormattingGroupRowEventHandler FormattingGroupRow
	{
		add
		{
			Events.AddHandler(s_FormattingGroupRow, value);
		}
		remove
		{
			Events.RemoveHandler(s_FormattingGroupRow, value);
		}
	}

		protected virtual void OnFormattingGroupRow(FormattingGroupRowEventArgs e)
	{
		FormattingGroupRowEventHandler handler = (FormattingGroupRowEventHandler)Events[s_FormattingGroupRow];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region FilterApplied event

		public event System.EventHandler FilterApplied
	{
		add
		{
			Events.AddHandler(s_FilterApplied, value);
		}
		remove
		{
			Events.RemoveHandler(s_FilterApplied, value);
		}
	}

		protected virtual void OnFilterApplied(System.EventArgs e)
	{
		EventHandler handler = (EventHandler)Events[s_FilterApplied];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region ItemRead event

	[DescriptionAttribute("Event fired when a row in the data source is read resulting in the creation of a new TimeLineItem.")]
		public event ItemEventHandler ItemRead
	{
		add
		{
			Events.AddHandler(s_ItemRead, value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemRead, value);
		}
	}

		protected virtual void OnItemRead(ItemEventArgs e)
	{
		ItemEventHandler handler = (ItemEventHandler)Events[s_ItemRead];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region ApplyingFilter event

	/// <summary>
	/// Handlers can set Cancel to stop the filter from being applied.
	/// </summary>
	[DescriptionAttribute("Occurs before the items in the control are filtered.")]
		public event System.ComponentModel.CancelEventHandler ApplyingFilter
	{
		add
		{
			Events.AddHandler(s_ApplyingFilter, value);
		}
		remove
		{
			Events.RemoveHandler(s_ApplyingFilter, value);
		}
	}

		protected virtual void OnApplyingFilter(CancelEventArgs e)
	{
		CancelEventHandler handler = (CancelEventHandler)Events[s_ApplyingFilter];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region ValidatingItemText event

	[DescriptionAttribute("Event fired when when the Text of the item is being changed by the user.")]
		public event ValidatingItemTextEventHandler ValidatingItemText
	{
		add
		{
			Events.AddHandler(s_ValidatingItemText, value);
		}
		remove
		{
			Events.RemoveHandler(s_ValidatingItemText, value);
		}
	}

		protected virtual void OnValidatingItemText(ValidatingItemTextEventArgs e)
	{
		ValidatingItemTextEventHandler handler = (ValidatingItemTextEventHandler)Events[s_ValidatingItemText];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region DroppingItem event

	[DescriptionAttribute("Event fired when the item is about to be dropped.")]
		public event DroppingItemEventHandler DroppingItem
	{
		add
		{
			Events.AddHandler(s_DroppingItem, value);
		}
		remove
		{
			Events.RemoveHandler(s_DroppingItem, value);
		}
	}

		protected virtual void OnDroppingItem(DroppingItemEventArgs e)
	{
		DroppingItemEventHandler handler = (DroppingItemEventHandler)Events[s_DroppingItem];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region ItemDrag event

	[DescriptionAttribute("Event fired when an item is dragged in the TimeLine control.")]
		public event ItemDragEventHandler ItemDrag
	{
		add
		{
			Events.AddHandler(s_ItemDrag, value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemDrag, value);
		}
	}

		protected virtual void OnItemDrag(ItemDragEventArgs e)
	{
		ItemDragEventHandler handler = (ItemDragEventHandler)Events[s_ItemDrag];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region DraggingItem event

	[DescriptionAttribute("Event fired when an item is been dragged in the TimeLine control.")]
		public event DraggingItemEventHandler DraggingItem
	{
		add
		{
			Events.AddHandler(s_DraggingItem, value);
		}
		remove
		{
			Events.RemoveHandler(s_DraggingItem, value);
		}
	}

		protected virtual void OnDraggingItem(DraggingItemEventArgs e)
	{
		DraggingItemEventHandler handler = (DraggingItemEventHandler)Events[s_DraggingItem];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region AddingItem event

	[DescriptionAttribute("Event fired when a TimeLineItem is about to be added to the Items collection")]
		public event ItemCancelEventHandler AddingItem
	{
		add
		{
			Events.AddHandler(s_AddingItem, value);
		}
		remove
		{
			Events.RemoveHandler(s_AddingItem, value);
		}
	}
	/// <summary>
	/// Returns true when the add may go ahead, which is the negation of the Cancel flag set by
	/// handlers. A handler that sets Cancel = true makes this return false. While
	/// m_SuppressItemEvents is set, it returns true without raising the event.
	/// </summary>
	internal bool FireAddingItem(TimeLineItem e)
	{
		if (m_SuppressItemEvents)
			return true;
		ItemCancelEventArgs arg = new ItemCancelEventArgs(e);
		this.OnAddingItem(arg);		
		return !arg.Cancel;
	}
		protected virtual void OnAddingItem(ItemCancelEventArgs e)
	{
		ItemCancelEventHandler handler = (ItemCancelEventHandler)Events[s_AddingItem];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion
	#region ItemChanging event

	[DescriptionAttribute("Event fired when one of the TimeLineItem objects in the Items collection is changing in one its properties")]
		public event ItemChangeCancelEventHandler ItemChanging
	{
		add
		{
			Events.AddHandler(s_ItemChanging, value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemChanging, value);
		}
	}
	/// <summary>
	/// The caller's args object is passed through unchanged, so the caller reads Cancel from it
	/// afterwards. While events are suppressed, Cancel keeps whatever value the caller gave it.
	/// </summary>
	internal void FireItemChanging(ItemChangeCancelEventArgs e)
	{
		if (m_SuppressItemEvents)
			return;
		this.OnItemChanging(e);
	}
		protected virtual void OnItemChanging(ItemChangeCancelEventArgs e)
	{
		ItemChangeCancelEventHandler handler = (ItemChangeCancelEventHandler)Events[s_ItemChanging];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion
	#region ItemChanged event

	[DescriptionAttribute("Event fired when one of the TimeLineItem objects in the Items collection has changed in one its properties")]
		public event ItemChangeEventHandler ItemChanged
	{
		add
		{
			Events.AddHandler(s_ItemChanged, value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemChanged, value);
		}
	}
	/// <summary>
	/// Builds the args from the item and the kind of change. Nothing is raised while
	/// m_SuppressItemEvents is set.
	/// </summary>
	internal void FireItemChanged(TimeLineItem item, ItemChange change)
	{
		if (m_SuppressItemEvents)
			return;
		ItemChangeEventArgs args = new ItemChangeEventArgs(item, change);
		this.OnItemChanged(args);		
	}
		protected virtual void OnItemChanged(ItemChangeEventArgs e)
	{
		ItemChangeEventHandler handler = (ItemChangeEventHandler)Events[s_ItemChanged];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion
	#region ItemAdded event

	[DescriptionAttribute("Event fired when a TimeLineItem was added to the Items collection")]
		public event ItemEventHandler ItemAdded
	{
		add
		{
			Events.AddHandler(s_ItemAdded, value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemAdded, value);
		}
	}
		protected virtual void OnItemAdded(ItemEventArgs e)
	{
		ItemEventHandler handler = (ItemEventHandler)Events[s_ItemAdded];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion
	#region ItemRemoved event

	[DescriptionAttribute("Event fired when a TimeLineItem was removed from the Items collection")]
		public event ItemEventHandler ItemRemoved
	{
		add
		{
			Events.AddHandler(s_ItemRemoved, value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemRemoved, value);
		}
	}
	/// <summary>
	/// Internal overload that takes a bare item, wraps it in ItemEventArgs and calls the protected
	/// virtual overload. It does nothing while events are suppressed.
	/// </summary>
	internal void OnItemRemoved(TimeLineItem e)
	{
		if (m_SuppressItemEvents)
			return;
		ItemEventArgs arg = new ItemEventArgs(e);
		OnItemRemoved(arg);
	}
	internal void OnItemAdded(TimeLineItem e)
	{
		if (m_SuppressItemEvents)
			return;
		ItemEventArgs arg = new ItemEventArgs(e);
		OnItemAdded(arg);
	}
		protected virtual void OnItemRemoved(ItemEventArgs e)
	{
		ItemEventHandler handler = (ItemEventHandler)Events[s_ItemRemoved];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion
	#region RemovingItem event
	[DescriptionAttribute("Event fired when a TimeLineItem is about to be removed from the Items collection.")]
		public event ItemCancelEventHandler RemovingItem
	{
		add
		{
			Events.AddHandler(s_RemovingItem, value);
		}
		remove
		{
			Events.RemoveHandler(s_RemovingItem, value);
		}
	}
	/// <summary>
	/// Returns true when removal may proceed. Suppressed events always allow the removal.
	/// </summary>
	internal bool OnRemovingItem(TimeLineItem e)
	{
		if (m_SuppressItemEvents)
			return true;
		ItemCancelEventArgs arg = new ItemCancelEventArgs(e);
		OnRemovingItem(arg);
		return !arg.Cancel;
	}
		protected virtual void OnRemovingItem(ItemCancelEventArgs e)
	{
		ItemCancelEventHandler handler = (ItemCancelEventHandler)Events[s_RemovingItem];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion
	#region LayoutLoad event

	[DescriptionAttribute("Occurs after a layout is loaded.")]
		public event System.EventHandler LayoutLoad
	{
		add
		{
			Events.AddHandler(s_LayoutLoad , value);
		}
		remove
		{
			Events.RemoveHandler(s_LayoutLoad , value);
		}
	}

		protected virtual void OnLayoutLoad(System.EventArgs e)
	{
		EventHandler handler = (EventHandler)Events[s_LayoutLoad];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region CurrentLayoutChanged event

	[DescriptionAttribute("Occurs after the CurrentLayout property has changed.")]
		public event System.EventHandler CurrentLayoutChanged
	{
		add
		{
			Events.AddHandler(s_CurrentLayoutChanged, value);
		}
		remove
		{
			Events.RemoveHandler(s_CurrentLayoutChanged, value);
		}
	}

		protected virtual void OnCurrentLayoutChanged(System.EventArgs e)
	{
		EventHandler handler = (EventHandler)Events[s_CurrentLayoutChanged];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region FirstDateChanged event

	[DescriptionAttribute("Event fired when FirstDate property of the TimeLine changes.")]
		public event System.EventHandler FirstDateChanged
	{
		add
		{
			Events.AddHandler(s_FirstDateChanged, value);
		}
		remove
		{
			Events.RemoveHandler(s_FirstDateChanged, value);
		}
	}

		protected virtual void OnFirstDateChanged(System.EventArgs e)
	{
		EventHandler handler = (EventHandler)Events[s_FirstDateChanged];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region CurrentLayoutChanging event

	[DescriptionAttribute("Occurs before the CurrentLayout property changes")]
		public event System.ComponentModel.CancelEventHandler CurrentLayoutChanging
	{
		add
		{
			Events.AddHandler(s_CurrentLayoutChanging, value);
		}
		remove
		{
			Events.RemoveHandler(s_CurrentLayoutChanging, value);
		}
	}

		protected virtual void OnCurrentLayoutChanging(CancelEventArgs e)
	{
		CancelEventHandler handler = (CancelEventHandler)Events[s_CurrentLayoutChanging];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region ItemEdited event

	[DescriptionAttribute("Event fired when the edit operation of a TimeLineItem in the TimeLine is ended")]
		public event ItemEventHandler ItemEdited
	{
		add
		{
			Events.AddHandler(s_ItemEdited, value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemEdited, value);
		}
	}

		protected virtual void OnItemEdited(ItemEventArgs e)
	{
		ItemEventHandler handler = (ItemEventHandler)Events[s_ItemEdited];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	#region ItemsLoaded event

	[DescriptionAttribute("Event fired after the items collection is loaded using the LoadItems methos.")]
		public event System.EventHandler ItemsLoaded
	{
		add
		{
			Events.AddHandler(s_ItemsLoaded   , value);
		}
		remove
		{
			Events.RemoveHandler(s_ItemsLoaded   , value);
		}
	}

		protected virtual void OnItemsLoaded(System.EventArgs e)
	{
		EventHandler handler = (EventHandler)Events[s_ItemsLoaded];
			if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion

	/// <summary>
	/// Removes the item's row from the source and its row group from the tree.
	/// allowDataSourceWriting is cleared first, so the ItemDeleted notification raised by RemoveAt
	/// does not also remove the item from m_ItemsTemp. The flag is set back to true at the end,
	/// even when no manager is bound.
	/// </summary>
	private void removeItemFromSource(TimeLineItem item)
	{
		if (m_CurrencyManager != null)
		{
			allowDataSourceWriting = false;
			m_CurrencyManager.RemoveAt(item.SourceIndex);
			if (m_RowsRoot != null)
			{
				// The row group is found by the item's source index. The group is detached, its
				// cached rows are cleared and the root group is recomputed.
				TimeLineRowGroup rowGroup = m_RowsRoot.FindRow(item.SourceIndex);
				if (rowGroup != null)
				{
					m_RowsRoot.RemoveRowGroup(rowGroup);
					rowGroup.ClearCachedRows();
					m_GroupRootSection.UpdateRootGroup();
				}
			}
			m_CurrencyManager.EndCurrentEdit();
		}
		allowDataSourceWriting = true;
	}
	
	/// <summary>
	/// AddNew creates a row and makes it Current, and the item's fields are then written into that
	/// row and committed. allowDataSourceRowChanges stays false meanwhile, so the ItemAdded
	/// notification is not turned into a second TimeLineItem. The item is placed in the row tree
	/// only if it passes the applied filter.
	/// </summary>
	private void insertItemToSource(TimeLineItem item)
	{
		if (m_CurrencyManager != null)
		{
			allowDataSourceRowChanges = false;
			m_CurrencyManager.AddNew();
			object currentItem = m_CurrencyManager.Current;
			setListItemPropertyValue(currentItem, StartTimeField, item.StartTime);
			setListItemPropertyValue(currentItem, EndTimeField, item.EndTime);
			setListItemPropertyValue(currentItem, DescriptionField, item.Text);
			m_CurrencyManager.EndCurrentEdit();
			if (this.FilterConditionApplied == null || this.FilterConditionApplied.IsValid(item))
				addItemToRoot(item);
		}
		allowDataSourceRowChanges = true;
	}
	/// <summary>
	/// Rebuilds the row group attached to the item while allowDataSourceChanging is false, so
	/// ItemChanged notifications and Refetch calls arriving during the rebuild are ignored. The
	/// rebuild steps match updateItemInInternalStructure.
	/// </summary>
	private void changeItemInSource(TimeLineItem item)
	{
		if (m_CurrencyManager != null)
		{
			allowDataSourceChanging = false;
			if (m_RowsRoot != null)
			{
				TimeLineRowGroup rowGroup = m_RowsRoot.FindRowGroup(item.AttachedRowID);
				if (rowGroup != null)
				{
					// Item rows are always rebuilt. Group rows are rebuilt only when no grouping
					// is defined.
					if (!rowGroup.IsGroup() || m_Groups.Count <= 0)
					{
						rowGroup.ClearCachedRows();
						rowGroup.LoadRows(m_GroupRootSection);
						// With no groups, the row goes straight into the root. Otherwise
						// PlaceInGroup positions it by its group values, which may have changed
						// with the edit.
						if (m_Groups.Count <= 0)
							m_GroupRootSection.GetRows().PlaceInRoot(rowGroup);
						else
							m_GroupRootSection.GetRows().PlaceInGroup(rowGroup);
					}
				}
			}
		}
		allowDataSourceChanging = true;
	}
	/// <summary>
	/// Rebuilds the cached rows of the row group whose id is itemIndex and re-places it in the
	/// tree. It does nothing before BuildItemsStructure has created m_RowsRoot.
	/// </summary>
	private void updateItemInInternalStructure(int itemIndex)
	{
		if (m_RowsRoot == null)
			return;
		TimeLineRowGroup rowGroup = m_RowsRoot.FindRowGroup(itemIndex);
		if (rowGroup != null)
		{
			if (!rowGroup.IsGroup() || m_Groups.Count <= 0)
			{
				rowGroup.ClearCachedRows();
				rowGroup.LoadRows(m_GroupRootSection);
				if (m_Groups.Count <= 0)
					m_GroupRootSection.GetRows().PlaceInRoot(rowGroup);
				else
					m_GroupRootSection.GetRows().PlaceInGroup(rowGroup);
			}
		}
	}
	/// <summary>
	/// Re-reads a single item's row group and refreshes the layout. A null item is ignored, and so
	/// is any call made while the control is writing a change to the source itself.
	/// </summary>
	public void Refetch(TimeLineItem item)
	{
		if (item == null)
			return;
		if (allowDataSourceChanging)
		{
			updateItemInInternalStructure(item.AttachedRowID);
			this.RefreshLayout();
		}
	}
	private void itemInSourceListChanged(object sender, ItemChangedEventArgs e)
	{
		// CurrencyManager reports an index of -1 when the whole list has changed. In that case
		// both item collections are cleared and reloaded, instead of a single row being rebuilt.
		if (e.Index != -1)
		{
			if (allowDataSourceChanging)
			{
				updateItemInInternalStructure(e.Index);
				this.RefreshLayout();
			}
		}
		else
		{
			m_Items.ClearAll();
			m_ItemsTemp.ClearAll();
			LoadItems();
		}
	}
	/// <summary>
	/// Creates a row group for the item and inserts it into the tree, then recomputes the root
	/// group. With grouping defined, it is added to m_RowsRoot and then moved into its group.
	/// Without grouping, it is placed directly in the root. It does nothing before the root section
	/// exists.
	/// </summary>
	private void addItemToRoot(TimeLineItem item)
	{
		if (m_GroupRootSection != null)
		{
			TimeLineRowGroup rowGroup = new TimeLineRowGroup(m_GroupRootSection, SectionType.Item, item , false); 
			if (m_Groups.Count > 0)
			{
				m_RowsRoot.AddRow(rowGroup);
				m_GroupRootSection.GetRows().PlaceInGroup(rowGroup);
			}
			else
			{
				m_GroupRootSection.GetRows().PlaceInRoot(rowGroup);
			}
			m_GroupRootSection.UpdateRootGroup();
		}

	}

	/// <summary>
	/// Handles IBindingList notifications for the bound list. Each kind of change runs only while
	/// its allow flag is set, except moves and resets.
	/// </summary>
	private void dataListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
	{
		System.ComponentModel.ListChangedType changeType = e.ListChangedType;
		// A move with a negative old index is treated as an addition at NewIndex. For example,
		// OldIndex -1 and NewIndex 5 adds a row at position 5.
		if (changeType == System.ComponentModel.ListChangedType.ItemMoved && e.OldIndex < 0)
			changeType = System.ComponentModel.ListChangedType.ItemAdded;
		switch (changeType)
		{
			case System.ComponentModel.ListChangedType.ItemAdded:
				if (allowDataSourceRowChanges)
				{
					// Check if we created this item because the AddNew
					object o = m_CurrencyManager.List[e.NewIndex];
					// A DataRowView still in its new state is skipped here. Only rows that are no
					// longer IsNew become items.
					if (o is System.Data.DataRowView)
					{
						System.Data.DataRowView drv = (System.Data.DataRowView)o;
						if (drv.IsNew)
							return;
					}
	
					// Every added row gets an entry in m_ItemsTemp at its source index. m_Items
					// and the row tree receive it only if it passes the filter.
					TimeLineItem x = new TimeLineItem();
					m_ItemsTemp.Add(x, e.NewIndex);
					if ((this.FilterConditionApplied != null) && (!this.FilterConditionApplied.IsValid(x)))
						return;
					m_Items.AddAndResort(x);
					addItemToRoot(x);
					this.RefreshLayout();
					
				}
				
				break;
			case System.ComponentModel.ListChangedType.ItemChanged:
				if (allowDataSourceChanging)
				{
					updateItemInInternalStructure(e.NewIndex);
					this.RefreshLayout();					
				}
				break;
			case System.ComponentModel.ListChangedType.ItemDeleted:
				if (allowDataSourceWriting)
				{
					try
					{
						// Only m_ItemsTemp is updated here. Any exception from RemoveItemAt is
						// caught and discarded, so the handler returns normally to the list that
						// raised the event.
						m_ItemsTemp.RemoveItemAt(e.NewIndex);
					}
					catch
					{
					}
				}
				break;
			case System.ComponentModel.ListChangedType.ItemMoved:
				// Repositions the entry in m_ItemsTemp, then recomputes the root group and
				// redraws.
				m_ItemsTemp.ReOrder(e.OldIndex, e.NewIndex);
				m_GroupRootSection.UpdateRootGroup();
				this.RefreshLayout();	
				break;
			case System.ComponentModel.ListChangedType.Reset:
				// A reset discards both collections, reloads everything from the source and raises
				// ItemsLoaded.
				m_ItemsTemp.ClearAll();
				m_Items.ClearAll();
				LoadItems();
				RaiseItemsLoaded();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Recomputes values for the root level using a temporary Graphics, rebuilds the flattened
	/// layout and raises ItemsLoaded. It does nothing until BuildItemsStructure has created
	/// m_RootLevel.
	/// </summary>
	internal void CalculateTimeBoundsUsingLevels()
	{
		if (m_RootLevel != null)
		{
			Graphics g = base.CreateGraphics();			
			this.CalculateValue(g, m_GroupRootSection.GetRows(), m_RootLevel);
			g.Dispose();g = null;
			
			
			this.LayoutChanged();			
			this.RaiseItemsLoaded();
		}
	}
	/// <summary>
	/// Collects the group rows for the Group-type entries directly under m_GroupRootSection. Each
	/// one is looked up by its group value and group index, and lookups that return null are
	/// skipped. Without grouping, the result is an empty array.
	/// </summary>
	public TimeLineGroupRow[] GetGroupRows()
	{
		ArrayList l = new ArrayList();
		if (m_Groups.Count > 0)
		{
			TimeLineGroupRow tr = null;
			
			foreach (TimeLineRowGroup jrg in m_GroupRootSection.GetRows())
			{
				if(jrg.GetSectionType() == SectionType.Group)
				{
					tr = getTimeLineGroupRow(jrg.GetGroupValue(),jrg.GetGroup().Index);
					if( tr!= null)
						l.Add(tr);
				}
			}
		}
		TimeLineGroupRow[] rows = new TimeLineGroupRow[l.Count];
		for(int i=0;i<l.Count; ++i)
		{
			TimeLineGroupRow gtl = (TimeLineGroupRow)l[i];
			rows[i] = gtl;
		}
		return rows;
	}
	#region BuildItemsStructure method
	/// <summary>
	/// Rebuilds the whole row tree from m_Items. Each item's group values are kept temporarily in
	/// item.Data, indexed by group FieldIndex, while CreateSortedByStructure orders the rows, and
	/// Data is cleared at the end. m_StartSection is reset so that LayoutChanged starts again from
	/// the first row.
	/// </summary>
	private void BuildItemsStructure()
	{
		m_StartSection = null;
		m_GroupRootSection = new TimeLineRowGroup(this, SectionType.Root, null, true);
		TimeLineRowGroup l = null;
		foreach(TimeLineItem dr in m_Items)
		{
			l = new TimeLineRowGroup(m_GroupRootSection, SectionType.Item, dr, false);
			// Data has one slot per group. With two groups whose FieldIndex values are 0 and 1, it
			// has length 2, so every FieldIndex must lie between 0 and Count-1.
			dr.Data = new object[m_Groups.Count];
			foreach(TimeLineGroup group in this.m_Groups)
			{
				dr.Data.SetValue(getGroupRowValue(dr,group.Field), group.FieldIndex);
			}
			m_GroupRootSection.GetRows().AddRow(l);			
		}
		// m_RowsRoot refers to the same collection as the root section's rows, so later additions
		// through either name reach the same list.
		m_RowsRoot = m_GroupRootSection.GetRows();
		if (m_LayoutCollection != null)
			m_LayoutCollection.Clear();
		else
			m_LayoutCollection = new TimeLineLayoutCollection();
		m_GroupRootSection.GetRows().CreateSortedByStructure();
		m_RootLevel = new TimeLineLayout(SectionType.Root, m_GroupRootSection, null);
		Graphics g = base.CreateGraphics();
		
		// FormattingGroupRow handlers run before values are calculated and before the layout is
		// flattened.
		FormatGroupRows();
		CalculateValue(g,m_GroupRootSection.GetRows(),m_RootLevel);
		g.Dispose();
		g = null;
		LayoutChanged();
		layouts_calculated = false;
		// Drops the temporary group values stored above.
		foreach(TimeLineItem i in m_Items)
			i.Data = null;
	}
	/// <summary>
	/// Builds the group rows, then raises FormattingGroupRow once for each of them.
	/// </summary>
	internal void FormatGroupRows()
	{
		CreateGroupRows();
		foreach(TimeLineGroupRow row in m_GroupRows)
		{
			FormattingGroupRowEventArgs args = new FormattingGroupRowEventArgs(row);
			OnFormattingGroupRow(args);
		}
	}
	#endregion
	
	/// <summary>
	/// Restores styles and presentation settings to their defaults and replaces the items, columns,
	/// filters, groups and group header totals with new empty collections. Most values are assigned
	/// straight to fields, so setter side effects run only for the few members assigned through
	/// properties, such as BackColor and BorderStyle. The recalculation flags are set and the
	/// control is invalidated.
	/// </summary>
	public void Reset()
	{	
		m_DataStyle.Reset();
		m_CellStyle.Reset();
		m_HeaderStyle.Reset();
		m_InvalidDateStyle.Reset();
		m_OutOfRangeDateStyle.Reset();
		m_ShadowStyle.Reset();
		m_SelectedStyle.Reset();
		this.BackgroundImage = null;
		this.m_BackgroundImageDrawMode = BackgroundImageDrawMode.Stretch;
		this.BorderStyle = Janus.Windows.TimeLine.BorderStyle.SunkenLight3D;
		this.m_BorderStyleAlpha = 255;
		this.m_ControlGlassBorder = AlphaMode.Opaque;
		this.m_ControlGlassEffect = AlphaMode.Empty;
		this.m_HideSelectionAlpha = 0f;
		this.m_HorizontalLineAlphaMode = AlphaMode.Empty;
		this.m_LastGroupRowTotalOffset = -1;
		this.m_LevelsHeight = 20;
		this.m_LevelHeaderStyle = Appearance.Light3D;
		this.m_ItemsLineStyle = Janus.Windows.TimeLine.ItemsLineStyle.None;
		this.m_LevelSeparatorWidth = -1;
		this.BackColor = SystemColors.Window;
		this.m_LevelSeparatorColor = SystemColors.Window;
		this.m_UseThemes = true;
		this.FlatBorderColor = SystemColors.ControlDark;
		this.m_UseFlatBorders = true;
		this.ThemedAreas = ThemedArea.All;
		base.ScrollbarDrawingMode.Reset();
		this.m_Resort = true;
		this.m_ShowLastGroupAsRowHeader = true;
		this.m_StartWeekDate = DayOfWeek.Sunday;
		this.m_HideSelection = Janus.Windows.TimeLine.HideSelection.HighlightInactive;
		this.m_ItemsImageSource = Janus.Windows.TimeLine.ImageSource.ExternalImageList;
		this.m_ItemsPrefix = string.Empty;;
		this.m_ItemsSuffix = string.Empty;
		// Subtracting a month from FirstDate, or adding a year to LastDate, stays within
		// DateTime's range.
		this.m_FirstDate = DateTime.MinValue.AddMonths(1);
		this.m_LastDate = DateTime.MaxValue.AddYears(-1);
		this.MouseWheelBehavior = MouseWheelBehavior.Automatic;
		this.VerticalScrollBar = VerticalScrollBar.Automatic;
		this.m_CalculateWeeksBasedOn = System.Globalization.CalendarWeekRule.FirstDay;
		this.m_BundleCaptionFormat = "Year";
		this.m_ImageList = null;
		this.m_ImageCache = null;
		m_GroupHeaderTotals = new TimeLineGroupHeaderTotalCollection(this);
		m_ItemsTemp = new TimeLineItemCollection(this, false);
		m_Items = new TimeLineItemCollection(this,true);
		m_Columns = new TimeLineFieldCollection(this);
		m_FilterCollection = new TimeLineStoredFilterCollection(this);
		m_Groups = new TimeLineGroupCollection(this);
		m_FilterConditionApplied = null;
		calculateTimeBounds = true;
		calculateGroupHeaders = true;
		layouts_calculated = true;
		Invalidate();
	}


	#region Presentation properties
	
	[DefaultValue("")]
	[DescriptionAttribute("Represents the string displayed before the text of the items.")]
	[Category("TimeLine Items")]
		public string ItemsPrefix
	{
		get
		{
			return m_ItemsPrefix;
		}
		// A redraw happens only when the value actually differs. Prefix changes alter the
		// displayed item text, so the values are recomputed.
		set
		{
			if (m_ItemsPrefix != value)
			{
				m_ItemsPrefix = value;
				CalculateTimeBoundsUsingLevels();
			}
		}
	}
	
	[Category("TimeLine Items")]
		[DefaultValue("")]
		[DescriptionAttribute("Represents the string displayed after the text of the items.")]
		public string ItemsSuffix
	{
		get
		{
			return m_ItemsSuffix;
		}
		set
		{
			if (m_ItemsSuffix != value)
			{
				m_ItemsSuffix = value;
				CalculateTimeBoundsUsingLevels();
			}
		}
	}
	
	[Category("TimeLine Items")]
	[DefaultValue(ItemToolTip.UseToolTipText)]
	[DescriptionAttribute("Specifies what will be the text for the tooltip of the items")]
		public ItemToolTip ItemToolTip
	{
		get
		{
			return m_ItemsToolTip;
		}
		// The new value is stored without triggering a recalculation or a repaint.
		set
		{
			m_ItemsToolTip =value;
		}
	}
			
	#endregion

	/// <summary>
	/// Marks every group layout as expanded, then re-flattens the layout, recomputes the available
	/// space and repaints. Only layouts currently in m_LayoutCollection are affected.
	/// </summary>
	public void ExpandGroups()
	{
		foreach(TimeLineLayout layout in m_LayoutCollection)
		{
			if (layout.GetSectionType() == SectionType.Group)
				layout.GetRowGroup().SetExpanded(true);
		}
		LayoutChanged();
		CalculateAvailableSpace();
		Invalidate();
	}
	public void CollapseGroups()
	{
		foreach(TimeLineLayout layout in m_LayoutCollection)
		{
			if (layout.GetSectionType() == SectionType.Group)
				layout.GetRowGroup().SetExpanded(false);
		}
		LayoutChanged();
		CalculateAvailableSpace();
		Invalidate();
	}
	/// <summary>
	/// Groups are matched by reference, so only layouts created for this exact TimeLineGroup
	/// instance collapse.
	/// </summary>
	public void CollapseGroup(TimeLineGroup group)
	{
		foreach(TimeLineLayout layout in m_LayoutCollection)
		{
			if (layout.GetSectionType() == SectionType.Group && layout.GetRowGroup().GetGroup() == group)
				layout.GetRowGroup().SetExpanded(false);
		}
		LayoutChanged();
		CalculateAvailableSpace();
		Invalidate();
	}
	public void ExpandGroup(TimeLineGroup group)
	{
		foreach(TimeLineLayout layout in m_LayoutCollection)
		{
			if (layout.GetSectionType() == SectionType.Group && layout.GetRowGroup().GetGroup() == group)
				layout.GetRowGroup().SetExpanded(true);
		}
		LayoutChanged();
		CalculateAvailableSpace();
		Invalidate();
	}

	/// <summary>
	/// Flattens m_LayoutCollection into m_MainLayout, the visible rows in display order, and
	/// m_layoutRows, the item layout sections with the row each one is drawn in. It then clamps the
	/// start row and sets the scroll bounds.
	/// </summary>
	private void LayoutChanged()
	{

		m_MainLayout = new ArrayList();
		m_layoutRows = new ArrayList();
		if (m_LayoutCollection.Count == 0)
			return;
		// render tracks whether the most recent group was expanded, and lastTotal holds that
		// group's FieldIndex.
		bool render = true;
		int lastTotal = 0;
		foreach(TimeLineLayout layout in m_LayoutCollection)
		{
			if (layout.GetSectionType() == SectionType.Group)
			{
				
				// A group is visited when its parent is expanded, or when its level is the same as
				// or shallower than the last group's. For example, with levels 0 and 1, a
				// collapsed level-0 group hides its level-1 children (1 > 0), but the next level-0
				// group is shown (0 <= 0).
				if (render ||layout.GetRowGroup().GetGroup().FieldIndex <= lastTotal)
				{
					layout.SetRowIndex(this.m_MainLayout.Count);
					// When the deepest group level is shown as a row header, it gets no row of its
					// own and its contents always render. Its items get the index that the next
					// added row would take.
					if (!(layout.GetRowGroup().GetGroup().FieldIndex == this.m_Groups.Count - 1 && ShowLastGroupAsRowHeader))
					{
						this.m_MainLayout.Add(layout);			
						render = layout.IsExpanded();						
					}
					else
					{
						render =true;
					}
					lastTotal = layout.GetRowGroup().GetGroup().FieldIndex;
					// Item sections are collected only when the group's rows have no layout
					// section of their own, and only while rendering.
					if (layout.GetRowGroup().GetRows().GetLayoutSection() == null)
						if (render)
							foreach(TimeLineRowGroup jrg2 in layout.GetRowGroup().GetRows())
							{
								jrg2.GetLayoutSection().LayoutRowIndex = this.m_MainLayout.Count;
								this.m_layoutRows.Add(jrg2.GetLayoutSection());		
							}
							
				}
			}
			else if (render && layout.GetSectionType() == SectionType.Item)
			{
				layout.SetRowIndex(m_MainLayout.Count);
				this.m_MainLayout.Add(layout);	
			}
		}
		// Without grouping, every item section is assigned row 0.
		if (m_Groups.Count == 0)
		{
			foreach(TimeLineRowGroup jrg in m_GroupRootSection.GetRows())
			{
				jrg.GetLayoutSection().LayoutRowIndex = 0;
					this.m_layoutRows.Add(jrg.GetLayoutSection());		
					
			}
		}
		if (this.m_StartSection == null)
			this.m_StartSection  = (TimeLineLayout)this.m_MainLayout[0];
		else
		{
			// Clamps the start row when the list has shrunk. For example, a start at row 12 with
			// only 8 rows moves to row 7.
			if (this.m_StartSection.GetRowIndex() > this.m_MainLayout.Count-1)
				this.m_StartSection  = (TimeLineLayout)this.m_MainLayout[this.m_MainLayout.Count-1];
		}

		// Page size is the usable height divided by (minHegihtRow-1). For example, a height of
		// 420, a HeaderHeight of 20 and a minHegihtRow of 21 give 400/20 = 20 rows per page.
		base.SetScrollBounds(0, this.m_MainLayout.Count - 1, (ClientRectangle.Height - HeaderHeight) / (minHegihtRow-1), this.m_StartSection.GetRowIndex());
		
		int maxRowsVisible	= (ClientRectangle.Height - HeaderHeight) / (minHegihtRow-1);
		// The vertical scroll bar is shown only when there are more rows than fit on a page.
		if (maxRowsVisible >= this.m_MainLayout.Count)
		{
			VScrollVisible = false;
		}
		else
		{
			VScrollVisible	= true;
		}
	}

	#region UnboundMode

	internal bool UnboundMode
	{
		get
		{
			return m_UnboundMode;
		}
		// Setting the current value does nothing. When leaving unbound mode, DisputeDataSource
		// runs before the flag changes. When entering it, CreateDataSource runs after the flag is
		// set.
		set
		{
			if (!m_UnboundMode.Equals(value))
			{
				if (m_UnboundMode)
				{					
					DisputeDataSource();
				}
				m_UnboundMode = value;
				if (m_UnboundMode)
				{
					CreateDataSource();
				}
			}
			
		}
	}

	#endregion
	}


}
