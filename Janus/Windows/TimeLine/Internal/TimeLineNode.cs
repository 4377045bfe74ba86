/*
 * TimeLineNode is one node in a tree whose root has type Janusf.a and keeps the TimeLine control
 * in Owner, while every other node keeps its parent node there. The nodeType decides how Owner and
 * Value are read: a Janusf.c node exposes its Value as a TimeLineItem, and a Janusf.b node takes
 * its TimeLineGroup from the collection it sits in. Children live in the Nodes collection, and
 * Index records the node's position in its parent's list. Removing the last child of a Janusf.b
 * node also removes that node, so empty group levels can disappear one after another up the tree.
 */
namespace Janus.Windows.TimeLine.Internal
{
    using System;
    using Janus.Windows.TimeLine;

    internal partial class TimeLineNode
    {
        /// <summary>
        /// For a Janusf.a node this holds the TimeLine control, and for any other type it holds the
        /// parent TimeLineNode; ParentNode, ParentCollection and TimeLineControl cast it according
        /// to that rule.
        /// </summary>
        private object owner;
        private object nodeValue;
        private Janusf nodeType;
        private bool expanded;
        private TimeLineNodeCollection nodes;
        /// <summary>
        /// Position in the parent collection's list. Add, Insert and RenumberNodes set it, and
        /// UpdatePosition reads it to find neighbours, so it has to stay in step with the list.
        /// </summary>
        private int index;

        internal object Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
            }
        }

        public object Value
        {
            get
            {
                return this.nodeValue;
            }
            set
            {
                this.nodeValue = value;
            }
        }

        /// <summary>
        /// Only a node of type Janusf.c exposes its Value as an item; nodes of any other type yield
        /// null.
        /// </summary>
        public TimeLineItem Item
        {
            get
            {
                if (this.nodeType == Janusf.c)
                {
                    return (TimeLineItem) this.nodeValue;
                }
                return null;
            }
        }

        /// <summary>
        /// A Janusf.b node stores no group of its own; it reads the Group of the collection it sits
        /// in, which ApplyGroup and AddGrouped set.
        /// </summary>
        public TimeLineGroup Group
        {
            get
            {
                if (this.nodeType == Janusf.b)
                {
                    return this.ParentCollection.Group;
                }
                return null;
            }
        }

        /// <summary>
        /// Walks ParentNode links upward by recursion and ends with false at a node without a
        /// parent. A node does not count as its own descendant.
        /// </summary>
        public bool IsDescendantOf(TimeLineNode node)
        {
            if (this.ParentNode != null)
            {
                if (this.ParentNode == node)
                {
                    return true;
                }
                return this.ParentNode.IsDescendantOf(node);
            }
            return false;
        }

        public Janusf NodeType
        {
            get
            {
                return this.nodeType;
            }
            set
            {
                if (this.nodeType != value)
                {
                    this.nodeType = value;
                }
            }
        }

        public bool Expanded
        {
            get
            {
                return this.expanded;
            }
            set
            {
                this.expanded = value;
            }
        }

        public TimeLineNodeCollection Nodes
        {
            get
            {
                return this.nodes;
            }
            set
            {
                this.nodes = value;
            }
        }

        /// <summary>
        /// Climbs parent nodes until it reaches a Janusf.a node or a node with no parent, and then
        /// casts that node's Owner to the control.
        /// </summary>
        public TimeLine TimeLineControl
        {
            get
            {
                if (this.nodeType == Janusf.a)
                {
                    return (TimeLine) this.Owner;
                }
                if (this.ParentNode == null)
                {
                    return (TimeLine) this.Owner;
                }
                return this.ParentNode.TimeLineControl;
            }
        }

        public TimeLineNode ParentNode
        {
            get
            {
                if (this.nodeType == Janusf.a)
                {
                    return null;
                }
                return (TimeLineNode) this.Owner;
            }
        }

        public TimeLineNodeCollection ParentCollection
        {
            get
            {
                if (this.nodeType != Janusf.a)
                {
                    return ((TimeLineNode) this.Owner).nodes;
                }
                return null;
            }
        }

        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        /// <summary>
        /// Adds one grouping level at the deepest existing level. If this node's children are not
        /// grouped, ApplyGroup splits them into group nodes; otherwise the group is passed down to
        /// each child, so repeated calls nest groups in call order.
        /// </summary>
        public void AddGroup(TimeLineGroup group)
        {
            if (this.nodes.Group == null)
            {
                this.nodes.ApplyGroup(group);
            }
            else
            {
                foreach (TimeLineNode node in this.nodes)
                {
                    node.AddGroup(group);
                }
            }
        }

        /// <summary>
        /// Only an ungrouped child list is numbered 0..n-1, for example children A, B, C get 0, 1,
        /// 2. Grouped levels keep their own indices and only recurse into children that have a
        /// collection.
        /// </summary>
        internal void RenumberNodes()
        {
            if (this.nodes.Group == null)
            {
                int num = 0;
                foreach (TimeLineNode node in this.nodes)
                {
                    node.Index = num;
                    num++;
                }
            }
            else
            {
                foreach (TimeLineNode childNode in this.nodes)
                {
                    if (childNode.nodes != null)
                    {
                        childNode.RenumberNodes();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at once under a Janusf.c parent. Otherwise the parent checks this node
        /// against each group level up the chain through MatchesGroup.
        /// </summary>
        public bool BelongsToGroup()
        {
            if (this.ParentNode.NodeType == Janusf.c)
            {
                return true;
            }
            return this.ParentNode.MatchesGroup(this);
        }

        /// <summary>
        /// Under a Janusf.b parent, removal goes through RemoveNode after setting rq on the
        /// control, so a group node left empty removes itself too. Anywhere else the node leaves
        /// its parent's list and is detached. A node without a ParentCollection is left as it is.
        /// </summary>
        public void Remove()
        {
            if (this.ParentCollection != null)
            {
                if (this.ParentNode.NodeType == Janusf.b)
                {
                    this.TimeLineControl.rq = true;
                    this.ParentNode.RemoveNode(this);
                }
                else
                {
                    TimeLineNodeCollection collection = this.ParentCollection;
                    collection.Remove(this);
                    this.Detach();
                }
            }
        }

        /// <summary>
        /// When node is the only child, this whole node is removed instead, which can cascade
        /// upward through parents that are left empty.
        /// </summary>
        public void RemoveNode(TimeLineNode node)
        {
            if ((this.nodes.Count == 1) && (this.nodes[0] == node))
            {
                this.Remove();
            }
            else
            {
                this.nodes.Remove(node);
                node.Detach();
            }
        }

        /// <summary>
        /// For a Janusf.b node, compares the item's value at this level (node.Item.b(Group.vr))
        /// with this node's Value using the group's GroupInterval, where a zero result from
        /// Janusp.a counts as a match. It combines that with the parent's result using
        /// non-short-circuit &amp;, so every ancestor is evaluated; the first ancestor not of type
        /// b ends the chain with true.
        /// </summary>
        public bool MatchesGroup(TimeLineNode node)
        {
            if (this.NodeType == Janusf.b)
            {
                bool flag = Janusp.a(node.Item.b(this.Group.vr), this.Value, null, this.Group.GroupInterval) == 0;
                return (flag & this.ParentNode.MatchesGroup(node));
            }
            return true;
        }

        /// <summary>
        /// Compares the node only with its direct neighbours using the control's Januse comparer.
        /// If previous &lt;= this &lt;= next, the node stays and the method returns false; for
        /// example, at index 1 of values 1, 5, 3 it fails 5 &lt;= 3, so it is removed and placed
        /// again by InsertSorted. A node alone in its list also returns false.
        /// </summary>
        public bool UpdatePosition()
        {
            TimeLineNodeCollection collection = this.ParentCollection;
            if (collection != null)
            {
                System.Collections.IComparer comparer = new Januse(this.TimeLineControl);
                object x = null;
                object y = null;
                if (this.index > 0)
                {
                    x = collection[this.index - 1];
                }
                if (this.index < (collection.Count - 1))
                {
                    y = collection[this.index + 1];
                }
                if ((x == null) && (y == null))
                {
                    return false;
                }
                if (((x == null) || (comparer.Compare(x, this) <= 0)) && ((y == null) || (comparer.Compare(this, y) <= 0)))
                {
                    return false;
                }
                collection.Remove(this);
                collection.InsertSorted(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clearing Owner cuts the link to the parent or control; the child collection is released
        /// unless the node's type is Janusf.c.
        /// </summary>
        public void Detach()
        {
            if ((this.nodes != null) && (this.nodeType != Janusf.c))
            {
                this.nodes.Release();
            }
            this.Owner = null;
        }
    }
}
