/*
 * Tests of the data export to DBF files for Statistica. Each test seeds a unit, a reporting period
 * of the year and Rb-Z reports in SQL, turns on one kind of export, and runs Eksportuj into a
 * fresh temp folder. It then opens the single file written for that kind. The first test parses
 * the first record's fields to check the unit's REGON and the amount; the second only counts
 * records.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using DBWrapper.ACL;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// The data export job (EksportDanych behind the tree's "Eksport danych"): a Rb-Z report approved
	/// by the audit chamber written to a DBF file of its kind and read back; an unapproved one is left out.
	/// </summary>
	[Collection("Database")]
	public class EksportDanychTests
	{
		public EksportDanychTests()
		{
			BazaModelu.Ustaw();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
		}

		[Fact]
		public void Zatwierdzone_poreczenia_i_gwarancje_RbZ_eksportowane_do_dbf()
		{
			EksportDanych eksport = new EksportDanych(EksportDanychDo.Statistica);
			// Two Rb-Z reports of the same unit and period are inserted, and only the first has
			// spr_Potwierdzone = 1. Only that first report gets an amount of 1500.25 on row F1.
			SqlCommand cmd = new SqlCommand(@"DECLARE @jst uniqueidentifier = NEWID(), @oks uniqueidentifier = NEWID(), @spr uniqueidentifier = NEWID(), @sw uniqueidentifier = NEWID();
				INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_DataOd) VALUES (@jst, @jst, N'Gmina Żółków', '000987654', '20000101');
				INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID) VALUES (@oks, 2024, @okres);
				INSERT INTO sb_Sprawozdanie (spr_ID, spr_ConstID, spr_Wersja, spr_jst_ID, spr_jst_ConstID, spr_oks_ID, spr_DataSprawozdania, spr_TypSprawozdania_slo_ID, spr_Potwierdzone)
					SELECT @spr, @spr, 1, @jst, @jst, @oks, '20240415', slo_ID, 1 FROM ad_Slownik WHERE slo_Kod = N'Rb-Z'
					UNION ALL SELECT NEWID(), NEWID(), 1, @jst, @jst, @oks, '20240415', slo_ID, 0 FROM ad_Slownik WHERE slo_Kod = N'Rb-Z';
				INSERT INTO ad_SprawozdanieWiersz (sw_ID, sw_Symbol) VALUES (@sw, N'F1');
				INSERT INTO sb_RbZpg (rbzpg_ID, rbzpg_spr_ID, rbzpg_sw_ID, rbzpg_O) VALUES (NEWID(), @spr, @sw, 1500.25);", AbstractMSSQLWrapper.Connection);
			// The period's dictionary ID is taken from the export object, so the seeded period
			// matches the period the export filters on.
			cmd.Parameters.AddWithValue("@okres", eksport.OkresSpr);
			cmd.ExecuteNonQuery();

			eksport.Katalog = Path.Combine(Path.GetTempPath(), "eksport_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(eksport.Katalog);
			eksport.Rok = 2024;
			eksport.Data = new DateTime(2024, 12, 31);
			eksport.RbZpg = true;
			Assert.True(eksport.Eksportuj());

			// Assert.Single checks that exactly one file matches the kind-and-year pattern and
			// returns its path.
			byte[] plik = File.ReadAllBytes(Assert.Single(Directory.GetFiles(eksport.Katalog, "RbZpg_2024_*.dbf")));
			// A record count of 1 shows that the unconfirmed report was left out.
			Assert.Equal(1, BitConverter.ToInt32(plik, 4));
			int naglowek = BitConverter.ToInt16(plik, 8), polozenie = 1;
			string regon = null, f2 = null;
			// Walks the field descriptors, reading each field of the first record at a running
			// offset that starts at 1, just past the deletion flag. Values are trimmed of their
			// padding.
			for (int opis = 32; plik[opis] != 13; opis += 32)
			{
				string nazwa = Encoding.ASCII.GetString(plik, opis, 11).TrimEnd('\0');
				string wartosc = Encoding.GetEncoding(1250).GetString(plik, naglowek + polozenie, plik[opis + 16]).Trim();
				if (nazwa == "REGON") regon = wartosc;
				if (nazwa == "F2") f2 = wartosc;
				polozenie += plik[opis + 16];
			}
			Assert.Equal("000987654", regon);
			// The amount entered on row F1 is read back from field F2 as text with two decimals.
			Assert.Equal("1500.25", f2);
		}

		/// <summary>A Rb-Z report with both short-term liabilities (A and B) is one row of its file.</summary>
		[Fact]
		public void Zobowiazania_krotkoterminowe_RbZ_eksportowane_wierszem_na_sprawozdanie()
		{
			EksportDanych eksport = new EksportDanych(EksportDanychDo.Statistica);
			// One report with two row definitions, A and B, each carrying its own amount.
			SqlCommand cmd = new SqlCommand(@"DECLARE @jst uniqueidentifier = NEWID(), @oks uniqueidentifier = NEWID(), @spr uniqueidentifier = NEWID(), @a uniqueidentifier = NEWID(), @b uniqueidentifier = NEWID();
				INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_DataOd) VALUES (@jst, @jst, N'Gmina Bełż', '000123456', '20000101');
				INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID) VALUES (@oks, 2023, @okres);
				INSERT INTO sb_Sprawozdanie (spr_ID, spr_ConstID, spr_Wersja, spr_jst_ID, spr_jst_ConstID, spr_oks_ID, spr_DataSprawozdania, spr_TypSprawozdania_slo_ID, spr_Potwierdzone)
					SELECT @spr, @spr, 1, @jst, @jst, @oks, '20230415', slo_ID, 1 FROM ad_Slownik WHERE slo_Kod = N'Rb-Z';
				INSERT INTO ad_SprawozdanieWiersz (sw_ID, sw_Symbol) VALUES (@a, N'A'), (@b, N'B');
				INSERT INTO sb_RbZzk (rbzzk_spr_ID, rbzzk_sw_ID, rbzzk_O) VALUES (@spr, @a, 100), (@spr, @b, 200);", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", eksport.OkresSpr);
			cmd.ExecuteNonQuery();

			eksport.Katalog = Path.Combine(Path.GetTempPath(), "eksport_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(eksport.Katalog);
			eksport.Rok = 2023;
			eksport.Data = new DateTime(2023, 12, 31);
			eksport.RbZzk = true;
			Assert.True(eksport.Eksportuj());

			byte[] plik = File.ReadAllBytes(Assert.Single(Directory.GetFiles(eksport.Katalog, "RbZzk_2023_*.dbf")));
			// Both amounts land in one record, so the file holds a single record for the single
			// report.
			Assert.Equal(1, BitConverter.ToInt32(plik, 4));
		}
	}
}
