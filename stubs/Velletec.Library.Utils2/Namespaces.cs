// Replaces Velletec.Library.Utils2: its namespaces, which the program imports and uses nothing from.
namespace Velletec.Library.Utils2.ListaWielokrotnegoWyboru { internal static class NamespaceMarker { } }
namespace Velletec.Library.Utils2.StringExtensions { internal static class NamespaceMarker { } }
