/*
 * Adjusts a report view built on AbstractRb27zzContent. The constructor hides the ID columns of
 * the two receivables grids, shows their NP column and renames the DJ column of the positions
 * grid. An override of the parent's cell-editing handler, which acts only on the grid named
 * "_uiPozycjeGrid", blocks edits the report does not allow. It also narrows the roz_ID dropdown to
 * chapters of the division chosen in the same row. Dispose frees the designer container before
 * calling the base.
 */
namespace Widok.Sprawozdania
{
    public class Rb27zzContent_4 : AbstractRb27zzContent
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Rb27zzContent_4(Model.Common.Element elem, PelveVia.Ui.AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();
            #region Definicja kolumn widocznych i ukrytych
            // Each ID column is added to InvisibleColumns and also set to Visible = false, so the
            // two settings agree.
            _uiNaleznosciAGrid.InvisibleColumns.Add(_uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.dz_ID]);
            _uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.dz_ID].Visible = false;

            _uiNaleznosciAGrid.InvisibleColumns.Add(_uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.par_ID]);
            _uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.par_ID].Visible = false;

            _uiNaleznosciAGrid.InvisibleColumns.Add(_uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.fp_ID]);
            _uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.fp_ID].Visible = false;

            // NP is the reverse case: it is taken out of InvisibleColumns and made visible.
            _uiNaleznosciAGrid.InvisibleColumns.Remove(_uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.NP]);
            _uiNaleznosciAGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zzna.NP].Visible = true;


            _uiNaleznosciBGrid.InvisibleColumns.Add(_uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.dz_ID]);
            _uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.dz_ID].Visible = false;

            _uiNaleznosciBGrid.InvisibleColumns.Add(_uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.par_ID]);
            _uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.par_ID].Visible = false;

            _uiNaleznosciBGrid.InvisibleColumns.Add(_uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.fp_ID]);
            _uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.fp_ID].Visible = false;

            _uiNaleznosciBGrid.InvisibleColumns.Remove(_uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.NP]);
            _uiNaleznosciBGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zznb.NP].Visible = true;


            // Sets a fixed caption for DJ in place of whatever caption the column already had.
            _uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zz.DJ].Caption = "Dochody potrącone na rzecz jednostek samorządu terytorialnego";


            #endregion
        }
        #region Metody wirtualne rodzica
        protected override void AbstractRb27zzContent_GridEX_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
        {
            // Several grids share this handler, so the grid name picks the only one it acts on.
            if ((sender as Velletec.Library.Grid.Grid).Name == "_uiPozycjeGrid")
            {

                string DzN = "";

                if (e.Column == null)
                    return;

                // For a column whose Tag is not the string.Empty reference, editing is cancelled
                // when the element forbids edits. When edits are allowed, only DJ and DP stay
                // editable.
                if (e.Column.Tag != (object)string.Empty)
                {
                    if (((Model.Sprawozdania.Rb27zz)(this.Element)).CzyDozwolonaEdycja == false)
                    {
                        e.Cancel = true;
                    }
                    else if ((e.Column.Key != DBWrapper.NameFactory.sb_Rb27zz.DJ) &&
                        (e.Column.Key != DBWrapper.NameFactory.sb_Rb27zz.DP)) e.Cancel = true;


                }


                // Opening the chapter column refilters its dropdown source before the list is
                // shown.
                if (e.Column.Key == DBWrapper.NameFactory.sb_Rb27zz.roz_ID)
                {
                    if ((((Model.Sprawozdania.Rb27zz)(_element)).Rozdzialy != null))
                    {


                        // If dz_ID has no value, roz_ID is cleared and DzN stays "", so only
                        // chapters whose roz_SymbolDzialu is '' match. If dz_ID shows the text
                        // 600, the filter becomes _rozdzialViewString + " AND roz_SymbolDzialu
                        // ='600'". A quote in the text is doubled, so a'b becomes 'a''b'.
                        if (_uiPozycjeGrid.GetRow().Cells[DBWrapper.NameFactory.sb_Rb27zz.dz_ID].Value != null)
                            DzN = _uiPozycjeGrid.GetRow().Cells[DBWrapper.NameFactory.sb_Rb27zz.dz_ID].Text;
                        else _uiPozycjeGrid.GetRow().Cells[DBWrapper.NameFactory.sb_Rb27zz.roz_ID].Value = null;

                        ((Model.Sprawozdania.Rb27zz)(_element)).Rozdzialy.RowFilter = _rozdzialViewString + " AND roz_SymbolDzialu ='" + (DzN ?? "").Replace("'", "''") + "'";
                        ((_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27zz.roz_ID]).DropDown as Janus.Windows.GridEX.GridEXDropDown).Refetch();
                    }
                }
            }
        }
        #endregion
        #region Dekoracja komponenta
        /// <summary>
        /// Disposes the container only on an explicit Dispose call, then always lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
