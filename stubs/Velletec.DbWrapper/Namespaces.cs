// Replaces Velletec.DbWrapper: its namespaces, which the program imports and uses nothing from.
namespace Velletec.DbWrapper { internal static class NamespaceMarker { } }
