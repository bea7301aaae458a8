// Replaces Velletec.Library.Security: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Security.Cryptography { internal static class NamespaceMarker { } }
