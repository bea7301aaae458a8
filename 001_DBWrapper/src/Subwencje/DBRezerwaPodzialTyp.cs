using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_RezerwaPodzialTyp; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRezerwaPodzialTyp : AbstractMSSQLWrapper
	{
		public DBRezerwaPodzialTyp()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaPodzialTyp");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand(@"SELECT t.*, s.slo_Nazwa FROM sub_RezerwaPodzialTyp t LEFT OUTER JOIN ad_Slownik s ON s.slo_ID = t.rpo_typJST_ID
					WHERE t.rpo_rep_ID = @rep_ID ORDER BY s.slo_Nazwa");
				cmd.Parameters.Add("@rep_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PowiazaniaByPodzial", cmd, "rpo_ID");
			}
		}
	}
}
