/*
 * Node payload contract: a display name plus a link back to its DTreeNode.
 */
namespace BradeBex.Collections.Tree
{
    public interface ITreeNodeData<T>
    {
        string ToName();
        DTreeNode<T> Node { get; set; }
    }

    public delegate string ToNameDelegate();
}
