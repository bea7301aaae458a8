/*
 * Reads the rows of ad_GrupaJst that belong to one group, through a named extended select the
 * constructor registers once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The units of a group (ad_GrupaJst).
	/// </summary>
	public class jstDB : AbstractMSSQLWrapper
	{
		public jstDB()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_GrupaJst");

				SqlCommand cmd = new SqlCommand("SELECT * FROM ad_GrupaJst WHERE gjst_grp_ID = @grupa");
				cmd.Parameters.Add("@grupa", SqlDbType.UniqueIdentifier);
				// The rows are keyed by NameFactory.ad_GrupaJst.ID, and JstWGrupie reads them back
				// by this name.
				this.setExtendedSelectCommand("JstWGrupie", cmd, NameFactory.ad_GrupaJst.ID);
			}
		}

		public DataTable JstWGrupie(Guid grupa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			// The name has no @ prefix, as the other wrappers pass it.
			pc.Add("grupa", grupa);
			return this.GetExtendedTable(pc, "JstWGrupie");
		}
	}
}
