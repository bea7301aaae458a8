using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_KwotaSubwencjiDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBKwotaSubwencjiDefinicja : AbstractMSSQLWrapper
	{
		public DBKwotaSubwencjiDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_KwotaSubwencjiDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// What a new year copies from the year (@rok_ID).
				SqlCommand kopiuj = new SqlCommand(@"SELECT k.* FROM sub_KwotaSubwencjiDefinicja k INNER JOIN sub_CzescSubwencjiDefinicja c ON k.ks_czs_ID = c.czs_ID
					INNER JOIN sub_SubwencjaDefinicja s ON c.czs_sub_ID = s.sub_ID WHERE s.sub_rok_ID = @rok_ID");
				kopiuj.Parameters.Add("@rok_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("ExtendedKopiujKwoty", kopiuj);
			}
		}
	}
}
