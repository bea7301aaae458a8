// Replaces Velletec.Library.Utilities: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Utilities { internal static class NamespaceMarker { } }
namespace Velletec.Library.Properties { internal static class NamespaceMarker { } }
