// Replaces VelletecDSS: its namespaces, which the program imports and uses nothing from.
namespace VelletecDSS.KnfPrzypisania { internal static class NamespaceMarker { } }
