/*
 * Shows one budget attachment's positions in an editor with a command bar and menus for
 * verification, wizards, duplicate-position handling, XML export/import and dictionary lists. The
 * constructor reads the element's flags and the user's options into the check state of the
 * commands, and subscribes to the document's verifier events. CommandClick dispatches on the part
 * of a command key before the first comma and writes each choice back to the element or to the
 * positions viewer. When verification finishes, the viewer is redrawn to show errors, and Dispose
 * removes the event handlers the constructor added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Widok.Common;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using InheritableBoolean = Janus.Windows.UI.InheritableBoolean;
using Model.Enums;
using Model.RVO;
using Model.Uchwaly;
using Resources;
using DBWrapper;


namespace Widok.Uchwaly
{
    /// <summary>
    /// Opis szczegółów elementu.
    /// </summary>
    public class ZalacznikContent : BestiaDetailedContentUI
    {
        /// <summary>
        /// Must be assigned through BasePozycjeViewer before the delete, repeat-classification or
        /// error-refresh paths run, since they use it without a null check.
        /// </summary>
        private Widok.Uchwaly.Controls.PozycjeViewer basePozycjeViewer;
        /// <summary>
        /// Filled with the verifier's errors in Dokument_WeryfikatorLoaded, but only while it has
        /// no data source yet.
        /// </summary>
        protected BestiaBledyGrid baseBledyGrid;
        /// <summary>
        /// Each command below exists once in uiCommandManager and again as numbered copies on bars
        /// and menus, all sharing one Key, so the lookups by key in this class reach every
        /// placement.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikuj;
        private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikacjaOnLine;
        private Janus.Windows.UI.CommandBars.UICommand _uiZastepujWartosci;
        private Janus.Windows.UI.CommandBars.UICommand _uiDodawajWartosci;
        private Janus.Windows.UI.CommandBars.UICommand _uiNiePozwalaj;
        private Janus.Windows.UI.CommandBars.UICommand _uiKreatory;
        private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikuj1;
        private Janus.Windows.UI.CommandBars.UICommand _uiKreatory1;
        private Janus.Windows.UI.CommandBars.UICommand _uiPokazPoprzednie;
        private Janus.Windows.UI.CommandBars.UICommand _uiUsunPozycje;
        private Janus.Windows.UI.CommandBars.UICommand _uiUsunPozycje1;
        private Janus.Windows.UI.CommandBars.UICommand _uiPokazPoprzednie1;
        private Janus.Windows.UI.CommandBars.UICommand _uiUsunPozycje2;
        private Janus.Windows.UI.CommandBars.UICommand _uiKreatory2;
        private Janus.Windows.UI.CommandBars.UICommand _uiZachowanieDlaPowtarzajacych1;
        private Janus.Windows.UI.CommandBars.UICommand _uiZastepujWartosci1;
        private Janus.Windows.UI.CommandBars.UICommand _uiDodawajWartosci1;
        private Janus.Windows.UI.CommandBars.UICommand _uiNiePozwalaj1;
        private Janus.Windows.UI.CommandBars.UICommand _uiPowtarzajKlasyfikacje;
        private Janus.Windows.UI.CommandBars.UICommand _uiZachowanieDlaPowtarzajacych;
        private Janus.Windows.UI.CommandBars.UICommand _uiEksport;
        private Janus.Windows.UI.CommandBars.UICommand _uiEksport1;
        private Janus.Windows.UI.CommandBars.UICommand _uiImportuj1;
        private Janus.Windows.UI.CommandBars.UICommand _uiImport;
        private Janus.Windows.UI.CommandBars.UICommand _uiSlowniki;
        private Janus.Windows.UI.CommandBars.UICommand _uiSlowniki1;
        private Janus.Windows.UI.CommandBars.UICommand _uiProgramyInwestycyjne;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaInwestycyjne;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaBiezace;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaDochodowe;
        private Janus.Windows.UI.CommandBars.UICommand _uiZrodlaPrzychodowRozchodow;
        private Janus.Windows.UI.CommandBars.UICommand _uiProgramyInwestycyjne1;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaInwestycyjne1;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaBiezace1;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaDochodowe1;
        private Janus.Windows.UI.CommandBars.UICommand _uiZrodlaPrzychodowRozchodow1;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaWydatkowe1;
        private Janus.Windows.UI.CommandBars.UICommand _uiZadaniaWydatkowe;
        private Janus.Windows.UI.CommandBars.UICommand _uiPowtarzajKlasyfikacje1;
        /// <summary>
        /// Obsługuje pozycje w załączniku.
        /// </summary>
        /// <returns>
        /// PozycjeViewer
        /// </returns>
        public Widok.Uchwaly.Controls.PozycjeViewer BasePozycjeViewer
        {
            get { return basePozycjeViewer; }
            set
            {
                // Null is accepted; the user's repeat-classification option is copied only to a
                // real viewer, and again on every reassignment.
                basePozycjeViewer = value;
                if (basePozycjeViewer != null)
                    basePozycjeViewer.PopowiadajWartosciDomyslne = ACL.Manager.OpcjeUzytkownika.PowtarzajKlasyfikacje;

            }
        }

        /// <summary>
        /// Konstruktor formatki elementów.
        /// </summary>
        public ZalacznikContent()
            : base()
        {
            // Used where no element is supplied; Dispose's null check on _element covers this
            // path.
            this.InitializeComponent();
        }

        /// <summary>
        /// Konstruktor formatki.
        /// </summary>
        public ZalacznikContent(Model.Uchwaly.Pozycje pozycje, AbstractContent parent)
            : base(pozycje, parent)
        {
            this.InitializeComponent();
            // The element is read both as Zalacznik and as Pozycje in this class, so it must
            // satisfy both casts or the constructor throws.
            Caption = pozycje.Dokument.NazwaDlaUzytkownika + " - " + pozycje.Nazwa;
            CaptionOnTab = pozycje.Nazwa;
            try
            {
                // If the verifier already exists, subscribe now; otherwise the WeryfikatorLoaded
                // handler added below subscribes once it is loaded.
                if (((Zalacznik)_element).Dokument.WeryfikatorZaladowany)
                    ((Zalacznik)_element).Dokument.Weryfikator.PoWeryfikacji += new EventHandler(Weryfikator_PoWeryfikacji);

              
                uiCommandManager.Commands["_uiWeryfikuj"].Icon = IconManager.GetIcon("weryfikuj.ico");
                uiCommandManager.Commands["_uiKreatory"].Icon = IconManager.GetIcon("kreator.ico");
                uiCommandManager.Commands["_uiUsunPozycje"].Icon = IconManager.GetIcon("usun_wiersz.ico");
                
                uiCommandManager.Commands["_uiSlowniki"].Icon = IconManager.GetIcon("slownik.ico");

                ((Zalacznik)_element).Dokument.WeryfikatorLoaded += new EventHandler(Dokument_WeryfikatorLoaded);


                //Wypełniamy menu kreatorów
                foreach (AbstractKreator abstractKreator in ((Zalacznik)_element).Kreatory)
                {
                    // The key packs the wizard's ToString after a comma, e.g. "_uiKreator,X";
                    // CommandClick splits it back into "_uiKreator" and "X".
                    uiCommandManager.Commands["_uiKreatory"].Commands.Add(new UICommand("_uiKreator," + abstractKreator.ToString(), abstractKreator.PodajNazwe()));
                }

                //jezeli element nie moze byc edytowony wylaczamy funkcjonalnosc
                if (((Zalacznik)_element).AllowEdit == false)
                {
                    // A read-only element loses wizards, import and deletion; the else branch
                    // turns them back on explicitly.
                    uiCommandManager.Commands["_uiKreatory"].Enabled = InheritableBoolean.False;
                    uiCommandManager.Commands["_uiImport"].Enabled = InheritableBoolean.False;
                    uiCommandManager.Commands["_uiUsunPozycje"].Enabled = InheritableBoolean.False;
                }
                else
                {
                    uiCommandManager.Commands["_uiKreatory"].Enabled = InheritableBoolean.True;
                    uiCommandManager.Commands["_uiImport"].Enabled = InheritableBoolean.True;
                    uiCommandManager.Commands["_uiUsunPozycje"].Enabled = InheritableBoolean.True;
                }

                uiCommandManager.Commands["_uiPokazPoprzednie"].IsChecked = ((Pozycje)_element).PokazujPoprzednie;
                uiCommandManager.Commands["_uiPowtarzajKlasyfikacje"].IsChecked = ACL.Manager.OpcjeUzytkownika.PowtarzajKlasyfikacje;

                // The three checks act as one radio group. If both flags are true, this block
                // checks Dodawaj, the next block overrides it to Zastepuj, and the third is
                // skipped, so Zastepuj wins.
                if (((Pozycje)_element).DodawajTeSamePozycje)
                {
                    uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = true;
                    uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = false;
                }
                if (((Pozycje)_element).ZastepujTeSamePozycje)
                {
                    uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = true;
                    uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = false;
                }
                if (!((Pozycje)_element).DodawajTeSamePozycje && !((Pozycje)_element).ZastepujTeSamePozycje)
                {
                    uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = false;
                    uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = true;
                }

                // Export, import and five of the dictionary commands are hidden;
                // _uiZadaniaWydatkowe is not hidden here and stays visible.
                uiCommandManager.Commands["_uiEksport"].IsVisible = false;
                uiCommandManager.Commands["_uiImport"].IsVisible = false;

                uiCommandManager.Commands["_uiProgramyInwestycyjne"].IsVisible = false;
                uiCommandManager.Commands["_uiZadaniaInwestycyjne"].IsVisible = false;
                uiCommandManager.Commands["_uiZadaniaBiezace"].IsVisible = false;
                uiCommandManager.Commands["_uiZadaniaDochodowe"].IsVisible = false;
                uiCommandManager.Commands["_uiZrodlaPrzychodowRozchodow"].IsVisible = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            PrzypiszKlawiszF1(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are removed from the document only when disposing managed state and an
            // element exists; PoWeryfikacji is detached only if the verifier is loaded, matching
            // how it was attached.
            if (disposing && _element != null)
            {
                ((Zalacznik)_element).Dokument.WeryfikatorLoaded -= new EventHandler(Dokument_WeryfikatorLoaded);
                if (((Zalacznik)_element).Dokument.WeryfikatorZaladowany)
                    ((Zalacznik)_element).Dokument.Weryfikator.PoWeryfikacji -= new EventHandler(Weryfikator_PoWeryfikacji);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: it builds the command objects, places numbered copies on
        /// uiCommandBar3, the _uiPlik and _uiEdytuj menus and the two submenus, and registers the
        /// keyed originals with uiCommandManager between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this._uiWeryfikuj = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikuj");
            this._uiWeryfikacjaOnLine = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikacjaOnLine");
            this._uiPokazPoprzednie = new Janus.Windows.UI.CommandBars.UICommand("_uiPokazPoprzednie");
            this._uiZastepujWartosci = new Janus.Windows.UI.CommandBars.UICommand("_uiZastepujWartosci");
            this._uiDodawajWartosci = new Janus.Windows.UI.CommandBars.UICommand("_uiDodawajWartosci");
            this._uiNiePozwalaj = new Janus.Windows.UI.CommandBars.UICommand("_uiNiePozwalaj");
            this._uiKreatory = new Janus.Windows.UI.CommandBars.UICommand("_uiKreatory");
            this._uiWeryfikuj1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWeryfikuj");
            this._uiKreatory1 = new Janus.Windows.UI.CommandBars.UICommand("_uiKreatory");
            this._uiUsunPozycje = new Janus.Windows.UI.CommandBars.UICommand("_uiUsunPozycje");
            this._uiUsunPozycje1 = new Janus.Windows.UI.CommandBars.UICommand("_uiUsunPozycje");
            this._uiPokazPoprzednie1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPokazPoprzednie");
            this._uiUsunPozycje2 = new Janus.Windows.UI.CommandBars.UICommand("_uiUsunPozycje");
            this._uiKreatory2 = new Janus.Windows.UI.CommandBars.UICommand("_uiKreatory");
            this._uiZachowanieDlaPowtarzajacych = new Janus.Windows.UI.CommandBars.UICommand("_uiZachowanieDlaPowtarzajacych");
            this._uiZastepujWartosci1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZastepujWartosci");
            this._uiDodawajWartosci1 = new Janus.Windows.UI.CommandBars.UICommand("_uiDodawajWartosci");
            this._uiNiePozwalaj1 = new Janus.Windows.UI.CommandBars.UICommand("_uiNiePozwalaj");
            this._uiZachowanieDlaPowtarzajacych1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZachowanieDlaPowtarzajacych");
            this._uiPowtarzajKlasyfikacje = new Janus.Windows.UI.CommandBars.UICommand("_uiPowtarzajKlasyfikacje");
            this._uiPowtarzajKlasyfikacje1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPowtarzajKlasyfikacje");
            this._uiEksport = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
            this._uiEksport1 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
            this._uiImport = new Janus.Windows.UI.CommandBars.UICommand("_uiImport");
            this._uiImportuj1 = new Janus.Windows.UI.CommandBars.UICommand("_uiImport");
            this._uiSlowniki = new Janus.Windows.UI.CommandBars.UICommand("_uiSlowniki");
            this._uiProgramyInwestycyjne1 = new Janus.Windows.UI.CommandBars.UICommand("_uiProgramyInwestycyjne");
            this._uiZadaniaInwestycyjne1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaInwestycyjne");
            this._uiZadaniaBiezace1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaBiezace");
            this._uiZadaniaDochodowe1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaDochodowe");
            this._uiZrodlaPrzychodowRozchodow1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZrodlaPrzychodowRozchodow");
            this._uiZadaniaWydatkowe1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaWydatkowe");
            this._uiSlowniki1 = new Janus.Windows.UI.CommandBars.UICommand("_uiSlowniki");
            this._uiProgramyInwestycyjne = new Janus.Windows.UI.CommandBars.UICommand("_uiProgramyInwestycyjne");
            this._uiZadaniaInwestycyjne = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaInwestycyjne");
            this._uiZadaniaBiezace = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaBiezace");
            this._uiZadaniaDochodowe = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaDochodowe");
            this._uiZrodlaPrzychodowRozchodow = new Janus.Windows.UI.CommandBars.UICommand("_uiZrodlaPrzychodowRozchodow");
            this._uiZadaniaWydatkowe = new Janus.Windows.UI.CommandBars.UICommand("_uiZadaniaWydatkowe");
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.SuspendLayout();
            // 
            // uiAnulujButton
            // 
            this.uiAnulujButton.Location = new System.Drawing.Point(628, 484);
            this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiOKButton
            // 
            this.uiOKButton.Location = new System.Drawing.Point(496, 484);
            this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 468);
            this.uiGroupBox1.Size = new System.Drawing.Size(709, 48);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Size = new System.Drawing.Size(716, 24);
            // 
            // uiCommandBar3
            // 
            this.uiCommandBar3.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiUsunPozycje1,
            this._uiWeryfikuj1,
            this._uiKreatory1,
            this._uiSlowniki1});
            this.uiCommandBar3.Location = new System.Drawing.Point(77, 24);
            this.uiCommandBar3.Size = new System.Drawing.Size(524, 26);
            // 
            // _uiPlik
            // 
            this._uiPlik.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiEksport1,
            this._uiImportuj1});
            // 
            // _uiEdytuj
            // 
            this._uiEdytuj.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPokazPoprzednie1,
            this._uiUsunPozycje2,
            this._uiKreatory2,
            this._uiPowtarzajKlasyfikacje1,
            this._uiZachowanieDlaPowtarzajacych1});
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiWeryfikuj,
            this._uiWeryfikacjaOnLine,
            this._uiPokazPoprzednie,
            this._uiZastepujWartosci,
            this._uiDodawajWartosci,
            this._uiNiePozwalaj,
            this._uiKreatory,
            this._uiUsunPozycje,
            this._uiZachowanieDlaPowtarzajacych,
            this._uiPowtarzajKlasyfikacje,
            this._uiEksport,
            this._uiImport,
            this._uiSlowniki,
            this._uiProgramyInwestycyjne,
            this._uiZadaniaInwestycyjne,
            this._uiZadaniaBiezace,
            this._uiZadaniaDochodowe,
            this._uiZrodlaPrzychodowRozchodow,
            this._uiZadaniaWydatkowe});
            // 
            // _uiWeryfikuj
            // 
            this._uiWeryfikuj.Key = "_uiWeryfikuj";
            this._uiWeryfikuj.Name = "_uiWeryfikuj";
            this._uiWeryfikuj.Text = "Weryfikuj";
            // 
            // _uiWeryfikacjaOnLine
            // 
            this._uiWeryfikacjaOnLine.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this._uiWeryfikacjaOnLine.Key = "_uiWeryfikacjaOnLine";
            this._uiWeryfikacjaOnLine.Name = "_uiWeryfikacjaOnLine";
            this._uiWeryfikacjaOnLine.Text = "Weryfikuj w czasie rzeczywistym";
            this._uiWeryfikacjaOnLine.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // _uiPokazPoprzednie
            // 
            this._uiPokazPoprzednie.Key = "_uiPokazPoprzednie";
            this._uiPokazPoprzednie.Name = "_uiPokazPoprzednie";
            this._uiPokazPoprzednie.Text = "Pokaż pozycje z poprzednich układów";
            // 
            // _uiZastepujWartosci
            // 
            this._uiZastepujWartosci.Key = "_uiZastepujWartosci";
            this._uiZastepujWartosci.Name = "_uiZastepujWartosci";
            this._uiZastepujWartosci.Text = "Zastępuj wartości";
            // 
            // _uiDodawajWartosci
            // 
            this._uiDodawajWartosci.Key = "_uiDodawajWartosci";
            this._uiDodawajWartosci.Name = "_uiDodawajWartosci";
            this._uiDodawajWartosci.Text = "Dodawaj wartości";
            // 
            // _uiNiePozwalaj
            // 
            this._uiNiePozwalaj.Key = "_uiNiePozwalaj";
            this._uiNiePozwalaj.Name = "_uiNiePozwalaj";
            this._uiNiePozwalaj.Text = "Nie pozwalaj na wprowadzenie";
            // 
            // _uiKreatory
            // 
            this._uiKreatory.Key = "_uiKreatory";
            this._uiKreatory.Name = "_uiKreatory";
            this._uiKreatory.Text = "Kreatory";
            // 
            // _uiWeryfikuj1
            // 
            this._uiWeryfikuj1.Key = "_uiWeryfikuj";
            this._uiWeryfikuj1.Name = "_uiWeryfikuj1";
            // 
            // _uiKreatory1
            // 
            this._uiKreatory1.Key = "_uiKreatory";
            this._uiKreatory1.Name = "_uiKreatory1";
            // 
            // _uiUsunPozycje
            // 
            this._uiUsunPozycje.Key = "_uiUsunPozycje";
            this._uiUsunPozycje.Name = "_uiUsunPozycje";
            this._uiUsunPozycje.Text = "Usuń pozycję";
            // 
            // _uiUsunPozycje1
            // 
            this._uiUsunPozycje1.Key = "_uiUsunPozycje";
            this._uiUsunPozycje1.Name = "_uiUsunPozycje1";
            // 
            // _uiPokazPoprzednie1
            // 
            this._uiPokazPoprzednie1.Key = "_uiPokazPoprzednie";
            this._uiPokazPoprzednie1.Name = "_uiPokazPoprzednie1";
            // 
            // _uiUsunPozycje2
            // 
            this._uiUsunPozycje2.Key = "_uiUsunPozycje";
            this._uiUsunPozycje2.Name = "_uiUsunPozycje2";
            // 
            // _uiKreatory2
            // 
            this._uiKreatory2.Key = "_uiKreatory";
            this._uiKreatory2.Name = "_uiKreatory2";
            // 
            // _uiZachowanieDlaPowtarzajacych
            // 
            this._uiZachowanieDlaPowtarzajacych.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiZastepujWartosci1,
            this._uiDodawajWartosci1,
            this._uiNiePozwalaj1});
            this._uiZachowanieDlaPowtarzajacych.Key = "_uiZachowanieDlaPowtarzajacych";
            this._uiZachowanieDlaPowtarzajacych.Name = "_uiZachowanieDlaPowtarzajacych";
            this._uiZachowanieDlaPowtarzajacych.Text = "Zachowanie przy wprowadzeniu istniejącej pozycji";
            // 
            // _uiZastepujWartosci1
            // 
            this._uiZastepujWartosci1.Key = "_uiZastepujWartosci";
            this._uiZastepujWartosci1.Name = "_uiZastepujWartosci1";
            // 
            // _uiDodawajWartosci1
            // 
            this._uiDodawajWartosci1.Key = "_uiDodawajWartosci";
            this._uiDodawajWartosci1.Name = "_uiDodawajWartosci1";
            // 
            // _uiNiePozwalaj1
            // 
            this._uiNiePozwalaj1.Key = "_uiNiePozwalaj";
            this._uiNiePozwalaj1.Name = "_uiNiePozwalaj1";
            // 
            // _uiZachowanieDlaPowtarzajacych1
            // 
            this._uiZachowanieDlaPowtarzajacych1.Key = "_uiZachowanieDlaPowtarzajacych";
            this._uiZachowanieDlaPowtarzajacych1.Name = "_uiZachowanieDlaPowtarzajacych1";
            // 
            // _uiPowtarzajKlasyfikacje
            // 
            this._uiPowtarzajKlasyfikacje.Key = "_uiPowtarzajKlasyfikacje";
            this._uiPowtarzajKlasyfikacje.Name = "_uiPowtarzajKlasyfikacje";
            this._uiPowtarzajKlasyfikacje.Text = "Powtarzaj klasyfikację";
            // 
            // _uiPowtarzajKlasyfikacje1
            // 
            this._uiPowtarzajKlasyfikacje1.Key = "_uiPowtarzajKlasyfikacje";
            this._uiPowtarzajKlasyfikacje1.Name = "_uiPowtarzajKlasyfikacje1";
            // 
            // _uiEksport
            // 
            this._uiEksport.Key = "_uiEksport";
            this._uiEksport.Name = "_uiEksport";
            this._uiEksport.Text = "Eksport pozycji do pliku XML";
            // 
            // _uiEksport1
            // 
            this._uiEksport1.Key = "_uiEksport";
            this._uiEksport1.Name = "_uiEksport1";
            // 
            // _uiImport
            // 
            this._uiImport.Key = "_uiImport";
            this._uiImport.Name = "_uiImport";
            this._uiImport.Text = "Importuj pozycje z pliku XML";
            // 
            // _uiImportuj1
            // 
            this._uiImportuj1.Key = "_uiImport";
            this._uiImportuj1.Name = "_uiImportuj1";
            // 
            // _uiSlowniki
            // 
            this._uiSlowniki.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiProgramyInwestycyjne1,
            this._uiZadaniaInwestycyjne1,
            this._uiZadaniaBiezace1,
            this._uiZadaniaDochodowe1,
            this._uiZrodlaPrzychodowRozchodow1,
            this._uiZadaniaWydatkowe1});
            this._uiSlowniki.Key = "_uiSlowniki";
            this._uiSlowniki.Name = "_uiSlowniki";
            this._uiSlowniki.Text = "Słowniki";
            // 
            // _uiProgramyInwestycyjne1
            // 
            this._uiProgramyInwestycyjne1.Key = "_uiProgramyInwestycyjne";
            this._uiProgramyInwestycyjne1.Name = "_uiProgramyInwestycyjne1";
            // 
            // _uiZadaniaInwestycyjne1
            // 
            this._uiZadaniaInwestycyjne1.Key = "_uiZadaniaInwestycyjne";
            this._uiZadaniaInwestycyjne1.Name = "_uiZadaniaInwestycyjne1";
            // 
            // _uiZadaniaBiezace1
            // 
            this._uiZadaniaBiezace1.Key = "_uiZadaniaBiezace";
            this._uiZadaniaBiezace1.Name = "_uiZadaniaBiezace1";
            // 
            // _uiZadaniaDochodowe1
            // 
            this._uiZadaniaDochodowe1.Key = "_uiZadaniaDochodowe";
            this._uiZadaniaDochodowe1.Name = "_uiZadaniaDochodowe1";
            // 
            // _uiZrodlaPrzychodowRozchodow1
            // 
            this._uiZrodlaPrzychodowRozchodow1.Key = "_uiZrodlaPrzychodowRozchodow";
            this._uiZrodlaPrzychodowRozchodow1.Name = "_uiZrodlaPrzychodowRozchodow1";
            // 
            // _uiZadaniaWydatkowe1
            // 
            this._uiZadaniaWydatkowe1.Key = "_uiZadaniaWydatkowe";
            this._uiZadaniaWydatkowe1.Name = "_uiZadaniaWydatkowe1";
            // 
            // _uiSlowniki1
            // 
            this._uiSlowniki1.Key = "_uiSlowniki";
            this._uiSlowniki1.Name = "_uiSlowniki1";
            // 
            // _uiProgramyInwestycyjne
            // 
            this._uiProgramyInwestycyjne.Key = "_uiProgramyInwestycyjne";
            this._uiProgramyInwestycyjne.Name = "_uiProgramyInwestycyjne";
            this._uiProgramyInwestycyjne.Text = "Programy inwestycyjne";
            // 
            // _uiZadaniaInwestycyjne
            // 
            this._uiZadaniaInwestycyjne.Key = "_uiZadaniaInwestycyjne";
            this._uiZadaniaInwestycyjne.Name = "_uiZadaniaInwestycyjne";
            this._uiZadaniaInwestycyjne.Text = "Zadania inwestycyjne";
            // 
            // _uiZadaniaBiezace
            // 
            this._uiZadaniaBiezace.Key = "_uiZadaniaBiezace";
            this._uiZadaniaBiezace.Name = "_uiZadaniaBiezace";
            this._uiZadaniaBiezace.Text = "Zadania bieżące";
            // 
            // _uiZadaniaDochodowe
            // 
            this._uiZadaniaDochodowe.Key = "_uiZadaniaDochodowe";
            this._uiZadaniaDochodowe.Name = "_uiZadaniaDochodowe";
            this._uiZadaniaDochodowe.Text = "Zadania dochodowe";
            // 
            // _uiZrodlaPrzychodowRozchodow
            // 
            this._uiZrodlaPrzychodowRozchodow.Key = "_uiZrodlaPrzychodowRozchodow";
            this._uiZrodlaPrzychodowRozchodow.Name = "_uiZrodlaPrzychodowRozchodow";
            this._uiZrodlaPrzychodowRozchodow.Text = "Źródła przychodów i rozchodów";
            // 
            // _uiZadaniaWydatkowe
            // 
            this._uiZadaniaWydatkowe.Key = "_uiZadaniaWydatkowe";
            this._uiZadaniaWydatkowe.Name = "_uiZadaniaWydatkowe";
            this._uiZadaniaWydatkowe.Text = "Zadania wydatkowe";
            // 
            // ZalacznikContent
            // 
            this.Name = "ZalacznikContent";
            this.Size = new System.Drawing.Size(716, 520);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void uiCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Plain keys have no comma, so Split returns the whole key; composite keys such as
            // wizard or plan-comparison keys match on their prefix only.
            switch (e.Command.Key.Split(',')[0])
            {
                case "_uiWeryfikuj":
                    {
                        // Verification runs synchronously on this thread, with the wait cursor
                        // shown on the main form until it returns.
                        AbstractMainForm.MainForm.Cursor = Cursors.WaitCursor;
                        ((Zalacznik)_element).Weryfikuj();
                        AbstractMainForm.MainForm.Cursor = Cursors.Default;
                        break;
                    }
                case "_uiWeryfikacjaOnLine":
                    {
                        // Only the check mark is toggled; this command is created hidden and its
                        // state is not passed on to the element.
                        uiCommandManager.Commands["_uiWeryfikacjaOnLine"].IsChecked =
                            !uiCommandManager.Commands["_uiWeryfikacjaOnLine"].IsChecked;


                        break;
                    }
                case "_uiUsunPozycje":
                    {

                        basePozycjeViewer.Delete();

                        break;
                    }
                // Each of the three duplicate-handling cases checks its own command, unchecks the
                // other two, and sets the matching element flag; NiePozwalaj clears both flags.
                case "_uiDodawajWartosci":
                    {
                        uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = true;
                        uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = false;
                        uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = false;
                        ((Pozycje)_element).DodawajTeSamePozycje = true;
                        break;
                    }
                case "_uiZastepujWartosci":
                    {
                        uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = false;
                        uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = true;
                        uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = false;
                        ((Pozycje)_element).ZastepujTeSamePozycje = true;
                        break;
                    }
                case "_uiNiePozwalaj":
                    {
                        uiCommandManager.Commands["_uiDodawajWartosci"].IsChecked = false;
                        uiCommandManager.Commands["_uiZastepujWartosci"].IsChecked = false;
                        uiCommandManager.Commands["_uiNiePozwalaj"].IsChecked = true;
                        ((Pozycje)_element).ZastepujTeSamePozycje = false;
                        ((Pozycje)_element).DodawajTeSamePozycje = false;
                        break;
                    }
                case "_uiPowtarzajKlasyfikacje":
                    {
                        uiCommandManager.Commands["_uiPowtarzajKlasyfikacje"].IsChecked =
                            !uiCommandManager.Commands["_uiPowtarzajKlasyfikacje"].IsChecked;
                        
                        // The viewer's default-value behaviour follows the new check state; the
                        // user option read in the constructor is not written back here.
                        basePozycjeViewer.PopowiadajWartosciDomyslne =
                            uiCommandManager.Commands["_uiPowtarzajKlasyfikacje"].IsChecked;
                        break;
                    }
                case "_uiPokazPoprzednie":
                    {
                        // Toggles first, then copies the resulting state to the element, so the
                        // check mark and PokazujPoprzednie stay equal.
                        uiCommandManager.Commands["_uiPokazPoprzednie"].IsChecked =
                            !uiCommandManager.Commands["_uiPokazPoprzednie"].IsChecked;
                        ((Pozycje)_element).PokazujPoprzednie = uiCommandManager.Commands["_uiPokazPoprzednie"].IsChecked;
                        break;
                    }
                case "_uiKreator":
                    {
                        // The text after the comma picks the wizard; whatever the wizard returns
                        // is opened as a new view owned by this content.
                        BestiaObjectViewer.DisplayObject(((Zalacznik)_element).WykonajKreator(e.Command.Key.Split(',')[1]), this);
                        break;
                    }
                case "_uiEksport":
                    {
                        SaveFileDialog sf = new SaveFileDialog();
                        sf.Title = "Zapisz jako";
                        sf.OverwritePrompt = true;
                        sf.DefaultExt = ".xml";
                        sf.Filter = "Pliki xml|*.xml";
                        // The dialog result is ignored; a cancelled fresh dialog leaves FileName
                        // empty, which skips the export.
                        sf.ShowDialog();

                        if (sf.FileName != string.Empty)
                        {
                            //Eksport pozycji pluginu (zakładamy, że pluginy nie maja pozycji podczas eksportu)
                            ((Pozycje)_element).EksportujPozycjeDoPliku(sf.FileName);

                        }
                        break;
                    }
                case "_uiImport":
                    {
                        OpenFileDialog od = new OpenFileDialog();
                        // CheckFileExists means any name that passes the empty check refers to an
                        // existing file.
                        od.CheckFileExists = true;
                        od.Title = "Wskaż plik z pozycjami";
                        od.Filter = "Pliki xml|*.xml|Wszystkie pliki|*.*";
                        od.ShowDialog();
                        if (od.FileName != string.Empty)
                            ((Pozycje)_element).ImportujPozycjeZPliku(od.FileName);
                        break;
                    }
                // Each dictionary command asks the attachment for its list and opens it in a
                // viewer owned by this content.
                case "_uiProgramyInwestycyjne":
                    {
                        BestiaObjectViewer.DisplayObject(((Zalacznik)_element).PodajProgramyInwestycyjne(), this);
                        break;
                    }
                case "_uiZadaniaInwestycyjne":
                    {
                        BestiaObjectViewer.DisplayObject(((Zalacznik)_element).PodajZadaniaInwestycyjne(), this);
                        break;
                    }
                case "_uiZadaniaBiezace":
                    {
                        BestiaObjectViewer.DisplayObject(((Zalacznik)_element).PodajZadaniaBiezace(), this);
                        break;
                    }
                case "_uiZadaniaDochodowe":
                    {
                        BestiaObjectViewer.DisplayObject(((Zalacznik)_element).PodajZadaniaDochodowe(), this);
                        break;
                    }
                case "_uiZrodlaPrzychodowRozchodow":
                    {
                        BestiaObjectViewer.DisplayObject(((Zalacznik)_element).PodajZrodlaPrzychodowIRozchodow(), this);
                        break;
                    }
                case "_uiZadaniaWydatkowe":
                    {
                        // All expense task types: the list of the "Zadania wydatkowe" tree item.
                        BestiaObjectViewer.DisplayObject(new Model.Uchwaly.Drzewko.PozycjaZadaniaWydatkowe().WykonajMenu(new ElementMenu("lista", "lista")), this);
                        break;
                    }
                case "_uiPorownanieZPlanem":
                    {
                        // Data are saved before comparing, so the comparison reads the saved
                        // document. The plan type Guid comes from the key text after the comma,
                        // and new Guid throws if that text is not a valid Guid.
                        ZapiszDane();
                        Guid typZalacznika = ((Zalacznik)_element).Typ;
                        Guid typPlanu = new Guid(e.Command.Key.Split(',')[1]);
                        // The dialog is seeded with whether the document is a project, and its
                        // answer decides which plans are compared.
                        WyborTypuPlanuFinansowego wybor = new WyborTypuPlanuFinansowego(((Zalacznik)_element).Dokument.CzyToProjekt);
                        if (wybor.ShowDialog() == DialogResult.OK)
                        {
                            BestiaObjectViewer.DisplayObject(((Zalacznik)_element).Dokument.PorownanieBudzetuZPlanem(wybor.CzyPlanyDoProjektow, typZalacznika, typPlanu), this);
                        }
                        break;
                    }
            }
            // The base handler runs after the switch for every key, including those handled above.
            base.uiCommandManager_CommandClick(sender, e);
        }


        /// <summary>
        /// Zapisuje dane.
        /// </summary>
        public override Boolean ZapiszDane()
        {
            // Saves the whole owning document, not only this attachment.
            return ((Zalacznik)_element).Dokument.ZapiszDane();
        }
        protected override bool ZezwalajNaPodgladWydruku()
        {
            // Print preview is allowed only when the attachment's pre-preview error check returns
            // true.
            return ((Zalacznik)_element).SprawdzenieBledowPrzedPodglademWydruku();
        }
        private void Weryfikator_PoWeryfikacji(object sender, EventArgs e)
        {
            // Invoke runs showErrors synchronously on the thread that owns this control, so the
            // viewer is touched there whichever thread raises the event.
            Invoke(new MethodInvoker(showErrors));
        }
        private void showErrors()
        {
            // Switching ShowErrors off and on with a refresh after each step makes the viewer
            // repaint with the latest verification errors.
            basePozycjeViewer.ShowErrors = false;
            basePozycjeViewer.Refresh();
            basePozycjeViewer.ShowErrors = true;
            basePozycjeViewer.Refresh();
        }
        private void Dokument_WeryfikatorLoaded(object sender, EventArgs e)
        {
            ((Zalacznik)_element).Dokument.Weryfikator.PoWeryfikacji += new EventHandler(Weryfikator_PoWeryfikacji);
            //Wczytywanie błędów.
            if (baseBledyGrid.GridControl.DataSource == null)
            {
                // Errors are filtered by the dictionary name of the attachment's type, so only
                // errors reported for this attachment fill the grid.
                baseBledyGrid.GridControl.SetDataSource("", ((Zalacznik)_element).Dokument.Weryfikator.PodajBledyWgMiejscaWystapienia((SlownikHelper.GetInstance().PodajPozycjeSlownika(((Zalacznik)_element).Typ)).Nazwa), false);
            }
        }
        protected void On_MouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The sender must be a Velletec.Library.Grid.Grid, or the cast throws.
            Janus.Windows.GridEX.GridEX grid = (Velletec.Library.Grid.Grid)sender;

            GridEXRow row = grid.GetRow();

            if (e != null)
            {
                MouseEventArgs me = e;

                // Reacts only to a click in the header area where RowPositionFromPoint returns -3.
                if (grid.HitTest(me.X, me.Y) == Janus.Windows.GridEX.GridArea.Header && (grid.RowPositionFromPoint(me.X, me.Y) == -3))
                {
                    // A grid with filtering turned off is left alone; otherwise it is switched to
                    // manual filtering and the advanced filter dialog opens modally over this
                    // content.
                    if (grid.FilterMode == Janus.Windows.GridEX.FilterMode.None)
                        return;
                    grid.FilterMode = Janus.Windows.GridEX.FilterMode.Manual;
                    Widok.Common.ShowFilterDefFormAdv showFilterDefFormAdv = new Widok.Common.ShowFilterDefFormAdv(((Velletec.Library.Grid.Grid)sender));
                    showFilterDefFormAdv.ShowDialog(this);
                }
            }
        }
    }
}
