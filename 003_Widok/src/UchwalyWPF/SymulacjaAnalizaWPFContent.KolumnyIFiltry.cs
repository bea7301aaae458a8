/*
 * Builds year-by-year columns in Janus GridEX grids for a simulation analysis element and reacts
 * to its two selection combos. Year columns run from the document's budget year to the element's
 * last limit year. The combo handlers store the chosen value on the element and then raise
 * OnBindingContextChanged. A filter pair shows or stops showing only rows with NowePrz true in a
 * child table.
 */
using System;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.GridEX;
using Model.Uchwaly;
using Model.UchwalyWPF;
using Velletec.Library.Grid;

namespace Widok.UchwalyWPF
{
    public partial class SymulacjaAnalizaWPFContent : WPFAbstractContent
    {
        #region Metody

        /// <summary>
        /// Dodaje kolumny LimitWydatkowPrzedsiewziecie dla kolejnych lat.
        /// </summary>
        private void DodajKolumnyLimitowPrzedsiewziec(Grid gr)
        {
            // The range is inclusive: budget year 2024 and last limit year 2027 give four columns,
            // 2024 to 2027; a last year below the budget year adds none.
            for (int i = ((Zalacznik)((SymulacjaAnalizaWPF)Element)).Dokument.RokBudzetowy; i <= ((SymulacjaAnalizaWPF)Element).OstRokLimituWydatkowPrz; ++i)
            {
                GridEXColumn col = new GridEXColumn();
                col.Key = ((SymulacjaAnalizaWPF)Element).NazwaKolumnyLimit(i);
                col.Caption = "Limit " + i;
                col.DataMember = col.Key;
                col.Width = 110;
                col.FormatString = "#,##0.00";
                col.InputMask = "Number";
                col.TextAlignment = TextAlignment.Far;
                col.EditType = EditType.NoEdit;

                // Count - 3 keeps the table's final three columns after the new ones, and because
                // Count grows by one per pass, the years stay in ascending order.
                gr.Tables["przedsiewziecia"].Columns.Insert(gr.Tables["przedsiewziecia"].Columns.Count - 3, col);
            }

            // This loop covers every column, including the ones just inserted, so each header
            // tooltip repeats its caption.
            foreach (GridEXColumn col in gr.Tables["przedsiewziecia"].Columns)
            {
                col.HeaderToolTip = col.Caption;
                if (col.DataMember.ToString().Equals("wpppw_NazwaCel"))
                {
                    col.ButtonStyle = ButtonStyle.Ellipsis;
                    col.ButtonDisplayMode = CellButtonDisplayMode.CursorInCell;
                }
            }
        }

        /// <summary>
        /// Dodaje kolumny wartosci pozycji sumulacji wedlug lat.
        /// </summary>
        private void DodajKolumnyWartosciPozycjiSymulacji(Grid gr)
        {
            for (int i = ((Zalacznik)((SymulacjaAnalizaWPF)Element)).Dokument.RokBudzetowy; i <= ((SymulacjaAnalizaWPF)Element).OstRokLimituWydatkowPrz; ++i)
            {
                GridEXColumn col = new GridEXColumn();
                col.Key = ((SymulacjaAnalizaWPF)Element).NazwaKolumnyWartosc(i);
                col.Caption = (i) + "";
                col.DataMember = col.Key;
                col.Width = 110;
                col.FormatString = "#,##0.00";
                col.InputMask = "Number";
                col.TextAlignment = TextAlignment.Far;
                col.EditType = EditType.NoEdit;

                // Inserting at Count appends, so year columns follow all existing columns in
                // ascending order.
                gr.Tables["pozycjesymulacji"].Columns.Insert(gr.Tables["pozycjesymulacji"].Columns.Count, col);
            }
        }

        #endregion

        #region Metody dedykowane dla WPF-ow

        private void _uiTrybWidokuPozycjiWPFCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            ((SymulacjaAnalizaWPF)_element).TrybWidokuPozycjiAnalizySymulacji = _uiTrybWidokuPozycjiAnalizySymulacjiWPFCombo.SelectedValue.ToString();

            // Raising this after updating the element lets bound controls pick up the new view
            // mode.
            OnBindingContextChanged(new EventArgs());
        }

        private void _uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            ((SymulacjaAnalizaWPF)_element).RodzajKwotyPozycjiAnalizySymulacji = Convert.ToInt16(_uiRodzajKwotPozycjiAnalizySymulacjiWPFCombo.SelectedValue);
            _uiAnalizaSymulacjiPozycjeGrid.Refresh();

            OnBindingContextChanged(new EventArgs());
        }

        #endregion Metody dedykowane dla WPF-ow

        #region Ukrywanie nie nowych przedsiewziec

        private void DodajFiltr(GridEXTable gr)
        {
            // Index 1 is the second child table, so the table must have at least two.
            GridEXTable child = gr.ChildTables[1];
            GridEXFilterCondition nowafilter = new GridEXFilterCondition(child.Columns["NowePrz"], ConditionOperator.Equal, true);

            // Parent rows stay visible even when none of their child rows match.
            child.FilterParentRows = false;
            // Cloning the current filter keeps any conditions already applied alongside the
            // NowePrz condition; with no filter, it starts from an empty condition.
            GridEXFilterCondition fc = (child.FilterApplied != null) ? ((GridEXFilterCondition)child.FilterApplied.Clone()) : (new GridEXFilterCondition());
            fc.AddCondition(nowafilter);
            child.ApplyFilter(fc);
        }

        private void UsunFiltr(GridEXTable gr)
        {
            GridEXTable child = gr.ChildTables[1];
            // This clears the whole filter, including conditions that were present before
            // DodajFiltr.
            child.RemoveFilter();
        }

        #endregion
    }
}
