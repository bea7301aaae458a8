using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DBWrapper;
using Velletec.DbWrapper.SqlExpressions;
using PelveVia.Ui;
using Velletec.Library.Commons.WinControls;
using Velletec.Library.Grid;
using Velletec.Library.Grid.Command;
using Velletec.Library.Grid.CustomGridColumn;
using Velletec.Library.Grid.Undo;
using Velletec.Library.UserAccess;
using Janus.Windows.GridEX;
using Model.Integracje.Eksport;
using Model.Kontrole.SiecLogiczna;
using Janus.Windows.CalendarCombo;
using Model.Common;
using Velletec.ReportTool;
using Model.Sprawozdania;
using NineRays.Reporting;
using NineRays.Reporting.NObjects;
using NineRays.Reporting.ReportExpressions;
using NineRays.Reporting.Core;
using System.Security;

namespace Widok.Sprawozdania
{
    /// <summary>
    /// Podstawowy formularz - <see cref="AbstractContent"/>. Formularz (lub <b>Content</b>) 
    /// pojawia się w zakładce <b>TabContent</b> (Główny content zbudowany na formie <see cref="Velletec.Library.Commons.WinControls.BaseTabForm"/>). 
    /// </summary>
    /// 
    /// <para>Wszystkie formularze dziedziczą z klasy <see cref="AbstractContent"/>.</para>
    /// 
    /// <para>Istnieją typy formularzy: ContentRead, ContentWrite, ContentPrint, Search, SearchDialog, PopupSearch i inne.</para>
    public class RbPDPContent_5 : AbstractContents.AbstractRbPDPContent
    {
        #region METODY WYGENEROWANE PRZEZ KOMPONENTY FORMULARZY
        /// <summary>
        /// Created by InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;


        /// <summary>
        /// Konstruktor wymagany przez edytor UI
        /// </summary>
        public RbPDPContent_5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adjusts the column set that AbstractRbPDPContent built. It follows the same steps as
        /// RbPDPContent_6 plus showing WR.
        /// </summary>
        public RbPDPContent_5(Model.Common.Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();

            // D is only added to InvisibleColumns. Its Visible flag is not touched here, unlike P,
            // R and WR below.
            _uiPozycjeGrid.InvisibleColumns.Add(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.D]);
            // Showing a column takes two steps: remove it from InvisibleColumns and set Visible =
            // true. P, R and WR all follow this pattern.
            _uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.P]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.P].Visible = true;

            _uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.R]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.R].Visible = true;
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.R].Caption = "Skutki decyzji wydanych przez organ podatkowy na podstawie ustawy- Ordynacja podatkowa, obliczone za okres sprawozdawczy : rozłożenie na raty, odroczenie terminu płatności, zwolnienie z obowiązku pobrania, ograniczenie poboru";

            // WR is shown only in this version. RbPDPContent_6 leaves it as the base left it.
            _uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.WR]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.WR].Visible = true;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        }
        #endregion METODY WYGENEROWANE PRZEZ KOMPONENTY FORMULARZY
        #endregion
    }
}
