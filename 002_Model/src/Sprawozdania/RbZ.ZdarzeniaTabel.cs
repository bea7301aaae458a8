/*
 * Keeps the Rb-Z report's eleven detail tables consistent as rows are edited, using one RowChanged
 * handler per table. Each handler first detaches all of them through UsunZdarzeniaTabel. Then,
 * only for added or changed rows, it passes the row to setDecimalFieldValueToDefault and either
 * recalculates derived fields for its table or gives new rows an ID and the next LP number. It
 * optionally starts verification, and calls PodepnijZdarzeniaTabel last, so the detach and that
 * call stay paired in every handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DBWrapper;
using DBWrapper.ModelFactory;
using Model.CulturesEditor;
using Model.ModelHelper;
using Velletec;
using VelletecTemplateEditor2;

namespace Model.Sprawozdania
{
    //Sprawozdanie Rb-Z dziedziczy z SprawozdanieJOP
    public partial class RbZ : SprawozdanieJOP
    {
        #region Zdarzenia

        /// <summary>
        /// Removes the RowChanged handler from each of the eleven detail tables. Each index must be
        /// paired with the same handler used when subscribing, because removing a delegate that is
        /// not attached leaves the attached one in place.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged -= _detailDataTable0_RowChanged;
            DetailDataSourceList[1].DetailDataTable.RowChanged -= _detailDataTable1_RowChanged;
            DetailDataSourceList[2].DetailDataTable.RowChanged -= _detailDataTable2_RowChanged;
            DetailDataSourceList[3].DetailDataTable.RowChanged -= _detailDataTable3_RowChanged;
            DetailDataSourceList[4].DetailDataTable.RowChanged -= _detailDataTable4_RowChanged;
            DetailDataSourceList[5].DetailDataTable.RowChanged -= _detailDataTable5_RowChanged;
            DetailDataSourceList[6].DetailDataTable.RowChanged -= _detailDataTable6_RowChanged;
            DetailDataSourceList[7].DetailDataTable.RowChanged -= _detailDataTable7_RowChanged;
            DetailDataSourceList[8].DetailDataTable.RowChanged -= _detailDataTable8_RowChanged;
            DetailDataSourceList[9].DetailDataTable.RowChanged -= _detailDataTable9_RowChanged;
            // The eleventh table is reached through the named index constant rather than the
            // literal 10 that appears in its handler's name.
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].
                DetailDataTable.RowChanged -= _detailDataTable10_RowChanged;
        }

        /// <summary>
        /// Handler for table 0: on add or change it normalises the row's decimals and then calls
        /// _przeliczPolaWyliczenioweDlaTytulowDluznych to refresh that table's derived fields.
        /// </summary>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Writing to a row of these tables raises RowChanged again, so detaching first keeps
            // the handler's own writes from re-entering it or any other handler.
            UsunZdarzeniaTabel();

            // Other actions, such as Delete or the Commit raised by AcceptChanges, skip all
            // processing but still pass through the detach and the final PodepnijZdarzeniaTabel
            // call.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaTytulowDluznych();

                // Verification starts only when online verification is switched on; deletions
                // never reach this point.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            // Reached for every action, including those that did no processing.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Same flow as table 0, with derived fields refreshed by
        /// _przeliczPolaWyliczenioweDlaPoreczenGwarancji.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaPoreczenGwarancji();

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 2 has no derived-field step; instead a newly added row gets a fresh Guid as its ID
        /// and the next LP number, while changed rows keep theirs.
        /// </summary>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    // The new Guid overwrites any ID the row already had; with handlers attached,
                    // this write would raise RowChanged again.
                    e.Row[NameFactory.sb_RbZpw.ID] = Guid.NewGuid();
                    // Compute with an empty filter takes the maximum LP over all rows in the
                    // table, and Max skips rows whose LP is null.
                    object maxLP = DetailDataSourceList[2].DetailDataTable.Compute("Max(" + NameFactory.sb_RbZpw.LP + ")", "");

                    // A table with no LP values yields DBNull rather than zero, so numbering then
                    // starts at 1.
                    if (maxLP == DBNull.Value)
                        maxLP = 0;

                    // Example: existing LP values 1, 2 and 5 give a Max of 5, so the new row gets
                    // 6; gaps left by deleted rows are not reused.
                    maxLP = (int)maxLP + 1;
                    e.Row[NameFactory.sb_RbZpw.LP] = (int)maxLP;
                }

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 3 numbers new rows the same way as table 2, using the sb_RbZkz ID and LP columns.
        /// </summary>
        private void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    e.Row[NameFactory.sb_RbZkz.ID] = Guid.NewGuid();
                    object maxLP = DetailDataSourceList[3].DetailDataTable.Compute("Max(" + NameFactory.sb_RbZkz.LP + ")", "");

                    if (maxLP == DBNull.Value)
                        maxLP = 0;

                    maxLP = (int)maxLP + 1;
                    e.Row[NameFactory.sb_RbZkz.LP] = (int)maxLP;
                }
                
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 4 follows the table 0 flow, refreshing derived fields through
        /// _przeliczPolaWyliczenioweDlaKredytowPozyczek.
        /// </summary>
        private void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaKredytowPozyczek();

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 5 numbers new rows using the sb_RbZzu columns; the list index and the column set
        /// must point at the same table for Max to find its LP values.
        /// </summary>
        private void _detailDataTable5_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    e.Row[NameFactory.sb_RbZzu.ID] = Guid.NewGuid();
                    object maxLP = DetailDataSourceList[5].DetailDataTable.Compute("Max(" + NameFactory.sb_RbZzu.LP + ")", "");

                    if (maxLP == DBNull.Value)
                        maxLP = 0;

                    maxLP = (int)maxLP + 1;
                    e.Row[NameFactory.sb_RbZzu.LP] = (int)maxLP;
                }

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 6 follows the table 0 flow, refreshing derived fields through
        /// _przeliczPolaWyliczenioweDlaOdsetek.
        /// </summary>
        private void _detailDataTable6_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaOdsetek();

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 7 follows the table 0 flow, refreshing derived fields through
        /// _przeliczPolaWyliczenioweDlaDanychUzupelniajacych.
        /// </summary>
        private void _detailDataTable7_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaDanychUzupelniajacych();

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 8 follows the table 0 flow, refreshing derived fields through
        /// _przeliczPolaWyliczenioweDlaZobowiazanKrotkoterminowych.
        /// </summary>
        private void _detailDataTable8_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaZobowiazanKrotkoterminowych();

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Table 9 numbers new rows the same way as table 2, using the sb_RbZjo columns and
        /// DetailDataSourceList[9].
        /// </summary>
        private void _detailDataTable9_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    e.Row[NameFactory.sb_RbZjo.ID] = Guid.NewGuid();
                    object maxLP = DetailDataSourceList[9].DetailDataTable.Compute("Max(" + NameFactory.sb_RbZjo.LP + ")", "");

                    if (maxLP == DBNull.Value)
                        maxLP = 0;

                    maxLP = (int)maxLP + 1;
                    e.Row[NameFactory.sb_RbZjo.LP] = (int)maxLP;
                }

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// The table at DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI follows the table 0 flow, refreshing
        /// derived fields through _przeliczPolaWyliczenioweDlaTytulowDluznychKredytowPozyczek.
        /// </summary>
        private void _detailDataTable10_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaTytulowDluznychKredytowPozyczek();

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        #endregion
    }
}
