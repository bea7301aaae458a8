/*
 * Round-trips database settings through an XML file. Values saved under the key Klucz must not
 * appear as plain text in the file, and they must load back unchanged. A file marked as version 1
 * must load, be written back as version 2, and load again with the same values. Each test gets its
 * own temp file, which Dispose deletes afterwards.
 */
using System;
using System.IO;
using PelveVia.Utils;
using Xunit;

namespace Bestia.Tests.PelveVia
{
	public class DBSettingsTests : IDisposable
	{
		private const string Klucz = "ADG-SE0-WER-RT";
		/// <summary>
		/// The file name is made per instance, and xUnit creates one instance per test, so no two
		/// tests share a file.
		/// </summary>
		private readonly string _plik = Path.Combine(Path.GetTempPath(), "dbSettings-" + Guid.NewGuid().ToString("N") + ".xml");

		public void Dispose()
		{
			File.Delete(_plik);
		}

		[Fact]
		public void ZapisaneUstawieniaWczytujaSieBezHaslaJawnegoWPliku()
		{
			DBSettings zapis = new DBSettings(Klucz);
			zapis.Server = "127.0.0.1,14330";
			zapis.Login = "sa";
			zapis.Password = "Tajne#Haslo1";
			zapis.Database = "Bestia";
			zapis.SaveSettings(_plik);

			string tresc = File.ReadAllText(_plik);
			Assert.DoesNotContain("Tajne#Haslo1", tresc);
			Assert.DoesNotContain("127.0.0.1", tresc);

			DBSettings odczyt = new DBSettings(Klucz);
			odczyt.LoadSettings(_plik);
			Assert.Equal("127.0.0.1,14330", odczyt.Server);
			Assert.Equal("sa", odczyt.Login);
			Assert.Equal("Tajne#Haslo1", odczyt.Password);
			Assert.Equal("Bestia", odczyt.Database);
		}

		[Fact]
		public void PlikWersji1WczytujeSieIZapisujeJakoWersja2()
		{
			// Plik wersji 1: TripleDES (2 klucze, ECB) z kluczem MD5("ADG-SE0-WER-RT").
			File.WriteAllText(_plik,
				"<NewDataSet><Table1><Server>uoa7pAZXMxv2bl/rh/2qxA==</Server><Login>pqrZdf4MPD4=</Login>" +
				"<Pass>H5NiaBSd2jWRjVp+XooY0w==</Pass><Database>5apheBwUF2o=</Database><Version>1</Version></Table1></NewDataSet>");
			DBSettings ustawienia = new DBSettings(Klucz);
			ustawienia.LoadSettings(_plik);
			Assert.Equal("127.0.0.1,14330", ustawienia.Server);
			Assert.Equal("Stare#Haslo1", ustawienia.Password);

			// Saving settings that were loaded from a version 1 file writes version 2, and reading
			// that file again shows that every value survives the format change.
			ustawienia.SaveSettings(_plik);
			Assert.Contains("<Version>2</Version>", File.ReadAllText(_plik));
			DBSettings odczyt = new DBSettings(Klucz);
			odczyt.LoadSettings(_plik);
			Assert.Equal(2, odczyt.Version);
			Assert.Equal("127.0.0.1,14330", odczyt.Server);
			Assert.Equal("sa", odczyt.Login);
			Assert.Equal("Stare#Haslo1", odczyt.Password);
			Assert.Equal("Bestia", odczyt.Database);
		}
	}
}
