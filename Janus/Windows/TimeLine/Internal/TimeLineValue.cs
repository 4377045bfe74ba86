using System;
namespace Janus.Windows.TimeLine.Internal
{
	/// <summary>
	/// Layout and paint state for one rendered timeline entry. ChildItem can link to a nested node,
	/// so a chain of values describes a path through nested group rows.
	/// </summary>
	internal class TimeLineValue
	{
        TimeLineItemNode _childItem;
        TimeLineValue _parentItem;

        public TimeLineValue ParentItem
        {
            get { return _parentItem; }
            set { _parentItem = value; }
        }

        public TimeLineItemNode ChildItem
        {
            get { return _childItem; }
            set { _childItem = value; }
        }

		TimeLineGroupRow _row;
		bool _isGroupItem;
		bool _isStartCut;
		System.Drawing.Rectangle _itemArea;
		System.Drawing.Rectangle _innerArea;
		Janus.Windows.TimeLine.TimeLineRenderer _renderInfo;
		System.Drawing.Rectangle _renderArea;
		string _displayText;
		int _streakTot;
		int _streakIndex;
		int _streakAvail;

        /// <summary>
        /// Only the deepest node in the ChildItem chain decides the result. A node with no Row
        /// counts as in range. Otherwise the result is true when that node's Index is not above
        /// stopItem.Index. stopItem must be non-null whenever the deepest node has an item.
        /// </summary>
        public bool CheckGroupIndexRanges(TimeLineItem stopItem)
        {
            if (this.Item == null)
                return true;

            if (this.ChildItem == null)
                return this.Item.Index <= stopItem.Index;

            return ((TimeLineValue)this.ChildItem).CheckGroupIndexRanges(stopItem);
        }

        /// <summary>
        /// Derived from Row rather than stored, so it is null whenever Row is unset.
        /// </summary>
        public TimeLineItem Item
        {
            get
            {
                if (this.Row != null)
                    return this.Row.Item;

                return null;
            }
        }
		#region Public Properties
		/// <summary>
		/// Gets whether this row has children.
		/// </summary>
		public bool IsGroupItem
		{
			get {return _isGroupItem;}
			set {_isGroupItem = value;}
		}

        /// <summary>
        /// Gets whether item may be displayed as Start Cut.
        /// </summary>
        public bool IsStartCut
        {
            get { return _isStartCut; }
            set { _isStartCut = value; }
        }

		/// <summary>
		/// Gets the area where the item is rendered.
		/// </summary>
		public System.Drawing.Rectangle ItemArea
		{
			get {return _itemArea;}
			set {_itemArea = value;}
		}

		/// <summary>
		/// Gets the area where the item is rendered.
		/// </summary>
		public System.Drawing.Rectangle InnerArea
		{
			get {return _innerArea;}
			set {_innerArea = value;}
		}

		/// <summary>
		/// Gets the item's RenderInfo.
		/// </summary>
		internal Janus.Windows.TimeLine.TimeLineRenderer RenderInfo
		{
			get {return _renderInfo;}
			set {_renderInfo = value;}
		}

		/// <summary>
		/// Gets the start coordinates of the item.
		/// </summary>
		public System.Drawing.Rectangle RenderArea
		{
			get {return _renderArea;}
			set {_renderArea = value;}
		}

		/// <summary>
		/// Gets the item's Text representation
		/// </summary>
		public string DisplayText
		{
			get {return _displayText;}
			set {_displayText = value;}
		}

		/// <summary>
		/// Gets the number of total streaks for this row.
		/// </summary>
		public int StreakTot
		{
			get {return _streakTot;}
			set {_streakTot = value;}
		}

		/// <summary>
		/// Gets the streak index for this row.
		/// </summary>
		public int StreakIndex
		{
			get {return _streakIndex;}
			set {_streakIndex = value;}
		}

		/// <summary>
		/// Gets the number of avaliable streaks for this row.
		/// </summary>
		public int StreakAvail
		{
			get {return _streakAvail;}
			set {_streakAvail = value;}
		}
		#endregion
		public Janus.Windows.TimeLine.TimeLineGroupRow Row
		{
			get {return _row;}
			set {_row = value;}
		}
		/// <summary>
		/// A value with no child reports true, so a leaf counts as a group row. Otherwise the
		/// child's own IsGroupRow decides.
		/// </summary>
		public bool IsGroupRow
		{
			get { return (_childItem == null) || _childItem.IsGroupRow; }
		}
	}
}
