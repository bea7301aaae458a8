// Replaces Velletec.Library.Commons: its namespace, which the screens import and use nothing from.
namespace Velletec.Library.Commons { internal static class NamespaceMarker { } }
