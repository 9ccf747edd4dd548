// Stand-in for the tweening plug-in: the scripts only import its namespace and call nothing in it.
namespace DG.Tweening
{
	// A namespace exists only through a type in it.
	internal static class NamespacePlaceholder
	{
	}
}
