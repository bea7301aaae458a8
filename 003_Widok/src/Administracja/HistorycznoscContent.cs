/*
 * Builds a history filter screen whose two combo boxes (table and operation type) and two date
 * pickers are bound to a Historycznosc object. A read-only grid shows whatever RefreshData passes
 * to its callback. A refresh runs when the screen loads and on each button click, and each time it
 * first commits the bound controls so the model sees the current filter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Historia zmian użytkowników, ról i praw: tabela, rodzaj operacji i okres wybrane na ekranie,
	/// Odśwież pokazuje zapisy historii od najnowszego.
	/// </summary>
	public class HistorycznoscContent : BestiaDetailedContent
	{
		private readonly DataGridView _uiHistoriaGrid = new DataGridView();
		private readonly Button _uiOdswiezButton = new Button();

		public HistorycznoscContent(Historycznosc historycznosc, AbstractContent parent)
			: base(historycznosc, parent)
		{
			Caption = CaptionOnTab = "Historyczność";
			Size = new System.Drawing.Size(632, 378);
			// When no table has been chosen yet, the first value of the table dictionary becomes
			// the default so the first refresh has a table. An empty dictionary leaves Tabela
			// null.
			if (historycznosc.Tabela == null)
				foreach (string tabela in historycznosc.SlownikTabel.Values)
				{
					historycznosc.Tabela = tabela;
					break;
				}
			ListaWyboru("Tabela", new List<KeyValuePair<string, string>>(historycznosc.SlownikTabel), "Key", "Value", "Tabela", 0);
			ListaWyboru("Operacja", new List<KeyValuePair<string, TypOperacji>> {
				new KeyValuePair<string, TypOperacji>("Wszystkie", TypOperacji.all),
				new KeyValuePair<string, TypOperacji>("Dodanie", TypOperacji.inserted),
				new KeyValuePair<string, TypOperacji>("Zmiana", TypOperacji.updated),
				new KeyValuePair<string, TypOperacji>("Usunięcie", TypOperacji.deleted) }, "Key", "Value", "TypOperacji", 1);
			Pole("Data od", new DateTimePicker(), "Value", "DateFrom", 2);
			Pole("Data do", new DateTimePicker(), "Value", "DateTo", 3);

			_uiOdswiezButton.Name = "_uiOdswiezButton";
			_uiOdswiezButton.Text = "Odśwież";
			_uiOdswiezButton.SetBounds(130, 130, 90, 23);
			_uiOdswiezButton.Click += delegate { Odswiez(); };
			_uiHistoriaGrid.Name = "_uiHistoriaGrid";
			_uiHistoriaGrid.ReadOnly = true;
			_uiHistoriaGrid.AllowUserToAddRows = false;
			_uiHistoriaGrid.AllowUserToDeleteRows = false;
			_uiHistoriaGrid.SetBounds(10, 165, 612, 205);
			_uiHistoriaGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(_uiOdswiezButton);
			Controls.Add(_uiHistoriaGrid);
			// Load fills the grid once when the screen first appears; after that, only the button
			// refreshes it.
			Load += delegate { Odswiez(); };
		}

		private void Odswiez()
		{
			// Pushes values still being edited in the bound controls into the model, so
			// RefreshData uses the current table, operation and dates.
			commitBinding(this);
			Cursor = Cursors.WaitCursor;
			try
			{
				((Historycznosc)_element).RefreshData(historia => _uiHistoriaGrid.DataSource = historia);
			}
			finally
			{
				// Restoring the cursor in finally keeps a failing refresh from leaving the wait
				// cursor on screen.
				Cursor = Cursors.Default;
			}
		}
	}
}
