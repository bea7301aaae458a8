/*
 * Exports two Rb27s records through EksportDoDbf and parses the written bytes according to the
 * dBASE III layout. That layout is a version byte, the record count, the header and record
 * lengths, then 32-byte field descriptors ending at a 0x0D terminator. Field offsets are summed
 * from the descriptors. Each record field is then decoded with code page 1250 and compared with
 * the expected fixed-width text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Model.Administracja;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// The Rb27s record layout written by EksportDoDbf (DBFExporterWrapper): a dBASE III file with
	/// Windows-1250 text.
	/// </summary>
	public class DbfExportTests
	{
		private static object Rekord(Type typ, IDictionary<string, object> wartosci)
		{
			// Passing true lets Activator use a non-public constructor. Properties are then set by
			// name, so a misspelt key makes GetProperty return null and the SetValue call throw.
			object rekord = Activator.CreateInstance(typ, true);
			foreach (KeyValuePair<string, object> w in wartosci)
				typ.GetProperty(w.Key).SetValue(rekord, w.Value, null);
			return rekord;
		}

		[Fact]
		public void Rb27sRecordsAreWrittenAsDbaseIIIWithWindows1250Text()
		{
			Type typ = typeof(EksportDoDbf).Assembly.GetType("Model.Administracja.DBFStruct_Rb27s", true);
			ArrayList wiersze = new ArrayList
			{
				Rekord(typ, new Dictionary<string, object> { { "REGON", "000123456" }, { "NAZWAJST", "Gmina Łódź" }, { "DZIAL", "750" },
					{ "DAT_SKW", new DateTime(2024, 3, 31) }, { "WERSJA", 1 }, { "R1", 1234.5m } }),
				Rekord(typ, new Dictionary<string, object> { { "REGON", "000654321" }, { "R1", -7m } })
			};
			string katalog = Path.Combine(Path.GetTempPath(), "dbf_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			EksportDoDbf eksport = new EksportDoDbf { Path = katalog, TableName = "RB27S", SourceTable = wiersze };

			Assert.True(eksport.Eksport(typ));

			// The file is named after TableName with a .dbf extension inside Path; the backslash
			// join assumes Windows paths.
			byte[] plik = File.ReadAllBytes(katalog + "\\" + "RB27S" + ".dbf");
			Assert.Equal(3, plik[0]);
			Assert.Equal(2, BitConverter.ToInt32(plik, 4));
			// Bytes 8–9 hold the header length and bytes 10–11 the length of one record.
			int naglowek = BitConverter.ToInt16(plik, 8), rekord = BitConverter.ToInt16(plik, 10);

			var pola = new Dictionary<string, int[]>();
			// Offsets start at 1 because the first byte of every record is the deletion flag. Each
			// descriptor gives the type at byte 11, the width at 16 and the decimals at 17; they
			// are stored here as offset, width, type, decimals.
			int polozenie = 1, opis = 32;
			for (; plik[opis] != 13; opis += 32)
			{
				string nazwa = Encoding.ASCII.GetString(plik, opis, 11).TrimEnd('\0');
				pola[nazwa] = new[] { polozenie, plik[opis + 16], plik[opis + 11], plik[opis + 17] };
				polozenie += plik[opis + 16];
			}
			Assert.Equal(opis + 1, naglowek);
			Assert.Equal(polozenie, rekord);
			Assert.Equal(new[] { 'C', 'C', 'D', 'N', 'N' },
				new[] { (char)pola["REGON"][2], (char)pola["NAZWAJST"][2], (char)pola["DAT_SKW"][2], (char)pola["WERSJA"][2], (char)pola["R1"][2] });
			Assert.Equal(new[] { 15, 2 }, new[] { pola["R1"][1], pola["R1"][3] });
			// The file is the header, two records and a trailing 0x1A end-of-file byte. For
			// example, a 200-byte header with 300-byte records gives 801 bytes.
			Assert.Equal(naglowek + 2 * rekord + 1, plik.Length);
			Assert.Equal(0x1A, plik[plik.Length - 1]);

			Encoding cp1250 = Encoding.GetEncoding(1250);
			Func<int, string, string> pole = (nr, nazwa) => cp1250.GetString(plik, naglowek + nr * rekord + pola[nazwa][0], pola[nazwa][1]);
			Assert.Equal(' ', (char)plik[naglowek]);
			Assert.Equal("000123456".PadRight(14), pole(0, "REGON"));
			Assert.Equal("Gmina Łódź".PadRight(255), pole(0, "NAZWAJST"));
			// Character 6 of the name is Ł, which code page 1250 stores as the single byte 0xA3.
			Assert.Equal(0xA3, plik[naglowek + pola["NAZWAJST"][0] + 6]);
			Assert.Equal("20240331", pole(0, "DAT_SKW"));
			Assert.Equal(" 1", pole(0, "WERSJA"));
			// Numeric fields are right-aligned in width 15 with two decimals, so 1234.5 becomes
			// the seven characters "1234.50" preceded by eight spaces.
			Assert.Equal("        1234.50", pole(0, "R1"));
			Assert.Equal("          -7.00", pole(1, "R1"));
			// Fields not set on the second record come out as spaces the width of the field.
			Assert.Equal(new string(' ', 8), pole(1, "DAT_SKW"));
			Assert.Equal(new string(' ', 255), pole(1, "NAZWAJST"));
		}
	}
}
