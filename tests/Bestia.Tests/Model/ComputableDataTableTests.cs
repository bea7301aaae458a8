/*
 * Prognoza builds one table of rows identified by Symbol. Each row has a forecast formula, an
 * execution formula, and flags saying whether the row is computed or verified. ComputedColumns
 * lists the decimal columns in which formulas are evaluated. FormulaOtherColumns sends the
 * "Wykonanie" columns to the execution formula. The first test recomputes the table with
 * verification switched on. The second test lets a cell change trigger the recompute, counts
 * AfterRecompute, and shows that SuspendEvents holds changes back until Recompute is called.
 */
using System;
using System.Data;
using Model.Common;
using Xunit;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// The formula table behind the WPF and debt-forecast attachments: rows computed from the
	/// rows they name by symbol, column by column.
	/// </summary>
	public class ComputableDataTableTests
	{
		private static ComputableDataTable Prognoza()
		{
			ComputableDataTable t = new ComputableDataTable();
			t.Columns.Add("Symbol", typeof(string));
			t.Columns.Add("Formula", typeof(string));
			t.Columns.Add("FormulaWykonania", typeof(string));
			t.Columns.Add("Wyliczany", typeof(bool));
			t.Columns.Add("Weryfikowany", typeof(bool));
			t.Columns.Add("pdl_Wykonanie01", typeof(decimal));
			t.Columns.Add("pdl_Prognoza00", typeof(decimal));
			t.Columns.Add("pdl_Prognoza01", typeof(decimal));
			// Input rows 1 and 2 hold 90 and 30 for execution, 100 and 40 for the first forecast
			// column, and 200 and 0 for the second.
			t.Rows.Add("1", "", "", false, false, 90m, 100m, 200m);
			t.Rows.Add("2", "", "", false, false, 30m, 40m, 0m);
			// For forecasts, row 3 gives 100 − 40·2 = 20 and 200 − 0·2 = 200. For execution, its
			// other formula gives 90 + 30 = 120.
			t.Rows.Add("3", "[1]-[2]*2", "[1]+[2]", true, false, 0m, 0m, 0m);
			t.Rows.Add("4", "([3]+[1])/[2]", "", true, false, 0m, 0m, 0m);
			t.Rows.Add("5", "[1]/3", "", true, false, 0m, 0m, 0m);
			// Symbol 9 does not exist, so the cell gets the BladObliczen column error instead of a
			// value.
			t.Rows.Add("6", "[9]+1", "", true, false, 0m, 0m, 0m);
			// Row 7 is not computed but is verified against [1]−[2]. In Prognoza00, 100 − 40 = 60
			// matches its 60, so no error is set. In Prognoza01, 200 − 0 = 200 differs from its 1,
			// which gives a BladWeryfikacji error.
			t.Rows.Add("7", "[1]-[2]", "", false, true, 0m, 60m, 1m);
			t.ComputedColumns = "pdl_Wykonanie01,pdl_Prognoza00,pdl_Prognoza01";
			t.FormulaColumn = "Formula";
			t.VariableColumn = "Symbol";
			t.FormulaOtherColumns.Add("Wykonanie", "FormulaWykonania");
			t.IsRowComputedColumnName = "Wyliczany";
			t.IsVerifiedColumnName = "Weryfikowany";
			// Rounding to two places turns row 5's 100 / 3 into 33.33.
			t.DefaultPrecision = 2;
			t.AcceptChanges();
			return t;
		}

		private static DataRow Wiersz(DataTable t, string symbol)
		{
			// A symbol with no row makes the [0] index throw.
			return t.Select("Symbol='" + symbol + "'")[0];
		}

		[Fact]
		public void Wiersze_wyliczane_licza_sie_z_formul_po_symbolach()
		{
			ComputableDataTable t = Prognoza();
			t.AutoVerify = true;

			t.Recompute();

			Assert.Equal(20m, Wiersz(t, "3")["pdl_Prognoza00"]);
			Assert.Equal(200m, Wiersz(t, "3")["pdl_Prognoza01"]);
			Assert.Equal(120m, Wiersz(t, "3")["pdl_Wykonanie01"]);   // the execution formula
			Assert.Equal(3m, Wiersz(t, "4")["pdl_Prognoza00"]);      // (20 + 100) / 40, the row it names computed first
			Assert.Equal(0m, Wiersz(t, "4")["pdl_Prognoza01"]);      // division by zero
			Assert.Equal(33.33m, Wiersz(t, "5")["pdl_Prognoza00"]);
			Assert.Equal(ComputableDataTable.BladObliczen, Wiersz(t, "6").GetColumnError("pdl_Prognoza00"));
			Assert.Equal("", Wiersz(t, "7").GetColumnError("pdl_Prognoza00"));
			Assert.StartsWith(ComputableDataTable.BladWeryfikacji, Wiersz(t, "7").GetColumnError("pdl_Prognoza01"));
		}

		[Fact]
		public void Zmiana_wejscia_przelicza_tabele_chyba_ze_zdarzenia_sa_wstrzymane()
		{
			ComputableDataTable t = Prognoza();
			t.AutoCompute = true;
			int przeliczen = 0;
			t.AfterRecompute += (s, e) => przeliczen++;

			// Row 3 becomes 100 − 10·2 = 80, and row 4 becomes (80 + 100) / 10 = 18. Exactly one
			// AfterRecompute is raised.
			Wiersz(t, "2")["pdl_Prognoza00"] = 10m;
			Assert.Equal(80m, Wiersz(t, "3")["pdl_Prognoza00"]);
			Assert.Equal(18m, Wiersz(t, "4")["pdl_Prognoza00"]);
			Assert.Equal(1, przeliczen);

			t.SuspendEvents();
			// With events suspended, the change to row 1 leaves row 3 at 80. The explicit
			// Recompute then gives 300 − 10·2 = 280.
			Wiersz(t, "1")["pdl_Prognoza00"] = 300m;
			Assert.Equal(80m, Wiersz(t, "3")["pdl_Prognoza00"]);
			t.ResumeEvents();
			t.Recompute();
			Assert.Equal(280m, Wiersz(t, "3")["pdl_Prognoza00"]);
		}
	}
}
