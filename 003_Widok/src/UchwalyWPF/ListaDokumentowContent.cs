using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Widok.Common;
using Model.Uchwaly;
using Model.Common;
using Model.Uchwaly.Interfejsy;
using Janus.Windows.UI.CommandBars;
using System.Data;
using Model.Administracja;
using Parameters = Model.Common.Parameters;
using Model.Sprawozdania;
using Widok.Administracja;
using Velletec.Library.DbWrapper;

namespace Widok.UchwalyWPF
{
    /// <summary>
    /// Document list view built on BestiaListContentUI; the model it shows is reached through the
    /// typed _lista property below.
    /// </summary>
    public class ListaDokumentowContent : BestiaListContentUI
    {
        /// <summary>
        /// Hides the base field behind a typed view: the getter casts base._lista and throws
        /// InvalidCastException if it holds another list type, and the setter writes the base
        /// field, so both views share one object.
        /// </summary>
        private new Model.UchwalyWPF.ListaDokumentowWPF _lista { get { return (Model.UchwalyWPF.ListaDokumentowWPF)base._lista; } set { base._lista = value; } }
        
        private Widok.Common.BestiaUIButton uiZalacznikiBtn;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl;
        private Widok.Common.BestiaExplorerBar explorerBar;
        private BestiaUIButton _uiSend;
        private BestiaUIButton _uiPrintButton;
        /// <summary>
        /// The instance added to uiCommandManager defines the command; the numbered instances with
        /// the same key are the ones placed in the file menu and on uiCommandBar1.
        /// </summary>
        private UICommand _uiPrzygotujDoWyslania;
        private UICommand _uiPrzygotujDoWyslania1;
        private UICommand _uiPrzygotujDoWyslania2;
        /// <summary>
        /// Context menu opened by DodajButton_Click and filled in inicjalizuj with one _uiNowy
        /// entry for each category that may be added by hand.
        /// </summary>
        private UIContextMenu _uiKategorieMenu;
        /// <summary>
        /// Drop-down of the split edit button; holds one _uiEdytujZalacznik entry per attachment,
        /// all hidden until the EdytowalneZalacznikiChanged handler shows the editable ones.
        /// </summary>
        private UIContextMenu _uiZalacznikiMenu;
        /// <summary>
        /// Button that is not visible by default; its click opens the supervisory decision update
        /// just as the _uiZmianRozstrzygNadz command does.
        /// </summary>
        private Button button1;
        private UICommand _uiEksport;
        private UICommand _uiEksport1;
        private UICommand _uiEksportZaznaczonych;
        private UICommand _uiEksportZaznaczonych1;
        private UICommand _uiImport;
        private UICommand _uiImport1;
        private TabControl tabControl1;
        private UICommand _uiEksportZaznaczonych2;
        private UICommand _uiPodpisElektroniczny;
        private UICommand _uiPodpisElektronicznyWszystkie1;
        private UICommand _uiPodpisElektronicznyZaznaczone1;
        private UICommand _uiPodpisElektronicznyWszystkie;
        private UICommand _uiPodpisElektronicznyZaznaczone;
        private UICommand _uiWeryfikacjaPodpisu;
        private UICommand _uiWeryfikacjaPodpisuWszystkie;
        private UICommand _uiWeryfikacjaPodpisuZaznaczone;
        private UICommand _uiPodpisElektroniczny1;
        private UICommand _uiWeryfikacjaPodpisu1;
        private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
        /// <summary>
        /// Grid in the "podpis" explorer-bar group; WyswietlPodpisyWybranegoWiersza fills it with
        /// the signature list of the selected document.
        /// </summary>
        protected Velletec.Library.Grid.Grid uiPodpisyGrid;
        private UICommand _uiWeryfikacjaNiezweryfikowanych;
        private UICommand _uiWeryfikacjaNiezweryfikowanychZaznaczonych;
        private UICommand _uiWszystkieDokumenty1;
        private UICommand uiZaznaczoneDokumenty1;
        private UICommand _uiWszystkieDokumenty;
        private UICommand _uiWeryfikacjaPodpisuWszystkie2;
        private UICommand _uiWeryfikacjaNiezweryfikowanych2;
        private UICommand _uiZaznaczoneDokumenty;
        private UICommand _uiWeryfikacjaPodpisuZaznaczone2;
        private UICommand _uiWeryfikacjaNiezweryfikowanychZaznaczonych2;
        private UICommand _UiUStawienieStanuPrawnegoPodpisu;
        private UICommand _uiSPPWiazacyPrawnie;
        private UICommand _uiSPPNieWiazacyPrawnie;
        private UICommand _uiSPPNieZdecydowano;
        private UICommand _UiUStawienieStanuPrawnegoPodpisu1;
        private UICommand _uiWszystkie1;
        private UICommand _uiZaznaczone1;
        private UICommand _uiWszystkie;
        private UICommand _uiSPPWiazacyPrawnie2;
        private UICommand _uiSPPNieWiazacyPrawnie2;
        private UICommand _uiSPPNieZdecydowano2;
        private UICommand _uiZaznaczone;
        private UICommand _uiPodpisElektronicznyWszystkie2;
        private UICommand _uiPodpisElektronicznyZaznaczone2;
        private UICommand _uiPodpisElektronicznyWszystkie3;
        private UICommand _uiWeryfikacjaPodpisuWszystkie1;
        private UICommand _uiSPPWiazacyPrawnieZaznaczone1;
        private UICommand _uiSPPNieWiazacyPrawnieZaznaczone1;
        private UICommand _uiSPPNieZdecydowanoZaznaczone1;
        private UICommand _uiSPPWiazacyPrawnieZaznaczone;
        private UICommand _uiSPPNieWiazacyPrawnieZaznaczone;
        private UICommand _uiSPPNieZdecydowanoZaznaczone;
        private UICommand _uiSprawdzenieSpojnosci;
        private UICommand _uiSprawdzenieSpojnosciWszystkie;
        private UICommand _uiSprawdzenieSpojnosciZaznaczone;
        private UICommand _uiSprawdzenieSpojnosciWszystkie1;
        private UICommand _uiSprawdzenieSpojnosciZaznaczone1;
        private UICommand _uiSprawdzenieSpojnosci1;
        private UICommand _uiZmianRozstrzygNadz;
        private UICommand _uiZmianRozstrzygNadz1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Inicjalizuj wszystkie potrzebne zmienne 
        /// Pilnujemy zeby byla to przeciazona metoda inicjalizujaca tej w klasie abstrakcyjnej,
        /// zeby wszystkie widoki dostawaly te same inicjlizacje, 
        /// tj:
        /// - ustawiamy, kolumne Pk
        /// - kolejnosc domyslna kolumn w gridzie
        /// - widocznosci kolumn itp.
        /// 
        /// </summary>
        private void inicjalizuj()
        {
            // Registers the plan ID as the key column of the "historiaDokumentow" child table of
            // the hierarchical grid.
            this.uiGrid.SetTablePrimaryKeyColumn("historiaDokumentow", DBWrapper.NameFactory.uch_Plan.ID);
            this.SaveResourcesInGridLayout = true;
            // The sort keys come from the stored layout; when the model asks for descending order,
            // every existing key is flipped and the key order is kept.
            if (!_lista.SortOrderAscending)
            {
                foreach (Janus.Windows.GridEX.GridEXSortKey key in uiGrid.RootTable.SortKeys) key.SortOrder = Janus.Windows.GridEX.SortOrder.Descending;
            }
            // The drop-down is bound only if the layout defines it, so a layout without
            // "WyborSredniej" does not throw here.
            if (uiGrid.DropDowns.Contains("WyborSredniej")) uiGrid.DropDowns["WyborSredniej"].DataSource = _lista.WyborSredniejSlownik;

            uiCommandManager.Commands["_uiPrzygotujDoWyslania"].Icon = Resources.IconManager.GetIcon("przygotuj_do_wyslania.ico");
            uiCommandManager.Commands["_uiEksport"].Icon = Resources.IconManager.GetIcon("export.ico");
            uiCommandManager.Commands["_uiImport"].Icon = Resources.IconManager.GetIcon("import.ico");
            // Both export commands follow one model flag; when export is not possible they are
            // disabled and get an explanatory tooltip.
            if (_lista.MozliwoscEksportu)
            {
                uiCommandManager.Commands["_uiEksport"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
                uiCommandManager.Commands["_uiEksportZaznaczonych"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
            }
            else
            {
                uiCommandManager.Commands["_uiEksport"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
                uiCommandManager.Commands["_uiEksport"].ToolTipText = "Brak możliwośći importu z tego poziomu drzewka";
                uiCommandManager.Commands["_uiEksportZaznaczonych"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
                uiCommandManager.Commands["_uiEksportZaznaczonych"].ToolTipText = "Brak możliwośći importu z tego poziomu drzewka";
            }

            // Import needs both the model's possibility and the user's right. If both are missing,
            // the second tooltip assignment overwrites the first, so the "possibility" text is the
            // one shown.
            if ( _lista.MozliwoscImportu && _lista.PrawoImportu)
            {
                uiCommandManager.Commands["_uiImport"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
            }
            else
            {
                uiCommandManager.Commands["_uiImport"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
                if (!_lista.PrawoImportu) uiCommandManager.Commands["_uiImport"].ToolTipText = "Brak uprawnień do wykonania czynności";
                if (!_lista.MozliwoscImportu) uiCommandManager.Commands["_uiImport"].ToolTipText = "Brak możliwośći importu z tego poziomu drzewka";
            }

            // The concrete factory is identified by its type name. For any factory other than
            // "Model.Common.JoFactory" the send command and two columns are set per factory; for
            // that one factory the send command is hidden and the supervision and sending columns
            // are hidden.
            if (Model.Common.SubSystemFactory.Concrete.ToString() != "Model.Common.JoFactory")
            {
                // The send right is applied to the command first, even though the command may be
                // removed just below.
                ustawPrawo(_lista.PrawoWysylanie, null, uiCommandManager.Commands["_uiPrzygotujDoWyslania"]);
                // The send command is removed when the helper cannot send planning documents or
                // when the parameters have no "rok". Otherwise each creator gets a sub-command
                // with the key "_uiPrzygotujDoWyslania,<creator text>", and CommandClick passes
                // part 1 of that key to WykonajKreatorPrzygotujDoWyslania, so a creator's text
                // must not contain a comma.
                if (!Model.Common.SubSystemFactory.Concrete.MakeWysylkaHelper().MozeWysylacDokumentyPlanistyczne || !_lista.parameters.Contains("rok"))
                {
                    uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiPrzygotujDoWyslania"]);
                }
                else
                {
                    foreach (AbstractKreator ak in _lista.KreatoryPrzygotujDoWyslania)
                    {
                        uiCommandManager.Commands["_uiPrzygotujDoWyslania"].Commands.Add(new UICommand("_uiPrzygotujDoWyslania," + ak.ToString(), ak.PodajNazwe()));
                    }
                }

                // Hidden columns are listed in InvisibleColumns instead of having Visible switched
                // off.
                if (!Model.Common.SubSystemFactory.Concrete.CzyWidocznaKolumnaDataWyslaniaRIO())
                {
                    this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns["pl_DataWyslaniaRIO"]);
                }

                // The confirmation column exists in both the root table and the
                // "historiaDokumentow" child table, so it is hidden in both.
                if (!Model.Common.SubSystemFactory.Concrete.CzyWidocznaKolumnaPotwierdzenia())
                {
                    this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns["pl_Potwierdzony"]);
                    this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.ChildTables["historiaDokumentow"].Columns["pl_Potwierdzony"]);
                }
            }
            else
            {
                // This branch only makes the send command invisible and keeps it in the manager,
                // while the other branch may remove it completely.
                this.uiCommandManager.Commands["_uiPrzygotujDoWyslania"].IsVisible = false;
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["WynikNadzoru"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_NumerRozstrzygniecia"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataRozstrzygniecia"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWplywu"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataTerminNadzoru"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["rzp_Opis"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWyslaniaJST"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWyslaniaRIO"]);
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["PodstawaPrawnaProcNaprawczejWPF"]);


            }

            // The legal-state column, the valid-to column and the verification-status column are
            // hidden together when the model has no information about a signature's legal state.
            if (!_lista.CzyDostepneInformacjeStaniePrawnymPodpisu)
            {
                this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns["pl_PodpisWiazacyPrawnieOpis"]);
                this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns["PodpisWaznyDo"]);
                this.uiGrid.InvisibleColumns.Add(this.uiGrid.RootTable.Columns["StatusWeryfikacjiPodpisu"]);
            }

            // The column name comes from DBWrapper.NameFactory, so it follows the database schema
            // mapping rather than a fixed string.
            if (!_lista.CzyDostepnyNrUchwalyKolegium)
            {
                this.uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns[DBWrapper.NameFactory.uch_Plan.NumerUchwalyKolegium]);
            }

            //Dodajemy do menu podręcznego i drzewka nowych dokumentów, ze słownika dostepnych kategorii
            try
            {
                // A null category dictionary disables adding, and the tooltip asks the user to
                // pick a base year in the tree.
                if (_lista.SloTypyNowychDokumentow != null)
                {
                    foreach (DataRowView drv in _lista.SloTypyNowychDokumentow)
                    {
                        // Only categories for which MoznaRecznieDodawac accepts the code get a
                        // command; the others are skipped without comment.
                        if (_lista.MoznaRecznieDodawac((string)drv[DBWrapper.NameFactory.ad_Slownik.Kod]))
                        {
                            String obiektFormularza = String.Empty;
                            // When "Zaznacz" is set, the category code becomes the third key part
                            // and later the second argument of _lista.Dodaj; otherwise that part
                            // stays empty. The DBNull test must come before the bool cast.
                            if (drv["Zaznacz"] != System.DBNull.Value && (bool)drv["Zaznacz"])
                            {
                                obiektFormularza = (string)drv[DBWrapper.NameFactory.ad_Slownik.Kod];
                            }

                            // The key is "_uiNowy,<category ID>,<code or empty>,<new Guid>". The
                            // Guid keeps keys unique, and CommandClick reads only parts 1 and 2.
                            // The same command object is placed both under _uiNowy and in the
                            // category context menu.
                            UICommand dodajUcom = new UICommand("_uiNowy," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString() + "," + obiektFormularza + "," + Guid.NewGuid().ToString(), drv[DBWrapper.NameFactory.ad_Slownik.Nazwa].ToString());
                            uiCommandManager.Commands["_uiNowy"].Commands.Add(dodajUcom);
                            _uiKategorieMenu.Commands.Add(dodajUcom);
                        }
                    }
                    // Disabling depends on the dictionary having no rows at all, not on how many
                    // commands passed the filter above.
                    if (_lista.SloTypyNowychDokumentow.Count == 0)
                    {
                        this.uiDodajButton.Enabled = false;
                        this.uiCommandManager.Commands["_uiNowy"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
                    }
                }
                else
                {
                    this.uiDodajButton.Enabled = false;
                    this.uiDodajButton.ToolTipText = "Aby stworzyć nowy dokument należy wybrać w drzewku rok bazowy";
                    this.uiCommandManager.Commands["_uiNowy"].ToolTipText = "Aby stworzyć nowy dokument należy wybrać w drzewku rok bazowy";
                    this.uiCommandManager.Commands["_uiNowy"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
                }

            }
            catch (Exception ex)
            {
                // Any failure while building the category commands is written to the console, and
                // initialisation goes on with the attachments.
                Console.Write(ex);
            }

            //Dodajemy do paska narzedzi i drzewka liste zalacznikow
            try
            {
                // The handler is attached here once per inicjalizuj call, and each constructor
                // calls inicjalizuj exactly once.
                uiCommandManager.CommandClick += new CommandEventHandler(CommandClick);
                // The properties entry is added only if it is missing; CommandClick sends its key
                // to Edytuj.
                if (!this.uiCommandManager.Commands["_uiOtworz"].Commands.Contains("_uiOtworz1")) this.uiCommandManager.Commands["_uiOtworz"].Commands.Add(new UICommand("_uiOtworz1", "Właściwości dokumentu"));

                UICommand uiCommandPodgladStanBudzetu;
                foreach (DataRowView drv in _lista.Zalaczniki)
                {
                    // Key "_uiEdytujZalacznik,<attachment ID>"; the command is hidden at first,
                    // and the same object sits in the _uiOtworz submenu and in the attachment
                    // menu, so one Visible change affects both.
                    UICommand uiCommand = new UICommand("_uiEdytujZalacznik," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString(), drv[DBWrapper.NameFactory.ad_Slownik.Nazwa].ToString());
                    uiCommand.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    this.uiCommandManager.Commands["_uiOtworz"].Commands.Add(uiCommand);
                    _uiZalacznikiMenu.Commands.Add(uiCommand);
                    //Dodajemy do paska narzedzi i drzewka zrodla raportu dla zalacznika
                    if (_lista.parameters.Contains("rok"))
                    {
                        // Report lists need a year: the integer in the "rok" parameter is turned
                        // into 1 January of that year and passed as the date for which reports are
                        // looked up.
                        DateTime rok = new DateTime((Int32)_lista.parameters["rok"].Value, 1, 1);
                        // Reports are looked up by the attachment's class name;
                        // UtworzListeRaportowZalacznika adds nothing when the view is empty.
                        DataView dv = BestiaObjectViewer.AvailableReports(Model.Uchwaly.Zalacznik.PodajNazweKlasy((Guid)drv[DBWrapper.NameFactory.ad_Slownik.ID]), rok);
                        this.UtworzListeRaportowZalacznika(dv, drv, this.uiCommandManager.Commands["_uiDrukuj"],  "_uiPodgladZalacznika");
                       
                    }

                }

                //Dodajemy do paska narzedzi i drzewka zestawienie do strony stan budzetu
                {
                    // A separator and a "Stan budżetu" parent are added under _uiDrukuj, and below
                    // it each attachment's reports filtered with "StanBudzetu", under the key
                    // prefix "_uiPodgladZalacznikaStanBudzetu".
                    this.uiCommandManager.Commands["_uiDrukuj"].Commands.AddSeparator();
                    uiCommandPodgladStanBudzetu = new UICommand("_uiPodgladStanuBudzetu", "Stan budżetu");
                    this.uiCommandManager.Commands["_uiDrukuj"].Commands.Add(uiCommandPodgladStanBudzetu);
                    UICommand uicommand2 = new UICommand("");
                    foreach (DataRowView drv in _lista.Zalaczniki)
                    {
                        if (_lista.parameters.Contains("rok"))
                        {
                            DateTime rok = new DateTime((Int32)_lista.parameters["rok"].Value, 1, 1);
                            DataView dv = BestiaObjectViewer.AvailableReports(Model.Uchwaly.Zalacznik.PodajNazweKlasy((Guid)drv[DBWrapper.NameFactory.ad_Slownik.ID]), rok, null, "StanBudzetu");
                            this.UtworzListeRaportowZalacznika(dv, drv, this.uiCommandManager.Commands["_uiPodgladStanuBudzetu"], "_uiPodgladZalacznikaStanBudzetu");
                          
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // As above, a failure here goes only to the console; the remaining setup still
                // runs.
                Console.Write(ex);
            }

            // funkcjonalnosc klasy odziedziczonej po content explorer 
            this.uiGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            // The handler is also called once directly, after all attachment and report commands
            // exist, so the menus match the current selection from the start.
            this._lista.EdytowalneZalacznikiChanged += new EventHandler(this.ListaDokumentowContent_EdytowalneZalacznikiChanged);
            this.Closing += ListaDokumentowContent_Closing;
            this.ListaDokumentowContent_EdytowalneZalacznikiChanged(this, EventArgs.Empty);

            // For TJST units the expense, income and balancing-sum columns are hidden through
            // Visible, not through InvisibleColumns.
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.TJST)
            {
                this.uiGrid.RootTable.Columns[DBWrapper.NameFactory.uch_Plan.Rozchod].Visible = false;
                this.uiGrid.RootTable.Columns[DBWrapper.NameFactory.uch_Plan.Przychod].Visible = false;
                this.uiGrid.RootTable.Columns["sumaBilansujaca"].Visible = false;
            }
            _uiZalacznikiMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;

            // IMO - podpis traktowany podobnie do inf. o dokumencie.
            if (_lista.CzyDostepnaInformacjaOLiczbiePodpisowXades)
            {
                // All the signature commands share one icon; they get it only when the model
                // reports XAdES signature counts, and otherwise the three top-level signature
                // commands are removed.
                uiCommandManager.Commands["_uiPodpisElektroniczny"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
                uiCommandManager.Commands["_uiPodpisElektronicznyZaznaczone"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
                uiCommandManager.Commands["_uiPodpisElektronicznyWszystkie"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
                uiCommandManager.Commands["_uiWeryfikacjaPodpisu"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
                uiCommandManager.Commands["_uiWeryfikacjaPodpisuZaznaczone"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
                uiCommandManager.Commands["_uiWeryfikacjaPodpisuWszystkie"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
                uiCommandManager.Commands["_uiWeryfikacjaNiezweryfikowanych"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
                uiCommandManager.Commands["_uiWeryfikacjaNiezweryfikowanychZaznaczonych"].Icon = Resources.IconManager.GetIcon("podpis cyfrowy.ico");
            }
            else
            {
                // Every removal checks Contains first, because the checks below may try to remove
                // a command that has already been removed.
                if (this.uiCommandManager.Commands.Contains("_uiPodpisElektroniczny"))
                {
                    this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiPodpisElektroniczny"]);
                }
                if (this.uiCommandManager.Commands.Contains("_uiWeryfikacjaPodpisu"))
                {
                    this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiWeryfikacjaPodpisu"]);
                }
                if (this.uiCommandManager.Commands.Contains("_uiWeryfikacjaNiezweryfikowanych"))
                {
                    this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiWeryfikacjaNiezweryfikowanych"]);
                }
            }

            // Each further feature flag removes one top-level command. Its sub-commands stay
            // defined in the manager but can no longer be reached from the menus.
            if (!_lista.CzyDostepnaWeryfikacjaPodpisow)
            {
              if( this.uiCommandManager.Commands.Contains("_uiWeryfikacjaPodpisu"))
                this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiWeryfikacjaPodpisu"]);
            }
            if (!_lista.CzyDostepneDodawaniePodpisu)
            {
                if (this.uiCommandManager.Commands.Contains("_uiPodpisElektroniczny"))
                    this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiPodpisElektroniczny"]);
            }
            if (!_lista.CzyDostepnaZmianaStanuPrawnegoPodpisu)
            {
                if (this.uiCommandManager.Commands.Contains("_UiUStawienieStanuPrawnegoPodpisu"))
                    this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_UiUStawienieStanuPrawnegoPodpisu"]);
            }
            if (!_lista.CzyDostepnaFunkcjonalnoscSprawdzeniuSpojnosciDanych)
            {
                if (this.uiCommandManager.Commands.Contains("_uiSprawdzenieSpojnosci"))
                    this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiSprawdzenieSpojnosci"]);
            }
            if (!_lista.CzyDostepnaFunkcjonalnoscZmianyRozstrzygniecieNadzorczego)
            {
                if (this.uiCommandManager.Commands.Contains("_uiZmianRozstrzygNadz"))
                    this.uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiZmianRozstrzygNadz"]);
            }

            // The signature group starts hidden. Its grid columns are set up once here, on the
            // layout loaded at this point.
            this.explorerBar.GroupHide("podpis");
            this.uiPodpisyGrid.ColumnButtonClick += ListaDokumentowContent_PodpisyGrid_ColumnButtonClick;
            _ustawWlasciwosciKolumnySzcegolowWeryfikacji(this.uiPodpisyGrid);

            // These model events need a user decision; the handlers below answer them with forms
            // and write the results into the event arguments.
            _lista.WyborRoli += ListaDokumentowContent_WyborRoli;
            _lista.SprawdzenieDokumentowDoPodpisania += ListaDokumentowContent_SprawdzenieDokumentowDoPodpisania;
            _lista.WyborRozstrzygniecia += ListaDokumentowContent_WyborRozstrzygniecia;
            _lista.UstalenieLatGranicznychWPF += ListaDokumentowContent_UstalenieLatGranicznychWPF;

            // dodanie obslugi skroltu po wcisnieciu F1 
            this.PrzypiszKlawiszF1(this);
        }

        /// <summary>
        /// The role is read from the form after ShowDialog returns, however the form was closed;
        /// the model sees it in e.SelectedRole once the event returns.
        /// </summary>
        private void ListaDokumentowContent_WyborRoli(object sender, Model.UchwalyWPF.ListaDokumentowWPF.WyborRoliEventArgs e)
        {
            SignerRolesForm signerRolesForm = new SignerRolesForm(e.Roles, e.CertSubject);
            signerRolesForm.ShowDialog();
            e.SelectedRole = signerRolesForm.SelectedRole;
        }

        private void ListaDokumentowContent_UstalenieLatGranicznychWPF(object sender, Model.UchwalyWPF.ListaDokumentowWPF.UstalenieLatGranicznychWPFEventArgs e)
        {
            // The form is built once with the current values and can be shown again, because
            // ShowDialog does not dispose a form when it closes.
            OstRokWPFForm form = new OstRokWPFForm(e.RokBazowy, e.OstRokPrognozyDlugu, e.OstRokLimituWydatkow);
            // The dialog is shown again while the user confirms with OK and Weryfikuj_OstRokWPF
            // rejects the two years; the loop ends on cancel or on values the model accepts.
            while (form.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                !_lista.Weryfikuj_OstRokWPF(e.RokBazowy, form.OstRokPrognozyDlugu, form.OstRokLimituWydatkow))
            { }
            // DialogResult holds the last result from the loop; only a final OK copies the years
            // into e, otherwise e keeps the values it came with.
            if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                e.OstRokPrognozyDlugu = form.OstRokPrognozyDlugu;
                e.OstRokLimituWydatkow = form.OstRokLimituWydatkow;
            }
        }

        private void ListaDokumentowContent_WyborRozstrzygniecia(object sender, Model.UchwalyWPF.ListaDokumentowWPF.WyborRozstrzygnieciaEventArgs e)
        {
            // The supervisory decision form depends on whether the event concerns drafts
            // (e.CzyProjekty).
            RozszNadzForm rozszNadzForm = new RozszNadzForm(e.CzyProjekty);

            rozszNadzForm.ShowDialog();
            // Both the details and the changed flag are copied back however the dialog was closed,
            // so the model must check Zmienione.
            e.SzczegolyRozstrzygniecia = rozszNadzForm.SzczegolyRozstrzygniecia;
            e.Zmienione = rozszNadzForm.Zmienione;
        }

        private void ListaDokumentowContent_SprawdzenieDokumentowDoPodpisania(object sender, Model.UchwalyWPF.ListaDokumentowWPF.SprawdzenieDokumentowDoPodpisaniaEventArgs e)
        {

            // The check form is shown without blocking, so the event returns before the user acts
            // on it. It gets an empty report list and the documents from the event.
            CheckBeforeSignForm checkBeforeSignForm = new CheckBeforeSignForm(_lista, new List<Sprawozdanie>(), e.Dokumenty, null);
            checkBeforeSignForm.Show();
        }

        /// <summary>
        /// Dodajemy do paska narzedzi i drzewka powiazaene raporty
        /// </summary>
        private void UtworzListeRaportowDokumentu()
        {
            // Nothing is added when no document is selected or when the document is a simulation.
            Dokument dok = _lista.Wybrany;
            if (dok == null) return;
            if (dok.CzyNadkategoriaSymulacjaWPF) return;//dokument symulacji

            // Reports are looked up by the document's class name, its input date and its tag.
            DataView dvReport=BestiaObjectViewer.AvailableReports(dok.ToString(),dok.DataWejscia,dok.Tag);
            if (dvReport.Count > 0)
            {
                foreach (DataRowView drv in dvReport)
                {
                    // Key "_uiPodgladDokumentu,<ReportName>" with the report GUID in TagString;
                    // CommandClick parses that GUID and checks the name for "pdf".
                    UICommand dodajUcom = new UICommand("_uiPodgladDokumentu," + drv["ReportName"].ToString(), drv["ReportName"].ToString());

                    // The duplicate test looks at the manager's top-level commands; when it finds
                    // a match, the document ID is appended to the key, and that suffix ends up in
                    // the same key part that CommandClick checks for "pdf".
                    if (uiCommandManager.Commands.Contains(dodajUcom.Key)) dodajUcom.Key += dok.ID.ToString();	//na wypadek gdyby ktoś zgodził się na to samo sprawozdanie dwa razy
                    dodajUcom.TagString = drv["ReportGuid"].ToString();
                    // Commands from earlier calls are not removed here; the
                    // EdytowalneZalacznikiChanged handler hides everything under _uiDrukuj before
                    // calling this method.
                    uiCommandManager.Commands["_uiDrukuj"].Commands.Add(dodajUcom);
                }
            }

        }

        private void UtworzListeRaportowZalacznika(DataView dv, DataRowView drvzalacznik,UICommand cmdroot,  String cmdopis)
        {
            if (dv.Count > 0)
            {
                // Builds a hidden parent "<cmdopis>,<attachment ID>", labelled with the attachment
                // name, with one child per report keyed "<cmdopis>,<attachment ID>,<new Guid>".
                // Nothing is added when the view is empty.
                UICommand part1UpdateExistingUcom = new UICommand(cmdopis + "," + drvzalacznik[DBWrapper.NameFactory.ad_Slownik.ID].ToString(), drvzalacznik[DBWrapper.NameFactory.ad_Slownik.Nazwa].ToString());

                //Jeżeli jest tylko jeden definicja raportu to uzupelniamy TagString
                if (dv.Count == 1)
                {
                    // With exactly one report the parent also carries that report's GUID, so
                    // clicking the parent opens it. With more reports the parent's TagString stays
                    // unset, and CommandClick ignores a click on it.
                    String sourceGuid = dv[0]["ReportGuid"].ToString();
                    part1UpdateExistingUcom.TagString = sourceGuid;
                    part1UpdateExistingUcom.Description = sourceGuid;
                }

                cmdroot.Commands.Add(part1UpdateExistingUcom);
                // Hidden at creation; the EdytowalneZalacznikiChanged handler makes it visible for
                // attachments that can be edited.
                part1UpdateExistingUcom.Visible = Janus.Windows.UI.InheritableBoolean.False;
                if (dv.Count >= 1)
                {
                    foreach (DataRowView drv in dv)
                    {
                        String ucomName = drv["ReportName"].ToString();
                        String tastString = drv["ReportGuid"].ToString();

                        // A report name "Label|Extra" is split: the label becomes the menu text
                        // and the tag becomes "<guid>,Extra". For example "Budżet|TypDokumentu"
                        // with GUID G gives the text "Budżet" and the tag "G,TypDokumentu", which
                        // CommandClick opens as a report. Any text after a second '|' is ignored.
                        if (drv["ReportName"].ToString().Split('|').Length > 1)
                        {
                            ucomName = drv["ReportName"].ToString().Split('|')[0];
                        }
                        if (drv["ReportName"].ToString().Split('|').Length > 1)
                        {
                                tastString = drv["ReportGuid"].ToString()
                                    + "," + drv["ReportName"].ToString().Split('|')[1];
                        }
                        UICommand part2Ucom = new UICommand(cmdopis + "," + drvzalacznik[DBWrapper.NameFactory.ad_Slownik.ID].ToString() + "," + Guid.NewGuid().ToString(), ucomName);
                        part2Ucom.TagString = tastString;
                        part1UpdateExistingUcom.Commands.Add(part2Ucom);
                    }
                }
            }
        }

        /// <summary>
        /// Left empty: new documents are created through the _uiNowy commands handled in
        /// CommandClick.
        /// </summary>
        protected override void Dodaj()
        {
        }

        public override void DodajButton_Click(object sender, EventArgs e)
        {
            // The category menu opens at the add button's top-left corner, given in this control's
            // coordinates.
            this._uiKategorieMenu.Show(this, new System.Drawing.Point(this.uiDodajButton.Left, this.uiDodajButton.Top));
        }

        /// <summary>
        /// Tworzy obiekt widoku listy na podstawie listy listy przazanej jako parametr.
        /// 1. Wywoluje konstruktor klasy nadrzednej (BestiaListContentUI).
        /// 2. Inicjalizuje komponenty.
        /// 3. Inicjalizuje BestiaListContentUI.
        /// 4. Inicjalizuje siebie.
        /// </summary>
        /// <param name="lista">Obiekt listy do zobrazowania</param>
        public ListaDokumentowContent(Model.UchwalyWPF.ListaDokumentowWPF lista, PelveVia.Ui.AbstractContent parent)
            : base(lista, parent)
        {
            // inicjalizuj reads _lista before the assignment on the next line, so this path
            // depends on base(lista, parent) having stored the list already.
            InitializeComponent();
            inicjalizuj();
            this._lista = lista;
        }


        /// <summary>
        /// Tworzy obiekt widoku listy na podstawie listy listy przazanej jako parametr.
        /// 1. Wywoluje konstruktor klasy nadrzednej (BestiaListContentUI).
        /// 2. Inicjalizuje komponenty.
        /// 3. Inicjalizuje BestiaListContentUI.
        /// 4. Inicjalizuje siebie.
        /// </summary>
        /// <param name="lista">Obiekt listy do zobrazowania</param>
        public ListaDokumentowContent(Model.UchwalyWPF.ListaDokumentowWPF lista)
            : base(lista)
        {
            // Here the list is assigned before the controls are built, so inicjalizuj sees it
            // either way.
            _lista = lista;
            InitializeComponent();
            inicjalizuj();
        }

        /// <summary>
        /// Builds the layout: the main grid and the signature grid go into the two explorer-bar
        /// groups ("Group1" and "podpis"), the command tree is added to the manager, the file menu
        /// and the command bar, and FormattingRow, _uiSend.Click and button1.Click are wired. The
        /// command keys set here are the strings inicjalizuj and CommandClick look up, so renaming
        /// a key means changing all three places.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaDokumentowContent));
            Janus.Windows.GridEX.GridEXLayout uiGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiPodpisyGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Velletec.Library.Grid.DefaultLayoutProvider defaultLayoutProvider1 = new Velletec.Library.Grid.DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.explorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            this.uiPodpisyGrid = new Velletec.Library.Grid.Grid();
            this.uiZalacznikiBtn = new Widok.Common.BestiaUIButton();
            this.explorerBar = new Widok.Common.BestiaExplorerBar();
            this._uiSend = new Widok.Common.BestiaUIButton();
            this._uiPrintButton = new Widok.Common.BestiaUIButton();
            this._uiPrzygotujDoWyslania = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
            this._uiPrzygotujDoWyslania1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
            this._uiPrzygotujDoWyslania2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
            this._uiKategorieMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this._uiZalacznikiMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.button1 = new System.Windows.Forms.Button();
            this._uiEksport = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
            this._uiEksport1 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
            this._uiEksportZaznaczonych1 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksportZaznaczonych");
            this._uiImport = new Janus.Windows.UI.CommandBars.UICommand("_uiImport");
            this._uiImport1 = new Janus.Windows.UI.CommandBars.UICommand("_uiImport");
            this._uiEksportZaznaczonych2 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksportZaznaczonych");
            this._uiPodpisElektroniczny = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektroniczny");
            this._uiPodpisElektronicznyWszystkie1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektronicznyWszystkie");
            this._uiPodpisElektronicznyZaznaczone1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektronicznyZaznaczone");
            this._uiPodpisElektronicznyWszystkie = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektronicznyWszystkie");
            this._uiPodpisElektronicznyZaznaczone = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektronicznyZaznaczone");
            this._uiWeryfikacjaPodpisu = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaPodpisu");
            this._uiWszystkieDokumenty1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWszystkieDokumenty");
            this.uiZaznaczoneDokumenty1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZaznaczoneDokumenty");
            this._uiWeryfikacjaPodpisuWszystkie = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaPodpisuWszystkie");
            this._uiWeryfikacjaPodpisuZaznaczone = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaPodpisuZaznaczone");
            this._uiPodpisElektroniczny1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektroniczny");
            this._uiWeryfikacjaPodpisu1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaPodpisu");
            this._uiWeryfikacjaNiezweryfikowanych = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaNiezweryfikowanych");
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaNiezweryfikowanychZaznaczonych");
            this._uiWszystkieDokumenty = new Janus.Windows.UI.CommandBars.UICommand("_uiWszystkieDokumenty");
            this._uiWeryfikacjaPodpisuWszystkie2 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaPodpisuWszystkie");
            this._uiWeryfikacjaNiezweryfikowanych2 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaNiezweryfikowanych");
            this._uiZaznaczoneDokumenty = new Janus.Windows.UI.CommandBars.UICommand("_uiZaznaczoneDokumenty");
            this._uiWeryfikacjaPodpisuZaznaczone2 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaPodpisuZaznaczone");
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych2 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaNiezweryfikowanychZaznaczonych");
            this._UiUStawienieStanuPrawnegoPodpisu = new Janus.Windows.UI.CommandBars.UICommand("_UiUStawienieStanuPrawnegoPodpisu");
            this._uiWszystkie1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWszystkie");
            this._uiZaznaczone1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZaznaczone");
            this._uiSPPWiazacyPrawnie = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPWiazacyPrawnieWszystkie");
            this._uiSPPNieWiazacyPrawnie = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieWiazacyPrawnieWszystkie");
            this._uiSPPNieZdecydowano = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieZdecydowanoWszystkie");
            this._UiUStawienieStanuPrawnegoPodpisu1 = new Janus.Windows.UI.CommandBars.UICommand("_UiUStawienieStanuPrawnegoPodpisu");
            this._uiPodpisElektronicznyWszystkie2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektronicznyWszystkie");
            this._uiPodpisElektronicznyZaznaczone2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektronicznyZaznaczone");
            this._uiPodpisElektronicznyWszystkie3 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisElektronicznyWszystkie");
            this._uiWeryfikacjaPodpisuWszystkie1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaPodpisuWszystkie");
            this._uiWszystkie = new Janus.Windows.UI.CommandBars.UICommand("_uiWszystkie");
            this._uiSPPWiazacyPrawnie2 = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPWiazacyPrawnieWszystkie");
            this._uiSPPNieWiazacyPrawnie2 = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieWiazacyPrawnieWszystkie");
            this._uiSPPNieZdecydowano2 = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieZdecydowanoWszystkie");
            this._uiZaznaczone = new Janus.Windows.UI.CommandBars.UICommand("_uiZaznaczone");
            this._uiSPPWiazacyPrawnieZaznaczone1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPWiazacyPrawnieZaznaczone");
            this._uiSPPNieWiazacyPrawnieZaznaczone1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieWiazacyPrawnieZaznaczone");
            this._uiSPPNieZdecydowanoZaznaczone1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieZdecydowanoZaznaczone");
            this._uiSPPWiazacyPrawnieZaznaczone = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPWiazacyPrawnieZaznaczone");
            this._uiSPPNieWiazacyPrawnieZaznaczone = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieWiazacyPrawnieZaznaczone");
            this._uiSPPNieZdecydowanoZaznaczone = new Janus.Windows.UI.CommandBars.UICommand("_uiSPPNieZdecydowanoZaznaczone");
            this._uiSprawdzenieSpojnosci = new Janus.Windows.UI.CommandBars.UICommand("_uiSprawdzenieSpojnosci");
            this._uiSprawdzenieSpojnosciWszystkie1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSprawdzenieSpojnosciWszystkie");
            this._uiSprawdzenieSpojnosciZaznaczone1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSprawdzenieSpojnosciZaznaczone");
            this._uiSprawdzenieSpojnosciWszystkie = new Janus.Windows.UI.CommandBars.UICommand("_uiSprawdzenieSpojnosciWszystkie");
            this._uiSprawdzenieSpojnosciZaznaczone = new Janus.Windows.UI.CommandBars.UICommand("_uiSprawdzenieSpojnosciZaznaczone");
            this._uiSprawdzenieSpojnosci1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSprawdzenieSpojnosci");
            this._uiZmianRozstrzygNadz = new Janus.Windows.UI.CommandBars.UICommand("_uiZmianRozstrzygNadz");
            this._uiZmianRozstrzygNadz1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZmianRozstrzygNadz");
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).BeginInit();
            this.explorerBarContainerControl.SuspendLayout();
            this.explorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiKategorieMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiZalacznikiMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // uiUsunButton
            // 
            this.uiUsunButton.Location = new System.Drawing.Point(188, 663);
            this.uiUsunButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiEdytujButton
            // 
            this.uiEdytujButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.SplitButton;
            this.uiEdytujButton.DropDownContextMenu = this._uiZalacznikiMenu;
            this.uiEdytujButton.Location = new System.Drawing.Point(96, 663);
            this.uiEdytujButton.Size = new System.Drawing.Size(84, 23);
            this.uiEdytujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiEdytujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiEdytujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiDodajButton
            // 
            this.uiDodajButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Borderless;
            this.uiDodajButton.Location = new System.Drawing.Point(8, 663);
            this.uiDodajButton.StateStyles.DisabledFormatStyle.Alpha = 150;
            this.uiDodajButton.StateStyles.DisabledFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiDodajButton.StateStyles.DisabledFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiDodajButton.StateStyles.DisabledFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiDodajButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiDodajButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiDodajButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiZamknijButton
            // 
            this.uiZamknijButton.Location = new System.Drawing.Point(1017, 663);
            this.uiZamknijButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiZamknijButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiZamknijButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGrid
            // 
            this.uiGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiGrid.AllowEditBoolean = false;
            this.uiGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.uiGrid.BuiltInTextsData = resources.GetString("uiGrid.BuiltInTextsData");
            uiGrid_DesignTimeLayout.LayoutString = resources.GetString("uiGrid_DesignTimeLayout.LayoutString");
            this.uiGrid.DesignTimeLayout = uiGrid_DesignTimeLayout;
            this.uiGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
            this.uiGrid.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.uiGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiGrid.Hierarchical = true;
            this.uiGrid.Location = new System.Drawing.Point(0, 0);
            this.uiGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.uiGrid.Size = new System.Drawing.Size(1094, 511);
            this.uiGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.UiGrid_FormattingRow);
            // 
            // _uiWybierzBtn
            // 
            this._uiWybierzBtn.Location = new System.Drawing.Point(932, 663);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.button1);
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 648);
            this.uiGroupBox1.Size = new System.Drawing.Size(1094, 44);
            // 
            // _uiDrukuj
            // 
            this._uiDrukuj.Visible = Janus.Windows.UI.InheritableBoolean.True;
            // 
            // _uiPlik
            // 
            this._uiPlik.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiEksport1,
                    this._uiEksportZaznaczonych2,
                    this._uiImport1,
                    this._uiPrzygotujDoWyslania2,
                    this._uiPodpisElektroniczny1,
                    this._uiWeryfikacjaPodpisu1,
                    this._UiUStawienieStanuPrawnegoPodpisu1,
                    this._uiZmianRozstrzygNadz1,
                    this._uiSprawdzenieSpojnosci1});
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiPrzygotujDoWyslania1});
            this.uiCommandBar1.Size = new System.Drawing.Size(348, 28);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiPrzygotujDoWyslania,
                    this._uiEksport,
                    this._uiEksportZaznaczonych1,
                    this._uiImport,
                    this._uiPodpisElektroniczny,
                    this._uiPodpisElektronicznyWszystkie,
                    this._uiPodpisElektronicznyZaznaczone,
                    this._uiWeryfikacjaPodpisu,
                    this._uiWeryfikacjaPodpisuWszystkie,
                    this._uiWeryfikacjaPodpisuZaznaczone,
                    this._uiWeryfikacjaNiezweryfikowanych,
                    this._uiWeryfikacjaNiezweryfikowanychZaznaczonych,
                    this._uiWszystkieDokumenty,
                    this._uiZaznaczoneDokumenty,
                    this._UiUStawienieStanuPrawnegoPodpisu,
                    this._uiSPPWiazacyPrawnie,
                    this._uiSPPNieWiazacyPrawnie,
                    this._uiSPPNieZdecydowano,
                    this._uiWszystkie,
                    this._uiZaznaczone,
                    this._uiSPPWiazacyPrawnieZaznaczone,
                    this._uiSPPNieWiazacyPrawnieZaznaczone,
                    this._uiSPPNieZdecydowanoZaznaczone,
                    this._uiSprawdzenieSpojnosci,
                    this._uiSprawdzenieSpojnosciWszystkie,
                    this._uiSprawdzenieSpojnosciZaznaczone,
                    this._uiZmianRozstrzygNadz});
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
                    this._uiKategorieMenu,
                    this._uiZalacznikiMenu});
            // 
            // _uiMenu
            // 
            this._uiMenu.Size = new System.Drawing.Size(1100, 26);
            // 
            // explorerBarContainerControl
            // 
            this.explorerBarContainerControl.Controls.Add(this.uiGrid);
            this.explorerBarContainerControl.Controls.Add(this.tabControl1);
            this.explorerBarContainerControl.Location = new System.Drawing.Point(3, 26);
            this.explorerBarContainerControl.Name = "explorerBarContainerControl";
            this.explorerBarContainerControl.Size = new System.Drawing.Size(1094, 511);
            this.explorerBarContainerControl.TabIndex = 1;
            this.explorerBarContainerControl.Controls.SetChildIndex(this.tabControl1, 0);
            this.explorerBarContainerControl.Controls.SetChildIndex(this.uiGrid, 0);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(756, 164);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(200, 100);
            this.tabControl1.TabIndex = 3;
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.AutoSize = true;
            this.explorerBarContainerControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.explorerBarContainerControl1.Controls.Add(this.uiPodpisyGrid);
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(3, 565);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(1094, 82);
            this.explorerBarContainerControl1.TabIndex = 3;
            // 
            // uiPodpisyGrid
            // 
            this.uiPodpisyGrid.AddRecordContextMenuEnable = true;
            this.uiPodpisyGrid.AllowAddNewBoolean = false;
            this.uiPodpisyGrid.AllowDeleteBoolean = false;
            this.uiPodpisyGrid.AllowEditBoolean = true;
            this.uiPodpisyGrid.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiPodpisyGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
            this.uiPodpisyGrid.ColumnAutoResize = true;
            this.uiPodpisyGrid.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiPodpisyGrid.DataSourceID = null;
            this.uiPodpisyGrid.DefaultLayoutName = "";
            this.uiPodpisyGrid.DeleteRecordContextMenuEnable = false;
            uiPodpisyGrid_DesignTimeLayout.LayoutString = resources.GetString("uiPodpisyGrid_DesignTimeLayout.LayoutString");
            this.uiPodpisyGrid.DesignTimeLayout = uiPodpisyGrid_DesignTimeLayout;
            this.uiPodpisyGrid.EditRecordContextMenuEnable = false;
            this.uiPodpisyGrid.ExcelPath = null;
            this.uiPodpisyGrid.ExportToExcelContextMenuEnabled = true;
            this.uiPodpisyGrid.FindContextMenuEnable = true;
            this.uiPodpisyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiPodpisyGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this.uiPodpisyGrid.GroupByBoxVisible = false;
            this.uiPodpisyGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.uiPodpisyGrid.LayoutProvider = defaultLayoutProvider1;
            this.uiPodpisyGrid.Location = new System.Drawing.Point(0, 0);
            this.uiPodpisyGrid.Name = "uiPodpisyGrid";
            this.uiPodpisyGrid.OpenInExcelImmidiatly = false;
            this.uiPodpisyGrid.PLUSSignAlwaysInHierarchical = false;
            this.uiPodpisyGrid.PrimaryKeyColumn = "";
            this.uiPodpisyGrid.PrintPreviewContextMenuEnabled = true;
            this.uiPodpisyGrid.QuickFilterContextMenuEnabled = true;
            this.uiPodpisyGrid.SaveResourcesInLayout = true;
            this.uiPodpisyGrid.SelectedFormatStyle.BackColor = System.Drawing.Color.Empty;
            this.uiPodpisyGrid.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.Empty;
            this.uiPodpisyGrid.SelectedFormatStyle.ForeColor = System.Drawing.Color.Empty;
            this.uiPodpisyGrid.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.Empty;
            this.uiPodpisyGrid.SelectedInactiveFormatStyle.ForeColor = System.Drawing.Color.Empty;
            this.uiPodpisyGrid.ShowColumnsContextMenuEnable = true;
            this.uiPodpisyGrid.Size = new System.Drawing.Size(1091, 79);
            this.uiPodpisyGrid.TabIndex = 25;
            this.uiPodpisyGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            // 
            // uiZalacznikiBtn
            // 
            this.uiZalacznikiBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.uiZalacznikiBtn.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.uiZalacznikiBtn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Borderless;
            this.uiZalacznikiBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiZalacznikiBtn.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this.uiZalacznikiBtn.Location = new System.Drawing.Point(274, 663);
            this.uiZalacznikiBtn.Name = "uiZalacznikiBtn";
            this.uiZalacznikiBtn.ShowFocusRectangle = false;
            this.uiZalacznikiBtn.Size = new System.Drawing.Size(97, 23);
            this.uiZalacznikiBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.uiZalacznikiBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this.uiZalacznikiBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZalacznikiBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZalacznikiBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZalacznikiBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZalacznikiBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this.uiZalacznikiBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this.uiZalacznikiBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZalacznikiBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this.uiZalacznikiBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this.uiZalacznikiBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZalacznikiBtn.TabIndex = 10;
            this.uiZalacznikiBtn.Text = "&Załączniki";
            this.uiZalacznikiBtn.UseThemes = false;
            this.uiZalacznikiBtn.Visible = false;
            this.uiZalacznikiBtn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Solid;
            this.explorerBar.Controls.Add(this.explorerBarContainerControl);
            this.explorerBar.Controls.Add(this.explorerBarContainerControl1);
            this.explorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            explorerBarGroup1.Container = true;
            explorerBarGroup1.ContainerControl = this.explorerBarContainerControl;
            explorerBarGroup1.ContainerHeight = 512;
            explorerBarGroup1.Expandable = false;
            explorerBarGroup1.Key = "Group1";
            explorerBarGroup1.Text = "Lista Dokumentów";
            explorerBarGroup2.Container = true;
            explorerBarGroup2.ContainerControl = this.explorerBarContainerControl1;
            explorerBarGroup2.ContainerHeight = 83;
            explorerBarGroup2.Key = "podpis";
            explorerBarGroup2.TagString = "LOCKED";
            explorerBarGroup2.Text = "Podpisy elektroniczne";
            this.explorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
                    explorerBarGroup1,
                    explorerBarGroup2});
            this.explorerBar.GroupSeparation = 3;
            this.explorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Solid;
            this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.False;
            this.explorerBar.LeftMargin = 0;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.RightMargin = 0;
            this.explorerBar.Size = new System.Drawing.Size(1100, 650);
            this.explorerBar.TabIndex = 12;
            this.explorerBar.Text = "explorerBar1";
            this.explorerBar.TopMargin = 0;
            // 
            // _uiSend
            // 
            this._uiSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._uiSend.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._uiSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiSend.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this._uiSend.Location = new System.Drawing.Point(484, 663);
            this._uiSend.Name = "_uiSend";
            this._uiSend.ShowFocusRectangle = false;
            this._uiSend.Size = new System.Drawing.Size(75, 23);
            this._uiSend.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this._uiSend.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this._uiSend.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiSend.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiSend.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiSend.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiSend.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiSend.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this._uiSend.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiSend.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this._uiSend.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this._uiSend.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiSend.TabIndex = 0;
            this._uiSend.Text = "Wyślij";
            this._uiSend.UseThemes = false;
            this._uiSend.Visible = false;
            this._uiSend.Click += new System.EventHandler(this._uiSend_Click);
            // 
            // _uiPrintButton
            // 
            this._uiPrintButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._uiPrintButton.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._uiPrintButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Borderless;
            this._uiPrintButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiPrintButton.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this._uiPrintButton.Location = new System.Drawing.Point(384, 663);
            this._uiPrintButton.Name = "_uiPrintButton";
            this._uiPrintButton.ShowFocusRectangle = false;
            this._uiPrintButton.Size = new System.Drawing.Size(92, 21);
            this._uiPrintButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this._uiPrintButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this._uiPrintButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPrintButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiPrintButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiPrintButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPrintButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiPrintButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this._uiPrintButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPrintButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this._uiPrintButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this._uiPrintButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPrintButton.TabIndex = 13;
            this._uiPrintButton.Text = "&Podgląd";
            this._uiPrintButton.UseThemes = false;
            this._uiPrintButton.Visible = false;
            this._uiPrintButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _uiPrzygotujDoWyslania
            // 
            this._uiPrzygotujDoWyslania.Key = "_uiPrzygotujDoWyslania";
            this._uiPrzygotujDoWyslania.Name = "_uiPrzygotujDoWyslania";
            this._uiPrzygotujDoWyslania.Text = "Przygotuj do wysłania";
            // 
            // _uiPrzygotujDoWyslania1
            // 
            this._uiPrzygotujDoWyslania1.Key = "_uiPrzygotujDoWyslania";
            this._uiPrzygotujDoWyslania1.Name = "_uiPrzygotujDoWyslania1";
            // 
            // _uiPrzygotujDoWyslania2
            // 
            this._uiPrzygotujDoWyslania2.Key = "_uiPrzygotujDoWyslania";
            this._uiPrzygotujDoWyslania2.Name = "_uiPrzygotujDoWyslania2";
            // 
            // _uiKategorieMenu
            // 
            this._uiKategorieMenu.CommandManager = this.uiCommandManager;
            this._uiKategorieMenu.Key = "_uiKategorieMenu";
            // 
            // _uiZalacznikiMenu
            // 
            this._uiZalacznikiMenu.CommandManager = this.uiCommandManager;
            this._uiZalacznikiMenu.Key = "_uiZalacznikiMenu";
            this._uiZalacznikiMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.False;
            this._uiZalacznikiMenu.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button1.Location = new System.Drawing.Point(588, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "Rozstrzygniecie testy";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _uiEksport
            // 
            this._uiEksport.Key = "_uiEksport";
            this._uiEksport.Name = "_uiEksport";
            this._uiEksport.Text = "Eksportuj dokument do pliku XML";
            // 
            // _uiEksport1
            // 
            this._uiEksport1.Key = "_uiEksport";
            this._uiEksport1.Name = "_uiEksport1";
            // 
            // _uiEksportZaznaczonych1
            // 
            this._uiEksportZaznaczonych1.Key = "_uiEksportZaznaczonych";
            this._uiEksportZaznaczonych1.Name = "_uiEksportZaznaczonych1";
            this._uiEksportZaznaczonych1.Text = "Eksportuj zaznaczone dokumenty do pliku XML";
            // 
            // _uiImport
            // 
            this._uiImport.Key = "_uiImport";
            this._uiImport.Name = "_uiImport";
            this._uiImport.Text = "Importuj dokument z pliku XML";
            // 
            // _uiImport1
            // 
            this._uiImport1.Key = "_uiImport";
            this._uiImport1.Name = "_uiImport1";
            // 
            // _uiEksportZaznaczonych2
            // 
            this._uiEksportZaznaczonych2.Key = "_uiEksportZaznaczonych";
            this._uiEksportZaznaczonych2.Name = "_uiEksportZaznaczonych2";
            // 
            // _uiPodpisElektroniczny
            // 
            this._uiPodpisElektroniczny.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiPodpisElektronicznyWszystkie1,
                    this._uiPodpisElektronicznyZaznaczone1});
            this._uiPodpisElektroniczny.Key = "_uiPodpisElektroniczny";
            this._uiPodpisElektroniczny.Name = "_uiPodpisElektroniczny";
            this._uiPodpisElektroniczny.Text = "Dodaj podpis elektroniczny";
            // 
            // _uiPodpisElektronicznyWszystkie1
            // 
            this._uiPodpisElektronicznyWszystkie1.Key = "_uiPodpisElektronicznyWszystkie";
            this._uiPodpisElektronicznyWszystkie1.Name = "_uiPodpisElektronicznyWszystkie1";
            // 
            // _uiPodpisElektronicznyZaznaczone1
            // 
            this._uiPodpisElektronicznyZaznaczone1.Key = "_uiPodpisElektronicznyZaznaczone";
            this._uiPodpisElektronicznyZaznaczone1.Name = "_uiPodpisElektronicznyZaznaczone1";
            // 
            // _uiPodpisElektronicznyWszystkie
            // 
            this._uiPodpisElektronicznyWszystkie.Key = "_uiPodpisElektronicznyWszystkie";
            this._uiPodpisElektronicznyWszystkie.Name = "_uiPodpisElektronicznyWszystkie";
            this._uiPodpisElektronicznyWszystkie.Text = "Wszystkie dokumenty";
            // 
            // _uiPodpisElektronicznyZaznaczone
            // 
            this._uiPodpisElektronicznyZaznaczone.Key = "_uiPodpisElektronicznyZaznaczone";
            this._uiPodpisElektronicznyZaznaczone.Name = "_uiPodpisElektronicznyZaznaczone";
            this._uiPodpisElektronicznyZaznaczone.Text = "Zaznaczone dokumenty";
            // 
            // _uiWeryfikacjaPodpisu
            // 
            this._uiWeryfikacjaPodpisu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiWszystkieDokumenty1,
                    this.uiZaznaczoneDokumenty1});
            this._uiWeryfikacjaPodpisu.Key = "_uiWeryfikacjaPodpisu";
            this._uiWeryfikacjaPodpisu.Name = "_uiWeryfikacjaPodpisu";
            this._uiWeryfikacjaPodpisu.Text = "Weryfikacja podpisu";
            // 
            // _uiWszystkieDokumenty1
            // 
            this._uiWszystkieDokumenty1.Key = "_uiWszystkieDokumenty";
            this._uiWszystkieDokumenty1.Name = "_uiWszystkieDokumenty1";
            // 
            // uiZaznaczoneDokumenty1
            // 
            this.uiZaznaczoneDokumenty1.Key = "_uiZaznaczoneDokumenty";
            this.uiZaznaczoneDokumenty1.Name = "uiZaznaczoneDokumenty1";
            // 
            // _uiWeryfikacjaPodpisuWszystkie
            // 
            this._uiWeryfikacjaPodpisuWszystkie.Key = "_uiWeryfikacjaPodpisuWszystkie";
            this._uiWeryfikacjaPodpisuWszystkie.Name = "_uiWeryfikacjaPodpisuWszystkie";
            this._uiWeryfikacjaPodpisuWszystkie.Text = "Wszystkie dokumenty";
            // 
            // _uiWeryfikacjaPodpisuZaznaczone
            // 
            this._uiWeryfikacjaPodpisuZaznaczone.Key = "_uiWeryfikacjaPodpisuZaznaczone";
            this._uiWeryfikacjaPodpisuZaznaczone.Name = "_uiWeryfikacjaPodpisuZaznaczone";
            this._uiWeryfikacjaPodpisuZaznaczone.Text = "Zaznaczone dokumenty";
            // 
            // _uiPodpisElektroniczny1
            // 
            this._uiPodpisElektroniczny1.Key = "_uiPodpisElektroniczny";
            this._uiPodpisElektroniczny1.Name = "_uiPodpisElektroniczny1";
            // 
            // _uiWeryfikacjaPodpisu1
            // 
            this._uiWeryfikacjaPodpisu1.Key = "_uiWeryfikacjaPodpisu";
            this._uiWeryfikacjaPodpisu1.Name = "_uiWeryfikacjaPodpisu1";
            // 
            // _uiWeryfikacjaNiezweryfikowanych
            // 
            this._uiWeryfikacjaNiezweryfikowanych.Key = "_uiWeryfikacjaNiezweryfikowanych";
            this._uiWeryfikacjaNiezweryfikowanych.Name = "_uiWeryfikacjaNiezweryfikowanych";
            this._uiWeryfikacjaNiezweryfikowanych.Text = "Weryfikacja podpisow niezweryfikowanych";
            // 
            // _uiWeryfikacjaNiezweryfikowanychZaznaczonych
            // 
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych.Key = "_uiWeryfikacjaNiezweryfikowanychZaznaczonych";
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych.Name = "_uiWeryfikacjaNiezweryfikowanychZaznaczonych";
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych.Text = "Weryfikacja podpisow niezweryfikowanych zaznaczonych";
            // 
            // _uiWszystkieDokumenty
            // 
            this._uiWszystkieDokumenty.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiWeryfikacjaPodpisuWszystkie2,
                    this._uiWeryfikacjaNiezweryfikowanych2});
            this._uiWszystkieDokumenty.Key = "_uiWszystkieDokumenty";
            this._uiWszystkieDokumenty.Name = "_uiWszystkieDokumenty";
            this._uiWszystkieDokumenty.Text = "Wszystkie dokumenty";
            // 
            // _uiWeryfikacjaPodpisuWszystkie2
            // 
            this._uiWeryfikacjaPodpisuWszystkie2.Key = "_uiWeryfikacjaPodpisuWszystkie";
            this._uiWeryfikacjaPodpisuWszystkie2.Name = "_uiWeryfikacjaPodpisuWszystkie2";
            this._uiWeryfikacjaPodpisuWszystkie2.Text = "Wszystkie";
            // 
            // _uiWeryfikacjaNiezweryfikowanych2
            // 
            this._uiWeryfikacjaNiezweryfikowanych2.Key = "_uiWeryfikacjaNiezweryfikowanych";
            this._uiWeryfikacjaNiezweryfikowanych2.Name = "_uiWeryfikacjaNiezweryfikowanych2";
            this._uiWeryfikacjaNiezweryfikowanych2.Text = "Niezweryfikowane";
            // 
            // _uiZaznaczoneDokumenty
            // 
            this._uiZaznaczoneDokumenty.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiWeryfikacjaPodpisuZaznaczone2,
                    this._uiWeryfikacjaNiezweryfikowanychZaznaczonych2});
            this._uiZaznaczoneDokumenty.Key = "_uiZaznaczoneDokumenty";
            this._uiZaznaczoneDokumenty.Name = "_uiZaznaczoneDokumenty";
            this._uiZaznaczoneDokumenty.Text = "Zaznaczone dokumenty";
            // 
            // _uiWeryfikacjaPodpisuZaznaczone2
            // 
            this._uiWeryfikacjaPodpisuZaznaczone2.Key = "_uiWeryfikacjaPodpisuZaznaczone";
            this._uiWeryfikacjaPodpisuZaznaczone2.Name = "_uiWeryfikacjaPodpisuZaznaczone2";
            this._uiWeryfikacjaPodpisuZaznaczone2.Text = "Wszystkie";
            // 
            // _uiWeryfikacjaNiezweryfikowanychZaznaczonych2
            // 
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych2.Key = "_uiWeryfikacjaNiezweryfikowanychZaznaczonych";
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych2.Name = "_uiWeryfikacjaNiezweryfikowanychZaznaczonych2";
            this._uiWeryfikacjaNiezweryfikowanychZaznaczonych2.Text = "Niezweryfikowane";
            // 
            // _UiUStawienieStanuPrawnegoPodpisu
            // 
            this._UiUStawienieStanuPrawnegoPodpisu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiWszystkie1,
                    this._uiZaznaczone1});
            this._UiUStawienieStanuPrawnegoPodpisu.Key = "_UiUStawienieStanuPrawnegoPodpisu";
            this._UiUStawienieStanuPrawnegoPodpisu.Name = "_UiUStawienieStanuPrawnegoPodpisu";
            this._UiUStawienieStanuPrawnegoPodpisu.Text = "Ustawienie stanu prawnego podpisu";
            // 
            // _uiWszystkie1
            // 
            this._uiWszystkie1.Key = "_uiWszystkie";
            this._uiWszystkie1.Name = "_uiWszystkie1";
            // 
            // _uiZaznaczone1
            // 
            this._uiZaznaczone1.Key = "_uiZaznaczone";
            this._uiZaznaczone1.Name = "_uiZaznaczone1";
            // 
            // _uiSPPWiazacyPrawnie
            // 
            this._uiSPPWiazacyPrawnie.Key = "_uiSPPWiazacyPrawnieWszystkie";
            this._uiSPPWiazacyPrawnie.Name = "_uiSPPWiazacyPrawnie";
            this._uiSPPWiazacyPrawnie.Text = "Wiążący prawnie";
            // 
            // _uiSPPNieWiazacyPrawnie
            // 
            this._uiSPPNieWiazacyPrawnie.Key = "_uiSPPNieWiazacyPrawnieWszystkie";
            this._uiSPPNieWiazacyPrawnie.Name = "_uiSPPNieWiazacyPrawnie";
            this._uiSPPNieWiazacyPrawnie.Text = "Nie wiążący prawnie";
            // 
            // _uiSPPNieZdecydowano
            // 
            this._uiSPPNieZdecydowano.Key = "_uiSPPNieZdecydowanoWszystkie";
            this._uiSPPNieZdecydowano.Name = "_uiSPPNieZdecydowano";
            this._uiSPPNieZdecydowano.Text = "Nie zdecydowano";
            // 
            // _UiUStawienieStanuPrawnegoPodpisu1
            // 
            this._UiUStawienieStanuPrawnegoPodpisu1.Key = "_UiUStawienieStanuPrawnegoPodpisu";
            this._UiUStawienieStanuPrawnegoPodpisu1.Name = "_UiUStawienieStanuPrawnegoPodpisu1";
            this._UiUStawienieStanuPrawnegoPodpisu1.Text = "Ustawienie stanu prawnego podpisu";
            // 
            // _uiPodpisElektronicznyWszystkie2
            // 
            this._uiPodpisElektronicznyWszystkie2.Key = "_uiPodpisElektronicznyWszystkie";
            this._uiPodpisElektronicznyWszystkie2.Name = "_uiPodpisElektronicznyWszystkie2";
            // 
            // _uiPodpisElektronicznyZaznaczone2
            // 
            this._uiPodpisElektronicznyZaznaczone2.Key = "_uiPodpisElektronicznyZaznaczone";
            this._uiPodpisElektronicznyZaznaczone2.Name = "_uiPodpisElektronicznyZaznaczone2";
            // 
            // _uiPodpisElektronicznyWszystkie3
            // 
            this._uiPodpisElektronicznyWszystkie3.Key = "_uiPodpisElektronicznyWszystkie";
            this._uiPodpisElektronicznyWszystkie3.Name = "_uiPodpisElektronicznyWszystkie3";
            // 
            // _uiWeryfikacjaPodpisuWszystkie1
            // 
            this._uiWeryfikacjaPodpisuWszystkie1.Key = "_uiWeryfikacjaPodpisuWszystkie";
            this._uiWeryfikacjaPodpisuWszystkie1.Name = "_uiWeryfikacjaPodpisuWszystkie1";
            // 
            // _uiWszystkie
            // 
            this._uiWszystkie.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiSPPWiazacyPrawnie2,
                    this._uiSPPNieWiazacyPrawnie2,
                    this._uiSPPNieZdecydowano2});
            this._uiWszystkie.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this._uiWszystkie.Key = "_uiWszystkie";
            this._uiWszystkie.Name = "_uiWszystkie";
            this._uiWszystkie.Text = "Wszystkie";
            // 
            // _uiSPPWiazacyPrawnie2
            // 
            this._uiSPPWiazacyPrawnie2.Key = "_uiSPPWiazacyPrawnieWszystkie";
            this._uiSPPWiazacyPrawnie2.Name = "_uiSPPWiazacyPrawnie2";
            this._uiSPPWiazacyPrawnie2.Tag = true;
            this._uiSPPWiazacyPrawnie2.TagString = "ALL";
            // 
            // _uiSPPNieWiazacyPrawnie2
            // 
            this._uiSPPNieWiazacyPrawnie2.Key = "_uiSPPNieWiazacyPrawnieWszystkie";
            this._uiSPPNieWiazacyPrawnie2.Name = "_uiSPPNieWiazacyPrawnie2";
            this._uiSPPNieWiazacyPrawnie2.Tag = true;
            this._uiSPPNieWiazacyPrawnie2.TagString = "ALL";
            // 
            // _uiSPPNieZdecydowano2
            // 
            this._uiSPPNieZdecydowano2.Key = "_uiSPPNieZdecydowanoWszystkie";
            this._uiSPPNieZdecydowano2.Name = "_uiSPPNieZdecydowano2";
            this._uiSPPNieZdecydowano2.Tag = true;
            this._uiSPPNieZdecydowano2.TagString = "ALL";
            // 
            // _uiZaznaczone
            // 
            this._uiZaznaczone.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiSPPWiazacyPrawnieZaznaczone1,
                    this._uiSPPNieWiazacyPrawnieZaznaczone1,
                    this._uiSPPNieZdecydowanoZaznaczone1});
            this._uiZaznaczone.Key = "_uiZaznaczone";
            this._uiZaznaczone.Name = "_uiZaznaczone";
            this._uiZaznaczone.Text = "Zaznaczone";
            // 
            // _uiSPPWiazacyPrawnieZaznaczone1
            // 
            this._uiSPPWiazacyPrawnieZaznaczone1.Key = "_uiSPPWiazacyPrawnieZaznaczone";
            this._uiSPPWiazacyPrawnieZaznaczone1.Name = "_uiSPPWiazacyPrawnieZaznaczone1";
            // 
            // _uiSPPNieWiazacyPrawnieZaznaczone1
            // 
            this._uiSPPNieWiazacyPrawnieZaznaczone1.Key = "_uiSPPNieWiazacyPrawnieZaznaczone";
            this._uiSPPNieWiazacyPrawnieZaznaczone1.Name = "_uiSPPNieWiazacyPrawnieZaznaczone1";
            // 
            // _uiSPPNieZdecydowanoZaznaczone1
            // 
            this._uiSPPNieZdecydowanoZaznaczone1.Key = "_uiSPPNieZdecydowanoZaznaczone";
            this._uiSPPNieZdecydowanoZaznaczone1.Name = "_uiSPPNieZdecydowanoZaznaczone1";
            // 
            // _uiSPPWiazacyPrawnieZaznaczone
            // 
            this._uiSPPWiazacyPrawnieZaznaczone.Key = "_uiSPPWiazacyPrawnieZaznaczone";
            this._uiSPPWiazacyPrawnieZaznaczone.Name = "_uiSPPWiazacyPrawnieZaznaczone";
            this._uiSPPWiazacyPrawnieZaznaczone.Text = "Wiążący prawnie";
            // 
            // _uiSPPNieWiazacyPrawnieZaznaczone
            // 
            this._uiSPPNieWiazacyPrawnieZaznaczone.Key = "_uiSPPNieWiazacyPrawnieZaznaczone";
            this._uiSPPNieWiazacyPrawnieZaznaczone.Name = "_uiSPPNieWiazacyPrawnieZaznaczone";
            this._uiSPPNieWiazacyPrawnieZaznaczone.Text = "Nie wiążący prawnie";
            // 
            // _uiSPPNieZdecydowanoZaznaczone
            // 
            this._uiSPPNieZdecydowanoZaznaczone.Key = "_uiSPPNieZdecydowanoZaznaczone";
            this._uiSPPNieZdecydowanoZaznaczone.Name = "_uiSPPNieZdecydowanoZaznaczone";
            this._uiSPPNieZdecydowanoZaznaczone.Text = "Nie zdecydowano";
            // 
            // _uiSprawdzenieSpojnosci
            // 
            this._uiSprawdzenieSpojnosci.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                    this._uiSprawdzenieSpojnosciWszystkie1,
                    this._uiSprawdzenieSpojnosciZaznaczone1});
            this._uiSprawdzenieSpojnosci.Key = "_uiSprawdzenieSpojnosci";
            this._uiSprawdzenieSpojnosci.Name = "_uiSprawdzenieSpojnosci";
            this._uiSprawdzenieSpojnosci.Text = "Sprawdź spójność";
            // 
            // _uiSprawdzenieSpojnosciWszystkie1
            // 
            this._uiSprawdzenieSpojnosciWszystkie1.Key = "_uiSprawdzenieSpojnosciWszystkie";
            this._uiSprawdzenieSpojnosciWszystkie1.Name = "_uiSprawdzenieSpojnosciWszystkie1";
            // 
            // _uiSprawdzenieSpojnosciZaznaczone1
            // 
            this._uiSprawdzenieSpojnosciZaznaczone1.Key = "_uiSprawdzenieSpojnosciZaznaczone";
            this._uiSprawdzenieSpojnosciZaznaczone1.Name = "_uiSprawdzenieSpojnosciZaznaczone1";
            // 
            // _uiSprawdzenieSpojnosciWszystkie
            // 
            this._uiSprawdzenieSpojnosciWszystkie.Key = "_uiSprawdzenieSpojnosciWszystkie";
            this._uiSprawdzenieSpojnosciWszystkie.Name = "_uiSprawdzenieSpojnosciWszystkie";
            this._uiSprawdzenieSpojnosciWszystkie.Text = "Wszystkie";
            // 
            // _uiSprawdzenieSpojnosciZaznaczone
            // 
            this._uiSprawdzenieSpojnosciZaznaczone.Key = "_uiSprawdzenieSpojnosciZaznaczone";
            this._uiSprawdzenieSpojnosciZaznaczone.Name = "_uiSprawdzenieSpojnosciZaznaczone";
            this._uiSprawdzenieSpojnosciZaznaczone.Text = "Zaznaczone";
            // 
            // _uiSprawdzenieSpojnosci1
            // 
            this._uiSprawdzenieSpojnosci1.Key = "_uiSprawdzenieSpojnosci";
            this._uiSprawdzenieSpojnosci1.Name = "_uiSprawdzenieSpojnosci1";
            // 
            // _uiZmianRozstrzygNadz
            // 
            this._uiZmianRozstrzygNadz.Key = "_uiZmianRozstrzygNadz";
            this._uiZmianRozstrzygNadz.Name = "_uiZmianRozstrzygNadz";
            this._uiZmianRozstrzygNadz.Text = "Zmiana rozstrzygnięcia nadzorczego";
            // 
            // _uiZmianRozstrzygNadz1
            // 
            this._uiZmianRozstrzygNadz1.Key = "_uiZmianRozstrzygNadz";
            this._uiZmianRozstrzygNadz1.Name = "_uiZmianRozstrzygNadz1";
            // 
            // ListaDokumentowContent
            // 
            this.Caption = "Lista dokumentów";
            this.CaptionOnTab = "Lista dokumentów";
            this.Controls.Add(this._uiSend);
            this.Controls.Add(this.uiZalacznikiBtn);
            this.Controls.Add(this._uiPrintButton);
            this.Controls.Add(this.explorerBar);
            this.DetailFormClassName = "";
            this.Name = "ListaDokumentowContent";
            this.Size = new System.Drawing.Size(1100, 700);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            this.Controls.SetChildIndex(this._uiWybierzBtn, 0);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.Controls.SetChildIndex(this.uiZamknijButton, 0);
            this.Controls.SetChildIndex(this.uiDodajButton, 0);
            this.Controls.SetChildIndex(this.uiEdytujButton, 0);
            this.Controls.SetChildIndex(this._uiPrintButton, 0);
            this.Controls.SetChildIndex(this.uiZalacznikiBtn, 0);
            this.Controls.SetChildIndex(this.uiUsunButton, 0);
            this.Controls.SetChildIndex(this._uiSend, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).EndInit();
            this.explorerBarContainerControl.ResumeLayout(false);
            this.explorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiKategorieMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiZalacznikiMenu)).EndInit();
            this.ResumeLayout(false);
        }

        public override void Edytuj()
        {
            // Editing needs a selected row; without one an error dialog is raised through the
            // model.
            if (this._lista.SelectedRowGuid != null)
            {
                // A row in the lock table means the document is open elsewhere; only the first
                // lock row is used to find the user whose login goes into the message.
                DataTable dt = ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentu(_lista.SelectedRowGuid.Value);
                if (dt.Rows.Count != 0)
                {
                    Uzytkownik u = new Uzytkownik(new BlokadaDokumentu((Guid)dt.Rows[0][DBWrapper.NameFactory.ad_Blokada.ID]).UzytkownikID);
                    String komunikat = String.Format("Dokument jest obecnie edytowany na innej stacji przez użytkownika o loginie {0}, spróbuj za chwilę lub skontaktuj się z administratorem.", u.Login);
                    _lista.onDomainDialog(komunikat, DomainDialog.MessageType.ERROR);
                }
                else
                {
                    // Without a lock, the model's Edytuj result is opened in the object viewer;
                    // the second argument is passed as true.
                    BestiaObjectViewer.DisplayObject((AbstractDomainClass)_lista.Edytuj(_lista.SelectedRowGuid.Value,true), this);
                }
            }
            else
            {
                _lista.onDomainDialog("Nie zaznaczono żadnego dokumentu !", DomainDialog.MessageType.ERROR);
            }
        }

        /// <summary>
        /// Attached in inicjalizuj; it does nothing, so closing is never cancelled here.
        /// </summary>
        private void ListaDokumentowContent_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void _uiSend_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the send call, whose result is ignored here; if Wyslij
            // throws, the reset on the last line does not run.
            Cursor = Cursors.WaitCursor;
            this._lista.Wyslij(true);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Obsluga komend z gornego menu oraz menu podrecznego.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CommandClick(object sender, CommandEventArgs e)
        {
            // This empty parameter set is passed only to DisplayReport for "TypDokumentu"
            // attachment reports.
            SimpleParameterCollection sp = new SimpleParameterCollection();
            // The key's first part picks the case, e.g. "_uiEdytujZalacznik,<id>" gives
            // "_uiEdytujZalacznik" with the ID in arguments[1]. Keys that match no case, such as
            // the parent commands, reach default and do nothing.
            string[] arguments = e.Command.Key.Split(',');
            switch (arguments[0])
            {
                #region _uiPrzygotujDoWyslania
                case "_uiPrzygotujDoWyslania":
                    {
                        Model.Komunikacja.PaczkaKomunikacyjna[] paczki = null;
                        // A key with one part is the top-level send command and sends directly; a
                        // creator entry carries the creator's text in part 1.
                        if (e.Command.Key.Split(',').Length == 1)
                        {
                            paczki = _lista.Wyslij(true);
                        }
                        else
                        {
                            paczki = _lista.WykonajKreatorPrzygotujDoWyslania(e.Command.Key.Split(',')[1]);
                        }

                        if (paczki != null)
                        {
                            // A single package is opened when the helper allows preparing
                            // documents; several packages, or preparation not being allowed, give
                            // an information message instead. A null result shows nothing.
                            if (Model.Common.SubSystemFactory.Concrete.MakeWysylkaHelper().DostepnePrzygotowanieDoWyslaniaDokumentow && paczki.Length == 1)
                            {
                                BestiaObjectViewer.DisplayObject(paczki[0], this);
                            }
                            else
                            {
                                this.DomainDialogE(this, new DomainDialogEventArgs("Dokumenty zostały umieszczone w skrzynce roboczej.", DomainDialog.MessageType.INFORMATION));
                            }
                        }
                    } break;
                #endregion
                #region _uiPodgladDokumentu
                case "_uiPodgladDokumentu":
                    // Part 1 is the report name; a case-sensitive "pdf" anywhere in it picks the
                    // PDF view, so "Zestawienie pdf" opens as PDF and "Zestawienie PDF" does not.
                    // The TagString must parse as a Guid, or the constructor throws
                    // FormatException.
                    if (e.Command.Key.Split(',')[1].Contains("pdf"))
                    {
                        BestiaObjectViewer.DisplayObject(_lista.Wybrany, this, new System.Guid(e.Command.TagString), ViewType.WydrukPdf);
                    }
                    else
                    {
                        BestiaObjectViewer.DisplayObject(_lista.Wybrany, this, new System.Guid(e.Command.TagString));
                    }
                    break;
                #endregion
                #region _uiPodgladZalacznika
                case "_uiPodgladZalacznika":
                    {
                        // Parents that have several reports carry no TagString and fall through
                        // without action.
                        if (e.Command.TagString != null
                            && !e.Command.TagString.Equals(String.Empty))
                        {
                            Model.Uchwaly.Zalacznik zal = _lista.podajZalacznik(new Guid(e.Command.Key.Split(',')[1]));
                            // The preview opens only if the attachment passes its check before
                            // printing; the attachment is closed afterwards in either case.
                            if (zal.SprawdzenieBledowPrzedPodglademWydruku())
                            {
                                // A tag with a comma comes from a "Label|Extra" report name; only
                                // the suffix "TypDokumentu" opens anything, using the GUID before
                                // the comma, and other suffixes do nothing.
                                if (e.Command.TagString != null && e.Command.TagString.Split(',').Length > 1)
                                {
                                    if (e.Command.TagString.Split(',')[1] == "TypDokumentu")
                                    {
                                        BestiaObjectViewer.DisplayReport(this, new Guid(e.Command.TagString.Split(',')[0]), sp);
                                    }
                                }
                                else
                                {
                                    BestiaObjectViewer.DisplayObject(zal, this, new System.Guid(e.Command.TagString));
                                }
                            }
                            zal.Close();
                        }

                    }
                    break;
                #endregion
                #region _uiEdytujZalacznik
                case "_uiEdytujZalacznik":
                    {
                        // Same lock check as Edytuj, but for a document and attachment pair.
                        // SelectedRowGuid.Value requires a selected row, and throws when there is
                        // none.
                        DataTable dt = ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(_lista.SelectedRowGuid.Value, new Guid(e.Command.Key.Split(',')[1]));
                        if (dt.Rows.Count != 0)
                        {
                            Uzytkownik u = new Uzytkownik(new BlokadaDokumentu((Guid)dt.Rows[0][DBWrapper.NameFactory.ad_Blokada.ID]).UzytkownikID);
                            String komunikat = String.Format("Dokument jest obecnie edytowany na innej stacji przez użytkownika o loginie {0}, spróbuj za chwilę lub skontaktuj się z administratorem.", u.Login);
                            _lista.onDomainDialog(komunikat, DomainDialog.MessageType.ERROR);
                        }
                        else
                        {
                            BestiaObjectViewer.DisplayObject(_lista.podajZalacznik(new Guid(e.Command.Key.Split(',')[1])), this);
                        }
                    }
                    break;
                #endregion
                #region _uiOtworz1 - edytuj
                case "_uiOtworz1":
                    {
                        // The "Właściwości dokumentu" entry added in inicjalizuj ends up here.
                        Edytuj();
                    }
                    break;
                #endregion
                #region _uiNowy
                case "_uiNowy":
                    {
                        // The top-level _uiNowy key has one part and is ignored; generated entries
                        // pass the category ID and the code part, which may be empty, to
                        // _lista.Dodaj.
                        if (e.Command.Key.Split(',').Length > 1)
                            BestiaObjectViewer.DisplayObject(_lista.Dodaj(new System.Guid(e.Command.Key.Split(',')[1]), e.Command.Key.Split(',')[2]), this);
                    }
                    break;
                #endregion
                #region _uiEksport
                case "_uiEksport":
                    {
                        SaveFileDialog sav = new SaveFileDialog();
                        sav.Title = "Zapisz jako";
                        sav.OverwritePrompt = true;
                        sav.DefaultExt = ".xml";
                        sav.Filter = "Pliki xml|*.xml";
                        sav.FileName = _lista.PodpowiedzNazwePliku();
                        // An empty file name is also rejected, even after OK.
                        if (System.Windows.Forms.DialogResult.OK == sav.ShowDialog() && sav.FileName != String.Empty)
                        {
                            // Pending messages are processed first, so the window is redrawn after
                            // the dialog closes and before the export blocks the UI thread.
                            System.Windows.Forms.Application.DoEvents();
                            this.Cursor = Cursors.WaitCursor;
                            this._lista.Eksportuj(sav.FileName);
                            this.Cursor = Cursors.Default;
                        }
                    }
                    break;
                #endregion
                case "_uiEksportZaznaczonych":
                    {
                        // Exporting the selected documents asks for a folder rather than a file
                        // name, because the model writes more than one document.
                        FolderBrowserDialog f = new FolderBrowserDialog();
                        f.Description = "Zapisz w";
                        f.ShowNewFolderButton = true;
                        if (f.ShowDialog() == DialogResult.OK && !f.SelectedPath.Equals(String.Empty))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            this.Cursor = Cursors.WaitCursor;
                            _lista.EksportujZaznaczone(f.SelectedPath);
                            this.Cursor = Cursors.Default;
                        }
                    }
                    break;
                #region _uiPodpisElektronicznyWszystkie
                case "_uiPodpisElektronicznyWszystkie":
                    {
                        // A null row set means all documents; the selected-rows case below passes
                        // uiGrid.SelectedDataRows. Both start with an empty document list, and the
                        // signature grid is reloaded afterwards.
                        _lista.AddSignature(null,new List<Dokument>());
                        WyswietlPodpisyWybranegoWiersza(true);
                    }
                    break;
                #endregion
                #region _uiPodpisElektronicznyZaznaczone
                case "_uiPodpisElektronicznyZaznaczone":
                    {
                        _lista.AddSignature(uiGrid.SelectedDataRows,new List<Dokument>());
                        WyswietlPodpisyWybranegoWiersza(true);
                    }
                    break;
                #endregion
                #region _uiWeryfikacjaPodpisuWszystkie
                case "_uiWeryfikacjaPodpisuWszystkie":
                    {
                        // VerifySignatures takes rows (null meaning all) and an only-unverified
                        // flag: false here and in the selected case, true in the two
                        // "Niezweryfikowane" cases.
                        _lista.VerifySignatures(null, false);
                        WyswietlPodpisyWybranegoWiersza(true);
                    }
                    break;
                #endregion
                #region _uiWeryfikacjaPodpisuZaznaczone
                case "_uiWeryfikacjaPodpisuZaznaczone":
                    {
                        _lista.VerifySignatures(uiGrid.SelectedDataRows, false);
                        WyswietlPodpisyWybranegoWiersza(true);
                    }
                    break;
                #endregion
                #region _uiWeryfikacjaNiezweryfikowanych
                case "_uiWeryfikacjaNiezweryfikowanych":
                    {
                        _lista.VerifySignatures(null, true);
                        WyswietlPodpisyWybranegoWiersza(true);
                    }
                    break;
                #endregion
                #region _uiWeryfikacjaNiezweryfikowanychZaznaczonych
                case "_uiWeryfikacjaNiezweryfikowanychZaznaczonych":
                    {
                        _lista.VerifySignatures(uiGrid.SelectedDataRows, true);
                        WyswietlPodpisyWybranegoWiersza(true);
                    }
                    break;
                #endregion
                #region _UiUStawienieStanuPrawnegoPodpisu
                //Stan prawny podpisu wszystkie
                case "_uiSPPWiazacyPrawnieWszystkie":
                    {
                        // Arguments are (all documents, legal state): true means binding, false
                        // means not binding, null means undecided; the "Zaznaczone" keys pass
                        // false as the first argument.
                        UstawStanPrawnyPodpisu(true, true);
                    }
                    break;
                case "_uiSPPNieWiazacyPrawnieWszystkie":
                    {
                        UstawStanPrawnyPodpisu(true, false);
                    }
                    break;
                case "_uiSPPNieZdecydowanoWszystkie":
                    {
                        UstawStanPrawnyPodpisu(true, null);
                    }
                    break;
                //Stan prawny podpisu zaznaczone
                case "_uiSPPWiazacyPrawnieZaznaczone":
                    {
                        UstawStanPrawnyPodpisu(false, true);
                    }
                    break;
                case "_uiSPPNieWiazacyPrawnieZaznaczone":
                    {
                        UstawStanPrawnyPodpisu(false, false);
                    }
                    break;
                case "_uiSPPNieZdecydowanoZaznaczone":
                    {
                        UstawStanPrawnyPodpisu(false, null);
                    }
                    break;
                #endregion
                #region _uiSprawdzenieSpojnosciWszystkie
                case "_uiSprawdzenieSpojnosciWszystkie":
                    {
                        // true checks every row of the model table, false only the rows selected
                        // in the grid.
                        SprawdzSpojnosc(true);
                    }
                    break;
                #endregion
                #region _uiSprawdzenieSpojnosciZaznaczone
                case "_uiSprawdzenieSpojnosciZaznaczone":
                    {
                        SprawdzSpojnosc(false);
                    }
                    break;
                #endregion
                #region _uiZmianRozstrzygNadz
                case "_uiZmianRozstrzygNadz":
                    {
                        // The model builds the update object from itself, and the viewer opens the
                        // result.
                        BestiaObjectViewer.DisplayObject(_lista.UaktualnijDaneRozsztygniecieNadzorcze(_lista), this);
                    }
                    break;
                #endregion
                #region _uiImport
                case "_uiImport":
                    {
                        OpenFileDialog op = new OpenFileDialog();
                        op.CheckFileExists = true;
                        op.Title = "Wskaż plik z pozycjami";
                        op.Filter = "Pliki xml|*.xml|Wszystkie pliki|*.*";
                        // The dialog result is not read; a cancelled dialog leaves FileName empty,
                        // and the test below skips the import.
                        op.ShowDialog();
                        if (op.FileName != String.Empty)
                        {
                            // The import runs with false as its second argument, and then the
                            // signature grid is reloaded for the selected row.
                            _lista.Importuj(op.FileName, false);
                            WyswietlPodpisyWybranegoWiersza(true);
                        }
                    }
                    break;
                #endregion
                default:
                    {
                    }
                    break;
            }
        }
        
        protected void ListaDokumentowContent_PodpisyGrid_ColumnButtonClick(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Only the columns set up by _ustawWlasciwosciKolumnySzcegolowWeryfikacji have
            // buttons; the details come from the current row's "Info" cell.
            if (e.Column.DataMember.ToString().EndsWith("StatusWeryfikacji"))
            {
                object info = e.Column.GridEX.GetRow().Cells["Info"].Value;
                // A null Info is replaced by String.Empty, which the following check skips; other
                // values are passed as text to the details form, with full-version mode always on.
                if (info == null) info = String.Empty;

                bool wPelnejWersji = true; 

                if (info != (object)String.Empty)
                {
                    SzczegolyWeryfikacjiPodpisuForm dialogInfoOStatusieWeryfikacji = new SzczegolyWeryfikacjiPodpisuForm(info.ToString(), wPelnejWersji);
                    dialogInfoOStatusieWeryfikacji.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Na podstawie przesyłanych eventów uaktualnia widoczność menu
        /// </summary>
        private void ListaDokumentowContent_EdytowalneZalacznikiChanged(object sender, EventArgs e)
        {
            // Paged lists return at once and their menus are left as they are.
            if (((Model.UchwalyWPF.ListaDokumentowWPF)_lista).RodzajListy == RodzajListy.Stronicowana) return; //Nie ma uaktualniania menu dla listy nadkategoriowej gdyż nie ma wogóle załączników
            //Załączniki
            foreach (Janus.Windows.UI.CommandBars.UICommand cmd in this.uiCommandManager.Commands["_uiOtworz"].Commands) cmd.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // Everything under _uiOtworz, _uiDrukuj and the attachment menu is hidden first,
            // except the "Stan budżetu" parent, whose children are hidden on the next line; what
            // is allowed is then shown again below.
            foreach (Janus.Windows.UI.CommandBars.UICommand cmd in this.uiCommandManager.Commands["_uiDrukuj"].Commands) { if (cmd.Key != "_uiPodgladStanuBudzetu") cmd.Visible = Janus.Windows.UI.InheritableBoolean.False; }
            if (this.uiCommandManager.Commands["_uiDrukuj"].Commands.Contains("_uiPodgladStanuBudzetu")) foreach (Janus.Windows.UI.CommandBars.UICommand cmd in this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Commands) cmd.Visible = Janus.Windows.UI.InheritableBoolean.False;
            foreach (Janus.Windows.UI.CommandBars.UICommand cmd in _uiZalacznikiMenu.Commands) cmd.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // The properties entry is always shown again after the blanket hide.
            if (this.uiCommandManager.Commands["_uiOtworz"].Commands.Contains("_uiOtworz1")) this.uiCommandManager.Commands["_uiOtworz"].Commands["_uiOtworz1"].Visible = Janus.Windows.UI.InheritableBoolean.True;
            try
            {
                Dokument dok = _lista.Wybrany;
                // Printing is enabled only when at least one attachment of the selection can be
                // edited.
                if (_lista.EdytowalneZalaczniki.Count > 0)
                {
                    this.uiCommandManager.Commands["_uiDrukuj"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
                    this.uiCommandManager.Commands["_uiDrukuj"].ToolTipText = "Wyświetla podgląd wydruku załączników do dokumentu";
                }
                else
                {
                    this.uiCommandManager.Commands["_uiDrukuj"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
                }
                
                //Uaktualniamy raportu dla dokumentu (Tworzymy nowa, widoczna liste z raportami lub ukrywamy)
                UtworzListeRaportowDokumentu();

                // The edit and preview commands are looked up by attachment ID, so every editable
                // attachment is expected to appear in _lista.Zalaczniki, from which inicjalizuj
                // created the commands. A failed lookup throws into the catch below.
                foreach (DataRowView drv in _lista.EdytowalneZalaczniki)
                {
                    //Uaktualniamy raportu dla zalaczników (Tworzymy nowa, widoczna liste z raportami lub ukrywamy)
                    if (dok.CzyNadkategoriaWPF || dok.CzyNadkategoriaSymulacjaWPF)
                    {
                        // For document groups the attachment's report list is rebuilt for the
                        // document's own date and tag: the old parent is cleared and removed, and
                        // a new one is created with the same key.
                        if (this.uiCommandManager.Commands["_uiDrukuj"].Commands.Contains("_uiPodgladZalacznika," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString()))
                        {
                            UICommand cmd = this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladZalacznika," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString()];
                            DataView dv = BestiaObjectViewer.AvailableReports(Model.Uchwaly.Zalacznik.PodajNazweKlasy((Guid)drv[DBWrapper.NameFactory.ad_Slownik.ID]),((Dokument)dok).DataWejscia, dok.Tag);
                            cmd.Commands.Clear();
                            this.uiCommandManager.Commands["_uiDrukuj"].Commands.Remove(cmd);
                            this.UtworzListeRaportowZalacznika(dv, drv, this.uiCommandManager.Commands["_uiDrukuj"],  "_uiPodgladZalacznika");
                        
                            // Clearing the "Stan budżetu" children means the Contains check
                            // further down finds no entries, so that parent stays hidden for the
                            // rest of this call.
                            cmd = this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"];
                            cmd.Commands.Clear();
                        }
                        else
                        {
                            DataView dv = BestiaObjectViewer.AvailableReports(Model.Uchwaly.Zalacznik.PodajNazweKlasy((Guid)drv[DBWrapper.NameFactory.ad_Slownik.ID]), ((Dokument)dok).DataWejscia, dok.Tag);
                            this.UtworzListeRaportowZalacznika(dv, drv, this.uiCommandManager.Commands["_uiDrukuj"],  "_uiPodgladZalacznika");
                        }
                    }

                    // The preview parent exists only if reports were found, so it is checked
                    // first; the edit entries are shown without a check.
                    if (this.uiCommandManager.Commands["_uiDrukuj"].Commands.Contains("_uiPodgladZalacznika," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString())) this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladZalacznika," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
                    this.uiCommandManager.Commands["_uiOtworz"].Commands["_uiEdytujZalacznik," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
                    _uiZalacznikiMenu.Commands["_uiEdytujZalacznik," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
                }
                // The "Stan budżetu" parent is hidden here and shown again only if one of its
                // children is found for an attachment in ZalacznikiDlaStanuBudzetu.
                this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Visible = Janus.Windows.UI.InheritableBoolean.False;

                //Dodaje do paska stan budzetu
                if (_lista.ZalacznikiDlaStanuBudzetu != null)
                {
                    foreach (DataRowView drv in _lista.ZalacznikiDlaStanuBudzetu)
                    {
                        if (this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Commands.Contains("_uiPodgladZalacznikaStanBudzetu," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString()))
                        {
                            this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Commands["_uiPodgladZalacznikaStanBudzetu," + drv[DBWrapper.NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
                            this.uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Visible = Janus.Windows.UI.InheritableBoolean.True;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the rebuild are only written to the console, so the menus can stay
                // partly hidden.
                Console.Write(ex);
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Does the same as the _uiZmianRozstrzygNadz command in CommandClick.
            BestiaObjectViewer.DisplayObject(_lista.UaktualnijDaneRozsztygniecieNadzorcze(_lista), this);
        }

        /// <summary>
        /// Sprawdz spójność dokumentu planistycznego
        /// </summary>
        /// <param name="wszystkie">Zaznacz wszystkie dokumetny, czy tylko zaznaczone</param>
        private void SprawdzSpojnosc(bool wszystkie)
        {
            DataRow[] dokumenty = null;
            if (wszystkie)
            {
                //Zaznaczamy wszystkie dokumenty
                dokumenty = new DataRow[_lista.Tabela.Rows.Count];
                // "All" copies every row of the model table into an array, in table order;
                // otherwise the grid's selected rows are used.
                for (int i = 0; i < _lista.Tabela.Rows.Count; i++) dokumenty[i] = _lista.Tabela.Rows[i];
            }
            else
            {
                dokumenty = uiGrid.SelectedDataRows;
            }

            // Pending messages are processed before the wait cursor and the blocking check; if the
            // check throws, the cursor is not reset.
            System.Windows.Forms.Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            _lista.SprawdzSpojnosc(dokumenty);

            this.Cursor = Cursors.Default;
        }

        private void ZmienRozstrzygniecieNadzorczne(bool wszystkie)
        {
            DataRow[] dokumenty = null;
            if (wszystkie)
            {
                //Zaznaczamy wszystkie dokumenty
                dokumenty = new DataRow[_lista.Tabela.Rows.Count];
                for (int i = 0; i < _lista.Tabela.Rows.Count; i++) dokumenty[i] = _lista.Tabela.Rows[i];
            }
            else
            {
                dokumenty = uiGrid.SelectedDataRows;
            }
            
            System.Windows.Forms.Application.DoEvents();
            BestiaObjectViewer.DisplayObject(_lista.UaktualnijDaneRozsztygniecieNadzorcze(_lista), this);
        }
        /// <summary>
        /// Ustaw stan prawny podpisu dokumentu planistycznego
        /// </summary>
        /// <param name="wszystkie">Zaznacz wszystkie dokumetny, czy tylko zaznaczone</param>
        /// <param name="stan">Stan prawny podpisu</param>
        private void UstawStanPrawnyPodpisu(bool wszystkie, Object stan)
        {
            DataRow[] dokumenty = null;
            if (wszystkie)
            {
                //Zaznaczamy wszystkie dokumenty
                dokumenty = new DataRow[_lista.Tabela.Rows.Count];
                for (int i = 0; i < _lista.Tabela.Rows.Count; i++) dokumenty[i] = _lista.Tabela.Rows[i];
            }
            else
            {
                dokumenty = uiGrid.SelectedDataRows;
            }

            System.Windows.Forms.Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            // stan arrives as true, false or null from the six legal-state commands in
            // CommandClick and is passed on unchanged.
            _lista.UstawStanPrawnyPodpisu(dokumenty, stan);
            
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wyświetla w polu podpisów aktualną listę podpisów wybranego dokumentu
        /// </summary>
        private void WyswietlPodpisyWybranegoWiersza(bool refresh)
        {
            // Does nothing without a selected row or row ID; otherwise a fresh Dokument is loaded
            // from the ID on every call.
            if (_lista.SelectedRow != null)
            {
                Guid? dokumentID = _lista.SelectedRowGuid;
                if (dokumentID != null)
                {
                    Dokument dok = new Dokument(dokumentID.Value);
                    if (refresh)
                    {
                        // ListaPodpisow is set to null before it is read back, which is how a
                        // refresh is asked for here; every call in this file passes true.
                        dok.ListaPodpisow = null;
                    }
                    uiPodpisyGrid.SetDataSource("", dok.ListaPodpisow, false);
                }
            }
        }

        private void _ustawWlasciwosciKolumnySzcegolowWeryfikacji(Janus.Windows.GridEX.GridEX grid)
        {
            foreach (Janus.Windows.GridEX.GridEXColumn kol in grid.RootTable.Columns)
            {
                // Every column gets its caption as header tooltip, so headers that are cut off can
                // still be read.
                kol.HeaderToolTip = kol.Caption;
                
                // Status columns become read-only, fixed buttons with an ellipsis that is always
                // shown; clicking one raises ColumnButtonClick, which opens the verification
                // details.
                if (kol.DataMember.ToString().EndsWith("StatusWeryfikacji"))
                {
                    kol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    kol.AllowDrag = false;
                    kol.AllowSize = false;
                    kol.AllowSort = false;

                    kol.ButtonStyle = Janus.Windows.GridEX.ButtonStyle.Ellipsis;
                    kol.ButtonDisplayMode = Janus.Windows.GridEX.CellButtonDisplayMode.Always;
                }
            }
        }

        private void UiGrid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Rows without a data row, such as group or total rows, are left as they are.
            if (e.Row.DataRow == null) return;
            Janus.Windows.GridEX.GridEXRow row = e.Row;

            // For JST units an unconfirmed document row gets the "FormatStyleNiepotwierdzone"
            // style. The cell must hold a bool, because a DBNull value fails the cast.
            if ((Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST) &&
                !((bool)row.Cells[DBWrapper.NameFactory.uch_Plan.Potwierdzony].Value))
            {
                row.RowStyle = uiGrid.FormatStyles["FormatStyleNiepotwierdzone"];
            }
        }
    }
}
