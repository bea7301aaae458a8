// Replaces Velletec.Library.DbWrapper.Interfaces and .MssqlWrapper: namespaces the program imports and uses nothing from.
namespace Velletec.Library.DbWrapper.Interfaces { internal static class NamespaceMarker { } }
namespace Velletec.Library.DbWrapper.MssqlWrapper { internal static class NamespaceMarker { } }
