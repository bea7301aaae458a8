using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_AlgorytmParametr; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBAlgorytmParametr : AbstractMSSQLWrapper
	{
		public DBAlgorytmParametr()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_AlgorytmParametr");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// The parameters of the algorithm, with their definition and a place for their value (pwa_Wartosc)
				// and for the year it is taken from (rok_Wartosc).
				SqlCommand cmd = new SqlCommand(@"SELECT ap.*, pd.sprm_Nazwa, pd.sprm_Opis, CONVERT(money, NULL) AS pwa_Wartosc, CONVERT(int, NULL) AS rok_Wartosc
					FROM sub_AlgorytmParametr ap LEFT OUTER JOIN sub_ParametrDefinicja pd ON pd.sprm_ID = ap.alp_sprm_ID
					WHERE ap.alp_alg_ID = @alg_ID ORDER BY pd.sprm_Nazwa");
				cmd.Parameters.Add("@alg_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("ParametryAlgorytmu", cmd, "alp_ID");
			}
		}

		public DataTable GetParamsByAlgorytm(Guid algorytmID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("alg_ID", algorytmID);
			return this.GetExtendedTable(pc, "ParametryAlgorytmu");
		}
	}
}
