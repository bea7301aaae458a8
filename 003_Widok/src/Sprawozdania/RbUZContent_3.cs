/*
 * Tailors the shared debt report form to a currency and term-structure variant. It retitles five
 * tabs and relabels the two currency columns and the over-5 column on four term-structure grids.
 * It also sets a caption and a visibility flag through base fields and shows the symbol picker.
 * The work runs in the element constructor, after the base constructor, so it overrides the base
 * layout. The parameterless constructor only creates the designer container.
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
    public class RbUZContent_3 : AbstractContents.AbstractRbUZContent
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
        public RbUZContent_3()
        {
            // On this path none of the variant-specific captions or tab texts are applied.
            InitializeComponent();
        }

        public RbUZContent_3(Model.Common.Element elem, AbstractContent parentContent) 
            : base(elem, parentContent)
        {
            InitializeComponent();

            // The cast throws if elem is not a Sprawozdanie. If signature placement is not
            // required, the header shrinks by 21 from the height the base set.
            if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
                _uiExplorerBar.Groups["Naglowek"].ContainerHeight -= 21;

            // This caption and the explorer-bar flag below are written to base fields rather than
            // to controls, so their effect depends on when the base reads them.
            _strukturaWalutowaCaption = "Struktura walutowa tytułów dłużnych według wartości nominalnej";

            // Only captions change; the PLZ and PWA keys stay the same.
            _uiStrukturaWalutowaGrid.RootTable.Columns[NameFactory.sb_RbUZsw.PLZ].Caption = "PLN";
            _uiStrukturaWalutowaGrid.RootTable.Columns[NameFactory.sb_RbUZsw.PWA].Caption = "Pozostałe waluty wg średniego kursu NBP";


            _TytulyDluzneExplorerBarVisible = false;
            // Only tab text changes. The keys, such as TytulyDluzne, stay the same, so code that
            // finds pages by key is unaffected by the new titles.
            _uiTab.TabPages["TytulyDluzne"].Text = "Struktura walutowa";
            _uiTab.TabPages["StrukturaTerminowaC1"].Text = "Struktura terminowa zob. B1";
            _uiTab.TabPages["StrukturaTerminowaC2"].Text = "Struktura terminowa zob. B2";
            _uiTab.TabPages["StrukturaTerminowaC3"].Text = "Struktura terminowa zob. B3";
            _uiTab.TabPages["StrukturaTerminowaC4"].Text = "Struktura terminowa zob. B4";
            _uiSymbolLabel.Visible = true;
            _uiSymbolMultiColumnCombo.Visible = true;

            // The same KP5 key is relabelled on each of the four term grids, and each grid uses
            // its own name set (sb_RbUZc1 to sb_RbUZc4).
            _uiStrukturaTerminowaC1Grid.RootTable.Columns[NameFactory.sb_RbUZc1.KP5].Caption = "powyżej 5";
            _uiStrukturaTerminowaC2Grid.RootTable.Columns[NameFactory.sb_RbUZc2.KP5].Caption = "powyżej 5";
            _uiStrukturaTerminowaC3Grid.RootTable.Columns[NameFactory.sb_RbUZc3.KP5].Caption = "powyżej 5";
            _uiStrukturaTerminowaC4Grid.RootTable.Columns[NameFactory.sb_RbUZc4.KP5].Caption = "powyżej 5";
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call; the base class is
            // always disposed afterwards.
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
