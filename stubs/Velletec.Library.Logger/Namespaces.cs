// Replaces Velletec.Library.Logger: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Logger { internal static class NamespaceMarker { } }
