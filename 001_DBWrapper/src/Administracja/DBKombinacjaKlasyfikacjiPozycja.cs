using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The items of the combinations of classification (ad_KombinacjaKlasyfikacjiPozycja); changed
	/// rows are saved by the commands the library builds from the table.
	/// </summary>
	public class DBKombinacjaKlasyfikacjiPozycja : AbstractMSSQLWrapper
	{
		public DBKombinacjaKlasyfikacjiPozycja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_KombinacjaKlasyfikacjiPozycja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT * FROM ad_KombinacjaKlasyfikacjiPozycja WHERE kkp_kk_ID = @kk_ID ORDER BY kkp_Dzial, kkp_Rozdzial, kkp_Paragraf");
				cmd.Parameters.Add("@kk_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PozycjeKombinacji", cmd, "kkp_ID");

				cmd = new SqlCommand(@"DELETE FROM ad_KombinacjaKlasyfikacjiPozycja WHERE kkp_kk_ID = @kk_ID
					DELETE FROM ad_KombinacjaKlasyfikacji WHERE kk_ID = @kk_ID");
				cmd.Parameters.Add("@kk_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("UsunKombinacje", cmd);
			}
		}

		/// <summary>
		/// The items of the combination.
		/// </summary>
		public DataTable GetKombinacjaByCostam(Guid kombinacjaID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("kk_ID", kombinacjaID);
			return this.GetExtendedTable(pc, "PozycjeKombinacji");
		}

		/// <summary>
		/// Removes the combination with its items.
		/// </summary>
		public void UsunKombinacjePozycja(Guid kombinacjaID)
		{
			this.attachParameterValueToCustomCommand("UsunKombinacje", "@kk_ID", kombinacjaID);
			this.executeNonQuery("UsunKombinacje");
		}
	}
}
