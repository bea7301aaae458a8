/*
 * Tailors the shared receivables report form to one variant. It retitles the positions tab,
 * relabels five position columns and two guarantee columns, hides three position columns, shows
 * the symbol picker and shortens the header when signatures need not be placed. All of this runs
 * in the element constructor, whose body executes after the base constructor, so each setting here
 * overrides what the base set up. The parameterless constructor leaves the base layout untouched.
 */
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
    public class RbNContent_3 : AbstractContents.AbstractRbNContent
    {
        #region METODY WYGENEROWANE PRZEZ KOMPONENTY FORMULARZY
        /// <summary>
        /// Holds designer-created components. It is created in InitializeComponent and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.Container components;


        /// <summary>
        /// Konstruktor wymagany przez edytor UI
        /// </summary>
        public RbNContent_3()
        {
            // Only the container is created on this path; none of the tab, column or header
            // changes from the other constructor apply.
            InitializeComponent();
        }

        public RbNContent_3(Model.Common.Element elem, AbstractContent parentContent) 
            : base(elem, parentContent)
        {
            InitializeComponent();
            // The page is looked up by its key, which must match the name used by the base form;
            // only the displayed text changes, so lookups by key elsewhere still work.
            _uiTab.TabPages["Pozycje"].Text = "Należności oraz wybrane aktywa finansowe";

            // Captions are display text only; the sums they quote, such as kol.2 = kol.3 + kol.15,
            // are not calculated or checked by this class.
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.N].Caption = "Kwota należności ogółem (kol.3+15) kol.2";
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.KO].Caption = "Należności od dłużników krajowych ogółem (kol.4+9+10+11+12+13+14) kol.3";
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.KFP].Caption = "Należności od dłużników sektora finansów publicznych (kol. 5+6+7+8) kol.4";
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.KBK].Caption = "Należności od banków kol.10";
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.ZO].Caption = "Należności od dłużników zagranicznych ogółem (kol.16+17) kol.15";

            // Each hidden column is both added to InvisibleColumns and given Visible = false, so
            // the grid's list and the column's own flag agree.
            _uiPozycjeGrid.InvisibleColumns.Add(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.KSP]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.KSP].Visible = false;
            _uiPozycjeGrid.InvisibleColumns.Add(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.ZIP]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.ZIP].Visible = false;
            _uiPozycjeGrid.InvisibleColumns.Add(_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.ZIF]);
            _uiPozycjeGrid.RootTable.Columns[NameFactory.sb_RbN.ZIF].Visible = false;


            // The guarantees grid takes its column keys from a separate name set (sb_RbNpg), so
            // these keys cannot be swapped with the positions grid keys.
            _uiPoreczeniaGwarancjeGrid.RootTable.Columns[NameFactory.sb_RbNpg.O].Caption = "Ogółem (kol.3+8) kol.2";
            _uiPoreczeniaGwarancjeGrid.RootTable.Columns[NameFactory.sb_RbNpg.FP].Caption = "Podmioty sektora finansów publicznych (kol. 4+5+6+7) kol.3";

            // The label and the combo are shown together so the picker never appears without its
            // label.
            _uiSymbolLabel.Visible = true;
            _uiSymbolMultiColumnCombo.Visible = true;

            // The cast throws if elem is not a Sprawozdanie. When signature placement is not
            // required, 21 is subtracted from whatever height the base left; a height of 109 would
            // become 88.
            if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
                _uiExplorerBar.Groups["Naglowek"].ContainerHeight -= 21;

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call, not from a
            // finalizer, and the base class is always given its turn afterwards.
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
