using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBWrapper.Uchwaly;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Uchwaly
{
	/// <summary>
	/// The positions of a resolution's attachment as its screen and the Rb-27S wizard read them: an
	/// amending resolution shows each position before and after its change, carries over the
	/// budget's positions it does not change, and the plan in force sums them.
	/// </summary>
	[Collection("Database")]
	public class PozycjeUchwalTests
	{
		private static readonly Guid Dochody = new Guid("89EA5D4C-829E-4488-9C32-136D20C53357");
		private static readonly Guid Uchwala = new Guid("445921DF-AB06-528D-8DCB-13D6C9D2DA89");

		public PozycjeUchwalTests()
		{
			BazaModelu.Ustaw();
		}

		private static Guid Dokument(Guid jst, DateTime dataWejscia, params object[] pozycje)
		{
			Guid id = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand("INSERT INTO uch_Plan (pl_ID, pl_ConstID, pl_Wersja, pl_jstConstID, pl_Rok, pl_Typ_slo_ID, pl_DataWejscia, pl_Kolejnosc, pl_PelnaSzczegolowosc) VALUES (@id, @id, 0, @jst, 2024, @typ, @data, 0, 1)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", id);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@typ", Uchwala);
			cmd.Parameters.AddWithValue("@data", dataWejscia);
			cmd.ExecuteNonQuery();
			for (int i = 0; i < pozycje.Length; i += 2)
			{
				cmd = new SqlCommand("INSERT INTO uch_Pozycja (poz_ID, poz_pl_ID, poz_Typ_slo_ID, poz_Dzial, poz_Rozdzial, poz_Paragraf, poz_Wartosc) VALUES (NEWID(), @pl, @zal, N'801', N'80101', @par, @wartosc)", AbstractMSSQLWrapper.Connection);
				cmd.Parameters.AddWithValue("@pl", id);
				cmd.Parameters.AddWithValue("@zal", Dochody);
				cmd.Parameters.AddWithValue("@par", pozycje[i]);
				cmd.Parameters.AddWithValue("@wartosc", Convert.ToDecimal(pozycje[i + 1]));
				cmd.ExecuteNonQuery();
			}
			return id;
		}

		private static DataTable Pozycje(Guid dokument, bool narastajaco)
		{
			SimpleParameterCollection p = new SimpleParameterCollection();
			p.Add(new SimpleParameter("dokumentID", dokument));
			p.Add(new SimpleParameter("zalacznikID", Dochody));
			p.Add(new SimpleParameter("narastajaco", narastajaco));
			return new DBPozycja().GetExtendedTable(p);
		}

		private static string Opis(DataTable t, string wartosc)
		{
			return string.Join(" ", t.Rows.Cast<DataRow>().OrderBy(r => (string)r["poz_Paragraf"])
				.Select(r => r["poz_Paragraf"] + ":" + Convert.ToDecimal(r[wartosc]).ToString("0")));
		}

		[Fact]
		public void Uchwala_zmieniajaca_pokazuje_pozycje_przed_i_po_zmianie_a_plan_je_sumuje()
		{
			Guid jst = Guid.NewGuid();
			Dokument(jst, new DateTime(2024, 1, 1), "0750", 1000, "0690", 300);
			Guid zmiana = Dokument(jst, new DateTime(2024, 3, 1), "0750", -100, "0970", 50);

			DataTable narastajaco = Pozycje(zmiana, true);
			Assert.Equal("0690:0 0750:-100 0970:50", Opis(narastajaco, "poz_Wartosc"));
			Assert.Equal("0690:300 0750:1000 0970:0", Opis(narastajaco, "PrzedZmiana"));
			Assert.Equal("0690:300 0750:900 0970:50", Opis(narastajaco, "PoZmianie"));
			Assert.Equal(new[] { "0690" }, narastajaco.Select("WynikaZPoprzedniego = true").Select(r => (string)r["poz_Paragraf"]));

			narastajaco.Select("WynikaZPoprzedniego = true")[0]["poz_Wartosc"] = 20m;
			new DBPozycja().UpdateTable(narastajaco);
			narastajaco = Pozycje(zmiana, true);
			Assert.Equal("0690:320 0750:900 0970:50", Opis(narastajaco, "PoZmianie"));
			Assert.Empty(narastajaco.Select("WynikaZPoprzedniego = true"));

			Assert.Equal("0690:20 0750:-100 0970:50", Opis(Pozycje(zmiana, false), "PoZmianie"));
			Assert.Equal("0690:320 0750:900 0970:50", Opis(new DBPozycja().PodajPlanUchwaly(jst, Dochody, new DateTime(2024, 3, 31)), "PoZmianie"));
			Assert.Equal("0690:300 0750:1000", Opis(new DBPozycja().PodajPlanUchwaly(jst, Dochody, new DateTime(2024, 2, 1)), "PoZmianie"));
		}
	}
}
