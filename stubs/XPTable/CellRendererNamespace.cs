// A small stand-in for the XPTable grid library, written for this project: the XPTable.Models.CellRenderer namespace, which one file imports and takes nothing from.
namespace XPTable.Models.CellRenderer
{
	internal static class NamespaceMarker
	{
	}
}
