using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SprawozdanieKolumnaDBF; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSprawozdanieKolumnaDBF : AbstractMSSQLWrapper
	{
		public DBSprawozdanieKolumnaDBF()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieKolumnaDBF");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// Every line of the report's part with the DBF field it has in the column (a new key where it has none yet).
				SqlCommand cmd = new SqlCommand(@"SELECT ISNULL(k.skd_ID, NEWID()) AS skd_ID, ISNULL(k.skd_sk_ID, @sk_ID) AS skd_sk_ID, w.sw_ID AS skd_sw_ID, k.skd_DBF,
						w.sw_Kod, w.sw_Symbol, w.sw_Opis, w.sw_Kolejnosc
					FROM ad_SprawozdanieWiersz w LEFT OUTER JOIN ad_SprawozdanieKolumnaDBF k ON k.skd_sw_ID = w.sw_ID AND k.skd_sk_ID = @sk_ID
					WHERE w.sw_TypSprawozdania_slo_ID = @typ AND w.sw_CzescSprawozdania_slo_ID = @czesc
					ORDER BY w.sw_Kolejnosc");
				cmd.Parameters.Add("@sk_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@czesc", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PozycjeKolumny", cmd, "skd_ID");
			}
		}

		public DataTable PodajPozycje(Guid kolumnaID, Guid typSprawozdania, Guid czescSprawozdania)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("sk_ID", kolumnaID);
			pc.Add("typ", typSprawozdania);
			pc.Add("czesc", czescSprawozdania);
			return this.GetExtendedTable(pc, "PozycjeKolumny");
		}
	}
}
