using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Data of the reports for the Statistica export: the lines of the report table (sb_ + report)
	/// of the latest versions of the reports of the chosen years and quarter, with the unit (jst_*)
	/// and the line template (sw_*), grouped as the caller asks.
	/// </summary>
	public class DBEksportDanych : AbstractMSSQLWrapper
	{
		private const string EKSPORT = "statistica";

		public DBEksportDanych()
		{
			this.useCache = false;
		}

		/// <param name="sprawozdanie">The report, as its table and column prefix: Rb27s, Rb28s, RbN, RbNDS, RbPDP, Rb50.</param>
		/// <param name="select">The columns and aggregates of the result.</param>
		/// <param name="lata">The years.</param>
		/// <param name="kwartal">The quarter (the code of the entry of the dictionary kwartaly).</param>
		/// <param name="groupBy">The grouping columns.</param>
		/// <param name="paragrafy">The paragraphs the lines are limited to (par_Symbol), or null for all.</param>
		public DataTable statistica_Sprawozdanie(string sprawozdanie, string[] select, string[] lata, int kwartal, string[] groupBy, DataView paragrafy)
		{
			SqlCommand cmd = new SqlCommand();
			StringBuilder sql = new StringBuilder("SELECT ");
			sql.Append(string.Join(", ", Array.FindAll(select, s => !string.IsNullOrEmpty(s))));
			sql.Append(" FROM sb_").Append(sprawozdanie).Append(" p INNER JOIN sb_Sprawozdanie s ON p.").Append(sprawozdanie).Append("_spr_ID = s.spr_ID")
				.Append(" INNER JOIN sb_OkresSprawozdawczy o ON s.spr_oks_ID = o.oks_ID")
				.Append(" INNER JOIN ad_Jednostka j ON s.spr_jst_ID = j.jst_ID");
			if (sprawozdanie == "RbN" || sprawozdanie == "RbNDS" || sprawozdanie == "RbPDP")
				sql.Append(" LEFT OUTER JOIN ad_SprawozdanieWiersz w ON p.").Append(sprawozdanie).Append("_sw_ID = w.sw_ID");
			sql.Append(@" WHERE o.oks_Okres_slo_ID IN (SELECT k.slo_ID FROM ad_Slownik k INNER JOIN ad_MetaSlownik m ON k.slo_mslo_ID = m.mslo_ID
					WHERE m.mslo_Kod = 'kwartaly' AND k.slo_Kod = @kwartal)
				AND NOT EXISTS (SELECT * FROM sb_Sprawozdanie n WHERE n.spr_ConstID = s.spr_ConstID AND n.spr_Wersja > s.spr_Wersja)");
			cmd.Parameters.Add("@kwartal", SqlDbType.NVarChar, 255).Value = kwartal.ToString();

			sql.Append(" AND o.oks_Rok IN (");
			for (int i = 0; i < lata.Length; i++)
			{
				sql.Append(i > 0 ? ", " : "").Append("@rok").Append(i);
				cmd.Parameters.Add("@rok" + i, SqlDbType.Int).Value = int.Parse(lata[i]);
			}
			sql.Append(")");

			if (paragrafy != null)
			{
				sql.Append(" AND p.").Append(sprawozdanie).Append("_Paragraf IN (''");
				for (int i = 0; i < paragrafy.Count; i++)
				{
					sql.Append(", @par").Append(i);
					cmd.Parameters.Add("@par" + i, SqlDbType.NVarChar, 255).Value = paragrafy[i][NameFactory.ad_Paragraf.Symbol];
				}
				sql.Append(")");
			}

			if (groupBy.Length > 0)
				sql.Append(" GROUP BY ").Append(string.Join(", ", groupBy)).Append(" ORDER BY ").Append(string.Join(", ", groupBy));
			cmd.CommandText = sql.ToString();
			this.setExtendedSelectCommand(EKSPORT, cmd, null);
			return this.GetExtendedTable(EKSPORT);
		}
	}
}
