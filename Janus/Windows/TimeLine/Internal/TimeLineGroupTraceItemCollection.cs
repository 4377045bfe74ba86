/*
 * Typed list of trace items; Add creates each item with StreakCount set to its zero-based
 * position, so the first gets 0 and the second 1.
 */
using Janus.Windows.TimeLine;
namespace Janus.Windows.TimeLine.Internal
{
	internal class TimeLineGroupTraceItemCollection : System.Collections.CollectionBase
	{
		public TimeLineGroupTraceItem Add()
		{
			TimeLineGroupTraceItem item = new TimeLineGroupTraceItem();
			item.StreakCount =  List.Count;
			List.Add (item);
			return item;
		}
		public TimeLineGroupTraceItem this[int index]
		{
			get {return (TimeLineGroupTraceItem)List[index];}
		}
	}
}
