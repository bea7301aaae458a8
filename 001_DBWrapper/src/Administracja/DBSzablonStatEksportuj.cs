using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The Statistica export of templates (ad_SzablonyEksportStatistica): for the object of a
	/// template (Cechy, Wyliczenia or a report type) the data of the period go to the session table
	/// #StatEksport, one or more rows a unit (ID: its jst_ConstID); each category of the template
	/// (ad_KategorieEksportStatistica) is a select list (kes_ZapytanieSQL) computed over them for
	/// each unit.
	/// </summary>
	public class DBSzablonStatEksportuj : AbstractMSSQLWrapper
	{
		private const string USUN_TMP = "IF OBJECT_ID('tempdb..#StatEksport') IS NOT NULL DROP TABLE #StatEksport ";

		public DBSzablonStatEksportuj()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SzablonyEksportStatistica");

				this.setExtendedSelectCommand("kwartaly", new SqlCommand(@"SELECT s.slo_ID, s.slo_Kod, s.slo_Nazwa FROM ad_Slownik s
					INNER JOIN ad_MetaSlownik m ON s.slo_mslo_ID = m.mslo_ID WHERE m.mslo_Kod = 'kwartaly' ORDER BY s.slo_Kolejnosc"), "slo_ID");

				// Every unit in its current version, the rows of the result.
				this.setExtendedSelectCommand("wynik", new SqlCommand(@"SELECT j.jst_ConstID AS ID, j.jst_KodGUS AS KodGUS, j.jst_Nazwa AS Nazwa FROM ad_Jednostka j
					WHERE NOT EXISTS (SELECT * FROM ad_Jednostka n WHERE n.jst_ConstID = j.jst_ConstID AND n.jst_DataOd > j.jst_DataOd)
					ORDER BY j.jst_KodGUS"), "ID");

				SqlCommand cmd = new SqlCommand(@"SELECT kes_ID, kes_ZapytanieSQL FROM ad_KategorieEksportStatistica WHERE kes_SzablonID = @szablonID ORDER BY kes_Nazwa");
				cmd.Parameters.Add("@szablonID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("kategorie", cmd);

				cmd = new SqlCommand(USUN_TMP + @"SELECT c.cjst_jst_ConstID AS ID, d.ced_Kod AS Kod, d.ced_Nazwa AS Nazwa, c.cjst_Wartosc AS Wartosc, c.cjst_WartoscNumeryczna AS WartoscNumeryczna
					INTO #StatEksport
					FROM ad_CechaJst c INNER JOIN ad_CechaDefinicja d ON c.cjst_dce_ID = d.ced_ID
					WHERE (c.cjst_DataOd <= @data OR c.cjst_DataOd IS NULL) AND (c.cjst_DataDo >= @data OR c.cjst_DataDo IS NULL)");
				cmd.Parameters.Add("@data", SqlDbType.DateTime);
				this.setCustomCommand("tmpCechy", cmd);

				// The indicators computed for the year and the quarter (its number).
				cmd = new SqlCommand(USUN_TMP + @"SELECT j.jst_ConstID AS ID, d.wsd_Kod AS Kod, d.wsd_Nazwa AS Nazwa, p.wwp_Wartosc AS Wartosc
					INTO #StatEksport
					FROM ma_WskaznikWyliczeniePozycja p
						INNER JOIN ma_WskaznikWyliczenie w ON p.wwp_wsw_ID = w.wsw_ID
						INNER JOIN ma_WskaznikDefinicja d ON w.wsw_wsd_ID = d.wsd_ID
						INNER JOIN ad_Jednostka j ON p.wwp_jst_ID = j.jst_ID
					WHERE w.wsw_Rok = @rok AND w.wsw_Kwartal = (SELECT TOP 1 CONVERT(int, slo_Kod) FROM ad_Slownik WHERE slo_ID = @kwartal)");
				cmd.Parameters.Add("@rok", SqlDbType.Int);
				cmd.Parameters.Add("@kwartal", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("tmpWyliczenia", cmd);

				// The latest versions of the reports of the type (its code) for the period.
				cmd = new SqlCommand(USUN_TMP + @"SELECT s.spr_jst_ConstID AS ID, s.*
					INTO #StatEksport
					FROM sb_Sprawozdanie s
						INNER JOIN sb_OkresSprawozdawczy o ON s.spr_oks_ID = o.oks_ID
						INNER JOIN ad_Slownik t ON s.spr_TypSprawozdania_slo_ID = t.slo_ID
					WHERE t.slo_Kod = @obiekt AND o.oks_Rok = @rok AND o.oks_Okres_slo_ID = @kwartal
						AND NOT EXISTS (SELECT * FROM sb_Sprawozdanie n WHERE n.spr_ConstID = s.spr_ConstID AND n.spr_Wersja > s.spr_Wersja)");
				cmd.Parameters.Add("@obiekt", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@rok", SqlDbType.Int);
				cmd.Parameters.Add("@kwartal", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("tmpSprawozdania", cmd);
			}
		}

		public DataTable PobierzKwartaly()
		{
			return this.GetExtendedTable("kwartaly");
		}

		public DataTable pobierzWynikScheme()
		{
			return this.GetExtendedTable("wynik");
		}

		/// <summary>
		/// The ids of the template's categories; kategorie gets their select lists in the same order.
		/// </summary>
		public ArrayList PobierzKategorie(Guid szablonID, out ArrayList kategorie)
		{
			ArrayList klucze = new ArrayList();
			kategorie = new ArrayList();
			this.attachParameterValueToCustomCommand("kategorie", "@szablonID", szablonID);
			using (SqlDataReader dr = this.executeReader("kategorie"))
			{
				while (dr.Read())
				{
					klucze.Add(dr.GetGuid(0));
					kategorie.Add(dr.IsDBNull(1) ? string.Empty : dr.GetString(1));
				}
			}
			return klucze;
		}

		public void StworzTmpTable(string obiekt, int rok, Guid kwartal, DateTime data)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			switch (obiekt)
			{
				case "Cechy":
					pc.Add("data", data);
					this.executeNonQuery("tmpCechy", pc);
					break;
				case "Wyliczenia":
					pc.Add("rok", rok);
					pc.Add("kwartal", kwartal);
					this.executeNonQuery("tmpWyliczenia", pc);
					break;
				default:
					pc.Add("obiekt", obiekt);
					pc.Add("rok", rok);
					pc.Add("kwartal", kwartal);
					this.executeNonQuery("tmpSprawozdania", pc);
					break;
			}
		}

		/// <summary>
		/// The category's select list computed for each unit of #StatEksport (ID first).
		/// </summary>
		public DataTable PobierzDaneKategorii(string kategoria)
		{
			SqlCommand cmd = new SqlCommand("SELECT ID, " + kategoria + " FROM #StatEksport GROUP BY ID");
			this.setExtendedSelectCommand("daneKategorii", cmd, null);
			return this.GetExtendedTable("daneKategorii");
		}

		public DataTable PobierzDaneKategoriiCechy(string kategoria, DateTime data)
		{
			return PobierzDaneKategorii(kategoria);
		}

		public DataTable PobierzDaneKategoriiWyliczenia(string kategoria)
		{
			return PobierzDaneKategorii(kategoria);
		}
	}
}
