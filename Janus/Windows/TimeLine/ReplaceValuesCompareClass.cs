/*
 * Orders value-list items by their Text using culture-sensitive string comparison, as
 * TimeLineValueListItemCollection.Sort needs.
 */
using System;using System.Collections;using Janus.Windows.Common;using System.Drawing;namespace Janus.Windows.TimeLine{
internal class ReplaceValuesCompareClass : IComparer
{
	public int Compare(object x, object y)
	{
		// Any other argument, null included, throws.
		if (!(x is TimeLineValueListItem) || !(y is TimeLineValueListItem))
			throw new InvalidOperationException();
		string xString = ((TimeLineValueListItem)x).Text;
		string yString = ((TimeLineValueListItem)y).Text;
		return xString.CompareTo(yString);
	}
}}
