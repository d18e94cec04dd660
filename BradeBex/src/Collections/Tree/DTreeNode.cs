/*
 * Builds an ordered tree in which each node owns a list of its children and keeps a link back to
 * its parent. Root, the siblings, Depth, Path and Visible are not stored; each read walks the
 * Parent links again. DTreeNodeCollection.Add keeps both sides in step by taking a node out of its
 * old parent's list before pointing it at the new owner. Path lookup first checks that this node's
 * own path is a prefix of the target, then descends child by child through Find.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace BradeBex.Collections.Tree
{
    /// <summary>
    /// A node of an ordered tree holding one value. A value that is an ITreeNodeData is told its
    /// node. A node's Path joins the values' names from the root down with "|", for example
    /// "Root|Alice|Hero".
    /// </summary>
    public class DTreeNode<T>
    {
        public const char PathSeparator = '|';

        private T value;
        private bool visible = true;

        public DTreeNode(T value)
        {
            Nodes = new DTreeNodeCollection<T>(this);
            Value = value;
        }

        public T Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // A value that is not an ITreeNodeData is stored without being told its node, and
                // a replaced value keeps its old Node reference.
                var data = value as ITreeNodeData<T>;
                if (data != null)
                {
                    data.Node = this;
                }
            }
        }

        public DTreeNode<T> Parent { get; internal set; }

        public DTreeNodeCollection<T> Nodes { get; private set; }

        public DTreeRoot<T> Root
        {
            get
            {
                DTreeNode<T> node = this;
                while (node.Parent != null)
                {
                    node = node.Parent;
                }

                // Each read walks to the top and wraps that node in a new DTreeRoot, so two reads
                // give different wrapper objects; compare their RootNode instead.
                return new DTreeRoot<T>(node);
            }
        }

        public DTreeNode<T> First
        {
            get { return 0 < Nodes.Count ? Nodes[0] : null; }
        }

        public DTreeNode<T> Next
        {
            get { return Sibling(1); }
        }

        public DTreeNode<T> Previous
        {
            get { return Sibling(-1); }
        }

        /// <summary>
        /// A node shows only while it and every node above it are visible, so hiding a node hides
        /// its whole branch.
        /// </summary>
        public bool Visible
        {
            // Recurses up every ancestor on each read, so the cost grows with Depth.
            get { return visible && (Parent == null || Parent.Visible); }
            set { visible = value; }
        }

        /// <summary>The root is at depth 0, its children at 1.</summary>
        public int Depth
        {
            get { return Parent == null ? 0 : Parent.Depth + 1; }
        }

        public string Path
        {
            get
            {
                var path = new StringBuilder(Name);
                for (DTreeNode<T> node = Parent; node != null; node = node.Parent)
                {
                    path.Insert(0, node.Name + PathSeparator);
                }

                return path.ToString();
            }
        }

        /// <summary>
        /// The first node, in depth-first order from this one, whose path equals the given path;
        /// null when none does.
        /// </summary>
        public DTreeNode<T> FindNodeByPath(string path)
        {
            if (path == null)
            {
                return null;
            }

            // Example: on the node "Root|Alice", the path "Root|Alice|Hero" matches both own
            // segments, and Find then starts at index 2 looking for a child named "Hero". A
            // shorter or diverging path gives null, and an equal path returns this node.
            string[] names = path.Split(PathSeparator);
            string[] ownPath = Path.Split(PathSeparator);
            if (names.Length < ownPath.Length)
            {
                return null;
            }

            for (int i = 0; i < ownPath.Length; i++)
            {
                if (names[i] != ownPath[i])
                {
                    return null;
                }
            }

            return Find(names, ownPath.Length);
        }

        /// <summary>The values of this node and all below it, parents before children.</summary>
        public IEnumerable<T> DepthFirstEnumerator
        {
            get
            {
                var stack = new Stack<DTreeNode<T>>();
                stack.Push(this);
                while (0 < stack.Count)
                {
                    DTreeNode<T> node = stack.Pop();
                    yield return node.Value;
                    // Children are pushed last to first so that the first child is popped first,
                    // keeping left-to-right order. The enumeration is lazy, so changes made during
                    // it affect the nodes not yet pushed.
                    for (int i = node.Nodes.Count - 1; 0 <= i; i--)
                    {
                        stack.Push(node.Nodes[i]);
                    }
                }
            }
        }

        public override string ToString()
        {
            return Path;
        }

        private string Name
        {
            get
            {
                var data = value as ITreeNodeData<T>;
                // A null value yields an empty name, so the path of a null-valued root starts with
                // the separator.
                return data != null ? data.ToName() : (value == null ? string.Empty : value.ToString());
            }
        }

        /// <summary>
        /// Depth indexes the name that this node's children must match, and reaching names.Length
        /// means every segment has matched. Children that share a name are tried in order, and the
        /// first branch that matches the full path wins.
        /// </summary>
        private DTreeNode<T> Find(string[] names, int depth)
        {
            if (depth == names.Length)
            {
                return this;
            }

            foreach (DTreeNode<T> child in Nodes)
            {
                if (child.Name == names[depth])
                {
                    DTreeNode<T> found = child.Find(names, depth + 1);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        private DTreeNode<T> Sibling(int offset)
        {
            if (Parent == null)
            {
                return null;
            }

            // IndexOf is a linear search. Example: the first child with offset -1 gets index -1
            // and returns null.
            int index = Parent.Nodes.IndexOf(this) + offset;
            return 0 <= index && index < Parent.Nodes.Count ? Parent.Nodes[index] : null;
        }
    }

    /// <summary>The top of the tree a node belongs to.</summary>
    public class DTreeRoot<T>
    {
        internal DTreeRoot(DTreeNode<T> rootNode)
        {
            RootNode = rootNode;
        }

        public DTreeNode<T> RootNode { get; private set; }
    }

    /// <summary>The ordered children of a node; adding a node makes this node its parent.</summary>
    public class DTreeNodeCollection<T> : IEnumerable<DTreeNode<T>>
    {
        private readonly DTreeNode<T> owner;
        private readonly List<DTreeNode<T>> nodes = new List<DTreeNode<T>>();

        internal DTreeNodeCollection(DTreeNode<T> owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public DTreeNode<T> this[int index]
        {
            get { return nodes[index]; }
        }

        public void Add(DTreeNode<T> node)
        {
            // Reaches the old parent's private list directly, so the node is never in two lists.
            // Re-adding a child of this same collection moves it to the end. A null node throws
            // when Parent is read.
            if (node.Parent != null)
            {
                node.Parent.Nodes.nodes.Remove(node);
            }

            node.Parent = owner;
            nodes.Add(node);
        }

        public void Clear()
        {
            // Detached children get a null Parent, so each becomes the root of its own tree.
            foreach (DTreeNode<T> node in nodes)
            {
                node.Parent = null;
            }

            nodes.Clear();
        }

        public int IndexOf(DTreeNode<T> node)
        {
            // Returns -1 when the node is absent. DTreeNode does not override Equals, so the match
            // is by reference.
            return nodes.IndexOf(node);
        }

        public IEnumerator<DTreeNode<T>> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
