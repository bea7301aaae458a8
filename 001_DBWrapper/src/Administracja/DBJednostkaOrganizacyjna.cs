using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The dictionary of units (ad_Jednostka) kept in versions: the list shows the current version
	/// of each unit, the history (jst_tmp: the ConstID of the current unit it belongs to, or the
	/// marker of units that no longer exist or were closed by the system) the others. A new version
	/// closes the previous one.
	/// </summary>
	public class DBJednostkaOrganizacyjna : AbstractMSSQLWrapper
	{
		private const string NIEISTNIEJACE = "00000000-0000-0000-0000-000000000001";
		private const string ZAMKNIETE_SYSTEMOWO = "00000000-0000-0000-0000-000000000002";
		private const string BIEZACA = "(j.jst_DataDo IS NULL AND NOT EXISTS (SELECT * FROM ad_Jednostka n WHERE n.jst_ConstID = j.jst_ConstID AND n.jst_DataOd > j.jst_DataOd))";
		private const string WAZNA_NA = " j.jst_DataOd <= @stanNa AND (j.jst_DataDo >= @stanNa OR j.jst_DataDo IS NULL) ";
		private const string OPISY = @", Typ.slo_Nazwa AS TypJstNazwa, Podtyp.slo_Nazwa AS PodtypJstNazwa, TypOdbiorcy.slo_Nazwa AS TypOdbiorcyNazwa, dz_Symbol, roz_Symbol
			FROM ad_Jednostka j
				LEFT OUTER JOIN ad_Slownik Typ ON j.jst_Typ_slo_ID = Typ.slo_ID
				LEFT OUTER JOIN ad_Slownik Podtyp ON j.jst_Podtyp_slo_ID = Podtyp.slo_ID
				LEFT OUTER JOIN ad_Slownik TypOdbiorcy ON j.jst_TypOdbiorcy_slo_ID = TypOdbiorcy.slo_ID
				LEFT OUTER JOIN ad_Dzial ON j.jst_dz_ID = ad_Dzial.dz_ID
				LEFT OUTER JOIN ad_Rozdzial ON j.jst_roz_ID = ad_Rozdzial.roz_ID ";

		public DBJednostkaOrganizacyjna()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Jednostka");

				SqlCommand cmd = new SqlCommand("SELECT j.*" + OPISY + "WHERE " + BIEZACA + " AND (j.jst_ID = @id OR @id IS NULL) ORDER BY j.jst_Nazwa");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(cmd, NameFactory.ad_Jednostka.ID);

				cmd = new SqlCommand(@"SELECT j.*, CASE
						WHEN EXISTS (SELECT * FROM ad_Jednostka b WHERE b.jst_ConstID = j.jst_ConstID AND b.jst_DataDo IS NULL) THEN j.jst_ConstID
						WHEN EXISTS (SELECT * FROM ad_Jednostka z WHERE z.jst_ConstID = j.jst_ConstID AND z.jst_ZamknietaSystemowo = 1) THEN CONVERT(uniqueidentifier, '" + ZAMKNIETE_SYSTEMOWO + @"')
						ELSE CONVERT(uniqueidentifier, '" + NIEISTNIEJACE + @"') END AS jst_tmp" + OPISY + @"
					WHERE NOT " + BIEZACA + " ORDER BY j.jst_Nazwa, j.jst_Wersja DESC");
				this.setExtendedSelectCommand("historia", cmd, NameFactory.ad_Jednostka.ID);

				cmd = new SqlCommand("SELECT j.*" + OPISY + "WHERE j.jst_ConstID = @constID ORDER BY j.jst_Wersja");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("wszystkieWersje", cmd, NameFactory.ad_Jednostka.ID);

				// The units of the groups of a grouping, among those the user may reach.
				cmd = new SqlCommand(@"SELECT g.grp_ID, gj.gjst_ID, j.*
					FROM ad_GrupaJst gj
						INNER JOIN ad_Grupa g ON gj.gjst_grp_ID = g.grp_ID
						INNER JOIN ad_Jednostka j ON gj.gjst_jst_ID = j.jst_ID
						INNER JOIN #dostepneJst ON j.jst_ID = #dostepneJst.jst_ID
					WHERE g.grp_gjd_ID = @grupowanie
					ORDER BY j.jst_Nazwa");
				cmd.Parameters.Add("@grupowanie", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("jednostki_w_grupowaniu", cmd, NameFactory.ad_GrupaJst.ID);

				cmd = new SqlCommand(@"SELECT j.*
					FROM ad_Jednostka j
						INNER JOIN #dostepneJst ON j.jst_ID = #dostepneJst.jst_ID
					WHERE j.jst_DataDo IS NULL AND j.jst_ID NOT IN (SELECT gj.gjst_jst_ID FROM ad_GrupaJst gj INNER JOIN ad_Grupa g ON gj.gjst_grp_ID = g.grp_ID
							WHERE g.grp_gjd_ID = @grupowanie AND gj.gjst_jst_ID IS NOT NULL)
					ORDER BY j.jst_Nazwa");
				cmd.Parameters.Add("@grupowanie", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("jednostki_bez_grupowania", cmd, NameFactory.ad_Jednostka.ID);

				cmd = new SqlCommand(@"SELECT j.* FROM ad_Jednostka j INNER JOIN #zaznaczoneJst z ON z.jst_ID = j.jst_ID ORDER BY j.jst_Nazwa");
				this.setExtendedSelectCommand("zaznaczone", cmd, NameFactory.ad_Jednostka.ID);

				// The JSTs valid on the day that an association may consist of.
				cmd = new SqlCommand(@"SELECT j.* FROM ad_Jednostka j INNER JOIN ad_Slownik TypOdbiorcy ON j.jst_TypOdbiorcy_slo_ID = TypOdbiorcy.slo_ID
					WHERE TypOdbiorcy.slo_Kod = 'JST' AND" + WAZNA_NA + "ORDER BY j.jst_Nazwa");
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand("dlaZwiazkow", cmd, NameFactory.ad_Jednostka.ID);

				// The organisational units of the JST (the unit's own, or in RIO the one with its REGON), valid on the day of the report.
				cmd = new SqlCommand(@"SELECT j.* FROM ad_Jednostka j
					WHERE j.jst_JednostkaNadrzedna_jst_ID IN (SELECT p.jst_ConstID FROM ad_Jednostka p
							WHERE p.jst_ConstID IN (SELECT jst_ConstID FROM ad_Jednostka WHERE jst_ID = @jstID)
								OR (ISNULL(@regon, '') <> '' AND p.jst_Regon = @regon))
						AND (@stanNa IS NULL OR (" + WAZNA_NA + @"))
					ORDER BY j.jst_Nazwa");
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				cmd.Parameters.Add("@regon", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand("JOwJSTiRIO", cmd, NameFactory.ad_Jednostka.ID);

				cmd = new SqlCommand("SELECT jst_Regon FROM ad_Jednostka WHERE jst_ID = @jstID");
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("RegonJST", cmd);

				cmd = new SqlCommand("SELECT MAX(jst_Wersja) FROM ad_Jednostka WHERE jst_ConstID = @constID");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("WersjaJednostki", cmd);

				// The first day after the latest period the unit has reports for (a quarter or month of the MF, a month of the unit, else the year).
				cmd = new SqlCommand(@"SELECT MAX(DATEADD(month, CASE WHEN m.mslo_Kod = 'miesiace' THEN CONVERT(int, o.slo_Kod)
						WHEN o.slo_Kod IN ('1', '2', '3', '4') THEN 3 * CONVERT(int, o.slo_Kod) WHEN o.slo_Kod LIKE 'M%' THEN CONVERT(int, SUBSTRING(o.slo_Kod, 2, 2)) ELSE 12 END,
						DATEADD(year, oks.oks_Rok - 1900, '19000101')))
					FROM sb_Sprawozdanie s INNER JOIN sb_OkresSprawozdawczy oks ON oks.oks_ID = s.spr_oks_ID
						INNER JOIN ad_Slownik o ON o.slo_ID = oks.oks_Okres_slo_ID INNER JOIN ad_MetaSlownik m ON m.mslo_ID = o.slo_mslo_ID
					WHERE s.spr_jst_ConstID = @constID");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("DataSprawozdan", cmd);

				cmd = new SqlCommand("SELECT MAX(pl_DataWejscia) FROM uch_Plan WHERE pl_jst_ID IN (SELECT jst_ID FROM ad_Jednostka WHERE jst_ConstID = @constID)");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("DataDokumentow", cmd);

				// A unit version is in use when reports or planning documents refer to it, or organisational units to its unit (by jst_ConstID).
				cmd = new SqlCommand(@"SELECT CASE WHEN EXISTS (SELECT * FROM sb_Sprawozdanie WHERE spr_jst_ID = @jstID)
						OR EXISTS (SELECT * FROM uch_Plan WHERE pl_jst_ID = @jstID)
						OR EXISTS (SELECT * FROM ad_Jednostka WHERE jst_JednostkaNadrzedna_jst_ID IN (SELECT jst_ConstID FROM ad_Jednostka WHERE jst_ID = @jstID)) THEN 1 ELSE 0 END");
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("WUzyciu", cmd);

				// The unit with all its versions, group memberships and recipient links.
				cmd = new SqlCommand(@"DECLARE @constID uniqueidentifier
					SELECT @constID = jst_ConstID FROM ad_Jednostka WHERE jst_ID = @jstID
					DELETE FROM ad_GrupaJst WHERE gjst_jst_ID IN (SELECT jst_ID FROM ad_Jednostka WHERE jst_ConstID = @constID)
					DELETE FROM ad_JednostkaOdbiorca WHERE jo_Jednostka_jst_ConstID = @constID OR jo_Odbiorca_jst_ConstID = @constID
					DELETE FROM ad_Jednostka WHERE jst_ConstID = @constID");
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Usun", cmd);

				cmd = new SqlCommand("UPDATE ad_Jednostka SET jst_DataDo = NULL, jst_Aktywna = 1 WHERE jst_ID = @jstID");
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Przywroc", cmd);

				// Planning documents point to the version of the unit valid on the day they come into force.
				cmd = new SqlCommand(@"UPDATE uch_Plan SET pl_jst_ID = (SELECT TOP 1 j.jst_ID FROM ad_Jednostka j
							WHERE j.jst_ConstID = @constID AND j.jst_DataOd <= uch_Plan.pl_DataWejscia AND (j.jst_DataDo >= uch_Plan.pl_DataWejscia OR j.jst_DataDo IS NULL)
							ORDER BY j.jst_DataOd DESC)
					WHERE pl_jst_ID IN (SELECT jst_ID FROM ad_Jednostka WHERE jst_ConstID = @constID)
						AND pl_DataWejscia IS NOT NULL
						AND EXISTS (SELECT * FROM ad_Jednostka j WHERE j.jst_ConstID = @constID AND j.jst_DataOd <= uch_Plan.pl_DataWejscia
							AND (j.jst_DataDo >= uch_Plan.pl_DataWejscia OR j.jst_DataDo IS NULL))");
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("NaprawaPowiazan", cmd);
			}
		}

		/// <summary>
		/// The latest version number of the unit, or null for an unknown unit.
		/// </summary>
		public object WersjaJednostki(Guid constID)
		{
			object wersja = this.executeScalar("WersjaJednostki", Parametry("constID", constID));
			return wersja == DBNull.Value ? null : wersja;
		}

		public DataTable PodajWszystkieWersjeJednostki(Guid constID)
		{
			return this.GetExtendedTable(Parametry("constID", constID), "wszystkieWersje");
		}

		/// <summary>
		/// Saves the closed previous version and the new one together.
		/// </summary>
		public bool nowaDanaHistoryczna(DataRow staryWiersz, DataRow nowyWiersz)
		{
			this.beginTransaction();
			try
			{
				this.UpdateRows(new DataRow[] { staryWiersz, nowyWiersz });
				this.commitTransaction();
				return true;
			}
			catch (Exception ex)
			{
				this.rollbackTransaction(ex);
				throw;
			}
		}

		/// <summary>
		/// The latest day the unit's reports (czySaSprawozdaniaDlaJednostki) or else its planning
		/// documents are made for; DateTime.MinValue when it has none.
		/// </summary>
		public DateTime PodajDateMozliwejZmianyDanychJednostki(Guid constID, out bool czySaSprawozdaniaDlaJednostki)
		{
			DateTime data = PodajDateMozliwejZmianyDanychJednostkiWgSprawozdan(constID);
			czySaSprawozdaniaDlaJednostki = data != DateTime.MinValue;
			if (czySaSprawozdaniaDlaJednostki)
				return data;
			object dokumenty = this.executeScalar("DataDokumentow", Parametry("constID", constID));
			return dokumenty is DateTime ? (DateTime)dokumenty : DateTime.MinValue;
		}

		public DateTime PodajDateMozliwejZmianyDanychJednostkiWgSprawozdan(Guid constID)
		{
			object data = this.executeScalar("DataSprawozdan", Parametry("constID", constID));
			return data is DateTime ? (DateTime)data : DateTime.MinValue;
		}

		public bool SprawdzCzyJednostkaJestWUzyciu(Guid jstID)
		{
			return Convert.ToInt32(this.executeScalar("WUzyciu", Parametry("jstID", jstID))) == 1;
		}

		public void Usun(Guid jstID)
		{
			this.executeNonQuery("Usun", Parametry("jstID", jstID));
		}

		public void Przywroc(Guid jstID)
		{
			this.executeNonQuery("Przywroc", Parametry("jstID", jstID));
		}

		public void NaprawaPowiazanZJednostkaWDokumentachPlanistycznych(Guid constID)
		{
			this.executeNonQuery("NaprawaPowiazan", Parametry("constID", constID));
		}

		public DataTable getJednostkiWGrupowaniu(Guid grupowanie)
		{
			return this.GetExtendedTable(getJednostkiWGrupowaniuParameterCollection(grupowanie), "jednostki_w_grupowaniu");
		}

		public SimpleParameterCollection getJednostkiWGrupowaniuParameterCollection(Guid grupowanie)
		{
			return Parametry("grupowanie", grupowanie);
		}

		public DataTable getJednostkiBezGrupowania(Guid grupowanie)
		{
			return this.GetExtendedTable(getJednostkiBezGrupowaniaParameterCollection(grupowanie), "jednostki_bez_grupowania");
		}

		public SimpleParameterCollection getJednostkiBezGrupowaniaParameterCollection(Guid grupowanie)
		{
			return Parametry("grupowanie", grupowanie);
		}

		/// <summary>
		/// The units ticked in the unit selector (#zaznaczoneJst).
		/// </summary>
		public DataTable getZaznaczoneJednostki()
		{
			return this.GetExtendedTable("zaznaczone");
		}

		public DataTable PodajJednostkiDlaZwiazkow(DateTime stanNa)
		{
			return this.GetExtendedTable(Parametry("stanNa", stanNa), "dlaZwiazkow");
		}

		public string PobierzRegonDlaJst(Guid jstID)
		{
			object regon = this.executeScalar("RegonJST", Parametry("jstID", jstID));
			return regon == null || regon == DBNull.Value ? string.Empty : regon.ToString();
		}

		public DataTable PobierzJOwJSTiRIO(Guid jstID, object dataSprawozdania, string regonJST)
		{
			SimpleParameterCollection pc = Parametry("jstID", jstID);
			pc.Add("stanNa", dataSprawozdania ?? DBNull.Value);
			pc.Add("regon", (object)regonJST ?? DBNull.Value);
			return this.GetExtendedTable(pc, "JOwJSTiRIO");
		}

		private static SimpleParameterCollection Parametry(string nazwa, object wartosc)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add(nazwa, wartosc);
			return pc;
		}
	}
}
