// Replaces Velletec.PriorityUtils (the maker's utility library the report tool imports): the namespace, no member is used.
namespace Velletec.PriorityUtils
{
	internal static class NamespaceMarker { }
}
