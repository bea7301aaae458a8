using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_RezerwaDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRezerwaDefinicja : AbstractMSSQLWrapper
	{
		public DBRezerwaDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// What a new year copies from the year (@rok_ID).
				SqlCommand kopiuj = new SqlCommand(@"SELECT * FROM sub_RezerwaDefinicja WHERE rez_rok_ID = @rok_ID");
				kopiuj.Parameters.Add("@rok_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("ExtendedRezerwyDoKopiowania", kopiuj);

				// The reserve's amount (its divisions together) and what its realisations gave out.
				SqlCommand kwoty = new SqlCommand(@"SELECT ISNULL((SELECT SUM(rep_Kwota) FROM sub_RezerwaPodzial WHERE rep_rez_ID = @rez_ID), 0) AS rez_Kwota,
					ISNULL((SELECT SUM(rer_Kwota) FROM sub_RezerwaRealizacja INNER JOIN sub_RezerwaPodzial ON rer_rep_ID = rep_ID WHERE rep_rez_ID = @rez_ID), 0) AS rez_KwotaRozdysponowana");
				kwoty.Parameters.Add("@rez_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("Kwoty", kwoty, null);
			}
		}
	}
}
