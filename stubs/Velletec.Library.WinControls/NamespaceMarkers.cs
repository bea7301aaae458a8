// Replaces the maker's WinForms helper namespaces (Velletec.Library.Commons.WinControls, Velletec.Library.Windows.Forms, Velletec.Library.Graphics), which the screens import and use nothing from.
namespace Velletec.Library.Commons.WinControls { internal static class NamespaceMarker { } }
namespace Velletec.Library.Windows.Forms { internal static class NamespaceMarker { } }
namespace Velletec.Library.Graphics { internal static class NamespaceMarker { } }
