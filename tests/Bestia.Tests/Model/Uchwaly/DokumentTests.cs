using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using DBWrapper.ACL;
using global::Model.Administracja;
using global::Model.Common;
using global::Model.Uchwaly;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Uchwaly
{
	/// <summary>
	/// A budget resolution (uch_Plan) with its text attachment (uch_Tekst), saved and read back
	/// on the SQL Server stand-in.
	/// </summary>
	[Collection("Database")]
	public class DokumentTests
	{
		private static Guid _jst;

		public DokumentTests()
		{
			Zaloguj();
			Jednostka();
		}

		/// <summary>The licensed unit (a commune), one for the resolution tests, put back as the licence step leaves it.</summary>
		internal static Guid Jednostka()
		{
			if (_jst == Guid.Empty)
			{
				_jst = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
				global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			}
			else
				LicencjaTestowa.Ustaw(_jst, Licencja.TypJednostkiEnum.JST);
			return _jst;
		}

		/// <summary>As LoginForm leaves it: the first administrator logged in, on the JST subsystem.</summary>
		internal static void Zaloguj()
		{
			BazaModelu.Ustaw();
			Manager.Acl.Refresh();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Fabryka();
		}

		/// <summary>The program's JST subsystem, which the start sets once per process.</summary>
		internal static void Fabryka()
		{
			try
			{
				Assert.NotNull(SubSystemFactory.Concrete);
			}
			catch (Exception e) when (!(e is Xunit.Sdk.XunitException))
			{
				SubSystemFactory.Concrete = new JstFactory();
			}
		}

		private static Guid Pozycja(SlownikHelper.Kod slownik, string kod)
		{
			return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(slownik, kod);
		}

		/// <summary>A budget resolution of the given year and number of the licensed unit, saved.</summary>
		internal static Dokument ZapisanaUchwala(int rok, string numer)
		{
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = rok;
			dokument.Typ = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = numer;
			dokument.JstID = _jst;
			Assert.True(dokument.ZapiszDane(), Bledy(dokument));
			return dokument;
		}

		internal static string Bledy(AbstractDomainClass obiekt)
		{
			return string.Join("; ", obiekt.ErrorList.Cast<Error>().Select(e => e.ErrorMessage));
		}

		[Fact]
		public void Uchwala_budzetowa_z_tekstem_zapisuje_sie_i_wraca_z_bazy()
		{
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2024;
			dokument.Typ = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "XII/12/2023";
			dokument.JstID = _jst;
			dokument.Zalaczniki = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Tekst").WartoscBitowa;
			Assert.True(dokument.ZapiszDane(), Bledy(dokument));

			Tekst tekst = (Tekst)dokument.PodajZalacznik("Tekst");
			tekst.SformatowanyTekst = "{\\rtf1 Uchwała budżetowa}";
			Assert.True(tekst.ZapiszDane(), Bledy(tekst));

			Dokument odczytany = new Dokument(dokument.ID);
			Assert.False(odczytany.IsNew);
			Assert.Equal(2024, odczytany.RokBudzetowy);
			Assert.Equal("XII/12/2023", odczytany.Numer);
			Assert.Equal(new DateTime(2024, 1, 1), Convert.ToDateTime(odczytany.DataWejscia));
			Assert.Equal("{\\rtf1 Uchwała budżetowa}", ((Tekst)odczytany.PodajZalacznik("Tekst")).SformatowanyTekst);
		}

		/// <summary>
		/// The RIO's remarks on a resolution (its supervisory decision: number, date, subject, register number, number of
		/// the collegium's resolution), written to the package and processed by the receiver: its stored copy takes them.
		/// </summary>
		[Fact]
		public void Uwagi_RIO_przetworzone_u_odbiorcy_niosa_dane_rozstrzygniecia()
		{
			Dokument dokument = ZapisanaUchwala(2024, "XII/13/2023");

			Dokument uRIO = new Dokument(dokument.ID);
			uRIO.NumerRozstrzygniecia = "KI-411/5/2024";
			uRIO.DataRozstrzygniecia = new DateTime(2024, 2, 14);
			uRIO.WSprawie = "uchwały budżetowej";
			uRIO.NumerKolejnyZRej = "17";
			uRIO.NumerUchwalyKolegium = "5/2024";
			StringWriter paczka = new StringWriter();
			using (XmlWriter xml = XmlWriter.Create(paczka))
				new DokumentUwagiRIO(uRIO).PobierzXml(xml);

			DokumentUwagiRIO odebrane = new DokumentUwagiRIO();
			odebrane.WczytajZXml(XmlReader.Create(new StringReader(paczka.ToString())), 0);
			odebrane.Przetworz(new PrzetworzInfo(null, null, DateTime.Now, new DateTime(2024, 2, 20), null, Guid.Empty, false));

			Dokument odczytany = new Dokument(dokument.ID);
			Assert.Equal("KI-411/5/2024 2024-02-14 uchwały budżetowej 17 5/2024", string.Join(" ", odczytany.NumerRozstrzygniecia,
				Convert.ToDateTime(odczytany.DataRozstrzygniecia).ToString("yyyy-MM-dd"), odczytany.WSprawie, odczytany.NumerKolejnyZRej, odczytany.NumerUchwalyKolegium));
		}

		/// <summary>
		/// The list of a type's documents of a year (its tree item), open while two documents added from it are
		/// saved: each saved document comes into the list once.
		/// </summary>
		[Fact]
		public void Lista_typu_w_roku_ma_kazdy_zapisany_dokument_raz()
		{
			LicencjaTestowa.WybierzJednostkiSesji();
			// The licensed unit ticked in the unit panel.
			SqlCommand cmd = new SqlCommand("INSERT INTO #zaznaczoneJst (jst_ID, jst_ConstId) VALUES (@jst, @jst)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.ExecuteNonQuery();
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("rok", 2023);
			parametry.Add("typ", Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala"));
			ListaDokumentow lista = new ListaDokumentow(parametry);
			try
			{
				Guid[] zapisane = new Guid[2];
				for (int i = 0; i < 2; i++)
				{
					Dokument dokument = (Dokument)lista.Dodaj(Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, i == 0 ? "UchwalaBudzetowa" : "UchwalaZmieniajaca"), null);
					Assert.Equal(_jst, dokument.jstConstId);
					dokument.Numer = (i + 1) + "/2023";
					dokument.DataPodjecia = new DateTime(2022, 12, i + 1);
					dokument.DataWejscia = new DateTime(2023, i + 1, 1);
					Assert.True(dokument.ZapiszDane(), Bledy(dokument));
					zapisane[i] = dokument.ID;
				}

				Guid[] wiersze = lista.Tabela.Rows.Cast<DataRow>().Select(w => (Guid)w["pl_ID"]).ToArray();
				Assert.Equal(zapisane.OrderBy(g => g), wiersze.OrderBy(g => g));
			}
			finally
			{
				lista.Close();
			}
		}

		/// <summary>
		/// A new WPF document turned into a "Zmiana WPF" one (as the wizard "WPF na podstawie symulacji WPF" does when the year
		/// has only a change project): its default attachments stay marked once.
		/// </summary>
		[Fact]
		public void Nowa_WPF_zmieniona_na_zmiane_WPF_ma_domyslne_zalaczniki_raz()
		{
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2020;
			dokument.JstID = _jst;
			dokument.Typ = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF");
			dokument.DataWejscia = new DateTime(2020, 1, 1);
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "WPF");
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ZmianaWPF");

			long domyslne = new[] { "Tekst", "WPF", "PrzedsiewzieciaWPF", "Objasnienia" }.Sum(kod => SlownikHelper.GetInstance()
				.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod).WartoscBitowa);
			Assert.Equal(domyslne, dokument.Zalaczniki);
		}

		/// <summary>The e-WPF print's text and explanation of a resolution saved without attachments: empty.</summary>
		[Fact]
		public void Dokument_bez_zalacznikow_ma_pusty_tekst_i_objasnienie_wydruku()
		{
			Dokument dokument = ZapisanaUchwala(2024, "XII/14/2023");

			global::Model.UchwalyWPF.eWpf wydruk = new global::Model.UchwalyWPF.eWpf(dokument);
			Assert.Equal("", wydruk.Objasnienie);
			Assert.Equal("", wydruk.Tekst);
		}
	}
}
