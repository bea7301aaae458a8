using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_RezerwaCelDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRezerwaCelDefinicja : AbstractMSSQLWrapper
	{
		public DBRezerwaCelDefinicja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaCelDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT * FROM sub_RezerwaCelDefinicja WHERE ced_Nazwa = @ced_Nazwa");
				cmd.Parameters.Add("@ced_Nazwa", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand("IstniejaceCele", cmd, "ced_ID");
			}
		}
	}
}
