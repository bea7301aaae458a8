using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Library.Grid;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Ekrany sprawozdań z siatkami części, które same nazywają, otwarte przeglądarką programu za krokiem licencji
	/// gminy: Rb-UZ i Rb-28S gminy i Rb-30S jej zakładu budżetowego wygenerowane dla kwartału MF, Rb-34S nowe.
	/// </summary>
	[Collection("Database")]
	public class EkranySprawozdanTests
	{
		private static Guid Jednostka(string nazwa, string typ, object nadrzedna)
		{
			Guid jst = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_JednostkaNadrzedna_jst_ID, jst_PodlegaLikwidacji, jst_DataOd)
				VALUES (@jst, @jst, @nazwa, @typ, @odbiorca, @nadrzedna, 0, '20000101')
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, @nazwa, 0)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@nazwa", nazwa);
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, typ));
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			cmd.Parameters.AddWithValue("@nadrzedna", nadrzedna ?? DBNull.Value);
			cmd.ExecuteNonQuery();
			return jst;
		}

		/// <summary>Sprawozdanie typu wygenerowane dla jednostki w okresie.</summary>
		private static Sprawozdanie Wygenerowane(Guid okres, string typ, Guid jst)
		{
			SqlCommand cmd = new SqlCommand(@"SELECT spr_ID FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_TypSprawozdania_slo_ID
				WHERE spr_oks_ID = @id AND slo_Kod = @typ AND spr_jst_ConstID = @jst AND spr_Jednostkowe = 1", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", okres);
			cmd.Parameters.AddWithValue("@typ", typ);
			cmd.Parameters.AddWithValue("@jst", jst);
			return Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2024, 12, 31), (Guid)cmd.ExecuteScalar(), SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, typ));
		}

		private static Control Otworz(AbstractMainForm okno, Sprawozdanie sprawozdanie)
		{
			BestiaObjectViewer.DisplayObject(sprawozdanie);
			Application.DoEvents();
			return ((TabControl)okno.Controls[0]).SelectedTab.Controls[0];
		}

		private static void Zapisz(Control ekran)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(pasek => pasek.Items.Cast<ToolStripItem>()).First(p => p.Name == "_uiZapisz").PerformClick();
			Application.DoEvents();
		}

		private static string Tabela(Grid siatka)
		{
			return ((DataView)siatka.DataSource).Table.TableName;
		}

		[Fact]
		public void Sprawozdania_RbUZ_Rb30s_i_Rb34s_otwieraja_sie_z_czesciami_a_kwota_struktury_walutowej_i_szczegolowosc_Rb28s_zapisuja_sie()
		{
			TestServer.CreateProgramDatabase("bestia_ekrany_sprawozdan");
			Guid gmina = Jednostka("Gmina testowa", "G", null), zaklad = Jednostka("Zakład testowy", "ZB", gmina);
			LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.JST);
			LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			foreach (Guid jst in new[] { gmina, zaklad })
				Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jst);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			jstSelector.GetInstance().ZaznaczWszystkie();
			// The program's start subscribes to its notification channels; a saved period notifies the report tree.
			Notifier.Instance.SubscribeToAllChannels();
			OkresMF okres = new OkresMF();
			okres.Rok = 2024;
			okres.OkresSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4");
			Assert.True(okres.ZapiszDane());

			Guid a1;
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				Control rbUZ = Otworz(okno, Wygenerowane(okres.ID, "Rb-UZ", gmina));
				Assert.IsType<global::Widok.Sprawozdania.RbUZContent_3>(rbUZ);
				Grid waluty = TestServer.Kontrolka<Grid>(rbUZ, "_uiStrukturaWalutowaGrid");
				Assert.Equal("Rb-UZ_StrukturaWalutowa", Tabela(waluty));
				Assert.Equal("PLN", waluty.RootTable.Columns[NameFactory.sb_RbUZsw.PLZ].Caption);
				Assert.Equal("Rb-UZ_StrukturaTerminowaC4", Tabela(TestServer.Kontrolka<Grid>(rbUZ, "_uiStrukturaTerminowaC4Grid")));
				DataView wiersze = (DataView)waluty.DataSource;
				int pozycja = Enumerable.Range(0, wiersze.Count).Single(i => (string)wiersze[i][NameFactory.ad_SprawozdanieWiersz.Symbol] == "A1");
				a1 = (Guid)wiersze[pozycja]["rbuzsw_ID"];
				waluty.MoveTo(pozycja);
				waluty.CurrentColumn = waluty.RootTable.Columns[NameFactory.sb_RbUZsw.PLZ];
				Assert.True(waluty.BeginEdit());
				waluty.EditControl.Text = "17";
				Assert.True(waluty.UpdateData());
				Zapisz(rbUZ);

				Control rb30s = Otworz(okno, Wygenerowane(okres.ID, "Rb-30s", zaklad));
				Assert.IsType<global::Widok.Sprawozdania.Rb30sContent_2>(rb30s);
				Assert.Equal("Rb-30s_KosztyPozycje", Tabela(TestServer.Kontrolka<Grid>(rb30s, "_uiB1Grid")));

				// Rb-28S of a year with paragraph groups saves once its detail level is chosen.
				Sprawozdanie rb28s = Wygenerowane(okres.ID, "Rb-28s", gmina);
				Control ekranRb28s = Otworz(okno, rb28s);
				Assert.IsType<global::Widok.Sprawozdania.Rb28sContent_6>(ekranRb28s);
				TestServer.Kontrolka<CheckBox>(ekranRb28s, "_uiGrupyParagrafowCheckBox").CheckState = CheckState.Checked;
				Zapisz(ekranRb28s);
				Assert.Equal(true, TestServer.Wartosc("SELECT spr_DostepneGrupyParagrafow FROM sb_Sprawozdanie WHERE spr_ID = @id", rb28s.ID));

				SprawozdanieParameters parametry = new SprawozdanieParameters { Okres_ID = okres.ID, Jst_ID = gmina, CzySprawozdanieJednostkowe = true };
				Control rb34s = Otworz(okno, Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), parametry,
					SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s"), Sprawozdanie.rodzajAkcji.Podaj));
				Assert.IsType<global::Widok.Sprawozdania.Rb34sContent_2>(rb34s);
				Assert.Equal("Rb-34s_WydatkiPozycje", Tabela(TestServer.Kontrolka<Grid>(rb34s, "_uiB1Grid")));
			}
			Assert.Equal(17m, TestServer.Wartosc("SELECT rbuzsw_PLZ FROM sb_RbUZsw WHERE rbuzsw_ID = @id", a1));
			Assert.Equal(17m, TestServer.Wartosc("SELECT a.rbuzsw_O FROM sb_RbUZsw a INNER JOIN sb_RbUZsw a1 ON a1.rbuzsw_spr_ID = a.rbuzsw_spr_ID INNER JOIN ad_SprawozdanieWiersz ON sw_ID = a.rbuzsw_sw_ID WHERE a1.rbuzsw_ID = @id AND sw_Symbol = 'A'", a1));
		}
	}
}
