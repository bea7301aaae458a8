// Replaces MyControls.GUIForms (a forms library the report tool imports): the namespace, no member is used.
namespace MyControls.GUIForms
{
	internal static class NamespaceMarker { }
}
