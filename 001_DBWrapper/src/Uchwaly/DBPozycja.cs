using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_Pozycja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPozycja : AbstractMSSQLWrapper
	{
		public DBPozycja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_Pozycja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// The positions of the attachment in the documents the document refines.
				SqlCommand uszczegolawiane = new SqlCommand(@"SELECT poz.* FROM uch_Pozycja poz INNER JOIN uch_ZaleznoscDokumentow z ON z.zdt_DokumentZwiazany_pl_ID = poz.poz_pl_ID
					WHERE z.zdt_Dokument_pl_ID = @dokumentID AND poz.poz_Typ_slo_ID = @typZalacznikaID");
				uszczegolawiane.Parameters.Add("@dokumentID", SqlDbType.UniqueIdentifier);
				uszczegolawiane.Parameters.Add("@typZalacznikaID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("UszczegolawianePozycje", uszczegolawiane, "poz_ID");

				// The positions of the attachment (poz_Typ_slo_ID) of the plan in force on the day:
				// the latest document of the unit for the year in full detail (of the type, where given).
				SqlCommand cmd = new SqlCommand(@"SELECT poz_dz_ID, poz_roz_ID, poz_par_ID, poz_fp_ID, poz_Dzial, poz_Rozdzial, poz_Paragraf, poz_FinPar, SUM(poz_Wartosc) AS poz_Wartosc
					FROM uch_Pozycja
					WHERE poz_pl_ID = dbo.uch_IDPlanuBudzetu(@jstConstID, YEAR(@data), @data, 1, @typ) AND poz_Typ_slo_ID = @zalacznik
						AND (poz_jst_ID = @jstID OR @jstID IS NULL)
					GROUP BY poz_dz_ID, poz_roz_ID, poz_par_ID, poz_fp_ID, poz_Dzial, poz_Rozdzial, poz_Paragraf, poz_FinPar");
				cmd.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@zalacznik", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@data", SqlDbType.DateTime);
				this.setExtendedSelectCommand("PlanNaDzien", cmd, null);
			}
		}

		private DataTable PlanNaDzien(Guid jstConstID, Guid jstID, object typ, Guid zalacznik, DateTime data)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("jstConstID", jstConstID);
			pc.Add("jstID", jstID == Guid.Empty ? (object)DBNull.Value : jstID);
			pc.Add("typ", typ);
			pc.Add("zalacznik", zalacznik);
			pc.Add("data", data);
			return this.GetExtendedTable(pc, "PlanNaDzien");
		}

		/// <summary>
		/// The attachment of the budget resolution in force on the day, summed for each classification.
		/// </summary>
		public DataTable PodajPlanUchwaly(Guid jstConstID, Guid zalacznik, DateTime data)
		{
			return PlanNaDzien(jstConstID, Guid.Empty, DBNull.Value, zalacznik, data);
		}

		/// <summary>
		/// The attachment of the document of the type (of the unit, where given) in force on the day.
		/// </summary>
		public DataTable PodajPlanDokumentu(Guid jstConstID, Guid jstID, Guid typDokumentu, Guid zalacznik, DateTime data)
		{
			return PlanNaDzien(jstConstID, jstID, typDokumentu, zalacznik, data);
		}

		public DataTable PodajUszczegolawianePozycje(SimpleParameterCollection parametry)
		{
			return this.GetExtendedTable(parametry, "UszczegolawianePozycje");
		}
	}
}
