// Replaces the namespaces Velletec.Library.Grid.Undo, .Command, .CustomGridColumn, .Default and .Nody, which the program imports and uses nothing from.
namespace Velletec.Library.Grid.Undo { internal static class NamespaceMarker { } }
namespace Velletec.Library.Grid.Command { internal static class NamespaceMarker { } }
namespace Velletec.Library.Grid.CustomGridColumn { internal static class NamespaceMarker { } }
namespace Velletec.Library.Grid.Default { internal static class NamespaceMarker { } }
namespace Velletec.Library.Grid.Nody { internal static class NamespaceMarker { } }
