using System;
using System.Linq;
using DBWrapper.ACL;
using global::Model.Administracja;
using global::Model.Common;
using global::Model.Uchwaly;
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
	}
}
