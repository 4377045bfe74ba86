using System;
using System.Collections;

using Janus.Windows.Common.Layouts;

namespace Janus.Windows.TimeLine
{
	/// <summary>
	/// Represents a collection of TimeLineGroup objects.
	/// </summary>
	public class TimeLineGroupCollection : CollectionBase, IJanusXmlLayoutsSupport
	{
		#region Editor fields

		internal TimeLine timeLine = null;

		#endregion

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

		void IJanusXmlLayoutsSupport.Deserialize(JanusLayoutReader reader)
		{
			// Groups are read as Group0, Group1, and so on. Reading stops at the first missing
			// name, so a gap drops every later entry.
			int i = 0;
			PropertyValue pv = reader["Group" + i];

            while (pv != null)
            {
                TimeLineGroup group = new TimeLineGroup();
                // InnerList skips the insert hooks and the Add checks. Owner and index are set
                // before DeserializeObject, so the group can reach its TimeLine while its
                // properties load.
                InnerList.Add(group);
                group.owner = this;
                group.index = i;
                i++;
                pv.DeserializeObject(group);
              
                pv = reader["Group" + i];
            }

            // Update Grouping
            UpdateGrouping();
		}

		void IJanusXmlLayoutsSupport.Serialize(JanusLayoutWriter writer)
		{
			int i = 0;
			foreach (TimeLineGroup group in this)
			{
				// These names must match the ones Deserialize looks up.
				writer.AddValue("Group" + i, group);
				i++;
			}
		}

		#endregion


        #region "Editor Methods"

        /// <summary>
        /// While false, the insert, remove and clear-complete hooks skip their work. Batch
        /// operations clear it and regroup once when done.
        /// </summary>
        bool suspendUpdate = true;

        /// <summary>
		/// Adds a Group to the collection.
		/// </summary>
		/// <param name="group">The TimeLineGroup to be added.</param>
		/// <exception cref="System.ArgumentNullException">
		/// The group is a null reference.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// The group already belongs to a TimeLine.
		/// </exception> 
		public void Add(TimeLineGroup group)
		{
			if (((object)group).GetType() != typeof(TimeLineGroup)) 
				throw new InvalidCastException();

			if (group == null)
				throw new ArgumentNullException();

			if (group.owner != null)
				throw new InvalidOperationException();

			if (!group.IsValid(timeLine))
				throw new System.ArgumentException();

			// Owner and index are set before List.Add because OnInsertComplete requires owner to
			// be this collection.
			group.index = List.Count;
			group.owner = this;
			List.Add(group);
		}

        /// <summary>
        /// Adds a range of groups to the collection.
        /// </summary>
        /// <param name="groups">The array of TimeLineGroup to add to the collection.</param>
        /// <exception cref="System.ArgumentNullException">
        /// One of the groups is a null reference.
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// One of the groups already belongs to a TimeLine.
        /// </exception>
        /// <exception cref="System.InvalidCastException">
        /// One of the groups is not of type TimeLineGroup
        /// </exception>  
        public void AddRange(TimeLineGroup[] groups)
        {
            // Hooks are muted per item and grouping is recomputed once at the end. Items added
            // before a failing element stay in the collection.
            suspendUpdate = false;

            for (int i = 0; i < groups.Length; i++)
            {
                TimeLineGroup group = groups[i];

                if (((object)group).GetType() != typeof(TimeLineGroup))
                    throw new InvalidCastException();

                if (group == null)
                    throw new ArgumentNullException();

                if (group.owner != null)
                    throw new InvalidOperationException();

                if (!group.IsValid(timeLine))
                    throw new System.ArgumentException();

                group.index = List.Count;
                group.owner = this;
                List.Add(group);
            }

            suspendUpdate = true;
            UpdateGrouping();
        }

		/// <summary>
		/// Moves a group to a new position in the collection.
		/// </summary>
		/// <param name="newIndex">New index of the group</param>
		/// <param name="group">TimeLineGroup to move.</param>
		/// <exception cref="System.ArgumentNullException">
		/// The group is a null reference.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// The group does not belong to this collection.
		/// </exception> 
		internal void MoveTo(int newIndex, TimeLineGroup group)
		{
			// newIndex is an insertion point in the list before the move. The group's own slot or
			// the slot after it leaves the order unchanged.
			if (newIndex == group.index || newIndex == group.index + 1)
				return;

            suspendUpdate = false;

			if (group == null)
				throw new ArgumentNullException();

			if (group.owner != this)
				throw new InvalidOperationException();

			// Removing the group shifts later slots down by one. For example, a group at 2 moved
			// to 5 is reinserted at 4.
			if (newIndex > group.index)
				newIndex--;

			// InnerList bypasses the hooks, so indexes are fixed up explicitly below.
			InnerList.Remove(group);
			InnerList.Insert(newIndex, group);
            suspendUpdate = true;
			UpdateIndexes();
            UpdateGrouping();
		}

		/// <summary>
		/// Updates groups Index's
		/// </summary>
		private void UpdateIndexes()
		{
			for (int i = 0; i < Count; i++)
				this[i].index = i;
		}

		/// <summary>
		/// Inserts a group at the specified index.
		/// </summary>
		/// <param name="index">Index where the column will be inserted.</param>
		/// <param name="group">TimeLineGroup that will be inserted.</param>
		/// <exception cref="System.ArgumentNullException">
		/// The group is a null reference.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// The group already belongs to a TimeLine.
		/// </exception> 
		public void Insert(int index, TimeLineGroup group)
		{
            suspendUpdate = false;

			if (group == null)
				throw new ArgumentNullException();

			if (group.owner != null)
				throw new InvalidOperationException();

			if (!group.IsValid(timeLine))
				throw new System.ArgumentException();

			// An index past the end appends.
			if (index > Count)
				index = Count;

			// Inserted through InnerList, so OnInsertComplete does not run and every index is
			// renumbered afterwards.
			InnerList.Insert(index, group);
			group.owner = this;
			UpdateIndexes();
            suspendUpdate = true;
            UpdateGrouping();
		}

		/// <summary>
		/// Called when a TimeLineGroup is removed from the collection.
		/// </summary>
		/// <param name="index">Index where the column was removed</param>
		/// <param name="value">TimeLineGroup being removed.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
            if (suspendUpdate)
            {
                // Update indexes
                foreach (TimeLineGroup g in List)
                {
                    if (g.index > index)
                        g.index--;
                }

                ((TimeLineGroup)value).owner = null;
                ((TimeLineGroup)value).index = -1;
                UpdateGrouping();
            }
		}

		/// <summary>
		/// Releases the groups before the collection is cleared
		/// </summary>
		protected override void OnClear()
		{
			// OnClear runs while the items are still present, so each one can be detached before
			// the list empties.
			foreach (TimeLineGroup g in InnerList)
			{
				g.owner = null;
				g.index = -1;
			}
		}

		/// <summary>
		/// Notifies its owner that the collection was cleared
		/// </summary>
		protected override void OnClearComplete()
		{
            if (suspendUpdate)
                UpdateGrouping();
		}

		/// <summary>
		///	Removes the specified TimeLineGroup from the collection.
		/// </summary>
		/// <param name="group"></param>
		public void Remove(TimeLineGroup group)
		{
			// A group that is not in the collection is ignored.
			if (List.Contains(group))
				List.Remove(group);
		}

		/// <summary>
		/// Determines whether the specified TimeLineGroup is in the collection.
		/// </summary>
		/// <param name="group"></param>
		/// <returns></returns>
		public bool Contains(TimeLineGroup group)
		{
			return List.Contains(group);
		}

		/// <summary>
		/// Called when a TimeLineGroup object is inserted.
		/// </summary>
		/// <param name="index">Index where the TimeLineGroup object is inserted.</param>
		/// <param name="value">TimeLineGroup being inserted</param>
		protected override void OnInsertComplete(int index, object value)
		{
            // These checks run only for inserts through List, which is the path Add uses.
            // InnerList inserts skip them.
            if (suspendUpdate)
            {
                if (value.GetType() != typeof(TimeLineGroup))
                    throw new InvalidCastException();

                if (value == null)
                    throw new ArgumentNullException();

                // The group must already be owned by this collection. Add sets the owner before
                // inserting.
                if (((TimeLineGroup)value).owner != this)
                    throw new InvalidOperationException();

                if (!((TimeLineGroup)value).IsValid(timeLine))
                    throw new System.ArgumentException();

                if (suspendUpdate)
                    UpdateGrouping();
            }
		}

        #endregion 

		#region Editor properties
		
		/// <summary>
		/// Represents the TimeLineGroup object at the specified index.
		/// </summary>
		public TimeLineGroup this[int index]
		{
			get
			{
				return (TimeLineGroup)List[index];
			}
		}

		/// <summary>
		/// Represents the TimeLineGroup object with the specified Key.
		/// </summary>
		public TimeLineGroup this[string key]
		{
			get
			{
				// Returns the first group whose Key matches. Keys are not checked for uniqueness.
				foreach (TimeLineGroup group in List)
				{
					if (group.Key == key)
						return group;
				}
				
				// An unknown key throws instead of returning null.
				throw new ArgumentOutOfRangeException("There is no object with '" + key + "' in this collection.");
			}
		}
		#endregion

		/// <summary>
		/// Indicates that grouping has to be updated and applied
		/// </summary>
		internal void UpdateGrouping()
		{
            timeLine.UpdateGrouping();
        } 
	}
}
