/*
 * Kinds of value access and child changes a tree node can report.
 */
namespace BradeBex.Collections.Tree
{
    public enum ENodeEvent
    {
        ValueAccessed,
        ValueChanged,
        NodeChanged,
        ChildOrderChanged,
        ChildAdded,
        ChildRemoved,
        ChildsCleared
    }
}
