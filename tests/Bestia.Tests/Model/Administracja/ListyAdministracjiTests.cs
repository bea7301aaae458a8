using System;
using System.Data;
using System.Data.SqlClient;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// Document locks the planning-document screens check before editing (ListaBlokadDokumentowPl),
	/// supplementary-information entries kept once per symbol (PozycjaUzupelnien) and the XSLT of
	/// the report package in force on a day (ListaXslt), on the SQL Server stand-in with the
	/// program's schema.
	/// </summary>
	[Collection("Database")]
	public class ListyAdministracjiTests
	{
		public ListyAdministracjiTests()
		{
			BazaModelu.Ustaw();
		}

		private static void Zablokuj(Guid dokument, Guid? zalacznik)
		{
			SqlCommand cmd = new SqlCommand("INSERT INTO ad_Blokada (blk_ID, blk_usr_ID, blk_DataUstawienia, blk_BlokadaLogowania, blk_dok_ID, blk_zal_ID) VALUES (NEWID(), @usr, GETDATE(), 0, @dok, @zal)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@usr", Guid.NewGuid());
			cmd.Parameters.AddWithValue("@dok", dokument);
			cmd.Parameters.AddWithValue("@zal", zalacznik.HasValue ? (object)zalacznik.Value : DBNull.Value);
			cmd.ExecuteNonQuery();
		}

		[Fact]
		public void Blokada_zalacznika_widac_dla_dokumentu_i_tylko_dla_tego_zalacznika()
		{
			Guid dokument = Guid.NewGuid(), zalacznik = Guid.NewGuid();
			Zablokuj(dokument, zalacznik);
			Zablokuj(Guid.NewGuid(), null);

			DataTable dokumentu = ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentu(dokument);
			Assert.Equal(1, dokumentu.Rows.Count);
			Guid id = (Guid)dokumentu.Rows[0][global::DBWrapper.NameFactory.ad_Blokada.ID];
			Assert.Equal(zalacznik, new BlokadaDokumentu(id).ZalacznikID);

			Assert.Equal(1, ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(dokument, zalacznik).Rows.Count);
			Assert.Empty(ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(dokument, Guid.NewGuid()).Rows);
		}

		[Fact]
		public void Pozycja_uzupelnien_zapisana_odnajduje_sie_po_symbolu_jednostki()
		{
			Guid jednostka = Guid.NewGuid();
			Assert.Null(PozycjaUzupelnien.PodajPozycjeODanymSymbolu(jednostka, "B.I.1"));

			PozycjaUzupelnien nowa = new PozycjaUzupelnien(Guid.Empty);
			Assert.True(nowa.IsNew);
			nowa.Symbol = "B.I.1";
			nowa.Opis = "Wartości niematerialne";
			nowa.JednostkaConstID = jednostka;
			nowa.JednostkaID = Guid.NewGuid();
			Assert.True(nowa.ZapiszDane());

			PozycjaUzupelnien znaleziona = PozycjaUzupelnien.PodajPozycjeODanymSymbolu(jednostka, "B.I.1");
			Assert.NotNull(znaleziona);
			Assert.Equal(nowa.ID, znaleziona.ID);
			Assert.Equal("Wartości niematerialne", znaleziona.Opis);
			Assert.Null(PozycjaUzupelnien.PodajPozycjeODanymSymbolu(Guid.NewGuid(), "B.I.1"));
		}

		[Fact]
		public void Paczka_sprawozdan_dostaje_przeksztalcenie_obowiazujace_na_dzien()
		{
			ListaXslt lista = new ListaXslt();
			string obecne = lista.NazwaPliku(DateTime.Today);
			Assert.Equal("PaczkaSprawozdan.xslt", obecne);
			Assert.NotNull(typeof(ListaXslt).Assembly.GetManifestResourceStream("Model.Resources." + obecne));

			SqlCommand cmd = new SqlCommand("INSERT INTO ad_Xslt (xs_ID, xs_NazwaPliku, xs_DataOd) VALUES (NEWID(), N'PaczkaSprawozdan2090.xslt', '20900101')", AbstractMSSQLWrapper.Connection);
			cmd.ExecuteNonQuery();
			lista = new ListaXslt();
			Assert.Equal("PaczkaSprawozdan.xslt", lista.NazwaPliku(DateTime.Today));
			Assert.Equal("PaczkaSprawozdan2090.xslt", lista.NazwaPliku(new DateTime(2090, 6, 30)));
		}

		/// <summary>"Zaznacz wszystkie" and "Odznacz wszystkie" of the unit panel fill and empty the session's unit selection.</summary>
		[Fact]
		public void Panel_jednostek_zaznacza_i_odznacza_wszystkie()
		{
			LicencjaTestowa.UstawJednostke(global::Model.Common.Licencja.TypJednostkiEnum.JST, "G");
			global::Model.Common.SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(new global::Model.Common.JstFactory());
			try
			{
				LicencjaTestowa.WybierzJednostkiSesji();
				jstSelector panel = jstSelector.GetInstance();
				panel.ZaznaczWszystkie();
				panel.OdznaczWszystkie();
				Assert.Equal(0, new SqlCommand("SELECT COUNT(*) FROM #zaznaczoneJst", AbstractMSSQLWrapper.Connection).ExecuteScalar());
				Assert.Equal(0, panel.PodajZaznaczone().Count);
			}
			finally
			{
				LicencjaTestowa.UstawFabryke(poprzednia);
			}
		}
	}
}