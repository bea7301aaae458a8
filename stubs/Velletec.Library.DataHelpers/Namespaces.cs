// Replaces Velletec.Library.DataHelpers: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.DataHelpers { internal static class NamespaceMarker { } }
