using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The rows of a report in sb_Rb28s.
	/// </summary>
	public class DBRb28s : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb28s() : base()
		{
			if (!this.isInCache())
			{
				this.primaryKeyColumnName = "rb28s_ID";
				this.selectCommand = this.createSelectCommand("sb_Rb28s");
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand("SELECT * FROM sb_Rb28s WHERE rb28s_spr_ID = @spr_id"), "rb28s_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb28s] WHERE [rb28s_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}

		/// <summary>
		/// The value of the column in the lines of the classification (a NULL part leaves it out)
		/// for every unit, from its consolidated report in force for the period: spr_jst_ConstID,
		/// spr_ID, the value.
		/// </summary>
		public DataTable PodajListeWartosciPola(string kolumna, string dzial, string rozdzial, string paragraf, string finpar, int rok, Guid kwartal, bool wgDatyStatusu, bool wgDatyWyslaniaPrzezJST, DateTime stanNa)
		{
			SqlCommand cmd = WartosciPola.Polecenie("sb_Rb28s", "rb28s", kolumna,
				"(p.rb28s_Dzial = @dzial OR @dzial IS NULL) AND (p.rb28s_Rozdzial = @rozdzial OR @rozdzial IS NULL) AND (p.rb28s_Paragraf = @paragraf OR @paragraf IS NULL) AND (p.rb28s_FinPar = @finpar OR @finpar IS NULL)");
			cmd.Parameters.Add("@dzial", SqlDbType.NVarChar, 255);
			cmd.Parameters.Add("@rozdzial", SqlDbType.NVarChar, 255);
			cmd.Parameters.Add("@paragraf", SqlDbType.NVarChar, 255);
			cmd.Parameters.Add("@finpar", SqlDbType.NVarChar, 255);
			this.setExtendedSelectCommand("ListaWartosciPola", cmd, null);
			SimpleParameterCollection pc = WartosciPola.Parametry("Rb-28s", rok, kwartal, wgDatyStatusu, wgDatyWyslaniaPrzezJST, stanNa);
			pc.Add("dzial", (object)dzial ?? DBNull.Value);
			pc.Add("rozdzial", (object)rozdzial ?? DBNull.Value);
			pc.Add("paragraf", (object)paragraf ?? DBNull.Value);
			pc.Add("finpar", (object)finpar ?? DBNull.Value);
			return this.GetExtendedTable(pc, "ListaWartosciPola");
		}
	}
}
