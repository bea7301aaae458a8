// Replaces Velletec.DbWrapper: its namespaces, which the program imports and uses nothing from.
namespace Velletec.DbWrapper { internal static class NamespaceMarker { } }
namespace Velletec.DbWrapper.Dane { internal static class NamespaceMarker { } }
namespace Velletec.DbWrapper.Parser
{
	/// <summary>
	/// Licencja imports its static members and calls none.
	/// </summary>
	public static class SqlParserEx { }
}
namespace Velletec.DbWrapper.SqlExpressions { internal static class NamespaceMarker { } }
