/*
 * TimeLineNodeCollection is the child list of one TimeLineNode (ownerNode), kept in an ArrayList
 * and exposed through ICollection. With Group null it holds plain nodes ordered by the control's
 * Januse comparer. With Group set, its entries are Janusf.b group nodes, one per value that
 * Janusp.a judges distinct under the group's GroupInterval, each with its own collection for the
 * next level. SortAndGroup builds the nested levels from a flat list through AddGroup and
 * ApplyGroup, and AddGrouped places a single node into an existing structure and creates group
 * nodes when needed. Add and Insert set each node's Owner and Index so parent links and positions
 * match the list.
 */
namespace Janus.Windows.TimeLine.Internal
{
    using Janus.Windows.TimeLine;
    using System;
    using System.Collections;

    internal partial class TimeLineNodeCollection : ICollection
    {
        /// <summary>
        /// Release sets this to null, so the collection cannot be used after that.
        /// </summary>
        private ArrayList list;
        /// <summary>
        /// The node whose children these are; Add and Insert copy it into each child's Owner.
        /// </summary>
        internal TimeLineNode ownerNode;
        /// <summary>
        /// Grouping applied at this level. Null means the entries are plain nodes rather than group
        /// nodes.
        /// </summary>
        private TimeLineGroup group;

        /// <summary>
        /// Index is the count before appending, so it equals the new position without renumbering.
        /// </summary>
        public void Add(TimeLineNode node)
        {
            node.Index = this.list.Count;
            node.Owner = this.ownerNode;
            this.list.Add(node);
        }

        public TimeLineGroup Group
        {
            get
            {
                return this.group;
            }
            set
            {
                this.group = value;
            }
        }

        public void CopyTo(Array array, int index)
        {
            this.list.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return this.list.IsSynchronized;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.list.IsReadOnly;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this.list.SyncRoot;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        public void TrimToSize()
        {
            this.list.TrimToSize();
        }

        /// <summary>
        /// Children are detached only at a grouped level. After that the list is dropped and all
        /// links are cleared.
        /// </summary>
        internal void Release()
        {
            if (this.group != null)
            {
                foreach (TimeLineNode node in this.list)
                {
                    node.Detach();
                }
            }
            this.list.Clear();
            this.list = null;
            this.group = null;
            this.ownerNode = null;
        }

        /// <summary>
        /// Sorting must come first because ApplyGroup starts a new group node only when consecutive
        /// entries differ, so equal values have to be adjacent. Each of the control's groups is
        /// then added in order, each one nesting under the one before.
        /// </summary>
        public void SortAndGroup()
        {
            TimeLine timeLine = this.ownerNode.TimeLineControl;
            Januse comparer = new Januse(timeLine);
            this.list.Sort(comparer);
            if (timeLine.Groups.Count != 0)
            {
                TimeLineNode parentNode = this.ownerNode;
                foreach (TimeLineGroup timeLineGroup in timeLine.Groups)
                {
                    parentNode.AddGroup(timeLineGroup);
                }
            }
        }

        public void Remove(TimeLineNode node)
        {
            this.list.Remove(node);
        }

        /// <summary>
        /// Indices are rewritten after sorting because the sort moves entries without touching
        /// their Index.
        /// </summary>
        public void Sort()
        {
            IComparer comparer = new Januse(this.ownerNode.TimeLineControl);
            this.list.Sort(comparer);
            this.UpdateIndices();
        }

        /// <summary>
        /// Linear scan that inserts before the first entry the node compares &lt;= to, so it goes
        /// ahead of equal entries. For example, inserting 4 into 2, 4, 6 lands at position 1. If no
        /// entry qualifies, the node is appended.
        /// </summary>
        public void InsertSorted(TimeLineNode node)
        {
            IComparer comparer = new Januse(this.ownerNode.TimeLineControl);
            for (int i = 0; i < this.list.Count; i++)
            {
                if (comparer.Compare(node, this.list[i]) <= 0)
                {
                    this.Insert(i, node);
                    return;
                }
            }
            this.Add(node);
        }

        /// <summary>
        /// Linear search of this level only, returning the first match or null; nested levels are
        /// not searched.
        /// </summary>
        public TimeLineNode FindByItemKey(int key)
        {
            foreach (TimeLineNode node in this.list)
            {
                if (node.Item.wt == key)
                {
                    return node;
                }
            }
            return null;
        }

        public TimeLineNode FindByItemPosition(int position)
        {
            foreach (TimeLineNode node in this.list)
            {
                if (node.Item.ws == position)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// At an ungrouped level the node is inserted in sorted order. At a grouped level it goes
        /// into the first group node whose Value matches (a zero result from Janusp.a), and the
        /// call recurses there. If nothing matches, a new group node is made: it starts expanded
        /// according to RowHeaderGroupMode for the last group when ShowLastGroupAsRowHeader is set,
        /// and GroupMode otherwise. Unless this is the last level, its children get the next group.
        /// It is inserted before the first group whose comparison is &lt;= 0, or appended if there
        /// is none, and the node is then added into it.
        /// </summary>
        public void AddGrouped(TimeLineNode node)
        {
            if (this.group == null)
            {
                this.InsertSorted(node);
            }
            else
            {
                bool flag = false;
                foreach (TimeLineNode groupNode in this.list)
                {
                    flag = Janusp.a(node.Item.b(this.group.vr), groupNode.Value, null, this.Group.GroupInterval) == 0;
                    if (flag)
                    {
                        TimeLineNodeCollection childNodes = groupNode.Nodes;
                        childNodes.AddGrouped(node);
                        break;
                    }
                }
                if (!flag)
                {
                    bool flag2 = true;
                    if ((this.group.vr == (this.ownerNode.TimeLineControl.Groups.Count - 1)) && this.ownerNode.TimeLineControl.ShowLastGroupAsRowHeader)
                    {
                        flag2 = this.ownerNode.TimeLineControl.RowHeaderGroupMode == GroupMode.Expanded;
                    }
                    else
                    {
                        flag2 = this.ownerNode.TimeLineControl.GroupMode == GroupMode.Expanded;
                    }
                    TimeLineNode newGroupNode = this.CreateGroupNode(node.Item.GetValue(this.group.Field), flag2);
                    if (this.group.vr < (this.ownerNode.TimeLineControl.Groups.Count - 1))
                    {
                        newGroupNode.Nodes.group = this.ownerNode.TimeLineControl.Groups[this.group.Index + 1];
                    }
                    int num = 0;
                    bool flag3 = false;
                    for (int i = 0; i < this.list.Count; i++)
                    {
                        num = Janusp.a(node.Item.b(this.group.vr), this[i].Value, null, this.Group.GroupInterval);
                        if (num <= 0)
                        {
                            this.Insert(i, newGroupNode);
                            flag3 = true;
                            break;
                        }
                    }
                    if (!flag3)
                    {
                        this.Add(newGroupNode);
                    }
                    newGroupNode.Nodes.AddGrouped(node);
                }
            }
        }

        /// <summary>
        /// Also sets rq on the control, as Remove does for children of a group node.
        /// </summary>
        private TimeLineNode CreateGroupNode(object value, bool expanded)
        {
            TimeLineNode node = new TimeLineNode(this.ownerNode, Janusf.b, value, expanded);
            new TimeLineNodeCollection(node);
            this.ownerNode.TimeLineControl.rq = true;
            return node;
        }

        /// <summary>
        /// Makes one pass over the already sorted list. A new group node starts at the first entry
        /// and whenever an entry's value differs from the current group's Value (Janusp.a
        /// non-zero), and each entry is added to the current group's Nodes, which resets its Owner
        /// and Index. For example, sorted values A, A, B produce group A with two children and
        /// group B with one. The finished group's list is trimmed when the next group starts.
        /// </summary>
        internal void ApplyGroup(TimeLineGroup timeLineGroup)
        {
            TimeLineNodeCollection newNodes;
            TimeLineNodeCollection currentNodes = null;
            TimeLineNode parentNode = null;
            bool flag = true;
            newNodes = new TimeLineNodeCollection(this.ownerNode);
            foreach (TimeLineNode node in this.list)
            {
                if (parentNode != null)
                {
                    flag = Janusp.a(node.Item.b(timeLineGroup.vr), parentNode.Value, null, timeLineGroup.GroupInterval) != 0;
                }
                if (flag)
                {
                    if (currentNodes != null)
                    {
                        currentNodes.TrimToSize();
                    }
                    bool expanded = true;
                    if ((timeLineGroup.vr == (this.ownerNode.TimeLineControl.Groups.Count - 1)) && this.ownerNode.TimeLineControl.ShowLastGroupAsRowHeader)
                    {
                        expanded = this.ownerNode.TimeLineControl.RealRowHeaderGroupMode == GroupMode.Expanded;
                    }
                    else
                    {
                        expanded = this.ownerNode.TimeLineControl.GroupMode == GroupMode.Expanded;
                    }
                    parentNode = new TimeLineNode(this.ownerNode, Janusf.b, node.Item.b(timeLineGroup.vr), expanded);
                    newNodes.Add(parentNode);
                    currentNodes = parentNode.Nodes;
                }
                if (currentNodes != null)
                {
                    currentNodes.Add(node);
                }
            }
            newNodes.Group = timeLineGroup;
            // The new collection replaces ownerNode.Nodes, so this collection is no longer the
            // owner's child list.
            this.ownerNode.Nodes = newNodes;
        }

        public TimeLineNode this[int index]
        {
            get
            {
                return (TimeLineNode) this.list[index];
            }
        }

        /// <summary>
        /// Renumbers every entry after inserting, so the cost grows with the list length.
        /// </summary>
        public void Insert(int index, TimeLineNode node)
        {
            node.Owner = this.ownerNode;
            this.list.Insert(index, node);
            this.UpdateIndices();
        }

        private void UpdateIndices()
        {
            for (int i = 0; i < this.list.Count; i++)
            {
                ((TimeLineNode) this.list[i]).Index = i;
            }
        }

        /// <summary>
        /// Flattens the tree depth-first in list order, descending through Janusf.b nodes and
        /// collecting every other node.
        /// </summary>
        internal ArrayList GetItemNodes()
        {
            ArrayList result = new ArrayList();
            foreach (TimeLineNode node in this.list)
            {
                if (node.NodeType == Janusf.b)
                {
                    node.Nodes.CollectItemNodes(result);
                }
                else
                {
                    result.Add(node);
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same walk as GetItemNodes, appending to the shared result list.
        /// </summary>
        private void CollectItemNodes(ArrayList result)
        {
            foreach (TimeLineNode node in this.list)
            {
                if (node.NodeType == Janusf.b)
                {
                    node.Nodes.CollectItemNodes(result);
                }
                else
                {
                    result.Add(node);
                }
            }
        }
    }
}
