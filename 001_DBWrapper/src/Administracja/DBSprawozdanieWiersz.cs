using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The line definitions of the report forms (ad_SprawozdanieWiersz).
	/// </summary>
	public class DBSprawozdanieWiersz : AbstractMSSQLWrapper
	{
		public DBSprawozdanieWiersz()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieWiersz");
				this.setExtendedSelectCommand(this.selectCommand, NameFactory.ad_SprawozdanieWiersz.ID);
				SqlCommand usun = new SqlCommand("DELETE FROM ad_SprawozdanieWiersz WHERE sw_ID = @id");
				usun.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Usun", usun);

				// The lines of the report for the kind of unit, the period and the kind of report (own or consolidated).
				SqlCommand wiersze = new SqlCommand(@"SELECT ISNULL(sw_NiedostepneKomorki, 0) FROM ad_SprawozdanieWiersz
					WHERE sw_TypSprawozdania_slo_ID = @typSpr
						AND (sw_TypJednostki IS NULL OR (sw_TypJednostki & ISNULL((SELECT slo_WartoscBitowa FROM ad_Slownik WHERE slo_ID = @typJednostki), 0)) <> 0)
						AND (sw_Okres IS NULL OR (sw_Okres & ISNULL((SELECT slo_WartoscBitowa FROM ad_Slownik WHERE slo_ID = @okres), 0)) <> 0)
						AND (sw_CzySprawozdaniaJednostkowe IS NULL OR sw_CzySprawozdaniaJednostkowe = @jednostkowe)");
				wiersze.Parameters.Add("@typSpr", SqlDbType.UniqueIdentifier);
				wiersze.Parameters.Add("@typJednostki", SqlDbType.UniqueIdentifier);
				wiersze.Parameters.Add("@okres", SqlDbType.UniqueIdentifier);
				wiersze.Parameters.Add("@jednostkowe", SqlDbType.Bit);
				this.setCustomCommand("NiedostepneKomorki", wiersze);
			}
		}

		/// <summary>
		/// Deletes the row of the key.
		/// </summary>
		public void Usun(Guid id)
		{
			this.attachParameterValueToCustomCommand("Usun", "@id", id);
			this.executeNonQuery("Usun");
		}

		/// <summary>
		/// The columns (bits of sw_NiedostepneKomorki) unavailable in every line of the report for
		/// the kind of unit, the period and the kind of report; 0 where it has no lines.
		/// </summary>
		public long PodajNiedostepneKolumnyJakoAtrybut(Guid typJednostki, Guid okres, Guid typSprawozdania, bool jednostkowe)
		{
			this.attachParameterValueToCustomCommand("NiedostepneKomorki", "@typSpr", typSprawozdania);
			this.attachParameterValueToCustomCommand("NiedostepneKomorki", "@typJednostki", typJednostki);
			this.attachParameterValueToCustomCommand("NiedostepneKomorki", "@okres", okres);
			this.attachParameterValueToCustomCommand("NiedostepneKomorki", "@jednostkowe", jednostkowe);
			long wynik = -1;
			bool sa = false;
			using (SqlDataReader dr = this.executeReader("NiedostepneKomorki"))
			{
				while (dr.Read())
				{
					wynik &= Convert.ToInt64(dr[0]);
					sa = true;
				}
			}
			return sa ? wynik : 0;
		}
	}
}
