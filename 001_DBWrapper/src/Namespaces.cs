// Namespaces of DBWrapper that the other parts import and use nothing from.
namespace DBWrapper.Administracja.DBLib { internal static class NamespaceMarker { } }
namespace DBWrapper.Budget { internal static class NamespaceMarker { } }
namespace DBWrapper.Codes { internal static class NamespaceMarker { } }
namespace DBWrapper.CommonRecords { internal static class NamespaceMarker { } }
namespace DBWrapper.Commons { internal static class NamespaceMarker { } }
namespace DBWrapper.Connection { internal static class NamespaceMarker { } }
namespace DBWrapper.Connection.Registry { internal static class NamespaceMarker { } }
namespace DBWrapper.Constants { internal static class NamespaceMarker { } }
namespace DBWrapper.DB { internal static class NamespaceMarker { } }
namespace DBWrapper.DaneSprawozdania { internal static class NamespaceMarker { } }
namespace DBWrapper.DataElements { internal static class NamespaceMarker { } }
namespace DBWrapper.DataSourceList { internal static class NamespaceMarker { } }
namespace DBWrapper.Finanse { internal static class NamespaceMarker { } }
namespace DBWrapper.Helpers { internal static class NamespaceMarker { } }
namespace DBWrapper.Informacja { internal static class NamespaceMarker { } }
namespace DBWrapper.Inwentaryzacja { internal static class NamespaceMarker { } }
namespace DBWrapper.JednostkaSamorzaduTerytorialnego { internal static class NamespaceMarker { } }
namespace DBWrapper.Model { internal static class NamespaceMarker { } }
namespace DBWrapper.Model.Enumeracje { internal static class NamespaceMarker { } }
namespace DBWrapper.ModelFactory { internal static class NamespaceMarker { } }
namespace DBWrapper.Models { internal static class NamespaceMarker { } }
namespace DBWrapper.Models.Sql { internal static class NamespaceMarker { } }
namespace DBWrapper.Ogolne { internal static class NamespaceMarker { } }
namespace DBWrapper.Queries { internal static class NamespaceMarker { } }
namespace DBWrapper.ScalaSubFund { internal static class NamespaceMarker { } }
namespace DBWrapper.ScalaSubFunds { internal static class NamespaceMarker { } }
namespace DBWrapper.Slowniki { internal static class NamespaceMarker { } }
namespace DBWrapper.SlownikiDanychObsluga { internal static class NamespaceMarker { } }
namespace DBWrapper.Sprawozdania.DataSources { internal static class NamespaceMarker { } }
namespace DBWrapper.Sprawozdania.SprawozdaniaHelper
{
	/// <summary>
	/// Sprawozdanie imports it under an alias and uses nothing of it.
	/// </summary>
	public static class DbStructTranslation { }
}
namespace DBWrapper.Sprawozdania.Wrappers { internal static class NamespaceMarker { } }
namespace DBWrapper.SqlOperation { internal static class NamespaceMarker { } }
namespace DBWrapper.Subteacze { internal static class NamespaceMarker { } }
namespace DBWrapper.Szablony { internal static class NamespaceMarker { } }
namespace DBWrapper.Wnioski { internal static class NamespaceMarker { } }
namespace DBWrapper.Wydatki { internal static class NamespaceMarker { } }
namespace DBWrapperUtils { internal static class NamespaceMarker { } }
