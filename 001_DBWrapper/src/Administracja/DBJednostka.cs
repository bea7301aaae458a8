/*
 * Reads versions of units and of the organisational units under a JST. The constructor builds each
 * SQL query from shared WHERE fragments (validity on a day, latest version, dispenser test, link
 * to the JST) and registers it under a name. Each public method fills a SimpleParameterCollection
 * whose keys are the query's parameter names without the @, then runs the named query for a table
 * or a scalar. A change to one fragment changes every query built from it, and a query name must
 * match between its registration and its method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Units (ad_Jednostka): a unit keeps its jst_ConstID across versions, each version valid from
	/// jst_DataOd to jst_DataDo (NULL: still valid). Organisational units (JO) point to their JST by
	/// its jst_ConstID in jst_JednostkaNadrzedna_jst_ID, as the units' screen stores it. Grant
	/// dispensers are the units with a budget part (jst_CzescBudzetowa).
	/// </summary>
	public class DBJednostka : AbstractMSSQLWrapper
	{
		/// <summary>
		/// A version is valid on the day when the day falls inside its closed range, and a NULL
		/// jst_DataDo leaves the range open. Example: versions covering days 1–9 and from day 10
		/// with DataDo NULL give, for stanNa = day 10, only the second, because the first ends at
		/// 9.
		/// </summary>
		private const string WAZNA_NA = " j.jst_DataOd <= @stanNa AND (j.jst_DataDo >= @stanNa OR j.jst_DataDo IS NULL) ";
		private const string JO_JST = " j.jst_JednostkaNadrzedna_jst_ID = @jstConstID ";
		/// <summary>
		/// ISNULL turns a NULL budget part into '', so units whose jst_CzescBudzetowa is NULL or
		/// empty are both left out.
		/// </summary>
		private const string DYSPONENT = " ISNULL(j.jst_CzescBudzetowa, '') <> '' ";
		/// <summary>
		/// Keeps a version only if no other version of the same unit starts later. Example:
		/// versions starting on days 1 and 10 keep only the day-10 one; two versions with the same
		/// jst_DataOd would both pass.
		/// </summary>
		private const string NAJNOWSZA = " NOT EXISTS (SELECT * FROM ad_Jednostka n WHERE n.jst_ConstID = j.jst_ConstID AND n.jst_DataOd > j.jst_DataOd) ";

		/// <summary>
		/// The columns of the unit list kept in the cache (DBJednostkaCache), with the address data.
		/// </summary>
		private const string PELNY_WIERSZ = @"SELECT CONVERT(bit, 0) AS Zaznacz, j.jst_ID, j.jst_ConstID,
				CASE WHEN j.jst_NazwaSkr IS NOT NULL THEN j.jst_NazwaSkr ELSE j.jst_Nazwa END AS jst_NazwaSkr,
				j.jst_Nazwa, j.jst_WK, j.jst_PK, j.jst_GK, j.jst_GT, j.jst_PT, j.jst_Typ_slo_ID, j.jst_Podtyp_slo_ID, j.jst_KodGUS,
				j.jst_KodMSWiA, j.jst_Regon, j.jst_RegonUrzedu, j.jst_AdrNazwaUrzedu, j.jst_AdrMiejscowoscUrzedu, j.jst_AdrKodPocztowyUrzedu, j.jst_AdrUlicaUrzedu,
				j.jst_NIP, j.jst_Wersja, j.jst_DataOd, j.jst_DataDo, j.jst_Atrybut, j.jst_AdrNazwa, j.jst_AdrMiejscowosc, j.jst_AdrKodPocztowy, j.jst_AdrUlica,
				j.jst_AdrTelefon, j.jst_AdrFax, j.jst_AdrEmail, j.jst_OsobaKontaktowa, j.jst_TelefonDoKontaktu, j.jst_PrzewRady, j.jst_PrzewZarzadu, j.jst_Skarbnik,
				j.jst_Kierownik, j.jst_StareID, j.jst_NumerRachunku, j.jst_Bank, j.jst_NazwaRachunku, j.jst_PoprzedniaWersja_jst_ID,
				d.dz_Symbol AS jst_DzialDominujacy, j.jst_dz_ID, r.roz_Symbol AS jst_RozdzialDominujacy, j.jst_roz_ID,
				j.jst_TypOdbiorcy_slo_ID, TypOdbiorcy.slo_Nazwa AS TypOdbiorcyNazwa, Typ.slo_Nazwa AS TypJstNazwa, CONVERT(bit, 0) AS isGhost, Typ.slo_Kod AS TypJST,
				Podtyp.slo_Kod AS PodtypJST, ISNULL(Typ.slo_Kod, '') + ISNULL(Podtyp.slo_Kod, '') AS TypPodtypJST,
				j.jst_JednostkaNadrzedna_jst_ID, j.jst_CzescBudzetowa, j.jst_OrganWykonawczy_slo_ID, j.jst_Aktywna, j.jst_PodlegaLikwidacji, j.jst_DataLikwidacji,
				j.jst_API_Regon, j.jst_AdrNazwaOdbiorca
			FROM ad_Jednostka j
				LEFT OUTER JOIN ad_Slownik Podtyp ON j.jst_Podtyp_slo_ID = Podtyp.slo_ID
				LEFT OUTER JOIN ad_Slownik TypOdbiorcy ON j.jst_TypOdbiorcy_slo_ID = TypOdbiorcy.slo_ID
				LEFT OUTER JOIN ad_Slownik Typ ON j.jst_Typ_slo_ID = Typ.slo_ID
				LEFT OUTER JOIN ad_Dzial d ON j.jst_dz_ID = d.dz_ID
				LEFT OUTER JOIN ad_Rozdzial r ON j.jst_roz_ID = r.roz_ID ";

		public DBJednostka()
		{
			// The queries are registered only when isInCache() returns false. Every method below
			// runs one of them by the name given here.
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Jednostka");
				this.setExtendedSelectCommand(this.selectCommand, NameFactory.ad_Jednostka.ID);

				// Uses the PELNY_WIERSZ column list, which adds Zaznacz and isGhost as constant 0
				// bits and falls back to jst_Nazwa when jst_NazwaSkr is NULL.
				SqlCommand cmd = new SqlCommand(PELNY_WIERSZ + "WHERE j.jst_ID = @id");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("getFullObjectByID", cmd, NameFactory.ad_Jednostka.ID);

				// The version of the unit valid on the day.
				cmd = new SqlCommand(PELNY_WIERSZ + "WHERE j.jst_ConstID = @constID AND j.jst_DataOd <= @data AND (j.jst_DataDo >= @data OR j.jst_DataDo IS NULL)");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@data", SqlDbType.DateTime);
				this.setExtendedSelectCommand("PodajJednostkePoConstID", cmd, NameFactory.ad_Jednostka.ID);

				// Latest versions of the dispensers, sorted by budget part and then by name. No
				// day is involved.
				cmd = new SqlCommand("SELECT j.* FROM ad_Jednostka j WHERE" + DYSPONENT + "AND" + NAJNOWSZA + "ORDER BY j.jst_CzescBudzetowa, j.jst_Nazwa");
				this.setExtendedSelectCommand("DysponenciDotacji", cmd, NameFactory.ad_Jednostka.ID);

				cmd = new SqlCommand("SELECT j.* FROM ad_Jednostka j WHERE" + DYSPONENT + "AND" + WAZNA_NA + "ORDER BY j.jst_CzescBudzetowa, j.jst_Nazwa");
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand("DysponenciDotacjiNaDzien", cmd, NameFactory.ad_Jednostka.ID);

				// Dispensers that the unit sends its data to (ad_JednostkaOdbiorca), valid on the day or, without a day, in their latest version.
				cmd = new SqlCommand(@"SELECT j.* FROM ad_Jednostka j
					WHERE" + DYSPONENT + @"AND j.jst_ConstID IN (SELECT jo_Odbiorca_jst_ConstID FROM ad_JednostkaOdbiorca
							WHERE jo_Jednostka_jst_ConstID IN (SELECT jst_ConstID FROM ad_Jednostka WHERE jst_ID = @jstID))
						AND ((@stanNa IS NULL AND" + NAJNOWSZA + ") OR (" + WAZNA_NA + @"))
					ORDER BY j.jst_CzescBudzetowa, j.jst_Nazwa");
				// The jst_ID is turned into its unit's ConstID, and that ConstID into the ConstIDs
				// of its recipients. A NULL @stanNa then picks each recipient's latest version;
				// otherwise it picks the version valid on the day. Without a day, the WAZNA_NA
				// comparisons yield no match, so only the first branch can select rows.
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand("DysponenciDotacjiJST", cmd, NameFactory.ad_Jednostka.ID);

				// The JST (once for its own reports, once for the consolidated ones) and its organisational units, valid on the day.
				cmd = new SqlCommand(@"SELECT j.*, ISNULL(Typ.slo_WartoscBitowa, 0) AS slo_WartoscBitowa, CONVERT(bit, 1) AS spr_Jednostkowe
					FROM ad_Jednostka j LEFT OUTER JOIN ad_Slownik Typ ON j.jst_Typ_slo_ID = Typ.slo_ID
					WHERE (j.jst_ConstID = @jstConstID OR" + JO_JST + ") AND" + WAZNA_NA + @"
					UNION ALL
					SELECT j.*, ISNULL(Typ.slo_WartoscBitowa, 0) AS slo_WartoscBitowa, CONVERT(bit, 0) AS spr_Jednostkowe
					FROM ad_Jednostka j LEFT OUTER JOIN ad_Slownik Typ ON j.jst_Typ_slo_ID = Typ.slo_ID
					WHERE j.jst_ConstID = @jstConstID AND" + WAZNA_NA + @"
					ORDER BY jst_Nazwa");
				// The first SELECT returns the JST and its organisational units with
				// spr_Jednostkowe = 1. The second returns the JST alone again with 0. UNION ALL
				// keeps the duplicate, and the ORDER BY sorts the combined result by name. Units
				// without a type get slo_WartoscBitowa 0.
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand("JSTzJO", cmd, null);

				cmd = new SqlCommand("SELECT j.* FROM ad_Jednostka j WHERE j.jst_Typ_slo_ID = @typ AND" + JO_JST + "AND" + WAZNA_NA + "ORDER BY j.jst_Nazwa");
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand("JOtegoTypu", cmd, NameFactory.ad_Jednostka.ID);

				// The balance sheets are made once for each kind of organisational unit.
				cmd = new SqlCommand("SELECT DISTINCT j.jst_Typ_slo_ID FROM ad_Jednostka j WHERE" + JO_JST + "AND" + WAZNA_NA + "AND j.jst_Typ_slo_ID IS NOT NULL");
				// DISTINCT gives one row per type among the valid organisational units, and units
				// with no type are skipped.
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand("PogrupowaneJODlaBJ", cmd, null);

				// Until 2010 the budget establishments (ZB) and auxiliary holdings (GP) filed their balance sheets with the budget units (JB).
				cmd = new SqlCommand(@"SELECT DISTINCT CASE WHEN Typ.slo_Kod IN ('ZB', 'GP') THEN (SELECT TOP 1 slo_ID FROM ad_Slownik WHERE slo_mslo_ID = Typ.slo_mslo_ID AND slo_Kod = 'JB') ELSE j.jst_Typ_slo_ID END AS jst_Typ_slo_ID
					FROM ad_Jednostka j INNER JOIN ad_Slownik Typ ON j.jst_Typ_slo_ID = Typ.slo_ID
					WHERE" + JO_JST + "AND" + WAZNA_NA);
				// ZB and GP are mapped to the JB entry of the same dictionary (same slo_mslo_ID),
				// so DISTINCT merges them with JB into one row. The INNER JOIN drops units that
				// have no type.
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand("PogrupowaneJODlaBJdo2010", cmd, null);

				// One report for each subtype, section and chapter of the units of the type.
				cmd = new SqlCommand(@"SELECT DISTINCT j.jst_Typ_slo_ID, j.jst_Podtyp_slo_ID, j.jst_dz_ID, j.jst_roz_ID FROM ad_Jednostka j
					WHERE j.jst_Typ_slo_ID = @typ AND" + JO_JST + "AND" + WAZNA_NA + @"
						AND (@podlegaLikwidacji IS NULL OR ISNULL(j.jst_PodlegaLikwidacji, 0) = @podlegaLikwidacji)");
				// One row per distinct combination of type, subtype, section and chapter. When
				// @podlegaLikwidacji is NULL, the liquidation filter is off. When it is 0, units
				// with NULL or 0 both match, because ISNULL treats NULL as 0.
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				cmd.Parameters.Add("@podlegaLikwidacji", SqlDbType.Bit);
				this.setExtendedSelectCommand("PogrupowaneJODlaRb3x", cmd, null);

				cmd = new SqlCommand(@"SELECT DISTINCT j.jst_Typ_slo_ID, j.jst_Podtyp_slo_ID FROM ad_Jednostka j
					WHERE j.jst_Typ_slo_ID = @typ AND" + JO_JST + "AND" + WAZNA_NA + @"
						AND (@podlegaLikwidacji IS NULL OR ISNULL(j.jst_PodlegaLikwidacji, 0) = @podlegaLikwidacji)");
				// The same filters as PogrupowaneJODlaRb3x, but grouped only by type and subtype.
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				cmd.Parameters.Add("@podlegaLikwidacji", SqlDbType.Bit);
				this.setExtendedSelectCommand("PogrupowaneWgPodtypu", cmd, null);

				cmd = new SqlCommand(@"SELECT j.* FROM ad_Jednostka j
					WHERE j.jst_Typ_slo_ID = @typ AND" + JO_JST + "AND" + WAZNA_NA + @"
						AND (@podlegaLikwidacji IS NULL OR ISNULL(j.jst_PodlegaLikwidacji, 0) = @podlegaLikwidacji)");
				// Whole rows of the organisational units matching the type and liquidation filter,
				// rather than the distinct classification values.
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				cmd.Parameters.Add("@podlegaLikwidacji", SqlDbType.Bit);
				this.setExtendedSelectCommand("TakaJO", cmd, NameFactory.ad_Jednostka.ID);

				cmd = new SqlCommand(@"SELECT j.* FROM ad_Jednostka j
						LEFT OUTER JOIN ad_Dzial d ON j.jst_dz_ID = d.dz_ID
						LEFT OUTER JOIN ad_Rozdzial r ON j.jst_roz_ID = r.roz_ID
					WHERE j.jst_Typ_slo_ID = @typ AND j.jst_Podtyp_slo_ID = @podtyp AND ISNULL(d.dz_Symbol, '') = ISNULL(@dz_Symbol, '') AND ISNULL(r.roz_Symbol, '') = ISNULL(@roz_Symbol, '')
						AND" + WAZNA_NA + @"AND (@podlegaLikwidacji IS NULL OR ISNULL(j.jst_PodlegaLikwidacji, 0) = @podlegaLikwidacji)");
				// This query has no JO_JST condition, so it matches valid units of the type and
				// subtype under any JST. Its section and chapter are compared by symbol, and the
				// LEFT JOINs keep units that have neither.
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@podtyp", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@dz_Symbol", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@roz_Symbol", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				cmd.Parameters.Add("@podlegaLikwidacji", SqlDbType.Bit);
				this.setExtendedSelectCommand("TakaJOWgKlasyfikacji", cmd, NameFactory.ad_Jednostka.ID);

				// Registered as a custom command and read as a single value by executeScalar.
				cmd = new SqlCommand("SELECT jst_Nazwa FROM ad_Jednostka WHERE jst_ID = @jstID");
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("NazwaJednostki", cmd);

				// MIN over all versions of the unit gives the day its earliest version starts.
				cmd = new SqlCommand("SELECT MIN(jst_DataOd) FROM ad_Jednostka WHERE jst_ConstID = @constID");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("DataPowstania", cmd);
			}
		}

		/// <summary>
		/// The grant dispensers in their latest versions.
		/// </summary>
		public DataTable PodajDysponentowDotacji()
		{
			return this.GetExtendedTable("DysponenciDotacji");
		}

		/// <summary>
		/// Same list as the parameterless overload, but each dispenser comes in the version valid
		/// on stanNa instead of its latest one.
		/// </summary>
		public DataTable PodajDysponentowDotacji(DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "DysponenciDotacjiNaDzien");
		}

		/// <summary>
		/// The grant dispensers among the recipients of the unit (jst_ID).
		/// </summary>
		public DataTable PodajDysponentowDotacji(Guid jst_ID)
		{
			// Only jstID is set here, whereas PodajDysponentowDotacjiJST also passes the day.
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstID", jst_ID);
			return this.GetExtendedTable(pc, "DysponenciDotacjiJST");
		}

		public DataTable PodajDysponentowDotacjiJST(Guid jst_ID, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstID", jst_ID);
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "DysponenciDotacjiJST");
		}

		public string PodajNazweJednostki(Guid jst_ID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstID", jst_ID);
			object nazwa = this.executeScalar("NazwaJednostki", pc);
			// Both a missing row (null) and a NULL name (DBNull) become an empty string, so
			// callers never receive null.
			return nazwa == null || nazwa == DBNull.Value ? string.Empty : (string)nazwa;
		}

		/// <summary>
		/// The JST and its organisational units valid on the day, with the bit value of the unit's
		/// type (slo_WartoscBitowa) and spr_Jednostkowe: the JST comes twice, for its own reports
		/// (1) and the consolidated ones (0).
		/// </summary>
		public DataTable PodajJSTzJO(Guid jst_ID, Guid jst_ConstID, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstConstID", jst_ConstID);
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "JSTzJO");
		}

		public DataTable PodajJOtegoTypu(Guid typ_slo_ID, Guid jst_ConstID, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("typ", typ_slo_ID);
			pc.Add("jstConstID", jst_ConstID);
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "JOtegoTypu");
		}

		public DataTable PodajPogrupowaneJODlaBJ(Guid jst_ConstID, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstConstID", jst_ConstID);
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "PogrupowaneJODlaBJ");
		}

		public DataTable PodajPogrupowaneJODlaBJdo2010(Guid jst_ConstID, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstConstID", jst_ConstID);
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "PogrupowaneJODlaBJdo2010");
		}

		public DataTable PodajPogrupowaneJODlaRb3x(Guid jst_ConstID, Guid typ_slo_ID, DateTime stanNa, object podlegaLikwidacji)
		{
			return Pogrupowane("PogrupowaneJODlaRb3x", jst_ConstID, typ_slo_ID, stanNa, podlegaLikwidacji);
		}

		public DataTable PogrupowaneWgPodtypu(Guid jst_ConstID, Guid typ_slo_ID, DateTime stanNa, object podlegaLikwidacji)
		{
			return Pogrupowane("PogrupowaneWgPodtypu", jst_ConstID, typ_slo_ID, stanNa, podlegaLikwidacji);
		}

		/// <summary>
		/// Shared by PodajPogrupowaneJODlaRb3x and PogrupowaneWgPodtypu. The two queries take the
		/// same four parameters and differ only in the columns they group by.
		/// </summary>
		private DataTable Pogrupowane(string polecenie, Guid jst_ConstID, Guid typ_slo_ID, DateTime stanNa, object podlegaLikwidacji)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstConstID", jst_ConstID);
			pc.Add("typ", typ_slo_ID);
			pc.Add("stanNa", stanNa);
			// A null podlegaLikwidacji becomes DBNull, which makes the query's "@podlegaLikwidacji
			// IS NULL" true and turns the liquidation filter off.
			pc.Add("podlegaLikwidacji", podlegaLikwidacji ?? DBNull.Value);
			return this.GetExtendedTable(pc, polecenie);
		}

		/// <summary>
		/// The organisational units of the JST of the type (and liquidation state, where given) valid on the day.
		/// </summary>
		public DataTable PodajTakaJO(object jst_ConstID, Guid typ_slo_ID, object podlegaLikwidacji, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstConstID", jst_ConstID ?? DBNull.Value);
			pc.Add("typ", typ_slo_ID);
			pc.Add("podlegaLikwidacji", podlegaLikwidacji ?? DBNull.Value);
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "TakaJO");
		}

		/// <summary>
		/// The units of the type and subtype in the section and chapter (by symbol) valid on the day.
		/// </summary>
		public DataTable PodajTakaJO(Guid podtyp_slo_ID, string dz_Symbol, string roz_Symbol, Guid typ_slo_ID, object podlegaLikwidacji, DateTime stanNa)
		{
			// A null symbol is sent as DBNull, which the query's ISNULL turns into ''. Example:
			// dz_Symbol = null matches only units with no section.
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("typ", typ_slo_ID);
			pc.Add("podtyp", podtyp_slo_ID);
			pc.Add("dz_Symbol", (object)dz_Symbol ?? DBNull.Value);
			pc.Add("roz_Symbol", (object)roz_Symbol ?? DBNull.Value);
			pc.Add("podlegaLikwidacji", podlegaLikwidacji ?? DBNull.Value);
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, "TakaJOWgKlasyfikacji");
		}

		/// <summary>
		/// The day the first version of the unit starts (DBNull for an unknown unit).
		/// </summary>
		public object DataPowstaniaJednostki(Guid jst_ConstID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("constID", jst_ConstID);
			return this.executeScalar("DataPowstania", pc);
		}
	}
}
