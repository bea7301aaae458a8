// Replaces Velletec.Library.ErrorMessageDescriptions: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.ErrorMessageDescriptions { internal static class NamespaceMarker { } }
