using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBWrapper.Uchwaly;
using global::Model.Administracja;
using global::Model.Common;
using global::Model.Uchwaly;
using Velletec.Library.DbWrapper;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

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
		private static readonly Guid Dzial801 = new Guid("0C93D003-C271-5314-9034-BD1BB3AB6811"), Rozdzial80101 = new Guid("6040F1A8-64D7-53AB-95F0-1B2B98A2CC55");
		private static readonly Guid Paragraf001 = new Guid("BDB2926D-7696-5E68-8747-0EFD4572D2A9"), Paragraf075 = new Guid("E14B827F-104D-5370-A233-3B59B83D5A78");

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

		private static DataRow NowyWiersz(global::Model.Uchwaly.Pozycje pozycje, Guid paragraf, decimal kwota)
		{
			DataRow wiersz = pozycje.TabelaPozycji.NewRow();
			wiersz[NameFactory.uch_Pozycja.dz_ID] = Dzial801;
			wiersz[NameFactory.uch_Pozycja.roz_ID] = Rozdzial80101;
			wiersz[NameFactory.uch_Pozycja.par_ID] = paragraf;
			wiersz[NameFactory.uch_Pozycja.Wartosc] = kwota;
			return wiersz;
		}

		/// <summary>
		/// The Dochody attachment of a new unit's budget resolution for 2026 (its layout as the program makes it), with
		/// the given paragraphs and amounts saved through the model, opened again from the database.
		/// </summary>
		private static global::Model.Uchwaly.Pozycje ZalacznikDochody(params object[] pozycje)
		{
			DokumentTests.Zaloguj();
			Guid jst = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			UkladDokumentowPlanistycznych uklad = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(jst, 2026, Uchwala, false);
			Assert.True(uklad.ZapiszDane(), DokumentTests.Bledy(uklad));
			Dokument dokument = new Dokument(Guid.Empty) { UkladDokumentu = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(uklad.ID), RokBudzetowy = 2026, Typ = Uchwala, JstID = jst,
				Kategoria = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa") };
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "I/1/2026";
			dokument.Zalaczniki |= SlownikHelper.GetInstance().PodajPozycjeSlownika(Dochody).WartoscBitowa;
			Assert.True(dokument.ZapiszDane(), DokumentTests.Bledy(dokument));
			global::Model.Uchwaly.Pozycje dochody = (global::Model.Uchwaly.Pozycje)dokument.PodajZalacznik("Dochody");
			for (int i = 0; i < pozycje.Length; i += 2)
				dochody.TabelaPozycji.Rows.Add(NowyWiersz(dochody, (Guid)pozycje[i], Convert.ToDecimal(pozycje[i + 1])));
			Assert.True(dochody.ZapiszDane(), DokumentTests.Bledy(dochody));
			return (global::Model.Uchwaly.Pozycje)new Dokument(dokument.ID).PodajZalacznik("Dochody");
		}

		/// <summary>Another attachment merged into this one: the amount of an item both have is added to this one's.</summary>
		[Fact]
		public void Polaczenie_z_innym_zalacznikiem_dodaje_kwote_pozycji_istniejacej()
		{
			global::Model.Uchwaly.Pozycje zrodlo = ZalacznikDochody(Paragraf075, 200);
			global::Model.Uchwaly.Pozycje cel = ZalacznikDochody(Paragraf075, 300, Paragraf001, 50);
			cel.PolaczPozycje(zrodlo);
			Assert.True(cel.ZapiszDane(), DokumentTests.Bledy(cel));
			Assert.Equal("001:50 075:500", Opis(Pozycje(cel.Dokument.ID, false), "poz_Wartosc"));
		}

		/// <summary>
		/// An item added in the attachment's grid (its amount after the change as the grid gives it) with the amount that
		/// cancels the existing one's: the existing item becomes 0, after the change too, is a change to save and is saved so.
		/// </summary>
		[Fact]
		public void Pozycja_wpisana_z_kwota_znoszaca_istniejaca_zeruje_ja_i_zapisuje()
		{
			global::Model.Uchwaly.Pozycje dochody = ZalacznikDochody(Paragraf075, 500);
			DataRow wiersz = NowyWiersz(dochody, Paragraf075, -500);
			wiersz[NameFactory.uch_Pozycja.PoZmianie] = -500m;
			Assert.Throws<ExistingRowException>(() => dochody.TabelaPozycji.Rows.Add(wiersz));
			DataRow istniejaca = Assert.Single(dochody.TabelaPozycji.Rows.Cast<DataRow>());
			Assert.True(dochody.IsDirty);
			Assert.Equal(0m, istniejaca[NameFactory.uch_Pozycja.PoZmianie]);
			Assert.True(dochody.ZapiszDane(), DokumentTests.Bledy(dochody));
			Assert.Equal("075:0", Opis(Pozycje(dochody.Dokument.ID, false), "poz_Wartosc"));
		}

		/// <summary>
		/// A row deleted and not saved yet: the rows with errors are still marked and shown alone, and the attachment
		/// unticked on its document still deletes its other rows.
		/// </summary>
		[Fact]
		public void Pozycja_usunieta_przed_zapisem_nie_przerywa_oznaczania_bledow_ani_usuwania_zalacznika()
		{
			global::Model.Uchwaly.Pozycje dochody = ZalacznikDochody(Paragraf075, 300, Paragraf001, 50);
			DataRow[] wiersze = dochody.TabelaPozycji.Select("", NameFactory.uch_Pozycja.Paragraf);
			wiersze[0].Delete();
			DataTable bledy = new DataTable();
			bledy.Columns.Add("ww_IdPozycji", typeof(Guid));
			bledy.Columns.Add("ikonka", typeof(int));
			bledy.Rows.Add(wiersze[1][NameFactory.uch_Pozycja.ID], 1);
			dochody.PozycjeTylkoBledneWlaczony(bledy, true);
			Assert.Equal(new object[] { "075" }, dochody.TabelaPozycji.DefaultView.Cast<DataRowView>().Select(w => w[NameFactory.uch_Pozycja.Paragraf]));

			DomainDialogEventHandler tak = delegate(object nadawca, DomainDialogEventArgs e) { e.DomainDialog.DialogResult = DomainDialog.Result.Yes; };
			AbstractDomainClass.DomainDialogE += tak;
			try
			{
				dochody.Dokument.Zalaczniki = 0;
			}
			finally
			{
				AbstractDomainClass.DomainDialogE -= tak;
			}
			Assert.All(wiersze, w => Assert.Equal(DataRowState.Deleted, w.RowState));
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
