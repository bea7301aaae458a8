/*
 * Binds an indicator calculation's fields to editors and adds a Wylicz command that reaches the
 * click handler through both the edit menu and the toolbar. The handler commits the editors,
 * detaches the result grid, runs the calculation and reattaches Wyniki. It then lists each
 * calculation error with its unit and line. Each result row is coloured with the colour of the
 * range that its value falls into.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Analiza;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Analiza
{
    /// <summary>
    /// Wyliczenie wskaźnika: nazwa, wskaźnik, status, rok i kwartał; polecenie Wylicz liczy wartości
    /// dla zaznaczonych jednostek i pokazuje je z przedziałem (kolorem), a błędy wzoru pod nimi.
    /// </summary>
    public class WyliczenieContent : BestiaDetailedContentUI
    {
        private readonly DataGridView _uiWynikiGrid = new DataGridView();
        private readonly ListBox _uiBledyList = new ListBox();

        public WyliczenieContent(Wyliczenie wyliczenie, AbstractContent parent)
            : base(wyliczenie, parent)
        {
            Caption = CaptionOnTab = "Wyliczenie";
            Pole("Nazwa", new TextBox(), "Text", "Nazwa", 0);
            // The indicator dictionary is wrapped in a new DataView, while the status dictionary
            // is passed as it is.
            ListaWyboru("Wskaźnik", new DataView(wyliczenie.SlownikWskaznik), DBWrapper.NameFactory.ma_WskaznikDefinicja.Nazwa, DBWrapper.NameFactory.ma_WskaznikDefinicja.ID, "Wskaznik", 1);
            ListaWyboru("Status", wyliczenie.SlownikStatus, DBWrapper.NameFactory.ad_Slownik.Nazwa, DBWrapper.NameFactory.ad_Slownik.ID, "Status", 2);
            // The spinners limit the year to 2000–2100 and the quarter to 1–4.
            Pole("Rok", new NumericUpDown { Minimum = 2000, Maximum = 2100 }, "Value", "Rok", 3);
            Pole("Kwartał", new NumericUpDown { Minimum = 1, Maximum = 4 }, "Value", "Kwartal", 4);
            Pole("Wygenerował", new TextBox(), "Text", "Osoba", 5);
            Pole("Data", new DateTimePicker(), "Value", "Data", 6);

            _uiWynikiGrid.Name = "_uiWynikiGrid";
            // Columns are defined by hand, so only the three listed fields are shown, each bound
            // by its field name.
            _uiWynikiGrid.AutoGenerateColumns = false;
            _uiWynikiGrid.ReadOnly = true;
            _uiWynikiGrid.AllowUserToAddRows = false;
            _uiWynikiGrid.AllowUserToDeleteRows = false;
            _uiWynikiGrid.Columns.Add(Kolumna(DBWrapper.NameFactory.ad_Jednostka.Nazwa, "Jednostka", 250));
            _uiWynikiGrid.Columns.Add(Kolumna(DBWrapper.NameFactory.ma_WskaznikWyliczeniePozycja.Wartosc, "Wartość", 100));
            _uiWynikiGrid.Columns.Add(Kolumna(DBWrapper.NameFactory.ma_PrzedzialDefinicja.Nazwa, "Przedział", 150));
            _uiWynikiGrid.CellFormatting += _uiWynikiGrid_CellFormatting;
            _uiWynikiGrid.DataSource = wyliczenie.Wyniki;
            _uiWynikiGrid.SetBounds(10, 220, 612, 60);
            _uiWynikiGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _uiBledyList.Name = "_uiBledyList";
            _uiBledyList.SetBounds(10, 285, 612, 36);
            _uiBledyList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(_uiWynikiGrid);
            Controls.Add(_uiBledyList);

            UICommand wylicz = new UICommand("_uiWylicz", "Wylicz");
            // The command is registered once in the manager and added to the edit menu and the
            // toolbar as entries with the same key, so both reach the same click handler.
            uiCommandManager.Commands.Add(wylicz);
            _uiEdytuj.Commands.Add(new UICommand(wylicz.Key, wylicz.Text));
            uiCommandBar2.Commands.Add(new UICommand(wylicz.Key, wylicz.Text));
        }

        private Wyliczenie Wyliczenie
        {
            get { return (Wyliczenie)_element; }
        }

        private static DataGridViewColumn Kolumna(string pole, string naglowek, int szerokosc)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = pole, HeaderText = naglowek, Name = pole, Width = szerokosc };
        }

        /// <summary>
        /// Wiersz wyniku w kolorze przedziału, do którego trafiła wartość.
        /// </summary>
        private void _uiWynikiGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The colour comes from the row's data rather than from the cell, so every cell of a
            // row gets the same background. A null colour keeps the default style.
            object kolor = ((DataRowView)_uiWynikiGrid.Rows[e.RowIndex].DataBoundItem)[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Kolor];
            if (kolor != DBNull.Value)
                e.CellStyle.BackColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(kolor)));
        }

        protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            if (e.Command.Key != "_uiWylicz")
            {
                base.uiCommandManager_CommandClick(sender, e);
                return;
            }
            // Bound edits are committed first, so the calculation uses the current indicator,
            // status, year and quarter.
            commitBinding(this);
            // Wylicz odpina widok wyników od tabeli na czas liczenia.
            _uiWynikiGrid.DataSource = null;
            Cursor = Cursors.WaitCursor;
            try
            {
                Wyliczenie.Wylicz();
            }
            finally
            {
                Cursor = Cursors.Default;
                // Rebinding in finally makes the grid show Wyniki again even when Wylicz throws.
                _uiWynikiGrid.DataSource = Wyliczenie.Wyniki;
            }
            // Errors are listed only after a calculation that did not throw. Each line shows the
            // unit, the line number and the message, and it is trimmed so an empty leading part
            // leaves no stray space.
            _uiBledyList.Items.Clear();
            foreach (Blad blad in Wyliczenie.Bledy)
                _uiBledyList.Items.Add(string.Format("{0} {1}: {2}", blad.Jednostka, blad.NumerLinii, blad.Komunikat).Trim());
        }
    }
}
