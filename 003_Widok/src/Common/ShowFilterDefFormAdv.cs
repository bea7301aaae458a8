/*
 * Edits filter conditions (column, operator, value) bound to the engine's Filters list and, on OK,
 * applies the engine's combined filter to the grid's root table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velletec.Library.Grid;

namespace Widok.Common
{
	/// <summary>
	/// Filtr zaawansowany siatki: warunki (kolumna, operator, wartość) łączone alternatywą,
	/// nakładane na siatkę po OK (FilterAdvEngine).
	/// </summary>
	public class ShowFilterDefFormAdv : Form
	{
		private readonly Grid _grid;
		private readonly FilterAdvEngine _engine;
		private readonly DataGridView _uiWarunkiGrid = new DataGridView();

		public ShowFilterDefFormAdv(Grid grid)
		{
			_grid = grid;
			_engine = new FilterAdvEngine(grid);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			DataGridViewComboBoxColumn kolumna = new DataGridViewComboBoxColumn();
			kolumna.DataPropertyName = "NazwaKolumny1";
			kolumna.DataSource = _engine.Columns;
			kolumna.DisplayMember = "OpisKolumny";
			kolumna.HeaderText = "Kolumna";
			kolumna.ValueMember = "NazwaKolumny";
			kolumna.Width = 220;
			DataGridViewComboBoxColumn operatorKolumna = new DataGridViewComboBoxColumn();
			operatorKolumna.DataPropertyName = "KodOperatora";
			operatorKolumna.DataSource = _engine.Operators;
			operatorKolumna.DisplayMember = "OpisOperatora";
			operatorKolumna.HeaderText = "Warunek";
			operatorKolumna.ValueMember = "KodOperatora";
			operatorKolumna.Width = 120;
			DataGridViewTextBoxColumn wartosc = new DataGridViewTextBoxColumn();
			wartosc.DataPropertyName = "Wartosc";
			wartosc.HeaderText = "Wartość";
			wartosc.Width = 180;

			_uiWarunkiGrid.AutoGenerateColumns = false;
			_uiWarunkiGrid.Columns.AddRange(new DataGridViewColumn[] { kolumna, operatorKolumna, wartosc });
			_uiWarunkiGrid.DataSource = _engine.Filters;
			_uiWarunkiGrid.Dock = DockStyle.Fill;

			Panel przyciski = new Panel();
			BestiaUIButton ok = new BestiaUIButton();
			BestiaUIButton anuluj = new BestiaUIButton();
			przyciski.Dock = DockStyle.Bottom;
			przyciski.Height = 36;
			ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			ok.Location = new Point(374, 6);
			ok.Size = new Size(75, 23);
			ok.Text = "OK";
			ok.Click += new EventHandler(ok_Click);
			anuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			anuluj.DialogResult = DialogResult.Cancel;
			anuluj.Location = new Point(455, 6);
			anuluj.Size = new Size(75, 23);
			anuluj.Text = "Anuluj";
			przyciski.Controls.Add(ok);
			przyciski.Controls.Add(anuluj);

			Controls.Add(_uiWarunkiGrid);
			Controls.Add(przyciski);
			CancelButton = anuluj;
			ClientSize = new Size(540, 280);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Filtr";
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// Commits the cell still being edited, so the last typed value is in the engine before
			// its filter is read.
			_uiWarunkiGrid.EndEdit();
			_grid.RootTable.ApplyFilter(_engine.Filter);
			DialogResult = DialogResult.OK;
		}
	}
}
