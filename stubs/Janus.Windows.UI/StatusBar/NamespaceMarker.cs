// Replaces Janus.Windows.UI.StatusBar: its namespace, which the program imports and uses nothing from.
namespace Janus.Windows.UI.StatusBar { internal static class NamespaceMarker { } }
