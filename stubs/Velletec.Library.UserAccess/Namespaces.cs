// Replaces Velletec.Library.UserAccess.UserAccess: a namespace the program imports and uses nothing from.
namespace Velletec.Library.UserAccess.UserAccess { internal static class NamespaceMarker { } }
