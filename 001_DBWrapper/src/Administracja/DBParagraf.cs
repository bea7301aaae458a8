/*
 * Gives access to budget paragraphs and to their links with paragraph groups in ad_GpPar. Each
 * paragraph is kept as a set of versions that share par_ConstID and differ in par_DataOd. Unless
 * its commands are cached, the constructor registers every query and link command under the names
 * held in the constants. Each public method builds a parameter set with Parametry, often mapping
 * Guid.Empty to NULL through Id, and then runs the query of one name. PodajParagrafyHierarchicznie
 * joins two such queries through a DataSet relation, and Dodaj builds its command on each call
 * from an imported row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Paragraphs of the budget classification (ad_Paragraf), kept in versions (par_ConstID), and their
	/// links to paragraph groups (ad_GpPar).
	/// </summary>
	public class DBParagraf : DBWystepujeWTypieJednostki
	{
		/// <summary>
		/// Each name is used both to register a command in the constructor and to run it in a
		/// method, so the two uses must stay the same string.
		/// </summary>
		private const string DODAJ_POWIAZANIE = "DodajPowiazanieZGrupaParagrafow";
		private const string USUN_POWIAZANIE = "UsunPowiazanieZGrupaParagrafow";
		private const string PARAGRAF_O_SYMBOLU = "ParagrafOSymbolu";
		private const string PARAGRAFY_ROZPORZADZENIA = "ParagrafyDanegoRozporzadzenia";
		private const string PARAGRAFY_NAJNOWSZE = "ParagrafyZNajnowszaData";
		private const string PARAGRAFY_STARSZE = "ParagrafyBezNajnowszejDaty";
		private const string BEZ_GRUPY_SYSTEMOWEJ = "ParagrafyNiePrzypisaneDoGrupySystemowej";
		private const string PARAGRAFY_GRUPY = "ParagrafyDanejGrupy";
		private const string PARAGRAFY_BEZ_GRUPY = "ParagrafyBezDanejGrupy";
		private const string DOSTEPNE_DLA_GRUPY_UZYTKOWNIKA = "ParagrafyDostepneDlaGrupyUzytkownika";
		private const string DODAJ = "DodajParagraf";

		public DBParagraf()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Paragraf");
				this.setExtendedSelectCommand(this.selectCommand, NameFactory.ad_Paragraf.ID);

				// A paragraph is linked to a group once; linking it again changes nothing.
				SqlCommand cmd = new SqlCommand(@"IF NOT EXISTS (SELECT * FROM ad_GpPar WHERE gpp_par_ID = @par_ID AND gpp_gp_ID = @gp_ID)
					INSERT INTO ad_GpPar (gpp_ID, gpp_par_ID, gpp_gp_ID) VALUES (NEWID(), @par_ID, @gp_ID)");
				cmd.Parameters.Add("@par_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@gp_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(DODAJ_POWIAZANIE, cmd);

				cmd = new SqlCommand("DELETE FROM ad_GpPar WHERE gpp_par_ID = @par_ID AND gpp_gp_ID = @gp_ID");
				cmd.Parameters.Add("@par_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@gp_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(USUN_POWIAZANIE, cmd);

				// TOP 1 over par_DataOd DESC picks the newest version of the symbol. A NULL
				// @par_rozp_ID matches every regulation, so when two regulations hold the symbol,
				// the later-dated row wins.
				cmd = new SqlCommand("SELECT TOP 1 * FROM ad_Paragraf WHERE (par_rozp_ID = @par_rozp_ID OR @par_rozp_ID IS NULL) AND par_Symbol = @par_Symbol ORDER BY par_DataOd DESC");
				cmd.Parameters.Add("@par_rozp_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@par_Symbol", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand(PARAGRAF_O_SYMBOLU, cmd, NameFactory.ad_Paragraf.ID);

				// A NULL regulation or type leaves that filter out.
				cmd = new SqlCommand(@"SELECT p.*, r.rozp_DziennikUstaw FROM ad_Paragraf p LEFT OUTER JOIN ad_Rozporzadzenie r ON p.par_rozp_ID = r.rozp_ID
					WHERE (p.par_rozp_ID = @par_rozp_ID OR @par_rozp_ID IS NULL) AND (p.par_Typ_slo_ID = @par_Typ_slo_ID OR @par_Typ_slo_ID IS NULL)
					ORDER BY p.par_Symbol");
				cmd.Parameters.Add("@par_rozp_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@par_Typ_slo_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(PARAGRAFY_ROZPORZADZENIA, cmd, NameFactory.ad_Paragraf.ID);

				// The newest version of each paragraph (of the type) and, apart, the older ones.
				cmd = new SqlCommand(@"SELECT p.*, r.rozp_DziennikUstaw FROM ad_Paragraf p LEFT OUTER JOIN ad_Rozporzadzenie r ON p.par_rozp_ID = r.rozp_ID
					WHERE p.par_DataOd = (SELECT MAX(pp.par_DataOd) FROM ad_Paragraf pp WHERE pp.par_ConstID = p.par_ConstID)
						AND (p.par_Typ_slo_ID = @par_Typ_slo_ID OR @par_Typ_slo_ID IS NULL) ORDER BY p.par_Symbol");
				cmd.Parameters.Add("@par_Typ_slo_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(PARAGRAFY_NAJNOWSZE, cmd, NameFactory.ad_Paragraf.ID);
				// The older versions are the rows whose par_DataOd differs from the newest date of
				// their ConstID. For example, versions dated D1 < D2 send D2 to the query above
				// and D1 here, listed newest first within each symbol.
				cmd = new SqlCommand(@"SELECT p.*, r.rozp_DziennikUstaw FROM ad_Paragraf p LEFT OUTER JOIN ad_Rozporzadzenie r ON p.par_rozp_ID = r.rozp_ID
					WHERE p.par_DataOd <> (SELECT MAX(pp.par_DataOd) FROM ad_Paragraf pp WHERE pp.par_ConstID = p.par_ConstID)
						AND (p.par_Typ_slo_ID = @par_Typ_slo_ID OR @par_Typ_slo_ID IS NULL) ORDER BY p.par_Symbol, p.par_DataOd DESC");
				cmd.Parameters.Add("@par_Typ_slo_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(PARAGRAFY_STARSZE, cmd, NameFactory.ad_Paragraf.ID);

				// The paragraphs valid on the day that no system group (one of no unit) of the kind holds.
				cmd = new SqlCommand(@"SELECT p.* FROM ad_Paragraf p
					WHERE p.par_DataOd <= @stanNa AND (p.par_DataDo >= @stanNa OR p.par_DataDo IS NULL)
						AND NOT EXISTS (SELECT * FROM ad_GpPar gpp INNER JOIN ad_GrupaParagrafow gp ON gpp.gpp_gp_ID = gp.gp_ID
							WHERE gpp.gpp_par_ID = p.par_ID AND gp.gp_RodzajGrupy_slo_ID = @rodzaj AND gp.gp_jst_ConstID IS NULL
								AND gp.gp_DataOd <= @stanNa AND (gp.gp_DataDo >= @stanNa OR gp.gp_DataDo IS NULL))
					ORDER BY p.par_Symbol");
				// A paragraph counts on @stanNa when par_DataOd is not after that day and
				// par_DataDo is either open or not before it. The group is checked with the same
				// range on gp_DataOd and gp_DataDo.
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				cmd.Parameters.Add("@rodzaj", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(BEZ_GRUPY_SYSTEMOWEJ, cmd, NameFactory.ad_Paragraf.ID);

				cmd = new SqlCommand(@"SELECT p.* FROM ad_Paragraf p INNER JOIN ad_GpPar gpp ON gpp.gpp_par_ID = p.par_ID WHERE gpp.gpp_gp_ID = @gp_ID ORDER BY p.par_Symbol");
				cmd.Parameters.Add("@gp_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(PARAGRAFY_GRUPY, cmd, NameFactory.ad_Paragraf.ID);

				cmd = new SqlCommand(@"SELECT p.* FROM ad_Paragraf p
					WHERE p.par_DataOd = (SELECT MAX(pp.par_DataOd) FROM ad_Paragraf pp WHERE pp.par_ConstID = p.par_ConstID)
						AND NOT EXISTS (SELECT * FROM ad_GpPar gpp WHERE gpp.gpp_par_ID = p.par_ID AND gpp.gpp_gp_ID = @gp_ID)
					ORDER BY p.par_Symbol");
				// Only the newest version of each paragraph is offered, and only when that version
				// is not yet linked to the group.
				cmd.Parameters.Add("@gp_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(PARAGRAFY_BEZ_GRUPY, cmd, NameFactory.ad_Paragraf.ID);

				// A unit's group (or a group of no unit, from the regulation) takes the paragraphs of the group it
				// belongs under that none of the unit's other groups under it holds.
				cmd = new SqlCommand(@"SELECT p.* FROM ad_Paragraf p INNER JOIN ad_GpPar gpp ON gpp.gpp_par_ID = p.par_ID
					WHERE gpp.gpp_gp_ID = @nadrzedna AND p.par_DataOd <= @stanNa AND (p.par_DataDo >= @stanNa OR p.par_DataDo IS NULL)
						AND NOT EXISTS (SELECT * FROM ad_GpPar u INNER JOIN ad_GrupaParagrafow g ON u.gpp_gp_ID = g.gp_ID
							WHERE u.gpp_par_ID = p.par_ID AND g.gp_gp_ID = @nadrzedna AND g.gp_ID <> @gp_ID
								AND (g.gp_jst_ConstID = @jstConstID OR @jstConstID IS NULL AND g.gp_jst_ConstID IS NULL))
					ORDER BY p.par_Symbol");
				// In the subquery AND binds before OR, so a NULL @jstConstID matches only groups
				// whose gp_jst_ConstID is also NULL, not every group.
				cmd.Parameters.Add("@gp_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@nadrzedna", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				this.setExtendedSelectCommand(DOSTEPNE_DLA_GRUPY_UZYTKOWNIKA, cmd, NameFactory.ad_Paragraf.ID);
			}
		}

		/// <summary>
		/// Reads the arguments as name, value pairs. The loop stops when no value follows, so a
		/// trailing odd name is dropped: ("a", 1, "b") yields only a. Names are written without the
		/// @ used in the SQL text.
		/// </summary>
		private static SimpleParameterCollection Parametry(params object[] nazwyIWartosci)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			for (int i = 0; i + 1 < nazwyIWartosci.Length; i += 2)
				pc.Add((string)nazwyIWartosci[i], nazwyIWartosci[i + 1]);
			return pc;
		}

		private static object Id(Guid id)
		{
			return id == Guid.Empty ? (object)DBNull.Value : id;
		}

		/// <summary>
		/// The newest version of the paragraph of the symbol (in the regulation, where given).
		/// </summary>
		public DataTable PodajParagraf(Guid rozporzadzenieID, string symbol)
		{
			return this.GetExtendedTable(Parametry("par_rozp_ID", Id(rozporzadzenieID), "par_Symbol", symbol), PARAGRAF_O_SYMBOLU);
		}

		public DataTable PodajParagrafyDanegoRozporzadzenia(Guid rozporzadzenieID)
		{
			// Passing Guid.Empty as the type makes this the overload below with no type filter.
			return PodajParagrafyDanegoRozporzadzenia(rozporzadzenieID, Guid.Empty);
		}

		/// <summary>
		/// The paragraphs of the regulation and type; Guid.Empty leaves that filter out.
		/// </summary>
		public DataTable PodajParagrafyDanegoRozporzadzenia(Guid rozporzadzenieID, Guid typSlownikaID)
		{
			return this.GetExtendedTable(Parametry("par_rozp_ID", Id(rozporzadzenieID), "par_Typ_slo_ID", Id(typSlownikaID)), PARAGRAFY_ROZPORZADZENIA);
		}

		/// <summary>
		/// The newest versions (of the type, Guid.Empty for all), their older versions reached through
		/// the relation "ParagrafyHierarchicznie" on par_ConstID.
		/// </summary>
		public DataTable PodajParagrafyHierarchicznie(Guid typSlownikaID)
		{
			// Both queries get the same parameter collection, so the newest and the older rows are
			// filtered by the same type.
			SimpleParameterCollection pc = Parametry("par_Typ_slo_ID", Id(typSlownikaID));
			DataTable nowsze = this.GetExtendedTable(pc, PARAGRAFY_NAJNOWSZE);
			DataTable starsze = this.GetExtendedTable(pc, PARAGRAFY_STARSZE);
			DataSet ds = new DataSet();
			ds.Tables.Add(nowsze);
			ds.Tables.Add(starsze);
			// The last argument, false, creates no constraints, so ConstID need not be unique in
			// nowsze and older rows need no parent row. Callers reach the older versions from a
			// row of nowsze with GetChildRows and the relation name.
			ds.Relations.Add(new DataRelation("ParagrafyHierarchicznie", nowsze.Columns[NameFactory.ad_Paragraf.ConstID], starsze.Columns[NameFactory.ad_Paragraf.ConstID], false));
			return nowsze;
		}

		/// <summary>
		/// Unlike the other filters, rodzajID is passed without mapping, so Guid.Empty is sent as a
		/// real id rather than as NULL.
		/// </summary>
		public DataTable PodajListeParagrafowNiePrzypisanychDoZadnejGrupySystemowej(DateTime stanNa, Guid rodzajID)
		{
			return this.GetExtendedTable(Parametry("stanNa", stanNa, "rodzaj", rodzajID), BEZ_GRUPY_SYSTEMOWEJ);
		}

		public DataTable PodajListeParagrafowDanejGrupy(Guid grupaParagrafowID)
		{
			return this.GetExtendedTable(Parametry("gp_ID", grupaParagrafowID), PARAGRAFY_GRUPY);
		}

		public DataTable PodajListeParagrafowBezDanejGrupy(Guid grupaParagrafowID)
		{
			return this.GetExtendedTable(Parametry("gp_ID", grupaParagrafowID), PARAGRAFY_BEZ_GRUPY);
		}

		public DataTable PodajListeParagrafowDostepnaDlaDanejGrupyUzytkownika(Guid grupaParagrafowID, Guid grupaNadrzednaID, object jstConstID, DateTime stanNa)
		{
			// A null jstConstID becomes DBNull, which the query reads as the groups that belong to
			// no unit.
			return this.GetExtendedTable(Parametry("gp_ID", grupaParagrafowID, "nadrzedna", grupaNadrzednaID, "jstConstID", jstConstID ?? DBNull.Value, "stanNa", stanNa), DOSTEPNE_DLA_GRUPY_UZYTKOWNIKA);
		}

		/// <summary>
		/// Saves the paragraph of the package importer over the one of its id, or adds it.
		/// </summary>
		public void Dodaj(DataRow dr)
		{
			// The command text depends on the row, so it is rebuilt and registered again under
			// DODAJ on every call, then run with that row's parameter values.
			this.setCustomCommand(DODAJ, WierszImportu.Polecenie("ad_Paragraf", NameFactory.ad_Paragraf.ID, dr));
			this.executeNonQuery(DODAJ, WierszImportu.Parametry(dr));
		}

		/// <summary>
		/// These methods wrap the base wrapper's begin, commit and rollback, so several Dodaj or
		/// link calls can be bracketed by one transaction.
		/// </summary>
		public void RozpocznijTranzakcje()
		{
			this.beginTransaction();
		}

		public void ZatwierdzTranzakcje()
		{
			this.commitTransaction();
		}

		public void AnulujTranzakcje()
		{
			this.rollbackTransaction();
		}

		/// <summary>
		/// Links the paragraph to the group (of the given kind, for the unit, as of the date).
		/// </summary>
		public void DodajPowiazanieZGrupaParagrafow(Guid par_ID, Guid gp_ID, object jstConstID, DateTime stanNa, Guid rodzajGrupyID)
		{
			this.attachParameterValueToCustomCommand(DODAJ_POWIAZANIE, "@par_ID", par_ID);
			this.attachParameterValueToCustomCommand(DODAJ_POWIAZANIE, "@gp_ID", gp_ID);
			this.executeNonQuery(DODAJ_POWIAZANIE);
		}

		public void UsunPowiazanieZGrupaParagrafow(Guid par_ID, Guid gp_ID)
		{
			// Deletes every ad_GpPar row for the pair. When no such row exists, the call still
			// succeeds and changes nothing.
			this.attachParameterValueToCustomCommand(USUN_POWIAZANIE, "@par_ID", par_ID);
			this.attachParameterValueToCustomCommand(USUN_POWIAZANIE, "@gp_ID", gp_ID);
			this.executeNonQuery(USUN_POWIAZANIE);
		}
	}
}
