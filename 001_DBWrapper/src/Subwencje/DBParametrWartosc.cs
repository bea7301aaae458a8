using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_ParametrWartosc; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBParametrWartosc : AbstractMSSQLWrapper
	{
		public DBParametrWartosc()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_ParametrWartosc");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT * FROM sub_ParametrWartosc WHERE pwa_rok_ID = @rok_ID AND pwa_jst_Const_ID = @jstConstID");
				cmd.Parameters.Add("@rok_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("WartosciJednostki", cmd, "pwa_ID");

				// The values of the parameter in the year for the units ticked in the selector
				// (#zaznaczoneJst) that the division of the reserve has not been realised for yet.
				cmd = new SqlCommand(@"SELECT w.*, j.jst_Nazwa, j.jst_KodGUS FROM sub_ParametrWartosc w
						LEFT OUTER JOIN ad_Jednostka j ON j.jst_ID = w.pwa_jst_ID
					WHERE w.pwa_sprm_ID = @sprm_ID AND w.pwa_rok_ID = @rok_ID
						AND w.pwa_jst_Const_ID IN (SELECT jst_ConstId FROM #zaznaczoneJst)
						AND NOT EXISTS (SELECT * FROM sub_RezerwaRealizacja r WHERE r.rer_rep_ID = @rep_ID AND r.rer_jst_Const_ID = w.pwa_jst_Const_ID)
					ORDER BY j.jst_Nazwa");
				cmd.Parameters.Add("@sprm_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@rok_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@rep_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("BrakujaceDlaZaznaczonych", cmd, "pwa_ID");
			}
		}

		public DataTable GetParamsByRokAndJst(Guid rok_ID, Guid jstConstID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("rok_ID", rok_ID);
			pc.Add("jstConstID", jstConstID);
			return this.GetExtendedTable(pc, "WartosciJednostki");
		}

		public DataTable GetBrakujaceParametryBySelectedJST(Guid parametrID, Guid rok_ID, Guid rep_ID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("sprm_ID", parametrID);
			pc.Add("rok_ID", rok_ID);
			pc.Add("rep_ID", rep_ID);
			return this.GetExtendedTable(pc, "BrakujaceDlaZaznaczonych");
		}
	}
}
