/*
 * Sums one column of report lines per unit and report, over the reports returned by
 * sb_ListaSprawozdanWgDatyIPotw, keeping only those whose spr_Jednostkowe is 0 or NULL and whose
 * spr_SymbolJOP_slo_ID is NULL. Polecenie creates the six typed parameters without values, and
 * Parametry supplies values under the same six names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The value of one column of a report's lines for every unit (spr_jst_ConstID), from the
	/// reports in force for the period (sb_ListaSprawozdanWgDatyIPotw), the units' consolidated ones.
	/// </summary>
	internal static class WartosciPola
	{
		/// <param name="warunki">Further conditions on the lines (alias p), AND-ed.</param>
		public static SqlCommand Polecenie(string tabela, string prefiks, string kolumna, string warunki)
		{
			// The column name goes into the SQL inside brackets, so it must be letters, digits or
			// underscores; a null name throws too.
			if (!Regex.IsMatch(kolumna ?? string.Empty, @"^\w+$"))
				throw new ArgumentException("Niepoprawna nazwa kolumny: " + kolumna);
			// The prefix names the line table's key, so prefix "x" joins on p.x_spr_ID; null or
			// empty conditions add nothing.
			SqlCommand cmd = new SqlCommand(@"SELECT s.spr_jst_ConstID, s.spr_ID, SUM(p.[" + kolumna + @"]) AS Wartosc
				FROM " + tabela + @" p
					INNER JOIN dbo.sb_ListaSprawozdanWgDatyIPotw(@typSpr, @rok, @kwartal, @stanNa, @wgDatyWyslaniaJST, @potwierdzonePrzezRIO) l ON p." + prefiks + @"_spr_ID = l.spr_ID
					INNER JOIN sb_Sprawozdanie s ON s.spr_ID = l.spr_ID
				WHERE ISNULL(s.spr_Jednostkowe, 0) = 0 AND s.spr_SymbolJOP_slo_ID IS NULL" + (string.IsNullOrEmpty(warunki) ? "" : " AND " + warunki) + @"
				GROUP BY s.spr_jst_ConstID, s.spr_ID");
			cmd.Parameters.Add("@typSpr", SqlDbType.NVarChar, 50);
			cmd.Parameters.Add("@rok", SqlDbType.Int);
			cmd.Parameters.Add("@kwartal", SqlDbType.UniqueIdentifier);
			cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
			cmd.Parameters.Add("@wgDatyWyslaniaJST", SqlDbType.Bit);
			cmd.Parameters.Add("@potwierdzonePrzezRIO", SqlDbType.Bit);
			return cmd;
		}

		public static SimpleParameterCollection Parametry(string typSprawozdania, int rok, Guid kwartal, bool wgDatyStatusu, bool wgDatyWyslaniaPrzezJST, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("typSpr", typSprawozdania);
			pc.Add("rok", rok);
			pc.Add("kwartal", kwartal);
			pc.Add("stanNa", stanNa);
			pc.Add("wgDatyWyslaniaJST", wgDatyWyslaniaPrzezJST);
			// This parameter takes wgDatyStatusu.
			pc.Add("potwierdzonePrzezRIO", wgDatyStatusu);
			return pc;
		}
	}
}
