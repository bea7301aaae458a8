// Replaces VelletecModules: its namespaces, which the program imports and uses nothing from.
namespace VelletecModules.Administracja.Export { internal static class NamespaceMarker { } }
