// Replaces Velletec.Library.Error: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Error { internal static class NamespaceMarker { } }
