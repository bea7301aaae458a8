using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The values computed by the variants of analysis (ma_WariantWartosc); a NULL identifier selects
	/// them all, and changed rows are saved by the commands the library builds from the table.
	/// </summary>
	public class DBWartosc : AbstractMSSQLWrapper
	{
		public DBWartosc()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_WariantWartosc");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("DELETE FROM ma_WariantWartosc WHERE wwa_war_ID = @war_ID");
				cmd.Parameters.Add("@war_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("UsunWariant", cmd);
			}
		}

		/// <summary>
		/// Removes the values of the variant.
		/// </summary>
		public void usunWariant(Guid wariantID)
		{
			this.attachParameterValueToCustomCommand("UsunWariant", "@war_ID", wariantID);
			this.executeNonQuery("UsunWariant");
		}
	}
}
