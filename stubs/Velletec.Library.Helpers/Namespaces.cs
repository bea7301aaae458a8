// Replaces Velletec.Library.Helpers: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Helpers { internal static class NamespaceMarker { } }
