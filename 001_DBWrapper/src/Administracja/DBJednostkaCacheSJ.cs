using System;
using System.Data.SqlClient;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The reachable units of a JST or JO installation (JstFactory, JoFactory): the lists of DBJednostkaCache
	/// with the organisational units (recipient type JO) that such an installation keeps under its own unit.
	/// </summary>
	public class DBJednostkaCacheSJ : DBJednostkaCache
	{
		public DBJednostkaCacheSJ()
		{
		}

		protected override void _fillTempTableDostepneJstPoziom(Guid JstId)
		{
			new SqlCommand(@"INSERT #dostepneJstPoziom SELECT jst_ID, jst_ConstID FROM ad_Jednostka WITH (NOLOCK)
				INNER JOIN ad_Slownik ON ad_Jednostka.jst_TypOdbiorcy_slo_ID = ad_Slownik.slo_ID", _connection, _transaction).ExecuteNonQuery();
		}

		protected override void _fillTempTableDostepneJst(Guid JstId)
		{
			new SqlCommand(@"INSERT #dostepneJst SELECT jst_ID, jst_ConstID FROM ad_Jednostka
				INNER JOIN #access ON ad_Jednostka.jst_ConstID = #access._ID AND #access.[Dostęp] = 1
				INNER JOIN ad_Slownik ON ad_Jednostka.jst_TypOdbiorcy_slo_ID = ad_Slownik.slo_ID", _connection, _transaction).ExecuteNonQuery();
		}
	}
}
