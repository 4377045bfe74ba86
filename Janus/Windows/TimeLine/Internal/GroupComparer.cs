/*
 * Orders TimeLineItemNode objects by the item's value for each TimeLineGroup in sequence, then by
 * StartTime, then by Index. A null node compares as null values, and no group levels are used
 * while _groups is null.
 */
using System;
using System.Collections;
using Janus.Windows.TimeLine;

namespace Janus.Windows.TimeLine.Internal
{
	internal class GroupComparer : IComparer
	{
		private TimeLine _timeline;
		private TimeLineGroupCollection _groups;

		#region IComparer Members

		public int Compare(object x, object y)
		{
			TimeLineItem xItem= null;
			TimeLineItem yItem = null;
			if (x!=null) xItem = ((TimeLineItemNode) x).Item;
			if (y!=null) yItem = ((TimeLineItemNode) y).Item;
			object value1 = null;
			object value2 =null;
			int compareResult = 0;
			if (this._groups!=null)
			{
				foreach (TimeLineGroup level in this._groups)
				{
					// process the groups until you reach one that's not equal
					value1 = (xItem!=null) ? xItem[level] : null;
					value2 = (yItem!=null) ? yItem[level] : null;
					compareResult = ListSortHelper.CompareTwoValues(value1, value2, null, level.GroupInterval);
					if (compareResult != 0)
					{
						// Only group levels honour SortOrder: a result of 1 on a Descending level
						// becomes -1, putting x first.
						return ( level.SortOrder == SortOrder.Descending ) ? -compareResult : compareResult;
					}
				}
			}

			value1 = (xItem!=null) ? (object)xItem.StartTime : null;
			value2 = (yItem!=null) ? (object)yItem.StartTime : null;
			compareResult = ListSortHelper.CompareTwoValues(value1, value2, null);
			if (compareResult != 0) return compareResult;

			// Index breaks ties between items with equal group values and start times; if either
			// node is null the result is 0.
			if ((xItem!=null)&&(yItem!=null))
			{
				object val1 = xItem.Index;
				object val2 = yItem.Index;
				return ((IComparable)val1).CompareTo(val2);
			}
			return compareResult;
		}
		#endregion
	}
}
