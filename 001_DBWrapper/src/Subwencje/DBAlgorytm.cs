using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_AlgorytmDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBAlgorytm : AbstractMSSQLWrapper
	{
		public DBAlgorytm()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_AlgorytmDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// A version is historical when a later correction of the algorithm exists.
				SqlCommand cmd = new SqlCommand(@"SELECT COUNT(*) FROM sub_AlgorytmDefinicja a INNER JOIN sub_AlgorytmDefinicja n ON n.alg_Identyfikator_ID = a.alg_Identyfikator_ID
					WHERE a.alg_ID = @alg_ID AND n.alg_KolejnoscKorekty > a.alg_KolejnoscKorekty");
				cmd.Parameters.Add("@alg_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("CzyHistoryczna", cmd);

				cmd = new SqlCommand("SELECT COUNT(*) FROM sub_AlgorytmDefinicja WHERE alg_Korekta_alg_ID = @alg_ID");
				cmd.Parameters.Add("@alg_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("CzyZaleznosci", cmd);
			}
		}

		/// <summary>
		/// Saves the algorithm with its parameters (sub_AlgorytmParametr) in one transaction.
		/// </summary>
		public void UpdateAll(DataTable algorytm, DataTable parametry)
		{
			Tabela.Zapisz(new string[] { "sub_AlgorytmDefinicja", "sub_AlgorytmParametr" }, algorytm, parametry);
		}

		public bool CzyWartoscHistoryczna(Guid algorytmID)
		{
			this.attachParameterValueToCustomCommand("CzyHistoryczna", "@alg_ID", algorytmID);
			return Convert.ToInt32(this.executeScalar("CzyHistoryczna")) > 0;
		}

		/// <summary>
		/// Other algorithms correct this one.
		/// </summary>
		public bool CzySaZaleznosci(Guid algorytmID)
		{
			this.attachParameterValueToCustomCommand("CzyZaleznosci", "@alg_ID", algorytmID);
			return Convert.ToInt32(this.executeScalar("CzyZaleznosci")) > 0;
		}
	}
}
