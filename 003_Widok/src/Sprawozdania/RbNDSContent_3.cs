/*
 * Sets up a report content view on AbstractRbNDSContent: InitializeComponent makes the
 * "FinansowanieDeficytu" and "DaneUzupelniajace" tabs visible, then the constructor hides column P
 * of the supplementary-data grid and gives column W a new caption.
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
    public class RbNDSContent_3 : AbstractRbNDSContent
    {
        private System.ComponentModel.Container components = null;

        public RbNDSContent_3(Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();

            // Column P is added to InvisibleColumns rather than removed, so it still exists in
            // RootTable.Columns.
            _uiDaneUzupelniajaceGrid.InvisibleColumns.Add(_uiDaneUzupelniajaceGrid.RootTable.Columns[NameFactory.sb_RbNDSdu.P]);
            _uiDaneUzupelniajaceGrid.RootTable.Columns[NameFactory.sb_RbNDSdu.W].Caption = "Stan na koniec okresu sprawozdawczego";
            
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            _uiTab.TabPages["FinansowanieDeficytu"].TabVisible = true;
            _uiTab.TabPages["DaneUzupelniajace"].TabVisible = true;    
        }
    }
}
