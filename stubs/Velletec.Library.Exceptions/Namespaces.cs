// Replaces Velletec.Library.Exceptions: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Exceptions { internal static class NamespaceMarker { } }
