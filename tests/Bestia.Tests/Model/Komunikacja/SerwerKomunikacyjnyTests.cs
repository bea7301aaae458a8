/*
 * Runs the communication subsystem end to end against the services set up by TestUslugi.Ustaw,
 * moving the process-wide connection string between databases so that one process can be both
 * sender and recipient. Jednostka logs in and sets licence state, unit selection and settings for
 * whichever database is current, and it has to be called again after each switch because all of
 * that is static. Each test instance sets a JstFactory, and Dispose puts back the previous
 * factory, resets the licence and returns to the model database. The tests cover a file package
 * round trip, a ticket mismatch that blocks sending, and a received package that can't be read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using global::Model.Common;
using global::Model.Komunikacja;
using Velletec.Library.DbWrapper;
using Xunit;
using KomunikacjaModelu = global::Model.Komunikacja.Komunikacja;
using Manager = DBWrapper.ACL.Manager;

namespace Bestia.Tests.Model.Komunikacja
{
	/// <summary>
	/// Two units, each on a database of its own behind the licence step, exchanging a package through the
	/// communication server's stand-in (stubs/Uslugi) with the program's own client.
	/// </summary>
	[Collection("Database")]
	public class SerwerKomunikacyjnyTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets this factory and Dispose
		/// restores the old one.
		/// </summary>
		private readonly SubSystemFactory _poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());

		public void Dispose()
		{
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			// Clears the private licence fields that LicencjaTestowa wrote.
			Licencja.Reset();
			BazaModelu.Ustaw();
		}

		/// <summary>The unit of the database in use logged in behind the licence step, its settings pointed at the stand-in.</summary>
		private static Guid Jednostka(Guid? constID)
		{
			// The assertion stops the test at once if the login fails.
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// With null a new unit is added; with a ConstID the existing rows on the current
			// database are used.
			Guid jst = constID ?? LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			// For an existing unit this is the only licence setup; for a new one it repeats what
			// UstawJednostke did.
			LicencjaTestowa.Ustaw(jst, Licencja.TypJednostkiEnum.JST);
			LicencjaTestowa.WybierzJednostkiSesji();
			TestUslugi.Ustaw();
			KomunikacjaModelu.Instance.AdresUrlChanged = true;
			return jst;
		}

		[Fact]
		public void Paczka_z_plikiem_wyslana_przez_serwer_dochodzi_do_odbiorcy_i_po_przetworzeniu_plik_jest_u_niego()
		{
			// Format "N" gives 32 hex digits without hyphens, so the database name is unique.
			string bazaOdbiorcy = TestServer.CreateProgramDatabase("kom_" + Guid.NewGuid().ToString("N"));
			// The recipient's rows have to end up in bazaOdbiorcy, because Jednostka(odbiorca)
			// reads them there later.
			Guid odbiorca = Jednostka(null);
			BazaModelu.Ustaw();
			Guid nadawca = Jednostka(null);
			// A unique file name means the later search under Odebrane pliki finds exactly this
			// file.
			string plik = Path.Combine(Path.GetTempPath(), "Zestawienie " + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(plik, "Zestawienie dla gminy");
			PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Pliki " + Guid.NewGuid().ToString("N"), true, true, true);
			paczka.DodajSkladnik(new PlikSkladnik(plik));
			paczka.DodajOdbiorce(odbiorca);
			Guid wyslana = KomunikacjaModelu.Instance.Skrzynka.DodajWiadomoscDoNadawczej(paczka);

			Assert.True(KomunikacjaModelu.Instance.KomunikacjaMng.Wyslij());
			Assert.Equal(Skrzynka.StatusWyslana, Convert.ToInt32(TestServer.Wartosc("SELECT dn_Status FROM kom_Dane WHERE dn_ID = @id", wyslana)));

			// From here the recipient's database is used; the ACL is read again for it before
			// logging in.
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = bazaOdbiorcy;
			Manager.Acl.Refresh();
			Jednostka(odbiorca);
			// The sender's unit is added to the recipient's database so the received row can show
			// its name, which is checked below.
			TestServer.Wartosc("INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Wersja, jst_DataOd) VALUES (@id, @id, N'Gmina nadawcy', 1, '20000101')", nadawca);
			Assert.True(KomunikacjaModelu.Instance.Odbierz());
			SkrzynkaLista odbiorcza = KomunikacjaModelu.Instance.OdbiorczaMng;
			DataRowView odebrana = Assert.Single(odbiorcza.Widok.Cast<DataRowView>(), r => (string)r["dn_Nazwa"] == paczka.Nazwa);
			Assert.Equal("Gmina nadawcy", odebrana["jst_Nazwa"]);
			// Once processed, the package leaves the inbox and appears among the imported ones.
			odbiorcza.Przetworz(new[] { (Guid)odebrana["dn_ID"] });

			Assert.DoesNotContain(odbiorcza.Widok.Cast<DataRowView>(), r => (string)r["dn_Nazwa"] == paczka.Nazwa);
			Assert.Single(KomunikacjaModelu.Instance.Zaimportowane.Widok.Cast<DataRowView>(), r => (string)r["dn_Nazwa"] == paczka.Nazwa);
			// The search is recursive because the file is saved in a subfolder; Single requires
			// exactly one copy.
			string zapisany = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Odebrane pliki"), Path.GetFileName(plik), SearchOption.AllDirectories).Single();
			Assert.Equal("Zestawienie dla gminy", File.ReadAllText(zapisany));
			Directory.Delete(Path.GetDirectoryName(zapisany), true);

			// Back on the sender's database, receiving again brings the delivery confirmation, so
			// the sent row should read "1 z 1" for its single recipient.
			BazaModelu.Ustaw();
			Jednostka(nadawca);
			Assert.True(KomunikacjaModelu.Instance.Odbierz());
			Assert.Equal("1 z 1", KomunikacjaModelu.Instance.WyslaneMng.Tabela.Rows.Find(wyslana)["odebrano"]);
			File.Delete(plik);
		}
	
		/// <summary>
		/// A database restored from an older copy shows the server a ticket it no longer holds: sending is refused
		/// and the ticket blocked until the messages are recovered, which hands out a valid ticket again.
		/// </summary>
		[Fact]
		public void Bilet_inny_niz_wydany_blokuje_wysylanie_do_odzyskania_wiadomosci()
		{
			BazaModelu.Ustaw();
			Jednostka(null);
			IKomunikacjaMng komunikacja = KomunikacjaModelu.Instance.KomunikacjaMng;
			Assert.True(komunikacja.Wyslij());
			// A random ticket here acts like a database restored from an older copy.
			TestServer.Wartosc("UPDATE kom_Konfiguracja SET kon_Bilet = @id", Guid.NewGuid());

			Assert.False(komunikacja.Wyslij());
			// The blocked ticket and the stored one are compared as text, ignoring case.
			Assert.Equal(KomunikacjaModelu.Instance.ZablokowanyBilet.ToString(), TestServer.Wartosc("SELECT kon_Bilet FROM kom_Konfiguracja WHERE @id IS NOT NULL", Guid.Empty).ToString(), true);
			Assert.True(komunikacja.OdzyskajWiadomosci());
			Assert.True(komunikacja.SprawdzBilet());
		}

		/// <summary>A received package whose data can't be read goes to the badly processed, the others on.</summary>
		[Fact]
		public void Uszkodzona_odebrana_paczka_trafia_do_zle_przetworzonych()
		{
			BazaModelu.Ustaw();
			Guid nadawca = Jednostka(null);
			TestServer.Wartosc("UPDATE ad_Jednostka SET jst_Wersja = 1 WHERE jst_ConstID = @id", nadawca);
			Guid id = Guid.NewGuid();
			// This kom_Dane row holds bytes that can't be read as a package, so processing should
			// fail for it alone.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO kom_Dane (dn_ID, dn_Dane, dn_Status, dn_Data, dn_Nazwa, dn_NazwaKlasy, dn_Od) VALUES (@id, 0x00112233, 4, GETDATE(), N'Uszkodzona', N'PaczkaKomunikacyjna', @od);
				INSERT INTO kom_DaneInfo (di_ID, di_dn_ID, di_Do, di_DataOdbioru) VALUES (NEWID(), @id, @od, GETDATE())", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", id);
			cmd.Parameters.AddWithValue("@od", nadawca);
			cmd.ExecuteNonQuery();

			KomunikacjaModelu.Instance.OdbiorczaMng.Przetworz(new[] { id });

			Assert.Equal(Skrzynka.StatusZlePrzetworzona, Convert.ToInt32(TestServer.Wartosc("SELECT dn_Status FROM kom_Dane WHERE dn_ID = @id", id)));
			// The failed message must also be found in the list of badly imported messages.
			Assert.NotNull(KomunikacjaModelu.Instance.ZleZaimportowane.Tabela.Rows.Find(id));
		}
	}
}
