/*
 * Round-trips a PodpisInfo for one message: it is filled from a table of signers and a check date,
 * saved, and then a new instance for the same message id is expected to read back the date, the
 * signer, the count and the flags of each signature.
 */
using System;
using System.Data;
using Model.Common;
using Xunit;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// The signature-check results of a received message (kom_Podpisy), as the importer stores them.
	/// </summary>
	[Collection("Database")]
	public class PodpisInfoTests
	{
		public PodpisInfoTests()
		{
			BazaModelu.Ustaw();
		}

		[Fact]
		public void Wynik_weryfikacji_podpisow_wiadomosci_zapisuje_sie_i_wraca_z_bazy()
		{
			Guid wiadomosc = Guid.NewGuid();
			DataTable opis = new DataTable("Podpisy");
			opis.Columns.Add("Podpisujacy", typeof(string));
			// Each signer has an array of check flags; the assertions expect them back as valid
			// cryptographically, not trusted, and qualified.
			opis.Columns.Add("Weryfikacja", typeof(bool[]));
			opis.Rows.Add("Jan Kowalski", new bool[] { true, true, false, true });
			DateTime data = new DateTime(2026, 3, 2, 10, 15, 0);

			PodpisInfo info = new PodpisInfo(wiadomosc);
			info.Wypelnij(opis, data);
			info.ZapamietajInformacje();

			// A new instance makes the values come from the database rather than from the one just
			// filled.
			PodpisInfo odczytane = new PodpisInfo(wiadomosc);
			Assert.Equal(data, odczytane.DataOstatniejWeryfikacji);
			Assert.Equal("Jan Kowalski", odczytane.OpisPodpisow.Rows[0]["Podpisujacy"]);
			Assert.Equal(1, odczytane.Ilosc);
			Assert.True(odczytane[0].WaznyKryptograficznie);
			Assert.False(odczytane[0].ZaufanyCertyfikat);
			Assert.True(odczytane[0].CertyfikatKwalifikowany);
		}
	}
}
