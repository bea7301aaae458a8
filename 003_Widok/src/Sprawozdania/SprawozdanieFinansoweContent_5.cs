/*
 * Sets up the financial statement entry form for one variant. It hides the aggregation label, the
 * unit combo and the information tab, and sets the header to a fixed height. It also answers every
 * section-existence query with true. The element constructor runs after the base constructor, so
 * these settings override the base layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Model;
using Model.Common;
using Model.Sprawozdania;
using Velletec.DbWrapper.SqlExpressions;
using PelveVia.Ui;
using Velletec.Library.Grid.CustomGridColumn;
using Velletec.Library.Grid.Undo;
using DBWrapper;

namespace Widok.Sprawozdania
{
    /// <summary>
    /// Widok do wprowadzania Sprawozdania finansowego (formularz SBB)
    /// </summary>
    public class SprawozdanieFinansoweContent_5 : AbstractSprawozdanieFinansoweContent
    {
        /// <summary>
        /// The container stays null until InitializeComponent runs, so Dispose checks for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region METODY WYGENEROWANE PRZEZ KOMPONENTY FORMULARZY

        public SprawozdanieFinansoweContent_5()
            : base()
        {
            InitializeComponent();
        }

        public SprawozdanieFinansoweContent_5(Model.Common.Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();

            // The label and its combo are hidden together so no orphan label remains.
            _uiAgregacjaLabel.Visible = false;
            _uiAgrJednostekMultiColumnCombo.Visible = false;
            
            _uiInformacjeTabPage.TabVisible = false;
            // The height is assigned outright, not adjusted, so any height the base set is
            // replaced by 109.
            _uiExplorerBar.Groups["Naglowek"].ContainerHeight = 109;
        }
        
        /// <summary>
        /// The result is true for every Nazwa, including null or empty, so wherever the base
        /// consults this check, every section counts as present.
        /// </summary>
        protected override bool IstniejeSekcja(string Nazwa)
        {
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call, then the base
            // disposes.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion METODY WYGENEROWANE PRZEZ KOMPONENTY FORMULARZY
        #endregion
    }
}
