/*
 * Tailors the shared liabilities report form to one variant. It hides two tabs and shows three,
 * relabels the debt-title and guarantee columns, hides several columns on three grids, and turns
 * the loans tab into a supplementary-data tab with its own explorer-bar caption. It also sets
 * base-class caption and visibility fields and shows the symbol picker. Everything runs in the
 * element constructor after the base constructor, so these settings override the base layout,
 * while the parameterless constructor leaves it as the base built it.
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
    public class RbZContent_6 : AbstractContents.AbstractRbZContent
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
        public RbZContent_6()
        {
            // On this path no tab, column or caption settings from the element constructor are
            // applied.
            InitializeComponent();
        }

        public RbZContent_6(Model.Common.Element elem, AbstractContent parentContent) 
            : base(elem, parentContent)
        {
            InitializeComponent();

            // Pages are hidden with TabVisible rather than removed, so they stay in the collection
            // and can still be found by key.
            _uiTab.TabPages["PapieryWartosciowe"].TabVisible = false;
            _uiTab.TabPages["KredytyZagraniczne"].TabVisible = false;

            // Captions are display text only; the column sums they quote, such as kol.2 = kol.3 +
            // kol.15, are not computed here.
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.Z].Caption = "kwota zadłużenia ogółem (kol.3+15) kol.2";
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.KO].Caption = "Zadłużenie wobec wierzycieli krajowych ogółem (kol.4+9+10+11+12+13+14) kol.3";
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.KFP].Caption = "Zadłużenie wobec wierzycieli sektora finansów publicznych (kol. 5+6+7+8) kol.4";
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.KBK].Caption = "Zadłużenie wobec banków kol.10";
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.ZO].Caption = "Zadłużenie wobec wierzycieli zagranicznych ogółem (kol.16+17) 15";

            // Each column is both listed in InvisibleColumns and set to Visible = false, keeping
            // the grid's list and the column flag in agreement.
            _uiTytulyDluzneGrid.InvisibleColumns.Add(_uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.KSP]);
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.KSP].Visible = false;
            _uiTytulyDluzneGrid.InvisibleColumns.Add(_uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.ZIP]);
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.ZIP].Visible = false;
            _uiTytulyDluzneGrid.InvisibleColumns.Add(_uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.ZIF]);
            _uiTytulyDluzneGrid.RootTable.Columns[NameFactory.sb_RbZtd.ZIF].Visible = false;


            // The guarantees grid uses the sb_RbZpg name set. Its SP column is hidden in the same
            // two-step way as the debt-title columns.
            _uiPoreczeniaGwarancjeGrid.RootTable.Columns[NameFactory.sb_RbZpg.O].Caption = "Ogółem (kol.3+8) kol.2";
            _uiPoreczeniaGwarancjeGrid.RootTable.Columns[NameFactory.sb_RbZpg.FP].Caption = "Wobec sektora finansów publicznych (kol. 4+5+6+7) kol.3";
            _uiPoreczeniaGwarancjeGrid.InvisibleColumns.Add(_uiPoreczeniaGwarancjeGrid.RootTable.Columns[NameFactory.sb_RbZpg.SP]);
            _uiPoreczeniaGwarancjeGrid.RootTable.Columns[NameFactory.sb_RbZpg.SP].Visible = false;


            // Both CzyUjeto dictionary ID columns of the contracts grid are hidden, even though
            // the ZawarteUmowy tab itself is made invisible below.
            _uiZawarteUmowyGrid.InvisibleColumns.Add(_uiZawarteUmowyGrid.RootTable.Columns[NameFactory.sb_RbZzu.BCzyUjeto_slo_ID]);
            _uiZawarteUmowyGrid.RootTable.Columns[NameFactory.sb_RbZzu.BCzyUjeto_slo_ID].Visible = false;
            _uiZawarteUmowyGrid.InvisibleColumns.Add(_uiZawarteUmowyGrid.RootTable.Columns[NameFactory.sb_RbZzu.ICzyUjeto_slo_ID]);
            _uiZawarteUmowyGrid.RootTable.Columns[NameFactory.sb_RbZzu.ICzyUjeto_slo_ID].Visible = false;

            // The visibility of each of these four tabs is stated explicitly, so the result does
            // not depend on the base defaults.
            _uiTab.TabPages["Odsetki"].TabVisible = true;
            _uiTab.TabPages["ZobowiazaniaKrotkoterminowe"].TabVisible = true;
            _uiTab.TabPages["ZawarteUmowy"].TabVisible = false;
            _uiTab.TabPages["Jednostki"].TabVisible = true;
            
            // This and the other underscore fields belong to the base class. This constructor only
            // assigns them, so where they take effect is decided in the base.
            _KredytyPozyczkieExplorerBarCaption = "Kredyty i pożyczki oraz wyemitowane papiery wartościowe na realizację programów, projektów lub zadań finansowanych z udziałem środków, o których mowa w art. 5 ust. 1 pkt 2 ustawy";

            // The supplementary-data explorer bar is switched on, and its caption is set in the
            // matching base field.
            _DaneUzupelniajaceExplorerBarVisible = true;
            _DaneUzupelniajceExplorerBarCaption = "Zobowiązania związku współtworzonego przez jednostkę samorządu terytorialnego";
            // The page keeps its KredytyPozyczki key; only the visible title changes to the
            // supplementary-data wording.
            _uiTab.TabPages["KredytyPozyczki"].Text = "Dane uzupełniające";
            // The Symbol column is hidden in the supplementary-data grid using the same two-step
            // pattern, here with the ad_SprawozdanieWiersz name set.
            _uiDaneUzupelniajaceGrid.InvisibleColumns.Add(_uiDaneUzupelniajaceGrid.RootTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol]);
            _uiDaneUzupelniajaceGrid.RootTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].Visible = false;

            // This visibility flag is a base field, so its effect depends on where the base
            // applies it.
            _TytulyDluzneKredytyPozyczkiExplorerBarVisible = true;

            // The symbol label and combo are shown together.
            _uiSymbolLabel.Visible = true;
            _uiSymbolMultiColumnCombo.Visible = true;

            // The cast throws if elem is not a Sprawozdanie. When signature placement is not
            // required, the header shrinks by 21 from the height the base set.
            if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
                _uiExplorerBar.Groups["Naglowek"].ContainerHeight -= 21;

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call, before the base
            // class disposes.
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
