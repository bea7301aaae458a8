/*
 * Binds the controls of an export screen to an EksportDanychStatistica model and passes user
 * actions on to it. The constructor binds text, value, dictionary and grid sources, then calls
 * updateExplorerBars so the paragraph groups match the report type in the combo. The link labels
 * pass true or false to the model's paragraph setters, or ask it to apply the selected group. The
 * folder button writes the chosen path to both the model and the edit box. Export sets a wait
 * cursor, commits the bindings and validates; only if validation passes does it export, and that
 * result expands or collapses the report group.
 */
using System;
using System.Windows.Forms;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
    public partial class EksportDanychStatisticaContent : BestiaDetailedContentUI
    {
        public EksportDanychStatisticaContent(EksportDanychStatistica eksportDanychStatistica, AbstractContent parent)
            : base(eksportDanychStatistica, parent)
        {
            InitializeComponent();
            PrzypiszKlawiszF1(this);

            editBoxKatalog.DataBindings.Add("Text", eksportDanychStatistica, "Katalog");
            // The spinner this is bound to is limited to 1 through 5 by its designer settings.
            integerUpDownKwartal.DataBindings.Add("Value", eksportDanychStatistica, "Kwartal");
            calendarComboData.DataBindings.Add("Value", eksportDanychStatistica, "Data");

            uiComboBoxSprawozdanie.DataSource = eksportDanychStatistica.SprawozdanieSlownik;
            uiComboBoxSprawozdanie.DataBindings.Add("Text", eksportDanychStatistica, "Sprawozdanie");

            gridLata.SetDataSource("lata", eksportDanychStatistica.Lata, false);
            gridAgregacja.SetDataSource("agregacja", eksportDanychStatistica.Agregacja, false);
            gridKolumny.SetDataSource("kolumny", eksportDanychStatistica.Kolumny, false);
            uiRaportGrid.SetDataSource("raport", eksportDanychStatistica.Raport, false);

            multiColumnComboGrupaDochodowa.DataSource = eksportDanychStatistica.GrupaDochodowaSlownik;
            multiColumnComboGrupaDochodowa.DataBindings.Add("Value", eksportDanychStatistica, "GrupaDochodowaID");
            gridParagrafyDochodowe.SetDataSource("paragrafyDochodowe", eksportDanychStatistica.ParagrafyDochodowe, false);

            multiColumnComboGrupaWydatkowa.DataSource = eksportDanychStatistica.GrupaWydatkowaSlownik;
            multiColumnComboGrupaWydatkowa.DataBindings.Add("Value", eksportDanychStatistica, "GrupaWydatkowaID");
            gridParagrafyWydatkowe.SetDataSource("paragrafyWydatkowe", eksportDanychStatistica.ParagrafyWydatkowe, false);

            // Called after the Sprawozdanie binding so the groups match the initial value, not
            // only values set by later TextChanged events.
            updateExplorerBars();
        }

        /// <summary>
        /// Group indexes follow the order the groups were added in the designer: 1 is Paragrafy
        /// dochodowe and 2 is Paragrafy wydatkowe. Rb27s keeps only the income group and Rb28s only
        /// the expense group. Any other text, including an empty one, hides both. The match is
        /// exact and case-sensitive.
        /// </summary>
        private void updateExplorerBars()
        {
            switch (uiComboBoxSprawozdanie.Text)
            {
                case "Rb27s":
                    explorerBar.GroupHide(2);
                    explorerBar.GroupShow(1);
                    break;
                case "Rb28s":
                    explorerBar.GroupHide(1);
                    explorerBar.GroupShow(2);
                    break;
                default:
                    explorerBar.GroupHide(1);
                    explorerBar.GroupHide(2);
                    break;
            }
        }

        private void linkLabelZaznaczDochodowe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((EksportDanychStatistica)_element).SetParagrafyDochodowe(true);
        }

        private void linkLabelOdznaczDochodowe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((EksportDanychStatistica)_element).SetParagrafyDochodowe(false);
        }

        private void linkLabelZaznaczWydatkowe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((EksportDanychStatistica)_element).SetParagrafyWydatkowe(true);
        }

        private void linkLabelOdznaczWydatkowe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((EksportDanychStatistica)_element).SetParagrafyWydatkowe(false);
        }

        private void linkLabelGrupaDochodowa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((EksportDanychStatistica)_element).SetGrupaDochodowa();
        }

        private void linkLabelGrupaWydatkowa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((EksportDanychStatistica)_element).SetGrupaWydatkowa();
        }

        /// <summary>
        /// Writes the model property directly rather than through the binding, then re-evaluates
        /// which paragraph groups apply.
        /// </summary>
        private void uiComboBoxSprawozdanie_TextChanged(object sender, EventArgs e)
        {
            ((EksportDanychStatistica)_element).Sprawozdanie = uiComboBoxSprawozdanie.Text;
            updateExplorerBars();
        }

        private void bestiaUIButtonKatalog_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves both the model and the edit box unchanged.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ((EksportDanychStatistica)_element).Katalog = folderBrowserDialog.SelectedPath;
                editBoxKatalog.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void uiButtonEksport_Click(object sender, EventArgs e)
        {
            // The wait cursor goes on the main form as well as on this control.
            this.Cursor = Cursors.WaitCursor;
            AbstractMainForm.MainForm.Cursor = Cursors.WaitCursor;
            try
            {
                // commitBinding runs before WeryfikujDane, and the export runs only when that
                // check returns true.
                commitBinding(this);
                if (_element.WeryfikujDane())
                {
                    // Index 5 is the Raport group, the last one added. Its expanded state follows
                    // the Eksportuj result, so a false return collapses it.
                    explorerBar.Groups[5].Expanded = ((EksportDanychStatistica)_element).Eksportuj();
                }
            }
            finally
            {
                // Restored in finally so both cursors reset even if validation or export throws.
                AbstractMainForm.MainForm.Cursor = Cursors.Default;
                this.Cursor = Cursors.Default;
            }
        }
    }
}
