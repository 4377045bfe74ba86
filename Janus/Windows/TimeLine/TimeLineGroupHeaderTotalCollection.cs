using System;
using System.Collections;
using System.ComponentModel;

using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine.Internal;
using Janus.Windows.TimeLine.Design;

namespace Janus.Windows.TimeLine
{
	/// <summary>
	/// A collection of TimeLineGroupHeaderTotal objects.
	/// </summary>
    public class TimeLineGroupHeaderTotalCollection : CollectionBase, IJanusXmlLayoutsSupport, ITimeLineProvider
    {
        #region IJanusXmlLayoutsSupport Members

        string IJanusXmlLayoutsSupport.Identifier
        {
            get
            {
                return null;
            }
        }

        bool IJanusXmlLayoutsSupport.IsCollection
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads GroupHeaderTotal0, GroupHeaderTotal1, and so on, and stops at the first missing
        /// number. A gap in the sequence drops every later total.
        /// </summary>
        void IJanusXmlLayoutsSupport.Deserialize(JanusLayoutReader reader)
        {
            int i = 0;
            PropertyValue pv = reader["GroupHeaderTotal" + i];

            while (pv != null)
            {
                TimeLineGroupHeaderTotal total = new TimeLineGroupHeaderTotal();
                // Adding runs OnInsertComplete, which sets Owner and index and refreshes totals
                // before the saved properties are applied.
                List.Add(total);
                total.Owner = this;
                pv.DeserializeObject(total);
                i++;

                pv = reader["GroupHeaderTotal" + i];
            }
        }

        /// <summary>
        /// Writes the same consecutive numbering that Deserialize expects, starting at zero.
        /// </summary>
        void IJanusXmlLayoutsSupport.Serialize(JanusLayoutWriter writer)
        {
            int i = 0;
            foreach (TimeLineGroupHeaderTotal total in this)
            {
                writer.AddValue("GroupHeaderTotal" + i, total);
                i++;
            }
        }
        #endregion

		#region ITimeLineProvider Members

        public TimeLine TimeLine
		{
			get
			{
				return this.timeLine;
			}
		}

		TimeLine ITimeLineProvider.GetTimeLine()
		{
			return TimeLine;
		}
        #endregion

        #region Editor fields

        /// <summary>
        /// Must be set before items are inserted, removed or cleared, because those paths call
        /// UpdateTotals on it.
        /// </summary>
        internal TimeLine timeLine = null;

        #endregion
    
		#region Editor Methods

		/// <summary>
		/// Adds a total object to the collection.
		/// </summary>
		/// <param name="groupHeaderTotal">The total object to add to the collection.</param>
		public void Add(TimeLineGroupHeaderTotal groupHeaderTotal)
		{
			List.Add(groupHeaderTotal);
        }

        /// <summary>
        /// Adds a range of total objects to the collection.
        /// </summary>
        /// <param name="groupHeaderTotals">The array of total objects to add to the collection.</param>
        public void AddRange(TimeLineGroupHeaderTotal[] groupHeaderTotals)
        {
            // Items are added one at a time, so when a later item fails the checks, the earlier
            // ones stay in the collection.
            for (int i = 0; i < groupHeaderTotals.Length; i++)
            {
                TimeLineGroupHeaderTotal total = groupHeaderTotals[i];

                if (total == null)
                    throw new ArgumentNullException();

                // A total that already belongs to a collection is rejected rather than shared.
                if (total.Owner != null)
                    throw new InvalidOperationException();

                if (!total.IsValid(timeLine))
                    throw new System.ArgumentException();

                List.Add(total);
            }
        }

		/// <summary>
		/// Removes the specified total from the collection.
		/// </summary>
		/// <param name="index">The zero-based index identifying the total.</param>
		protected override void OnRemove(int index, object value)
        {
			((TimeLineGroupHeaderTotal)value).Owner = null;
		}

		/// <summary>
		/// Renumbers the remaining totals after one is removed.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			this.UpdateIndexes();
		}

		/// <summary>
		/// Makes each total's index equal its position again after a removal shifts later items
		/// down.
		/// </summary>
		private void UpdateIndexes()
		{
			for (int i = 0; i < Count; i++)
				this[i].index = i;
		}

		/// <summary>
		/// Removes the total objects.
		/// </summary>
		protected override void OnClear()
		{
            // This runs before CollectionBase empties its inner list, so the totals are detached
            // while they are still enumerable.
            foreach (TimeLineGroupHeaderTotal total in this)
            {
                total.Owner = null;
                total.index = -1;
            }

            this.UpdateTotals();
        }

        /// <summary>
        /// Adds a total object at the specified index.
        /// </summary>
        /// <param name="index">The index where the total object will be added.</param>
        /// <param name="value">The total object to add at the specified index.</param>
        protected override void OnInsertComplete(int index, object value)
        {
            ((TimeLineGroupHeaderTotal)value).Owner = this;
            ((TimeLineGroupHeaderTotal)value).index = index;
            this.UpdateTotals();
        }
		
		/// <summary>
		/// Removes a total member from the collection.
		/// </summary>
		/// <param name="groupTotal">The total object to remove from the collection.</param>
		public void Remove(TimeLineGroupHeaderTotal groupTotal)
		{
			// CollectionBase throws ArgumentException when the total is not in the list, so a
			// non-member is left untouched.
			List.Remove(groupTotal);
			groupTotal.index = -1;
			groupTotal.Owner = null;
			UpdateTotals();
		}
		#endregion

		#region Editor properties
		/// <summary>
		/// Gets the total object at the specified index.
		/// </summary>
		public TimeLineGroupHeaderTotal this[int index]
		{
			get
			{
				return (TimeLineGroupHeaderTotal)List[index];
			}
		}

		/// <summary>
		/// Gets the TimeLineTotal object with the specified Key.
		/// </summary>
		/// <param name="key">The column key of the TimeLineTotal object to return.</param>
		public TimeLineGroupHeaderTotal this[string key]
		{
			get
			{
				foreach (TimeLineGroupHeaderTotal total in this)
				{
					// Keys are matched case-insensitively and the first match wins, so "Sum" and
					// "SUM" resolve to the same total.
					if (string.Compare(total.Key, key, true) == 0)
						return total;
				}
				
				throw new ArgumentOutOfRangeException("There is no object with '" + key + "' in this collection.");
			}
		}
		#endregion

		/// <summary>
		/// Assumes the collection is attached to a TimeLine.
		/// </summary>
		private void UpdateTotals()
		{
			timeLine.UpdateTotals();
		}
		/// <summary>
		/// Determines the index of the TimeLineGroupHeaderTotal object.
		/// </summary>
		/// <param name="groupHeaderTotal">The TimeLineGroupHeaderTotal object whose index to retrieve.</param>
		/// <returns>The index of the TimeLineGroupHeaderTotal object or -1 if the <strong>TimeLineGroupHeaderTotal</strong> object was not found in the collection.</returns> 
		public int IndexOf(TimeLineGroupHeaderTotal groupHeaderTotal)
		{
			return InnerList.IndexOf(groupHeaderTotal);
		}
	}
}
