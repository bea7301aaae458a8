using System.Data;
using Bestia.Tests.Model.Uchwaly;
using global::Model.Uchwaly;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// The statuses of a budget resolution (CechaManager, ad_BitowaCechaRealizacja), saved with the document on the
	/// SQL Server stand-in.
	/// </summary>
	[Collection("Database")]
	public class CechaManagerTests
	{
		/// <summary>
		/// An approved resolution of 2025 (the budget resolutions of DokumentTests are of 2024) open for two users: the first takes its earlier status "Roboczy" off and saves; the second
		/// writes a note on that status and saves after him. The note has no row to go to, and the save says so.
		/// </summary>
		[Fact]
		public void Uwaga_do_statusu_zdjetego_przez_innego_uzytkownika_nie_zapisuje_sie_po_cichu()
		{
			DokumentTests.Zaloguj();
			DokumentTests.Jednostka();
			Dokument dokument = DokumentTests.ZapisanaUchwala(2025, "XII/15/2024");
			dokument.CichaZmianaStatusu = true;
			dokument.StatusManager.UstawODanymKodzie("Zatwierdzony");
			Assert.True(dokument.StatusManager.SprawdzCecheDanymKodzie("Zatwierdzony"));
			Assert.True(dokument.ZapiszDane(), DokumentTests.Bledy(dokument));
			Dokument pierwszy = new Dokument(dokument.ID), drugi = new Dokument(dokument.ID);

			pierwszy.StatusManager.UstawODanymKodzieWycofaj("Roboczy");
			Assert.True(pierwszy.ZapiszDane(), DokumentTests.Bledy(pierwszy));
			Assert.True(drugi.StatusManager.SprawdzCecheDanymKodzie("Roboczy"));
			drugi.StatusManager.Cechy[0].Row[global::DBWrapper.NameFactory.ad_BitowaCechaRealizacja.Uwaga] = "Do poprawy";

			Assert.Throws<DBConcurrencyException>(() => drugi.ZapiszDane());
		}
	}
}
