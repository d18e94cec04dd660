/*
 * Declares three enumeration values naming a column scope; no logic here.
 */
namespace Alnonix.SftTreeNET
{
	public enum AutoExpandAreaEnum
	{
		FirstColumn,
		HierarchyColumn,
		AllColumns
	}

}
