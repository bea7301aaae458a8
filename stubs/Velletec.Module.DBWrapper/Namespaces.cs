// Replaces Velletec.Module.DBWrapper: its namespaces, which the NameFactory files import and use nothing from.
namespace Velletec.Module.DBWrapper.Reflection.DBDefaultValue { internal static class NamespaceMarker { } }
namespace Velletec.Module.DBWrapper.Reflection.DBInsertProcedure { internal static class NamespaceMarker { } }
namespace Velletec.Module.DBWrapper.Reflection.DBRelation { internal static class NamespaceMarker { } }
namespace Velletec.Module.DBWrapper.Reflection.DBTable { internal static class NamespaceMarker { } }
namespace Velletec.Module.DBWrapper.Reflection.DBUniqueIndex { internal static class NamespaceMarker { } }
namespace Velletec.Module.DBWrapper.Reflection.Extension { internal static class NamespaceMarker { } }
namespace Velletec.Module.DBWrapper.Resource { internal static class NamespaceMarker { } }
