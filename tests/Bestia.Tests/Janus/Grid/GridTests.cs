using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;

namespace Bestia.Tests.JanusGrid
{
	[Collection("WinForms")]
	public class GridTests
	{
		/// <summary>A grid on a shown form, with the keys a user presses.</summary>
		sealed class TestGrid : Velletec.Library.Grid.Grid
		{
			public void Type(char c)
			{
				OnKeyPress(new KeyPressEventArgs(c));
			}

			public void Press(Keys keys)
			{
				var msg = new Message();
				if (!ProcessCmdKey(ref msg, keys)) OnKeyDown(new KeyEventArgs(keys));
			}
		}

		static DataTable Jednostki()
		{
			var t = new DataTable("Jednostki");
			t.Columns.Add("ID", typeof(Guid));
			t.Columns.Add("Nazwa", typeof(string));
			t.Columns.Add("Aktywna", typeof(bool));
			t.Rows.Add(Guid.NewGuid(), "Gmina A", true);
			t.Rows.Add(Guid.NewGuid(), "Gmina B", false);
			t.Rows.Add(Guid.NewGuid(), "Powiat C", true);
			return t;
		}

		static T OnForm<T>(T grid, Action<T> test) where T : Control
		{
			using (var form = new Form())
			{
				grid.Dock = DockStyle.Fill;
				form.Controls.Add(grid);
				form.Show();
				test(grid);
			}
			return grid;
		}

		[Fact]
		public void PokazujeWierszeTabeliIZapisujeEdycjeKomorki()
		{
			var table = Jednostki();
			OnForm(new TestGrid(), grid =>
			{
				grid.SetDataSource("jednostki", table, true);
				Assert.Equal(3, grid.RowCount);
				Assert.Equal("Gmina B", grid.GetRow(1).Cells["Nazwa"].Text);
				int changes = 0;
				grid.CellValueChanged += (s, e) => { if (e.Column.Key == "Nazwa") changes++; };

				grid.Row = 1;
				grid.CurrentColumn = grid.RootTable.Columns["Nazwa"];
				grid.Type('G');
				grid.EditControl.Text = "Gmina Bis";
				grid.Press(Keys.Enter);

				Assert.Null(grid.EditControl);
				Assert.Equal("Gmina Bis", table.Rows[1]["Nazwa"]);
				Assert.Equal("Gmina Bis", grid.GetRow(1).Cells["Nazwa"].Text);
				Assert.True(changes > 0);
			});
		}

		[Fact]
		public void UkladZProjektantaUstalaKolumnyIKolejnosc()
		{
			var table = Jednostki();
			OnForm(new TestGrid(), grid =>
			{
				grid.DesignTimeLayout = new GridEXLayout
				{
					LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">"
						+ "<Column0 ID=\"ID\"><DataMember>ID</DataMember><Key>ID</Key><Position>0</Position><Visible>False</Visible></Column0>"
						+ "<Column1 ID=\"Nazwa\"><Caption>Nazwa jednostki</Caption><DataMember>Nazwa</DataMember><Key>Nazwa</Key><Position>1</Position></Column1>"
						+ "</Columns><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>1</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys>"
						+ "</RootTable><GroupByBoxVisible>False</GroupByBoxVisible></GridEXLayoutData>"
				};
				grid.SetDataSource("jednostki", table, false);
				Assert.Equal(2, grid.RootTable.Columns.Count);
				Assert.False(grid.RootTable.Columns["ID"].Visible);
				Assert.Equal("Nazwa jednostki", grid.RootTable.Columns["Nazwa"].Caption);
				Assert.False(grid.GroupByBoxVisible);
				Assert.Equal("Powiat C", grid.GetRow(0).Cells["Nazwa"].Value);
				Assert.Equal("Gmina A", grid.GetRow(2).Cells["Nazwa"].Value);
			});
		}

		[Fact]
		public void EditingCellZCancelNieZmieniaDanych()
		{
			var table = Jednostki();
			OnForm(new TestGrid(), grid =>
			{
				grid.SetDataSource("jednostki", table, true);
				grid.EditingCell += (s, e) => e.Cancel = true;
				int updates = 0;
				grid.CellUpdated += (s, e) => updates++;

				grid.Row = 0;
				grid.CurrentColumn = grid.RootTable.Columns["Nazwa"];
				grid.Type('X');
				Assert.Null(grid.EditControl);

				grid.CurrentColumn = grid.RootTable.Columns["Aktywna"];
				grid.Press(Keys.Space);
				Assert.Equal(true, table.Rows[0]["Aktywna"]);
				Assert.Equal("Gmina A", table.Rows[0]["Nazwa"]);
				Assert.Equal(0, updates);
			});
		}

		[Fact]
		public void ZaznaczoneWierszeDajaWierszeDanychIKlucze()
		{
			var table = Jednostki();
			OnForm(new TestGrid(), grid =>
			{
				grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
				grid.PrimaryKeyColumn = "ID";
				grid.SetDataSource("jednostki", table, true);
				int changed = 0;
				grid.SelectedRowsPrimaryKeysChanged += (s, e) => changed++;

				grid.Row = 1;
				grid.Press(Keys.Down | Keys.Shift);
				Assert.Equal(new[] { table.Rows[1], table.Rows[2] }, grid.SelectedDataRows);
				Assert.Equal(new[] { (Guid)table.Rows[1]["ID"], (Guid)table.Rows[2]["ID"] }, grid.SelectedRowsPrimaryKeys);
				Assert.True(changed > 0);

				grid.SelectedRowsPrimaryKeys = new[] { (Guid)table.Rows[0]["ID"] };
				Assert.Same(table.Rows[0], grid.SelectedDataRow);
				Assert.Equal(1, grid.SelectedItems.Count);
			});
		}

		[Fact]
		public void TabelePodrzedneZRelacjiDataSet()
		{
			var ds = new DataSet();
			var okresy = ds.Tables.Add("Okresy");
			okresy.Columns.Add("OkresId", typeof(Guid));
			okresy.Columns.Add("Nazwa", typeof(string));
			var sprawozdania = ds.Tables.Add("Sprawozdania");
			sprawozdania.Columns.Add("SprawozdanieId", typeof(Guid));
			sprawozdania.Columns.Add("OkresId", typeof(Guid));
			ds.Relations.Add("Sprawozdania", okresy.Columns["OkresId"], sprawozdania.Columns["OkresId"]);
			Guid okres = Guid.NewGuid(), sprawozdanie = Guid.NewGuid();
			okresy.Rows.Add(okres, "2024");
			okresy.Rows.Add(Guid.NewGuid(), "2025");
			sprawozdania.Rows.Add(sprawozdanie, okres);

			OnForm(new TestGrid(), grid =>
			{
				grid.Hierarchical = true;
				grid.SetDataSource("okresy", ds, "Okresy", false);
				grid.SetTablePrimaryKeyColumn("Okresy", "OkresId");
				grid.SetTablePrimaryKeyColumn("Sprawozdania", "SprawozdanieId");
				var child = grid.RootTable.ChildTables["Sprawozdania"];
				Assert.NotNull(child.Columns["SprawozdanieId"]);
				Assert.Equal(2, grid.RowCount);

				grid.ExpandRecords();
				Assert.Equal(3, grid.RowCount);
				grid.Row = 1;
				Assert.Same(child, grid.SelectedItems[0].Table);
				Assert.Equal(new[] { sprawozdanie }, grid.SelectedRowsPrimaryKeys);
			});
		}
	}
}
