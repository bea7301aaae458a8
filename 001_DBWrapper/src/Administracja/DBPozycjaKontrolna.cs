/*
 * Reads and deletes the lines of control data sets, with each line's amounts summed by unit and
 * classification or by unit, year and quarter. The constructor registers the named queries and the
 * delete command only when isInCache() returns false. The public read methods pass a command name
 * and alternating parameter names and values to Podaj, which builds the parameter collection and
 * fetches the table. Deleting a set's lines goes through the registered custom command instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The lines of the control data sets (ad_DanaKontrolnaPozycja); changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPozycjaKontrolna : AbstractMSSQLWrapper
	{
		/// <summary>
		/// Both grouped queries splice this text in, so each returns the same eight summed amount
		/// columns under the lines' own column names.
		/// </summary>
		private const string SUMY = @"SUM(p.dkp_Plan) AS dkp_Plan, SUM(p.dkp_Wykonanie) AS dkp_Wykonanie, SUM(p.dkp_Naleznosci) AS dkp_Naleznosci,
				SUM(p.dkp_Potracenia) AS dkp_Potracenia, SUM(p.dkp_DochodyPrzekazane) AS dkp_DochodyPrzekazane, SUM(p.dkp_NaleznosciPozostale) AS dkp_NaleznosciPozostale,
				SUM(p.dkp_ZaleglosciNetto) AS dkp_ZaleglosciNetto, SUM(p.dkp_Nadplaty) AS dkp_Nadplaty";

		public DBPozycjaKontrolna()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_DanaKontrolnaPozycja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// The lines of the set (of the unit, where given), with the unit and the dispenser.
				SqlCommand cmd = new SqlCommand(@"SELECT p.*, j.jst_Nazwa, j.jst_KodGUS, d.jst_CzescBudzetowa AS SymbolDysponenta
					FROM ad_DanaKontrolnaPozycja p
						LEFT OUTER JOIN ad_Jednostka j ON j.jst_ID = p.dkp_jst_ID
						LEFT OUTER JOIN ad_Jednostka d ON d.jst_ID = p.dkp_Dysponent_jst_ID
					WHERE p.dkp_dk_ID = @dk_ID AND (p.dkp_jst_ConstID = @jstConstID OR @jstConstID IS NULL)
					ORDER BY j.jst_Nazwa, p.dkp_Dzial, p.dkp_Rozdzial, p.dkp_Paragraf");
				cmd.Parameters.Add("@dk_ID", SqlDbType.UniqueIdentifier);
				// Passing NULL here makes the OR in the WHERE clause true, so the query returns
				// the lines of every unit in the set.
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PozycjeKontrolne", cmd, NameFactory.ad_DanaKontrolnaPozycja.ID);

				// This removes every line of the set in one statement; the set's header row in
				// ad_DanaKontrolna is not touched.
				cmd = new SqlCommand("DELETE FROM ad_DanaKontrolnaPozycja WHERE dkp_dk_ID = @dk_ID");
				cmd.Parameters.Add("@dk_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("UsunDanaKontrolna", cmd);

				// The lines of the set summed up for each unit and classification (the tax offices of a unit together).
				cmd = new SqlCommand(@"SELECT p.dkp_jst_ID, p.dkp_jst_ConstID, p.dkp_Dzial, p.dkp_Rozdzial, p.dkp_Paragraf, p.dkp_FinPar, " + SUMY + @"
					FROM ad_DanaKontrolnaPozycja p WHERE p.dkp_dk_ID = @dk_ID
					GROUP BY p.dkp_jst_ID, p.dkp_jst_ConstID, p.dkp_Dzial, p.dkp_Rozdzial, p.dkp_Paragraf, p.dkp_FinPar");
				cmd.Parameters.Add("@dk_ID", SqlDbType.UniqueIdentifier);
				// Tax offices of one unit share dkp_jst_ID and the classification columns, so
				// GROUP BY folds their lines into one row with summed amounts.
				this.setExtendedSelectCommand("DoAgregacji", cmd, null);

				// The unit's lines of the control data of the year and quarter, with their classification.
				cmd = new SqlCommand(@"SELECT p.dkp_dz_ID, p.dkp_roz_ID, p.dkp_par_ID, p.dkp_fp_ID, p.dkp_Dzial, p.dkp_Rozdzial, p.dkp_Paragraf, p.dkp_FinPar, " + SUMY + @"
					FROM ad_DanaKontrolnaPozycja p INNER JOIN ad_DanaKontrolna d ON d.dk_ID = p.dkp_dk_ID
					WHERE p.dkp_jst_ConstID = @jstConstID AND d.dk_Rok = @rok AND d.dk_Kwartal = @kwartal
					GROUP BY p.dkp_dz_ID, p.dkp_roz_ID, p.dkp_par_ID, p.dkp_fp_ID, p.dkp_Dzial, p.dkp_Rozdzial, p.dkp_Paragraf, p.dkp_FinPar");
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@rok", SqlDbType.Int);
				cmd.Parameters.Add("@kwartal", SqlDbType.Int);
				// Lines are joined to their set's header so that year and quarter filter them, and
				// lines from all matching sets are summed together.
				this.setExtendedSelectCommand("DlaJSTWgOkresu", cmd, null);

				// The units of the set and the regional chambers (by voivodeship code) they belong to.
				cmd = new SqlCommand(@"SELECT DISTINCT p.dkp_jst_ConstID FROM ad_DanaKontrolnaPozycja p WHERE p.dkp_dk_ID = @dk_ID AND p.dkp_jst_ConstID IS NOT NULL");
				cmd.Parameters.Add("@dk_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("JST", cmd, null);
				cmd = new SqlCommand(@"SELECT DISTINCT j.jst_WK FROM ad_DanaKontrolnaPozycja p INNER JOIN ad_Jednostka j ON j.jst_ID = p.dkp_jst_ID
					WHERE p.dkp_dk_ID = @dk_ID AND j.jst_WK IS NOT NULL");
				cmd.Parameters.Add("@dk_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("RIO", cmd, null);
			}
		}

		private DataTable Podaj(string polecenie, params object[] nazwyIWartosci)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			// The loop reads pairs, so a trailing name with no value is skipped. For example,
			// ("dk_ID", g, "jstConstID", null) gives two parameters.
			for (int i = 0; i + 1 < nazwyIWartosci.Length; i += 2)
				pc.Add((string)nazwyIWartosci[i], nazwyIWartosci[i + 1] ?? DBNull.Value);
			return this.GetExtendedTable(pc, polecenie);
		}

		public DataTable PodajPozycjeKontrolne(Guid danaKontrolnaID, object jstConstID)
		{
			// jstConstID is typed object so callers can pass null and get the lines of all units.
			return Podaj("PozycjeKontrolne", "dk_ID", danaKontrolnaID, "jstConstID", jstConstID);
		}

		public void UsunDanaKontrolna(Guid danaKontrolnaID)
		{
			// The value must be attached before executeNonQuery runs the registered command.
			this.attachParameterValueToCustomCommand("UsunDanaKontrolna", "@dk_ID", danaKontrolnaID);
			this.executeNonQuery("UsunDanaKontrolna");
		}

		public DataTable PobierzDaneDoAgregacjiZInformacjCITpodatkachWgUS(Guid danaKontrolnaID)
		{
			return Podaj("DoAgregacji", "dk_ID", danaKontrolnaID);
		}

		public DataTable PodajDaneKontrolneDlaJSTWgOkresu(Guid jstConstID, int rok, int kwartal)
		{
			return Podaj("DlaJSTWgOkresu", "jstConstID", jstConstID, "rok", rok, "kwartal", kwartal);
		}

		public DataTable PodajJST(Guid danaKontrolnaID)
		{
			// Only distinct, non-null unit ids are returned.
			return Podaj("JST", "dk_ID", danaKontrolnaID);
		}

		public DataTable PodajRIO(Guid danaKontrolnaID)
		{
			// Units with no jst_WK value are left out of the result.
			return Podaj("RIO", "dk_ID", danaKontrolnaID);
		}
	}
}
