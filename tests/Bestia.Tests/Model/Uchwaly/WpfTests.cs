/*
 * Creates and saves a WPF planning document for base year 2020 on a logged-in test unit. It then
 * fills a few source positions of the document's WPF attachment, calls Przelicz, and checks the
 * derived positions. Rows are found by their template symbol, so the test relies on the seeded
 * template holding the symbols 1, 2, 3, 15a, 15b, 15c and 16.
 */
using System;
using System.Data;
using global::Model.Administracja;
using global::Model.Common;
using global::Model.Uchwaly;
using global::Model.UchwalyWPF;
using Xunit;

namespace Bestia.Tests.Model.Uchwaly
{
	/// <summary>
	/// A multi-year financial forecast (WPF document of base year 2020) on the seeded template of the 2013 regulation: created,
	/// saved, and its WPF attachment recomputed from the template formulas on the SQL Server stand-in.
	/// </summary>
	[Collection("Database")]
	public class WpfTests
	{
		private readonly Guid _jst;

		public WpfTests()
		{
			DokumentTests.Zaloguj();
			_jst = DokumentTests.Jednostka();
		}

		/// <summary>
		/// Returns the first row with that template symbol; the symbol is concatenated into a
		/// DataTable filter expression, so a quote in it breaks the filter, and a missing symbol
		/// throws IndexOutOfRangeException.
		/// </summary>
		private static DataRow Pozycja(WPF wpf, string symbol)
		{
			return wpf.DetailDataTable.Select(global::DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbol + "'")[0];
		}

		[Fact]
		public void Prognoza_wpf_przelicza_wynik_z_formul_wzorca()
		{
			SlownikHelper slownik = SlownikHelper.GetInstance();
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2020;
			dokument.JstID = _jst;
			dokument.Typ = slownik.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF");
			dokument.DataWejscia = new DateTime(2020, 1, 1);
			dokument.Kategoria = slownik.PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "WPF");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "XII/13/2019";
			dokument.OrganPodejmujacy = slownik.PodajGuidPozycjiSlownika(SlownikHelper.Kod.organy, "Rada");
			dokument.PodstawaPrawnaProcNaprawczejWPF = slownik.PodajGuidPozycjiSlownika(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, AbstractWPF.KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY);
			Assert.True(dokument.ZapiszDane(), DokumentTests.Bledy(dokument));

			WPF wpf = (WPF)dokument.PodajZalacznik("WPF");
			Pozycja(wpf, "1")["Prognoza2021"] = 1000m;
			Pozycja(wpf, "2")["Prognoza2021"] = 800m;
			DataRow relacja = Pozycja(wpf, "15c");
			relacja["wpfp_Wykonanie03"] = 0.09m;
			relacja["wpfp_Wykonanie02"] = 0.12m;
			relacja["wpfp_Plan3Kwartal01"] = 0.15m;
			Pozycja(wpf, "15b")["Prognoza2020"] = 0.1m;
			wpf.Przelicz();

			// Position 3 for 2021 is 1000 - 800 = 200, and 15a for 2020 is (0.09 + 0.12 + 0.15) /
			// 3 = 0.12, the average of the three values set in 15c.
			Assert.Equal(200m, Pozycja(wpf, "3")["Prognoza2021"]);
			Assert.Equal(0.12m, Pozycja(wpf, "15a")["Prognoza2020"]);   // the average of the three years before
			Assert.Equal(200m, Pozycja(wpf, "16")["Prognoza2020"]);
		}
	}
}
