/*
 * Builds a variant of the same view that adjusts the supplementary-data grid as RbNDSContent_3
 * does, then hides two tab pages. It also enlarges the deficit-financing grid's rows and its Opis
 * column.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Model.Common;
using Model.Id;
using Model;
using DBWrapper;
using PelveVia.Ui;
using Velletec.Library.Commons;

namespace Widok.Sprawozdania
{
    public class RbNDSContent_4 : AbstractRbNDSContent
    {
        private System.ComponentModel.Container components = null;

        public RbNDSContent_4(Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();

            _uiDaneUzupelniajaceGrid.InvisibleColumns.Add(_uiDaneUzupelniajaceGrid.RootTable.Columns[NameFactory.sb_RbNDSdu.P]);
            _uiDaneUzupelniajaceGrid.RootTable.Columns[NameFactory.sb_RbNDSdu.W].Caption = "Stan na koniec okresu sprawozdawczego";

            // This runs after InitializeComponent sets the "DaneUzupelniajace" page visible, so if
            // _uiDaneUzupelniajaceTabPage is that page, this later false setting is the one that
            // stays.
            _uiDaneUzupelniajaceTabPage.TabVisible = false;
            _uiInformacjaOKwotachZobowTabPage.TabVisible = false;
            
            // Both sizes grow from their current values rather than being set outright: a 20-high
            // row becomes 38, and the Opis column gains 150 on whatever width it already has.
            _uiFinansowanieDeficytuGrid.RootTable.RowHeight += 18;
            _uiFinansowanieDeficytuGrid.RootTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].Width += 150;
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            _uiTab.TabPages["FinansowanieDeficytu"].TabVisible = true;
            _uiTab.TabPages["DaneUzupelniajace"].TabVisible = true;    
        }
    }
}
