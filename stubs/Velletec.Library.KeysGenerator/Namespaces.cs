// Replaces Velletec.Library.KeysGenerator: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.KeysGenerator { internal static class NamespaceMarker { } }
