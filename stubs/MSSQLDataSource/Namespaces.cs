// Replaces MSSQLDataSource: its namespaces, which the program imports and uses nothing from.
namespace MSSQLDataSource { internal static class NamespaceMarker { } }
