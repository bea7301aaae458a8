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
			}
		}
	}
}
