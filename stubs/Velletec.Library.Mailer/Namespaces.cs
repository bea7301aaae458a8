// Replaces Velletec.Library.Mailer: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Mailer { internal static class NamespaceMarker { } }
