// Replaces Velletec.Library.Variables: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Variables { internal static class NamespaceMarker { } }
