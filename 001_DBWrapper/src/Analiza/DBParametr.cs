using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The parameters of the variants of analysis (ma_Parametr); a NULL identifier selects
	/// them all, and changed rows are saved by the commands the library builds from the table.
	/// </summary>
	public class DBParametr : AbstractMSSQLWrapper
	{
		public DBParametr()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_Parametr");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("DELETE FROM ma_Parametr WHERE mpar_war_ID = @war_ID");
				cmd.Parameters.Add("@war_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("UsunWariant", cmd);
			}
		}

		/// <summary>
		/// Removes the parameters of the variant.
		/// </summary>
		public void usunWariant(Guid wariantID)
		{
			this.attachParameterValueToCustomCommand("UsunWariant", "@war_ID", wariantID);
			this.executeNonQuery("UsunWariant");
		}
	}
}
