// Replaces Velletec.BaseFramework: its namespaces, which the program imports and uses nothing from.
namespace Velletec.BaseFramework.Common { internal static class NamespaceMarker { } }
