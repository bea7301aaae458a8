// Replaces Velletec.Library.DataAccess: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.DataAccess { internal static class NamespaceMarker { } }
