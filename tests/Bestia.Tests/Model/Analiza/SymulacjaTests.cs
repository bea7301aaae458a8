/*
 * One test saves a simulation and adds a variant with one parameter through SQL. It selects the
 * simulation in ListaSimulacji, clones it and saves the copy, then reads the copy's variants back.
 * The other test writes an .xlsx workbook with NPOI and imports it with ZPliku. There, variant
 * names run across the header row and parameters run down the first column. Parametr reads a
 * stored parameter value directly from ma_Parametr, so both tests check the database rather than
 * the objects in memory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Model.Analiza;
using NPOI.XSSF.UserModel;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Analiza
{
	/// <summary>
	/// The two ways the simulation list makes a new simulation: a copy of the selected one, and one
	/// read from an Excel sheet; both saved with their variants and the variants' parameters.
	/// </summary>
	[Collection("Database")]
	public class SymulacjaTests
	{
		public SymulacjaTests()
		{
			BazaModelu.Ustaw();
		}

		/// <summary>
		/// The variant is found by name in the given table, and Single throws if there is none or
		/// more than one. The value is then read by that variant's ID and the parameter name. If no
		/// parameter row exists, ExecuteScalar returns null, which Convert.ToDecimal turns into 0.
		/// </summary>
		private static decimal Parametr(DataTable warianty, string wariant, string parametr)
		{
			Guid war_ID = (Guid)warianty.Select("war_Nazwa = '" + wariant + "'").Single()["war_ID"];
			SqlCommand cmd = new SqlCommand("SELECT mpar_Wartosc FROM ma_Parametr WHERE mpar_war_ID = @war AND mpar_Nazwa = @nazwa", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@war", war_ID);
			cmd.Parameters.AddWithValue("@nazwa", parametr);
			return Convert.ToDecimal(cmd.ExecuteScalar());
		}

		[Fact]
		public void Kopia_zaznaczonej_symulacji_ma_kopie_jej_wariantow_z_parametrami()
		{
			// A random suffix keeps simulation names apart on the database that all tests share.
			string nazwa = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
			Symulacja wzor = new Symulacja(Guid.Empty) { Nazwa = nazwa };
			Assert.True(wzor.ZapiszDane());
			Guid war_ID = Guid.NewGuid();
			// The variant is linked to its simulation through war_Symulacja, which holds the
			// simulation's name rather than its ID. war_Algorytm holds C# source text.
			new SqlCommand(string.Format(@"INSERT INTO ma_Wariant (war_ID, war_Nazwa, war_Symulacja, war_Algorytm) VALUES ('{0}', N'Bazowy', N'{1}', N'return 1m;')
				INSERT INTO ma_Parametr (mpar_ID, mpar_war_ID, mpar_Nazwa, mpar_Wartosc) VALUES ('{2}', '{0}', N'stopa', 2.5)", war_ID, nazwa, Guid.NewGuid()), AbstractMSSQLWrapper.Connection).ExecuteNonQuery();

			ListaSymulacji lista = new ListaSymulacji();
			// Klonuj works from the selected rows, which are set here directly by GUID.
			lista.SelectedRowsGuid = new[] { wzor.ID };
			Symulacja kopia = lista.Klonuj();
			Assert.Equal("Kopia - " + nazwa, kopia.Nazwa);
			// The copy reaches the database only through this save. It is then read back under its
			// own ID.
			Assert.True(kopia.ZapiszDane());

			DataTable warianty = new Symulacja(kopia.ID).Warianty;
			Assert.Equal("return 1m;", warianty.Rows.Cast<DataRow>().Single()["war_Algorytm"]);
			// The copy's variant has a new ID, and Parametr looks the parameter up by that new ID.
			// A value of 2.5 therefore shows that parameters were copied along with their variant.
			Assert.NotEqual(war_ID, warianty.Rows[0]["war_ID"]);
			Assert.Equal(2.5m, Parametr(warianty, "Bazowy", "stopa"));
			// The original still has exactly one variant after cloning.
			Assert.Single(new Symulacja(wzor.ID).Warianty.Rows.Cast<DataRow>());
		}

		[Fact]
		public void Symulacja_z_pliku_ma_warianty_z_kolumn_i_parametry_z_wierszy()
		{
			// The file name without its extension becomes the simulation's name, so it gets a
			// random suffix as well.
			string plik = Path.Combine(Path.GetTempPath(), "Symulacja" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xlsx");
			XSSFWorkbook skoroszyt = new XSSFWorkbook();
			var arkusz = skoroszyt.CreateSheet("Warianty");
			var naglowek = arkusz.CreateRow(0);
			// Cell 0 of the header row stays empty. Columns 1 and 2 name the two variants.
			naglowek.CreateCell(1).SetCellValue("Optymistyczny");
			naglowek.CreateCell(2).SetCellValue("Pesymistyczny");
			var wiersz = arkusz.CreateRow(1);
			// Row 1 is the parameter "inflacja", set to 2.5 for the first variant and 7 for the
			// second.
			wiersz.CreateCell(0).SetCellValue("inflacja");
			wiersz.CreateCell(1).SetCellValue(2.5);
			wiersz.CreateCell(2).SetCellValue(7);
			// The using block closes the file before ZPliku opens it.
			using (FileStream strumien = File.Create(plik))
				skoroszyt.Write(strumien);

			Symulacja symulacja = new ListaSymulacji().ZPliku(plik);
			Assert.Equal(Path.GetFileNameWithoutExtension(plik), symulacja.Nazwa);
			Assert.True(symulacja.ZapiszDane());

			DataTable warianty = new Symulacja(symulacja.ID).Warianty;
			Assert.Equal(2, warianty.Rows.Count);
			Assert.Equal(2.5m, Parametr(warianty, "Optymistyczny", "inflacja"));
			Assert.Equal(7m, Parametr(warianty, "Pesymistyczny", "inflacja"));
		}
	}
}
