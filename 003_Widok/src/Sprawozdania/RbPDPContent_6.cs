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
    public class RbPDPContent_6 : AbstractContents.AbstractRbPDPContent
    {
        #region METODY WYGENEROWANE PRZEZ KOMPONENTY FORMULARZY
        /// <summary>
        /// Created by InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;


        /// <summary>
        /// Konstruktor wymagany przez edytor UI
        /// </summary>
        public RbPDPContent_6()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adjusts the column set that AbstractRbPDPContent built. This version differs from
        /// RbPDPContent_5 only in leaving WR as the base left it.
        /// </summary>
        public RbPDPContent_6(Model.Common.Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
        {
            InitializeComponent();

            // D is only added to InvisibleColumns. Its Visible flag is not touched here, unlike P
            // and R below.
            _uiPozycjeGrid.InvisibleColumns.Add(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.D]);
            // Showing a column takes two steps: remove it from InvisibleColumns and set Visible =
            // true. Doing only one of them leaves the two settings disagreeing.
            _uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.P]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.P].Visible = true;

            _uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.R]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.R].Visible = true;
            // The caption is long, so the column header width or wrapping must allow for it.
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbPDP.R].Caption = "Skutki decyzji wydanych przez organ podatkowy na podstawie ustawy- Ordynacja podatkowa, obliczone za okres sprawozdawczy : rozłożenie na raty, odroczenie terminu płatności, zwolnienie z obowiązku pobrania, ograniczenie poboru";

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
