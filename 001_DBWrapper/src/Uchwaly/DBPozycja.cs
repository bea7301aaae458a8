using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of uch_Pozycja; changed rows are saved by the commands the library builds from the
	/// table.
	/// </summary>
	public class DBPozycja : AbstractMSSQLWrapper
	{
		/// <summary>
		/// The columns that tell one position from another: the classification and what it is for.
		/// </summary>
		private static readonly string[] Klucz = { "poz_Czesc_slo_ID", "poz_Dzial", "poz_Rozdzial", "poz_Paragraf", "poz_FinPar", "poz_Grupa", "poz_GrupaRozp",
			"poz_Finansowanie_slo_ID", "poz_TypPozycjiPlanuJPB", "poz_dz_ID", "poz_roz_ID", "poz_par_ID", "poz_fp_ID", "poz_gp_ID", "poz_gpr_ID", "poz_jst_ConstID", "poz_jst_ID",
			"poz_tyt_ID", "poz_zad_ID", "poz_zfi_ID", "poz_RokRozpoczecia", "poz_RokZakonczenia", "poz_ObszarInterwencjiID", "poz_ProgramID", "poz_PriorytetID", "poz_DzialanieID" };

		public DBPozycja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("uch_Pozycja");

				// The positions of the document's attachment with the amount before the change and after
				// it. Cumulatively (@narastajaco = 1), the amount before is the sum of the same positions
				// in the unit's earlier documents of the type and year (their latest versions), and the
				// positions only those documents have come as carried-over rows without a change.
				string rowne = string.Join(" AND ", Array.ConvertAll(Klucz, k => "(c." + k + " = p." + k + " OR (c." + k + " IS NULL AND p." + k + " IS NULL))"));
				string poprzednie = @"(SELECT " + string.Join(", ", Klucz) + @", SUM(poz_Wartosc) AS Suma, MAX(poz_Szczegolowosc) AS Szczegolowosc
					FROM uch_Pozycja WHERE poz_Typ_slo_ID = @zalacznikID AND @narastajaco = 1 AND poz_pl_ID IN (SELECT prev.pl_ID FROM uch_Plan prev INNER JOIN uch_Plan cur ON cur.pl_ID = @dokumentID
						WHERE prev.pl_jstConstID = cur.pl_jstConstID AND prev.pl_Rok = cur.pl_Rok AND prev.pl_Typ_slo_ID = cur.pl_Typ_slo_ID AND prev.pl_ConstID <> cur.pl_ConstID
						AND (prev.pl_DataWejscia < cur.pl_DataWejscia OR (prev.pl_DataWejscia = cur.pl_DataWejscia AND prev.pl_Kolejnosc < cur.pl_Kolejnosc))
						AND prev.pl_Wersja = (SELECT MAX(v.pl_Wersja) FROM uch_Plan v WHERE v.pl_ConstID = prev.pl_ConstID))
					GROUP BY " + string.Join(", ", Klucz) + ") p";
				SqlCommand pozycje = new SqlCommand(@"SELECT c.poz_ID, c.poz_pl_ID, c.poz_Typ_slo_ID, c.poz_Wartosc, c.poz_Atrybut, c.poz_Kolejnosc, c.poz_Szczegolowosc, c.poz_UwagaJst, c.poz_UwagaRio, c." + string.Join(", c.", Klucz) + @",
						ISNULL(p.Suma, 0) AS PrzedZmiana, ISNULL(p.Suma, 0) + ISNULL(c.poz_Wartosc, 0) AS PoZmianie, CAST(0 AS bit) AS WynikaZPoprzedniego
					FROM uch_Pozycja c LEFT JOIN " + poprzednie + @" ON " + rowne + @"
					WHERE c.poz_pl_ID = @dokumentID AND c.poz_Typ_slo_ID = @zalacznikID
					UNION ALL
					SELECT NEWID(), @dokumentID, @zalacznikID, 0, 0, 0, p.Szczegolowosc, NULL, NULL, p." + string.Join(", p.", Klucz) + @",
						p.Suma, p.Suma, CAST(1 AS bit)
					FROM " + poprzednie + @"
					WHERE NOT EXISTS (SELECT * FROM uch_Pozycja c WHERE c.poz_pl_ID = @dokumentID AND c.poz_Typ_slo_ID = @zalacznikID AND " + rowne + ")");
				pozycje.Parameters.Add("@dokumentID", SqlDbType.UniqueIdentifier);
				pozycje.Parameters.Add("@zalacznikID", SqlDbType.UniqueIdentifier);
				pozycje.Parameters.Add("@narastajaco", SqlDbType.Bit);
				this.setExtendedSelectCommand("defaultExtendedAdapter", pozycje, "poz_ID");

				// A changed carried-over row is not in the table yet: it is written as a position of
				// the document.
				string[] kolumny = new string[] { "poz_pl_ID", "poz_Typ_slo_ID", "poz_Wartosc", "poz_Atrybut", "poz_Kolejnosc", "poz_Szczegolowosc", "poz_UwagaJst", "poz_UwagaRio",
					"PrzedZmiana", "PoZmianie", "WynikaZPoprzedniego" }.Concat(Klucz).ToArray();
				SqlCommand zapis = new SqlCommand("IF EXISTS (SELECT * FROM uch_Pozycja WHERE poz_ID = @poz_ID) UPDATE uch_Pozycja SET "
					+ string.Join(", ", Array.ConvertAll(kolumny, k => k + " = @" + k)) + " WHERE poz_ID = @poz_ID ELSE INSERT INTO uch_Pozycja (poz_ID, "
					+ string.Join(", ", kolumny) + ") VALUES (@poz_ID, @" + string.Join(", @", kolumny) + ")");
				foreach (string k in new[] { "poz_ID" }.Concat(kolumny))
					zapis.Parameters.Add(new SqlParameter("@" + k, null) { SourceColumn = k });
				this.updateCommand = zapis;

				// The positions of the attachment in the documents the document refines.
				SqlCommand uszczegolawiane = new SqlCommand(@"SELECT poz.* FROM uch_Pozycja poz INNER JOIN uch_ZaleznoscDokumentow z ON z.zdt_DokumentZwiazany_pl_ID = poz.poz_pl_ID
					WHERE z.zdt_Dokument_pl_ID = @dokumentID AND poz.poz_Typ_slo_ID = @typZalacznikaID");
				uszczegolawiane.Parameters.Add("@dokumentID", SqlDbType.UniqueIdentifier);
				uszczegolawiane.Parameters.Add("@typZalacznikaID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("UszczegolawianePozycje", uszczegolawiane, "poz_ID");

				// The positions of the attachment (poz_Typ_slo_ID) of the plan in force on the day: the
				// latest document of the unit for the year in full detail (of the type, where given),
				// summed with the unit's earlier documents of its type and year, as the amount after
				// the changes (PoZmianie).
				SqlCommand cmd = new SqlCommand(@"SELECT poz_dz_ID, poz_roz_ID, poz_par_ID, poz_fp_ID, poz_Dzial, poz_Rozdzial, poz_Paragraf, poz_FinPar, poz_GrupaRozp, poz_jst_ConstID,
						SUM(poz_Wartosc) AS poz_Wartosc, SUM(poz_Wartosc) AS PoZmianie
					FROM uch_Pozycja
					WHERE poz_Typ_slo_ID = @zalacznik AND (poz_jst_ID = @jstID OR @jstID IS NULL)
						AND poz_pl_ID IN (SELECT prev.pl_ID FROM uch_Plan prev INNER JOIN uch_Plan cur ON cur.pl_ID = dbo.uch_IDPlanuBudzetu(@jstConstID, YEAR(@data), @data, 1, @typ)
							WHERE prev.pl_ID = cur.pl_ID OR (prev.pl_jstConstID = cur.pl_jstConstID AND prev.pl_Rok = cur.pl_Rok AND prev.pl_Typ_slo_ID = cur.pl_Typ_slo_ID
								AND prev.pl_PelnaSzczegolowosc = cur.pl_PelnaSzczegolowosc AND prev.pl_ConstID <> cur.pl_ConstID
								AND (prev.pl_DataWejscia < cur.pl_DataWejscia OR (prev.pl_DataWejscia = cur.pl_DataWejscia AND prev.pl_Kolejnosc < cur.pl_Kolejnosc))
								AND prev.pl_Wersja = (SELECT MAX(v.pl_Wersja) FROM uch_Plan v WHERE v.pl_ConstID = prev.pl_ConstID)))
					GROUP BY poz_dz_ID, poz_roz_ID, poz_par_ID, poz_fp_ID, poz_Dzial, poz_Rozdzial, poz_Paragraf, poz_FinPar, poz_GrupaRozp, poz_jst_ConstID");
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
