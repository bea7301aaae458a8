using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_SubwencjaDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSubwencjaDefinicja : AbstractMSSQLWrapper
	{
		public DBSubwencjaDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_SubwencjaDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// What a new year copies from the year (@rok_ID).
				SqlCommand kopiuj = new SqlCommand(@"SELECT * FROM sub_SubwencjaDefinicja WHERE sub_rok_ID = @rok_ID");
				kopiuj.Parameters.Add("@rok_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("ExtendedKopiujSubwencje", kopiuj);
			}
		}
	}
}
