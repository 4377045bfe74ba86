using System.Windows.Forms;
using Janus.Windows.TimeLine;
namespace Janus.Windows.TimeLine.Internal
{
	/// <summary>
	/// A typed list of TimeLineValue. The indexer is read-only and throws
	/// ArgumentOutOfRangeException outside 0 to Count-1.
	/// </summary>
	internal class TimeLineValueCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Add the item in the collection. 
		/// </summary>
		/// <param name="item">The item to add.</param>
		public void Add(TimeLineValue item)
		{
			// CollectionBase's default validation rejects a null item with ArgumentNullException.
			List.Add(item);
		}
		/// <summary>
		/// Gets the item at the specified index.
		/// </summary>
		public TimeLineValue this[int index]
		{
			get {return (TimeLineValue)List[index];}
		}
	}
}
