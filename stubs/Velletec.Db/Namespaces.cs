// Replaces Velletec.Db: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Db { internal static class NamespaceMarker { } }
