/*
 * Editing panel for a communication package (a message). The name and description boxes are bound
 * to the PaczkaKomunikacyjna model. Two grids show the recipients and the package contents, both
 * fed with tables from an IPaczkaKomWrapper built around that model. Save-to-working, send, sign
 * and show-XML actions are reachable from buttons and from command-bar commands;
 * uiCommandManager_CommandClick routes the commands to the same button handlers. After the wrapper
 * stores the main package, save and send can also build separate per-report Trezor and GUS
 * packages, depending on license flags and package contents, and then close the panel. The static
 * PaczkaKomunikacyjna.NazwaSk is shared state: the name box overwrites it on each edit and the
 * close button resets it.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Model.Common;
using Model.Komunikacja;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.Commons;
using Velletec.Library.Grid;
using Widok.Common;
using AccessRights = Model.Common.AccessRights;
using Resources;
using Janus.Windows.UI.CommandBars;
using Widok.JedenMenuToolstrip;

#endregion

namespace Widok.Komunikacja
{
    /// <summary>
    /// Detailed content panel that edits one PaczkaKomunikacyjna passed to the constructor, and
    /// closes itself once the package has been stored.
    /// </summary>
    public class PaczkaKomunikacyjnaContent : BestiaDetailedContent
    {
        private UIGroupBox _uiBottomGroupBox;
        protected BestiaUIButton uiZamknijButton;

        #region Kontrolki GUI

        #region Formatka

        private BestiaExplorerBar _uiExplorerBar;
        private ExplorerBarContainerControl explorerBarContainerControl1;
        private ExplorerBarContainerControl explorerBarContainerControl2;
        private ExplorerBarContainerControl explorerBarContainerControl3;

        #endregion

        #region KontrolkiFormatki

        private Janus.Windows.GridEX.EditControls.EditBox _uiNazwaPaczkiEditBox;
        private Label _uiNazwaLabel;
        private Label _uiOpisLabel;
        private Janus.Windows.GridEX.EditControls.EditBox _uiOpisEditBox;
        private BestiaUIButton _uiPokazSkladnik;
        private UIGroupBox _uiPaczkaOpisGroupBox;
        private ExplorerBarContainerControl explorerBarContainerControl4;
        private ExplorerBarContainerControl explorerBarContainerControl5;
        private Grid _uiNaglowkiGrid;
        private Grid _uiPodgladGrid;

        #endregion

        #endregion

        #region Prywatne

        /// <summary>
        /// The model being edited. The edit boxes are bound to it, it raises ChooseCertificate, and
        /// it supplies the Trezor and GUS reports for the extra packages.
        /// </summary>
        private PaczkaKomunikacyjna _paczka;
        private PaczkaKomunikacyjnaTrezor _paczkaTrezor;
        private BestiaUIButton _uiDoNadawczejButton;
        private BestiaUIButton _uiDoRoboczejButton;
        private BestiaUIButton _uiPodpisz;
        private BestiaUIButton _uiPokazXml;
        private Label _uiPodpisanoLabel;
        /// <summary>
        /// True while the recipients grid shows candidate recipients instead of current ones;
        /// _uiDodajOdbiorce_Click flips it.
        /// </summary>
        private bool _stanDodawaniaOdbiorcow;
        private BestiaUIButton _uiDodajOdbiorce;
        private BestiaUIButton _uiUsunOdbiorce;

        /// <summary>
        /// Adapter over _paczka that supplies the grid tables and performs the store, sign and
        /// recipient operations. It is also assigned to the base _element field.
        /// </summary>
        private IPaczkaKomWrapper _wrapper;

        #endregion

        private UIRebar TopRebar1;
        private UICommandBar _uiMenuListy;
        private UICommand _uiZapiszDoRoboczej;
        private UICommand _uiWyslij;
        private UICommand _uiPodpisz2;
        private UICommand _uiZapiszDoRoboczej1;
        private UICommand _uiWyslij1;
        private UICommand _uiPodpisz1;
        private UIRebar TopRebar2;
        private UIRebar BottomRebar1;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private UIRebar TopRebar3;
        private UIRebar BottomRebar2;
        private UIRebar LeftRebar2;
        private UIRebar RightRebar2;
        private UIRebar TopRebar4;
        private UIRebar BottomRebar3;
        private UIRebar LeftRebar3;
        private UIRebar RightRebar3;
        private UICommand _uiPokazTrescXml;
        private UICommand _uiPokazTrescXml1;
        private UIRebar TopRebar5;
        private UIRebar BottomRebar4;
        private UIRebar LeftRebar4;
        private UIRebar RightRebar4;
        private UIRebar TopRebar6;
        private UIRebar BottomRebar5;
        private UIRebar LeftRebar5;
        private UIRebar RightRebar5;
        private UIRebar TopRebar7;
        private UIRebar BottomRebar6;
        private UIRebar LeftRebar6;
        private UIRebar RightRebar6;
        private UIRebar TopRebar8;
        private UICommandBar uiCommandBar1;
        private UIRebar BottomRebar7;
        private UIRebar LeftRebar7;
        private UIRebar RightRebar7;
        private UIRebar TopRebar9;
        private UICommandBar uiCommandBar2;
        private UIRebar BottomRebar8;
        private UIRebar LeftRebar8;
        private UIRebar RightRebar8;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Builds the controls, configures them from the model's permission flags, binds them to
        /// the model and loads both grids. The steps must run in order: every later line touches
        /// controls created by InitializeComponent.
        /// </summary>
        public PaczkaKomunikacyjnaContent(PaczkaKomunikacyjna paczka, AbstractContent parent) : base(parent)
        {
            InitializeComponent();

            // Must run before the "_uiPodpisz" command is removed below, because initializeIcons
            // looks that command up by key to set its icon.
            initializeIcons();

            PrzypiszKlawiszF1(this);
            _uiPodpisz.Visible = false;

            // Signing is hidden both as a button and as a menu command. The Contains check means
            // removal happens only when the command is registered.
            if(uiCommandManager.Commands.Contains("_uiPodpisz"))
            {
                uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiPodpisz"]);
            }

            // The two save buttons and their two menu commands follow the same MozliwoscZapisu
            // flag, so the button and menu paths stay consistent.
            _uiDoRoboczejButton.Visible = _uiDoNadawczejButton.Visible = paczka.MozliwoscZapisu;
            _uiZapiszDoRoboczej.IsVisible = _uiWyslij.IsVisible = paczka.MozliwoscZapisu;
            

            _uiDodajOdbiorce.Enabled = _uiUsunOdbiorce.Enabled = paczka.MozliwoscEdycjiOdbiorcow;
            _uiNazwaPaczkiEditBox.ReadOnly = _uiOpisEditBox.ReadOnly = !paczka.MozliwoscEdycjiNazwy;

            _paczka = paczka;
            // The model raises this event when it needs a certificate, and the handler answers
            // through the event args.
            _paczka.ChooseCertificate += _paczka_ChooseCertificate;
            uiCommandManager.CommandClick += uiCommandManager_CommandClick;

            // Binding the model properties means edits in the boxes flow back into _paczka; the
            // length limits also come from the model.
            _uiNazwaPaczkiEditBox.DataBindings.Add("MaxLength", _paczka, "NazwaMaxLength");
            _uiNazwaPaczkiEditBox.DataBindings.Add("Text", _paczka, "Nazwa");
            _uiOpisEditBox.DataBindings.Add("MaxLength", _paczka, "OpisMaxLength");
            _uiOpisEditBox.DataBindings.Add("Text", _paczka, "Opis");

            _wrapper = new IPaczkaKomWrapper(_paczka);
            _element = _wrapper;
            // _uiPokazSkladnik_Click reads this column from the selected row as the component
            // index, so the contents table must contain an "Index" column.
            _uiPodgladGrid.PrimaryKeyColumn = "Index";
            _uiPodgladGrid.SetDataSource("id", _wrapper.PobierzZawartosc(), false);

            _uiNaglowkiGrid.SetDataSource("id", _wrapper.PobierzOpisOdbiorcow(), false);

            // Remove is enabled only with more than one recipient row. For example, RowCount 1
            // keeps it disabled and RowCount 2 enables it. This check runs only here, not after
            // later adds or removals.
            if(paczka.MozliwoscEdycjiOdbiorcow)
                _uiUsunOdbiorce.Enabled = _uiNaglowkiGrid.RowCount > 1;
        }

        /// <summary>
        /// Assigns icons to the buttons, the signature label and the four menu commands. The menu
        /// lookups use each command's key, so all four commands must still exist when this runs.
        /// </summary>
        private void initializeIcons()
        {
            uiZamknijButton.Icon = IconManager.GetIcon("ZAMKNIJ.ICO");

            #region Icony do Przyciskow

            _uiPokazSkladnik.Icon = IconManager.GetIcon("podglad.ico");
            _uiPokazXml.Icon = IconManager.GetIcon("pismo.ico");
            _uiPodpisz.Icon = IconManager.GetIcon("mail_write.ico");
            _uiPodpisanoLabel.Image = IconManager.GetImage("podpis cyfrowy.ico");
            _uiUsunOdbiorce.Icon = IconManager.GetIcon("usun.ico");
            _uiDodajOdbiorce.Icon = IconManager.GetIcon("DODAJ.ICO");
            
            _uiDoNadawczejButton.Icon = IconManager.GetIcon("skrzynka nadawcza.ico");
            _uiDoRoboczejButton.Icon = IconManager.GetIcon("skrzynka robocza.ico");

            //menu
            uiCommandManager.Commands["_uiZapiszDoRoboczej"].Icon = IconManager.GetIcon("skrzynka robocza.ico");
            uiCommandManager.Commands["_uiWyslij"].Icon = IconManager.GetIcon("skrzynka nadawcza.ico");
            uiCommandManager.Commands["_uiPodpisz"].Icon = IconManager.GetIcon("mail_write.ico");
            uiCommandManager.Commands["_uiPokazTrescXml"].Icon = IconManager.GetIcon("pismo.ico");

            #endregion
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer component container only on explicit disposal, then lets the
            // base class release the rest.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _uiNaglowkiGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaczkaKomunikacyjnaContent));
            DefaultLayoutProvider defaultLayoutProvider1 = new DefaultLayoutProvider();
            Janus.Windows.GridEX.GridEXLayout _uiPodgladGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            DefaultLayoutProvider defaultLayoutProvider2 = new DefaultLayoutProvider();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiDefinicjaGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiPaczkaOpisGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup _uiBrakiGroup = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            _uiPaczkaOpisGroupBox = new UIGroupBox();
            _uiOpisEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            _uiOpisLabel = new System.Windows.Forms.Label();
            _uiNazwaLabel = new System.Windows.Forms.Label();
            _uiNazwaPaczkiEditBox = new Janus.Windows.GridEX.EditControls.EditBox();
            explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            _uiUsunOdbiorce = new Widok.Common.BestiaUIButton();
            _uiDodajOdbiorce = new Widok.Common.BestiaUIButton();
            _uiNaglowkiGrid = new Velletec.Library.Grid.Grid();
            explorerBarContainerControl5 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            _uiPokazSkladnik = new Widok.Common.BestiaUIButton();
            _uiPokazXml = new Widok.Common.BestiaUIButton();
            _uiPodpisanoLabel = new System.Windows.Forms.Label();
            _uiPodgladGrid = new Velletec.Library.Grid.Grid();
            _uiBottomGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            _uiPodpisz = new Widok.Common.BestiaUIButton();
            _uiDoRoboczejButton = new Widok.Common.BestiaUIButton();
            _uiDoNadawczejButton = new Widok.Common.BestiaUIButton();
            uiZamknijButton = new Widok.Common.BestiaUIButton();
            _uiExplorerBar = new Widok.Common.BestiaExplorerBar();
            explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            explorerBarContainerControl4 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
            _uiMenuListy = new Janus.Windows.UI.CommandBars.UICommandBar();
            _uiZapiszDoRoboczej1 = new Janus.Windows.UI.CommandBars.UICommand("_uiZapiszDoRoboczej");
            _uiWyslij1 = new Janus.Windows.UI.CommandBars.UICommand("_uiWyslij");
            _uiPodpisz1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisz");
            _uiPokazTrescXml1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPokazTrescXml");
            TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            _uiZapiszDoRoboczej = new Janus.Windows.UI.CommandBars.UICommand("_uiZapiszDoRoboczej");
            _uiWyslij = new Janus.Windows.UI.CommandBars.UICommand("_uiWyslij");
            _uiPodpisz2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPodpisz");
            TopRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            TopRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            BottomRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar2 = new Janus.Windows.UI.CommandBars.UIRebar();
            TopRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            BottomRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar3 = new Janus.Windows.UI.CommandBars.UIRebar();
            _uiPokazTrescXml = new Janus.Windows.UI.CommandBars.UICommand("_uiPokazTrescXml");
            TopRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            BottomRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar4 = new Janus.Windows.UI.CommandBars.UIRebar();
            TopRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            BottomRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar5 = new Janus.Windows.UI.CommandBars.UIRebar();
            TopRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            BottomRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar6 = new Janus.Windows.UI.CommandBars.UIRebar();
            TopRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            BottomRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar7 = new Janus.Windows.UI.CommandBars.UIRebar();
            TopRebar9 = new Janus.Windows.UI.CommandBars.UIRebar();
            uiCommandBar2 = new Janus.Windows.UI.CommandBars.UICommandBar();
            BottomRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            LeftRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            RightRebar8 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.explorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiPaczkaOpisGroupBox)).BeginInit();
            this._uiPaczkaOpisGroupBox.SuspendLayout();
            this.explorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiNaglowkiGrid)).BeginInit();
            this.explorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiPodgladGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiBottomGroupBox)).BeginInit();
            this._uiBottomGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).BeginInit();
            this._uiExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenuListy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar8)).BeginInit();
            this.SuspendLayout();
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this._uiMenuListy,
            this.uiCommandBar1,
            this.uiCommandBar2});
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiZapiszDoRoboczej,
            this._uiWyslij,
            this._uiPodpisz2,
            this._uiPokazTrescXml});
            // 
            // explorerBarContainerControl2
            // 
            this.explorerBarContainerControl2.Controls.Add(this._uiPaczkaOpisGroupBox);
            this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, 29);
            this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
            this.explorerBarContainerControl2.Size = new System.Drawing.Size(659, 86);
            this.explorerBarContainerControl2.TabIndex = 2;
            // 
            // _uiPaczkaOpisGroupBox
            // 
            this._uiPaczkaOpisGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPaczkaOpisGroupBox.BackColor = System.Drawing.Color.Transparent;
            this._uiPaczkaOpisGroupBox.Controls.Add(this._uiOpisEditBox);
            this._uiPaczkaOpisGroupBox.Controls.Add(this._uiOpisLabel);
            this._uiPaczkaOpisGroupBox.Controls.Add(this._uiNazwaLabel);
            this._uiPaczkaOpisGroupBox.Controls.Add(this._uiNazwaPaczkiEditBox);
            this._uiPaczkaOpisGroupBox.Location = new System.Drawing.Point(8, 0);
            this._uiPaczkaOpisGroupBox.Name = "_uiPaczkaOpisGroupBox";
            this._uiPaczkaOpisGroupBox.Size = new System.Drawing.Size(645, 80);
            this._uiPaczkaOpisGroupBox.TabIndex = 6;
            // 
            // _uiOpisEditBox
            // 
            this._uiOpisEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOpisEditBox.Location = new System.Drawing.Point(112, 40);
            this._uiOpisEditBox.Multiline = true;
            this._uiOpisEditBox.Name = "_uiOpisEditBox";
            this._uiOpisEditBox.ReadOnly = true;
            this._uiOpisEditBox.Size = new System.Drawing.Size(517, 32);
            this._uiOpisEditBox.TabIndex = 5;
            this._uiOpisEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiOpisEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiOpisLabel
            // 
            this._uiOpisLabel.AutoSize = true;
            this._uiOpisLabel.Location = new System.Drawing.Point(72, 40);
            this._uiOpisLabel.Name = "_uiOpisLabel";
            this._uiOpisLabel.Size = new System.Drawing.Size(39, 16);
            this._uiOpisLabel.TabIndex = 4;
            this._uiOpisLabel.Text = "Opis:";
            // 
            // _uiNazwaLabel
            // 
            this._uiNazwaLabel.AutoSize = true;
            this._uiNazwaLabel.Location = new System.Drawing.Point(8, 16);
            this._uiNazwaLabel.Name = "_uiNazwaLabel";
            this._uiNazwaLabel.Size = new System.Drawing.Size(127, 16);
            this._uiNazwaLabel.TabIndex = 3;
            this._uiNazwaLabel.Text = "Nazwa wiadomości:";
            // 
            // _uiNazwaPaczkiEditBox
            // 
            this._uiNazwaPaczkiEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiNazwaPaczkiEditBox.Location = new System.Drawing.Point(112, 16);
            this._uiNazwaPaczkiEditBox.Name = "_uiNazwaPaczkiEditBox";
            this._uiNazwaPaczkiEditBox.ReadOnly = true;
            this._uiNazwaPaczkiEditBox.Size = new System.Drawing.Size(517, 22);
            this._uiNazwaPaczkiEditBox.TabIndex = 2;
            this._uiNazwaPaczkiEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this._uiNazwaPaczkiEditBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this._uiNazwaPaczkiEditBox.TextChanged += new System.EventHandler(this._uiNazwaPaczkiEditBox_TextChanged);
            // 
            // explorerBarContainerControl3
            // 
            this.explorerBarContainerControl3.Controls.Add(this._uiUsunOdbiorce);
            this.explorerBarContainerControl3.Controls.Add(this._uiDodajOdbiorce);
            this.explorerBarContainerControl3.Controls.Add(this._uiNaglowkiGrid);
            this.explorerBarContainerControl3.Location = new System.Drawing.Point(4, 145);
            this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
            this.explorerBarContainerControl3.Size = new System.Drawing.Size(659, 194);
            this.explorerBarContainerControl3.TabIndex = 3;
            // 
            // _uiUsunOdbiorce
            // 
            this._uiUsunOdbiorce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiUsunOdbiorce.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiUsunOdbiorce.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiUsunOdbiorce.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiUsunOdbiorce.Location = new System.Drawing.Point(112, 165);
            this._uiUsunOdbiorce.Name = "_uiUsunOdbiorce";
            this._uiUsunOdbiorce.ShowFocusRectangle = false;
            this._uiUsunOdbiorce.Size = new System.Drawing.Size(100, 24);
            this._uiUsunOdbiorce.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiUsunOdbiorce.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiUsunOdbiorce.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunOdbiorce.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiUsunOdbiorce.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiUsunOdbiorce.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunOdbiorce.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiUsunOdbiorce.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiUsunOdbiorce.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunOdbiorce.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiUsunOdbiorce.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiUsunOdbiorce.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiUsunOdbiorce.TabIndex = 25;
            this._uiUsunOdbiorce.Text = "Usuń";
            this._uiUsunOdbiorce.UseThemes = false;
            this._uiUsunOdbiorce.Click += new System.EventHandler(this._uiUsunOdbiorce_Click);
            // 
            // _uiDodajOdbiorce
            // 
            this._uiDodajOdbiorce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiDodajOdbiorce.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiDodajOdbiorce.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiDodajOdbiorce.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiDodajOdbiorce.Location = new System.Drawing.Point(8, 165);
            this._uiDodajOdbiorce.Name = "_uiDodajOdbiorce";
            this._uiDodajOdbiorce.ShowFocusRectangle = false;
            this._uiDodajOdbiorce.Size = new System.Drawing.Size(100, 24);
            this._uiDodajOdbiorce.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiDodajOdbiorce.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiDodajOdbiorce.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDodajOdbiorce.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDodajOdbiorce.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDodajOdbiorce.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDodajOdbiorce.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDodajOdbiorce.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiDodajOdbiorce.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDodajOdbiorce.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiDodajOdbiorce.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiDodajOdbiorce.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDodajOdbiorce.TabIndex = 24;
            this._uiDodajOdbiorce.Text = "Dodaj";
            this._uiDodajOdbiorce.UseThemes = false;
            this._uiDodajOdbiorce.Click += new System.EventHandler(this._uiDodajOdbiorce_Click);
            // 
            // _uiNaglowkiGrid
            // 
            this._uiNaglowkiGrid.AddRecordContextMenuEnable = true;
            this._uiNaglowkiGrid.AllowAddNewBoolean = false;
            this._uiNaglowkiGrid.AllowDeleteBoolean = false;
            this._uiNaglowkiGrid.AllowEditBoolean = true;
            this._uiNaglowkiGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiNaglowkiGrid.ColumnAutoResize = true;
            this._uiNaglowkiGrid.DataSourceID = null;
            this._uiNaglowkiGrid.DefaultLayoutName = "";
            this._uiNaglowkiGrid.DeleteRecordContextMenuEnable = false;
            _uiNaglowkiGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiNaglowkiGrid_DesignTimeLayout.LayoutString");
            this._uiNaglowkiGrid.DesignTimeLayout = _uiNaglowkiGrid_DesignTimeLayout;
            this._uiNaglowkiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this._uiNaglowkiGrid.EditRecordContextMenuEnable = true;
            this._uiNaglowkiGrid.ExcelPath = null;
            this._uiNaglowkiGrid.ExportToExcelContextMenuEnabled = true;
            this._uiNaglowkiGrid.FindContextMenuEnable = true;
            this._uiNaglowkiGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._uiNaglowkiGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiNaglowkiGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this._uiNaglowkiGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiNaglowkiGrid.LayoutProvider = defaultLayoutProvider1;
            this._uiNaglowkiGrid.Location = new System.Drawing.Point(8, 8);
            this._uiNaglowkiGrid.Name = "_uiNaglowkiGrid";
            this._uiNaglowkiGrid.OpenInExcelImmidiatly = false;
            this._uiNaglowkiGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiNaglowkiGrid.PrimaryKeyColumn = "";
            this._uiNaglowkiGrid.PrintPreviewContextMenuEnabled = true;
            this._uiNaglowkiGrid.QuickFilterContextMenuEnabled = true;
            this._uiNaglowkiGrid.SaveResourcesInLayout = true;
            this._uiNaglowkiGrid.ShowColumnsContextMenuEnable = true;
            this._uiNaglowkiGrid.Size = new System.Drawing.Size(645, 152);
            this._uiNaglowkiGrid.TabIndex = 1;
            this._uiNaglowkiGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // explorerBarContainerControl5
            // 
            this.explorerBarContainerControl5.Controls.Add(this._uiPokazSkladnik);
            this.explorerBarContainerControl5.Controls.Add(this._uiPokazXml);
            this.explorerBarContainerControl5.Controls.Add(this._uiPodpisanoLabel);
            this.explorerBarContainerControl5.Controls.Add(this._uiPodgladGrid);
            this.explorerBarContainerControl5.Location = new System.Drawing.Point(4, 369);
            this.explorerBarContainerControl5.Name = "explorerBarContainerControl5";
            this.explorerBarContainerControl5.Size = new System.Drawing.Size(659, 194);
            this.explorerBarContainerControl5.TabIndex = 5;
            // 
            // _uiPokazSkladnik
            // 
            this._uiPokazSkladnik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPokazSkladnik.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiPokazSkladnik.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiPokazSkladnik.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiPokazSkladnik.Location = new System.Drawing.Point(8, 165);
            this._uiPokazSkladnik.Name = "_uiPokazSkladnik";
            this._uiPokazSkladnik.ShowFocusRectangle = false;
            this._uiPokazSkladnik.Size = new System.Drawing.Size(100, 24);
            this._uiPokazSkladnik.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiPokazSkladnik.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiPokazSkladnik.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazSkladnik.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPokazSkladnik.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPokazSkladnik.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazSkladnik.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPokazSkladnik.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiPokazSkladnik.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazSkladnik.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiPokazSkladnik.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiPokazSkladnik.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazSkladnik.TabIndex = 23;
            this._uiPokazSkladnik.Text = "Pokaż...";
            this._uiPokazSkladnik.UseThemes = false;
            this._uiPokazSkladnik.Click += new System.EventHandler(this._uiPokazSkladnik_Click);
            // 
            // _uiPokazXml
            // 
            this._uiPokazXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPokazXml.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiPokazXml.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiPokazXml.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiPokazXml.Location = new System.Drawing.Point(112, 165);
            this._uiPokazXml.Name = "_uiPokazXml";
            this._uiPokazXml.ShowFocusRectangle = false;
            this._uiPokazXml.Size = new System.Drawing.Size(100, 24);
            this._uiPokazXml.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiPokazXml.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiPokazXml.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazXml.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPokazXml.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPokazXml.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazXml.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPokazXml.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiPokazXml.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazXml.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiPokazXml.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiPokazXml.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPokazXml.TabIndex = 25;
            this._uiPokazXml.Text = "Pokaż treść...";
            this._uiPokazXml.UseThemes = false;
            this._uiPokazXml.Visible = false;
            this._uiPokazXml.Click += new System.EventHandler(this._uiPokazXml_Click);
            // 
            // _uiPodpisanoLabel
            // 
            this._uiPodpisanoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPodpisanoLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiPodpisanoLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._uiPodpisanoLabel.Location = new System.Drawing.Point(437, 168);
            this._uiPodpisanoLabel.Name = "_uiPodpisanoLabel";
            this._uiPodpisanoLabel.Size = new System.Drawing.Size(216, 20);
            this._uiPodpisanoLabel.TabIndex = 26;
            this._uiPodpisanoLabel.Text = "Wiadomość została podpisana cyfrowo";
            this._uiPodpisanoLabel.Visible = false;
            // 
            // _uiPodgladGrid
            // 
            this._uiPodgladGrid.AddRecordContextMenuEnable = true;
            this._uiPodgladGrid.AllowAddNewBoolean = false;
            this._uiPodgladGrid.AllowDeleteBoolean = false;
            this._uiPodgladGrid.AllowEditBoolean = true;
            this._uiPodgladGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPodgladGrid.AutomaticSort = false;
            this._uiPodgladGrid.ColumnAutoResize = true;
            this._uiPodgladGrid.DataSourceID = null;
            this._uiPodgladGrid.DefaultLayoutName = "";
            this._uiPodgladGrid.DeleteRecordContextMenuEnable = false;
            _uiPodgladGrid_DesignTimeLayout.LayoutString = resources.GetString("_uiPodgladGrid_DesignTimeLayout.LayoutString");
            this._uiPodgladGrid.DesignTimeLayout = _uiPodgladGrid_DesignTimeLayout;
            this._uiPodgladGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this._uiPodgladGrid.EditRecordContextMenuEnable = true;
            this._uiPodgladGrid.ExcelPath = null;
            this._uiPodgladGrid.ExportToExcelContextMenuEnabled = true;
            this._uiPodgladGrid.FindContextMenuEnable = true;
            this._uiPodgladGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._uiPodgladGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
            this._uiPodgladGrid.GroupByBoxVisible = false;
            this._uiPodgladGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._uiPodgladGrid.LayoutProvider = defaultLayoutProvider2;
            this._uiPodgladGrid.Location = new System.Drawing.Point(8, 8);
            this._uiPodgladGrid.Name = "_uiPodgladGrid";
            this._uiPodgladGrid.OpenInExcelImmidiatly = false;
            this._uiPodgladGrid.PLUSSignAlwaysInHierarchical = false;
            this._uiPodgladGrid.PrimaryKeyColumn = "";
            this._uiPodgladGrid.PrintPreviewContextMenuEnabled = true;
            this._uiPodgladGrid.QuickFilterContextMenuEnabled = true;
            this._uiPodgladGrid.SaveResourcesInLayout = true;
            this._uiPodgladGrid.ShowColumnsContextMenuEnable = true;
            this._uiPodgladGrid.Size = new System.Drawing.Size(645, 152);
            this._uiPodgladGrid.TabIndex = 24;
            this._uiPodgladGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _uiBottomGroupBox
            // 
            this._uiBottomGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiBottomGroupBox.BackColor = System.Drawing.Color.Transparent;
            this._uiBottomGroupBox.Controls.Add(this._uiPodpisz);
            this._uiBottomGroupBox.Controls.Add(this._uiDoRoboczejButton);
            this._uiBottomGroupBox.Controls.Add(this._uiDoNadawczejButton);
            this._uiBottomGroupBox.Controls.Add(this.uiZamknijButton);
            this._uiBottomGroupBox.Location = new System.Drawing.Point(4, 564);
            this._uiBottomGroupBox.Name = "_uiBottomGroupBox";
            this._uiBottomGroupBox.Size = new System.Drawing.Size(684, 44);
            this._uiBottomGroupBox.TabIndex = 0;
            // 
            // _uiPodpisz
            // 
            this._uiPodpisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiPodpisz.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiPodpisz.BackColor = System.Drawing.Color.White;
            this._uiPodpisz.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiPodpisz.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiPodpisz.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this._uiPodpisz.Location = new System.Drawing.Point(240, 12);
            this._uiPodpisz.Name = "_uiPodpisz";
            this._uiPodpisz.ShowFocusRectangle = false;
            this._uiPodpisz.Size = new System.Drawing.Size(104, 24);
            this._uiPodpisz.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiPodpisz.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiPodpisz.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodpisz.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodpisz.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodpisz.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodpisz.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiPodpisz.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiPodpisz.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodpisz.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiPodpisz.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiPodpisz.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiPodpisz.TabIndex = 37;
            this._uiPodpisz.Text = "Podpisz";
            this._uiPodpisz.UseThemes = false;
            this._uiPodpisz.Click += new System.EventHandler(this._uiPodpisz_Click);
            // 
            // _uiDoRoboczejButton
            // 
            this._uiDoRoboczejButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiDoRoboczejButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiDoRoboczejButton.BackColor = System.Drawing.Color.White;
            this._uiDoRoboczejButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiDoRoboczejButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiDoRoboczejButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this._uiDoRoboczejButton.Location = new System.Drawing.Point(8, 12);
            this._uiDoRoboczejButton.Name = "_uiDoRoboczejButton";
            this._uiDoRoboczejButton.ShowFocusRectangle = false;
            this._uiDoRoboczejButton.Size = new System.Drawing.Size(124, 24);
            this._uiDoRoboczejButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiDoRoboczejButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiDoRoboczejButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoRoboczejButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDoRoboczejButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDoRoboczejButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoRoboczejButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDoRoboczejButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiDoRoboczejButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoRoboczejButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiDoRoboczejButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiDoRoboczejButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoRoboczejButton.TabIndex = 36;
            this._uiDoRoboczejButton.Text = "Zapisz do roboczej";
            this._uiDoRoboczejButton.UseThemes = false;
            this._uiDoRoboczejButton.Click += new System.EventHandler(this._uiDoRoboczejButton_Click);
            // 
            // _uiDoNadawczejButton
            // 
            this._uiDoNadawczejButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiDoNadawczejButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiDoNadawczejButton.BackColor = System.Drawing.Color.White;
            this._uiDoNadawczejButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiDoNadawczejButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiDoNadawczejButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this._uiDoNadawczejButton.Location = new System.Drawing.Point(140, 12);
            this._uiDoNadawczejButton.Name = "_uiDoNadawczejButton";
            this._uiDoNadawczejButton.ShowFocusRectangle = false;
            this._uiDoNadawczejButton.Size = new System.Drawing.Size(92, 24);
            this._uiDoNadawczejButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiDoNadawczejButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiDoNadawczejButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoNadawczejButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDoNadawczejButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDoNadawczejButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoNadawczejButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiDoNadawczejButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiDoNadawczejButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoNadawczejButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiDoNadawczejButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiDoNadawczejButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiDoNadawczejButton.TabIndex = 35;
            this._uiDoNadawczejButton.Text = "Wyślij";
            this._uiDoNadawczejButton.UseThemes = false;
            this._uiDoNadawczejButton.Click += new System.EventHandler(this._uiDoNadawczejButton_Click);
            // 
            // uiZamknijButton
            // 
            this.uiZamknijButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiZamknijButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.uiZamknijButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiZamknijButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.uiZamknijButton.Location = new System.Drawing.Point(600, 12);
            this.uiZamknijButton.Name = "uiZamknijButton";
            this.uiZamknijButton.ShowFocusRectangle = false;
            this.uiZamknijButton.Size = new System.Drawing.Size(76, 24);
            this.uiZamknijButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiZamknijButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiZamknijButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.TabIndex = 34;
            this.uiZamknijButton.Text = "Zamknij";
            this.uiZamknijButton.UseThemes = false;
            this.uiZamknijButton.Click += new System.EventHandler(this.uiZamknijButton_Click);
            // 
            // _uiExplorerBar
            // 
            this._uiExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.DoubleHorizontal;
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl1);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl2);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl3);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl4);
            this._uiExplorerBar.Controls.Add(this.explorerBarContainerControl5);
            this._uiExplorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
            _uiDefinicjaGroup.Container = true;
            _uiDefinicjaGroup.ContainerControl = this.explorerBarContainerControl2;
            _uiDefinicjaGroup.ContainerHeight = 87;
            _uiDefinicjaGroup.Key = "Group1";
            _uiDefinicjaGroup.TagString = "LOCKED";
            _uiDefinicjaGroup.Text = "Wiadomość";
            _uiPaczkaOpisGroup.Container = true;
            _uiPaczkaOpisGroup.ContainerControl = this.explorerBarContainerControl3;
            _uiPaczkaOpisGroup.ContainerHeight = 195;
            _uiPaczkaOpisGroup.Key = "Group2";
            _uiPaczkaOpisGroup.Text = "Odbiorcy";
            _uiBrakiGroup.Container = true;
            _uiBrakiGroup.ContainerControl = this.explorerBarContainerControl5;
            _uiBrakiGroup.ContainerHeight = 195;
            _uiBrakiGroup.Key = "Group3";
            _uiBrakiGroup.Text = "Zawartość";
            this._uiExplorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            _uiDefinicjaGroup,
            _uiPaczkaOpisGroup,
            _uiBrakiGroup});
            this._uiExplorerBar.GroupSeparation = 3;
            this._uiExplorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this._uiExplorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.DoubleHorizontal;
            this._uiExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this._uiExplorerBar.LeftMargin = 1;
            this._uiExplorerBar.Location = new System.Drawing.Point(4, 4);
            this._uiExplorerBar.Name = "_uiExplorerBar";
            this._uiExplorerBar.RightMargin = 1;
            this._uiExplorerBar.Size = new System.Drawing.Size(684, 560);
            this._uiExplorerBar.TabIndex = 1;
            this._uiExplorerBar.Text = "explorerBar1";
            this._uiExplorerBar.TopMargin = 1;
            // 
            // explorerBarContainerControl1
            // 
            this.explorerBarContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
            this.explorerBarContainerControl1.Size = new System.Drawing.Size(0, 0);
            this.explorerBarContainerControl1.TabIndex = 1;
            // 
            // explorerBarContainerControl4
            // 
            this.explorerBarContainerControl4.Location = new System.Drawing.Point(0, 0);
            this.explorerBarContainerControl4.Name = "explorerBarContainerControl4";
            this.explorerBarContainerControl4.Size = new System.Drawing.Size(0, 0);
            this.explorerBarContainerControl4.TabIndex = 4;
            // 
            // _uiMenuListy
            // 
            this._uiMenuListy.CommandManager = this.uiCommandManager;
            this._uiMenuListy.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiZapiszDoRoboczej1,
            this._uiWyslij1,
            this._uiPodpisz1,
            this._uiPokazTrescXml1});
            this._uiMenuListy.Key = "_uiMenuListy";
            this._uiMenuListy.Location = new System.Drawing.Point(0, 26);
            this._uiMenuListy.MergeRowOrder = 1;
            this._uiMenuListy.Name = "_uiMenuListy";
            this._uiMenuListy.RowIndex = 1;
            this._uiMenuListy.Size = new System.Drawing.Size(363, 28);
            this._uiMenuListy.Text = "Menu Listy";
            // 
            // _uiZapiszDoRoboczej1
            // 
            this._uiZapiszDoRoboczej1.Key = "_uiZapiszDoRoboczej";
            this._uiZapiszDoRoboczej1.Name = "_uiZapiszDoRoboczej1";
            // 
            // _uiWyslij1
            // 
            this._uiWyslij1.Key = "_uiWyslij";
            this._uiWyslij1.Name = "_uiWyslij1";
            // 
            // _uiPodpisz1
            // 
            this._uiPodpisz1.Key = "_uiPodpisz";
            this._uiPodpisz1.Name = "_uiPodpisz1";
            // 
            // _uiPokazTrescXml1
            // 
            this._uiPokazTrescXml1.Key = "_uiPokazTrescXml";
            this._uiPokazTrescXml1.Name = "_uiPokazTrescXml1";
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 54);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(692, 0);
            // 
            // _uiZapiszDoRoboczej
            // 
            this._uiZapiszDoRoboczej.Key = "_uiZapiszDoRoboczej";
            this._uiZapiszDoRoboczej.MergeType = Janus.Windows.UI.CommandBars.CommandMergeType.Concatenate;
            this._uiZapiszDoRoboczej.Name = "_uiZapiszDoRoboczej";
            this._uiZapiszDoRoboczej.Text = "Zapisz do roboczej";
            // 
            // _uiWyslij
            // 
            this._uiWyslij.Key = "_uiWyslij";
            this._uiWyslij.MergeType = Janus.Windows.UI.CommandBars.CommandMergeType.Concatenate;
            this._uiWyslij.Name = "_uiWyslij";
            this._uiWyslij.Text = "Wyślij";
            // 
            // _uiPodpisz2
            // 
            this._uiPodpisz2.Key = "_uiPodpisz";
            this._uiPodpisz2.MergeType = Janus.Windows.UI.CommandBars.CommandMergeType.Concatenate;
            this._uiPodpisz2.Name = "_uiPodpisz2";
            this._uiPodpisz2.Text = "Podpisz";
            // 
            // TopRebar2
            // 
            this.TopRebar2.CommandManager = this.uiCommandManager;
            this.TopRebar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar2.Location = new System.Drawing.Point(0, 54);
            this.TopRebar2.Name = "TopRebar2";
            this.TopRebar2.Size = new System.Drawing.Size(692, 0);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar3
            // 
            this.TopRebar3.CommandManager = this.uiCommandManager;
            this.TopRebar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar3.Location = new System.Drawing.Point(0, 54);
            this.TopRebar3.Name = "TopRebar3";
            this.TopRebar3.Size = new System.Drawing.Size(692, 0);
            // 
            // BottomRebar2
            // 
            this.BottomRebar2.CommandManager = this.uiCommandManager;
            this.BottomRebar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar2.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar2.Name = "BottomRebar2";
            this.BottomRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar2
            // 
            this.LeftRebar2.CommandManager = this.uiCommandManager;
            this.LeftRebar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar2.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar2.Name = "LeftRebar2";
            this.LeftRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar2
            // 
            this.RightRebar2.CommandManager = this.uiCommandManager;
            this.RightRebar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar2.Location = new System.Drawing.Point(0, 0);
            this.RightRebar2.Name = "RightRebar2";
            this.RightRebar2.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar4
            // 
            this.TopRebar4.CommandManager = this.uiCommandManager;
            this.TopRebar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar4.Location = new System.Drawing.Point(0, 54);
            this.TopRebar4.Name = "TopRebar4";
            this.TopRebar4.Size = new System.Drawing.Size(692, 0);
            // 
            // BottomRebar3
            // 
            this.BottomRebar3.CommandManager = this.uiCommandManager;
            this.BottomRebar3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar3.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar3.Name = "BottomRebar3";
            this.BottomRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar3
            // 
            this.LeftRebar3.CommandManager = this.uiCommandManager;
            this.LeftRebar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar3.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar3.Name = "LeftRebar3";
            this.LeftRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar3
            // 
            this.RightRebar3.CommandManager = this.uiCommandManager;
            this.RightRebar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar3.Location = new System.Drawing.Point(0, 0);
            this.RightRebar3.Name = "RightRebar3";
            this.RightRebar3.Size = new System.Drawing.Size(0, 0);
            // 
            // _uiPokazTrescXml
            // 
            this._uiPokazTrescXml.Key = "_uiPokazTrescXml";
            this._uiPokazTrescXml.Name = "_uiPokazTrescXml";
            this._uiPokazTrescXml.Text = "Pokaż treść xml";
            // 
            // TopRebar5
            // 
            this.TopRebar5.CommandManager = this.uiCommandManager;
            this.TopRebar5.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar5.Location = new System.Drawing.Point(0, 54);
            this.TopRebar5.Name = "TopRebar5";
            this.TopRebar5.Size = new System.Drawing.Size(692, 0);
            // 
            // BottomRebar4
            // 
            this.BottomRebar4.CommandManager = this.uiCommandManager;
            this.BottomRebar4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar4.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar4.Name = "BottomRebar4";
            this.BottomRebar4.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar4
            // 
            this.LeftRebar4.CommandManager = this.uiCommandManager;
            this.LeftRebar4.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar4.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar4.Name = "LeftRebar4";
            this.LeftRebar4.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar4
            // 
            this.RightRebar4.CommandManager = this.uiCommandManager;
            this.RightRebar4.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar4.Location = new System.Drawing.Point(0, 0);
            this.RightRebar4.Name = "RightRebar4";
            this.RightRebar4.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar6
            // 
            this.TopRebar6.CommandManager = this.uiCommandManager;
            this.TopRebar6.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar6.Location = new System.Drawing.Point(0, 54);
            this.TopRebar6.Name = "TopRebar6";
            this.TopRebar6.Size = new System.Drawing.Size(692, 0);
            // 
            // BottomRebar5
            // 
            this.BottomRebar5.CommandManager = this.uiCommandManager;
            this.BottomRebar5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar5.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar5.Name = "BottomRebar5";
            this.BottomRebar5.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar5
            // 
            this.LeftRebar5.CommandManager = this.uiCommandManager;
            this.LeftRebar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar5.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar5.Name = "LeftRebar5";
            this.LeftRebar5.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar5
            // 
            this.RightRebar5.CommandManager = this.uiCommandManager;
            this.RightRebar5.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar5.Location = new System.Drawing.Point(0, 0);
            this.RightRebar5.Name = "RightRebar5";
            this.RightRebar5.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar7
            // 
            this.TopRebar7.CommandManager = this.uiCommandManager;
            this.TopRebar7.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar7.Location = new System.Drawing.Point(0, 54);
            this.TopRebar7.Name = "TopRebar7";
            this.TopRebar7.Size = new System.Drawing.Size(692, 0);
            // 
            // BottomRebar6
            // 
            this.BottomRebar6.CommandManager = this.uiCommandManager;
            this.BottomRebar6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar6.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar6.Name = "BottomRebar6";
            this.BottomRebar6.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar6
            // 
            this.LeftRebar6.CommandManager = this.uiCommandManager;
            this.LeftRebar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar6.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar6.Name = "LeftRebar6";
            this.LeftRebar6.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar6
            // 
            this.RightRebar6.CommandManager = this.uiCommandManager;
            this.RightRebar6.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar6.Location = new System.Drawing.Point(0, 0);
            this.RightRebar6.Name = "RightRebar6";
            this.RightRebar6.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar8
            // 
            this.TopRebar8.CommandManager = this.uiCommandManager;
            this.TopRebar8.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar8.Location = new System.Drawing.Point(0, 54);
            this.TopRebar8.Name = "TopRebar8";
            this.TopRebar8.Size = new System.Drawing.Size(692, 0);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.AllowMerge = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommandBar1.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
            this.uiCommandBar1.CommandManager = this.uiCommandManager;
            this.uiCommandBar1.FloatingLocation = new System.Drawing.Point(27, 132);
            this.uiCommandBar1.FloatingSize = new System.Drawing.Size(63, 22);
            this.uiCommandBar1.Key = "_uiMenu";
            this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.RowIndex = 0;
            this.uiCommandBar1.Size = new System.Drawing.Size(692, 26);
            this.uiCommandBar1.Text = "CommandBar1";
            // 
            // BottomRebar7
            // 
            this.BottomRebar7.CommandManager = this.uiCommandManager;
            this.BottomRebar7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar7.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar7.Name = "BottomRebar7";
            this.BottomRebar7.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar7
            // 
            this.LeftRebar7.CommandManager = this.uiCommandManager;
            this.LeftRebar7.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar7.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar7.Name = "LeftRebar7";
            this.LeftRebar7.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar7
            // 
            this.RightRebar7.CommandManager = this.uiCommandManager;
            this.RightRebar7.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar7.Location = new System.Drawing.Point(0, 0);
            this.RightRebar7.Name = "RightRebar7";
            this.RightRebar7.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar9
            // 
            this.TopRebar9.CommandManager = this.uiCommandManager;
            this.TopRebar9.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar9.Location = new System.Drawing.Point(0, 54);
            this.TopRebar9.Name = "TopRebar9";
            this.TopRebar9.Size = new System.Drawing.Size(692, 0);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.AllowMerge = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommandBar2.CommandManager = this.uiCommandManager;
            this.uiCommandBar2.FloatingLocation = new System.Drawing.Point(28, 162);
            this.uiCommandBar2.FloatingSize = new System.Drawing.Size(63, 22);
            this.uiCommandBar2.Key = "_uiToolBar";
            this.uiCommandBar2.Location = new System.Drawing.Point(363, 26);
            this.uiCommandBar2.Name = "uiCommandBar2";
            this.uiCommandBar2.RowIndex = 1;
            this.uiCommandBar2.Size = new System.Drawing.Size(49, 28);
            this.uiCommandBar2.Text = "CommandBar1";
            // 
            // BottomRebar8
            // 
            this.BottomRebar8.CommandManager = this.uiCommandManager;
            this.BottomRebar8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar8.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar8.Name = "BottomRebar8";
            this.BottomRebar8.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar8
            // 
            this.LeftRebar8.CommandManager = this.uiCommandManager;
            this.LeftRebar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar8.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar8.Name = "LeftRebar8";
            this.LeftRebar8.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar8
            // 
            this.RightRebar8.CommandManager = this.uiCommandManager;
            this.RightRebar8.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar8.Location = new System.Drawing.Point(0, 0);
            this.RightRebar8.Name = "RightRebar8";
            this.RightRebar8.Size = new System.Drawing.Size(0, 0);
            // 
            // PaczkaKomunikacyjnaContent
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.Caption = "Przygotowanie wiadomości";
            this.CaptionOnTab = "Przygotowanie wiadomości";
            this.Controls.Add(this.TopRebar9);
            this.Controls.Add(this.TopRebar8);
            this.Controls.Add(this.TopRebar7);
            this.Controls.Add(this.TopRebar6);
            this.Controls.Add(this.TopRebar5);
            this.Controls.Add(this.TopRebar4);
            this.Controls.Add(this.TopRebar3);
            this.Controls.Add(this.TopRebar2);
            this.Controls.Add(this._uiExplorerBar);
            this.Controls.Add(this._uiBottomGroupBox);
            this.Controls.Add(this.TopRebar1);
            this.Name = "PaczkaKomunikacyjnaContent";
            this.Size = new System.Drawing.Size(692, 612);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this._uiBottomGroupBox, 0);
            this.Controls.SetChildIndex(this._uiExplorerBar, 0);
            this.Controls.SetChildIndex(this.TopRebar2, 0);
            this.Controls.SetChildIndex(this.TopRebar3, 0);
            this.Controls.SetChildIndex(this.TopRebar4, 0);
            this.Controls.SetChildIndex(this.TopRebar5, 0);
            this.Controls.SetChildIndex(this.TopRebar6, 0);
            this.Controls.SetChildIndex(this.TopRebar7, 0);
            this.Controls.SetChildIndex(this.TopRebar8, 0);
            this.Controls.SetChildIndex(this.TopRebar9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.explorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiPaczkaOpisGroupBox)).EndInit();
            this._uiPaczkaOpisGroupBox.ResumeLayout(false);
            this._uiPaczkaOpisGroupBox.PerformLayout();
            this.explorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiNaglowkiGrid)).EndInit();
            this.explorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiPodgladGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiBottomGroupBox)).EndInit();
            this._uiBottomGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiExplorerBar)).EndInit();
            this._uiExplorerBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiMenuListy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar8)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region ZdarzeniaAktualizacyjne

        /// <summary>
        /// Opens the selected content item. File items start an external preview process, items
        /// without preview show an information box, and the rest open in the object viewer.
        /// </summary>
        private void _uiPokazSkladnik_Click( object sender, EventArgs e )
        {
            Cursor = Cursors.WaitCursor;
            // Assumes a row is selected; its primary key column holds the index (text of the flat content list).
            // PrimaryKeyColumn is set to "Index" in the constructor. With no selection, the row
            // is null and its indexer fails.
            var skladnik = _paczka.PobierzSkladnikPaczki( Convert.ToInt32(((DataRow)_uiPodgladGrid.SelectedDataRow)[_uiPodgladGrid.PrimaryKeyColumn]) );
            // The wait cursor is restored before branching, so each of the three outcomes leaves
            // the default cursor.
            Cursor = Cursors.Default;
            // Files are checked first, so DostepnyPodglad is not consulted for them.
            if( skladnik is PlikSkladnik )
            {
                ( (PlikSkladnik)skladnik ).UruchomProcesPodgladuPliku();
                return;
            }
            else if( !skladnik.DostepnyPodglad )
            {
                MessageBox.Show( "Podgląd wybranego składnika nie jest dostępny!", SubSystemFactory.Concrete.getNazwaDlaPoziomu(), MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
            // Only reached for non-file items whose preview is available; the item must be an
            // AbstractDomainClass for this cast.
            BestiaObjectViewer.DisplayObject( (AbstractDomainClass)skladnik, this );
        }

        /// <summary>
        /// Closes after a Yes confirmation; answering No leaves the panel and its data untouched.
        /// </summary>
        private void uiZamknijButton_Click( object sender, EventArgs e )
        {
            if( MessageBox.Show( "Czy na pewno chcesz zamknąć to okno? Wszystkie niezapisane dane zostaną stracone!", SubSystemFactory.Concrete.getNazwaDlaPoziomu(), MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
            {
                // NazwaSk is static and is overwritten by every edit of the name box, so it is set
                // back to this default text before closing.
                PaczkaKomunikacyjna.NazwaSk = "Skrypt sql";
                Close();
            }
        }

        #endregion

        #region ZdarzeniaElementuWewnetrznego

        /// <summary>
        /// Answers the model's certificate request by showing the certificate form modally, owned
        /// by this panel. The dialog result goes into args.Result for the model to act on.
        /// </summary>
        private void _paczka_ChooseCertificate( object sender, ShowDialogAndResultEventArgs args )
        {
            Cursor = Cursors.WaitCursor;
            var kontrolkaCertyfikatow = new CertyfikatyForm();
            Cursor = Cursors.Default;
            args.Result = kontrolkaCertyfikatow.ShowDialog( this );
        }

        #endregion

        /// <summary>
        /// Signs through the wrapper. The label's visibility mirrors the result, so a failed
        /// signing hides a label shown earlier.
        /// </summary>
        private void _uiPodpisz_Click( object sender, EventArgs e )
        {
            Cursor = Cursors.WaitCursor;
            bool wynik = _wrapper.Podpisz();
            _uiPodpisanoLabel.Visible = wynik;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Two-step toggle. The first click swaps the grid to candidate recipients, hides Remove
        /// and relabels the button. The second click hands the candidate table, as edited in the
        /// grid, to DodajOdbiorcow, then reloads the actual recipients and restores the button.
        /// </summary>
        private void _uiDodajOdbiorce_Click( object sender, EventArgs e )
        {
            if(_stanDodawaniaOdbiorcow)
            {
                _stanDodawaniaOdbiorcow = false;
                _uiUsunOdbiorce.Visible = true;
                _uiDodajOdbiorce.Icon = IconManager.GetIcon("DODAJ.ICO");
                _uiDodajOdbiorce.Text = "Dodaj";
                // The grid's current data source at this point is the candidate table loaded by
                // the previous click.
                _wrapper.DodajOdbiorcow((DataTable)_uiNaglowkiGrid.DataSource);
                _uiNaglowkiGrid.SetDataSource("ble", _wrapper.PobierzOpisOdbiorcow(), false);
            }
            else
            {
                _stanDodawaniaOdbiorcow = true;
                _uiUsunOdbiorce.Visible = false;
                _uiDodajOdbiorce.Icon = IconManager.GetIcon("WSKAZ.ICO");
                _uiDodajOdbiorce.Text = "Wybierz";
                _uiNaglowkiGrid.SetDataSource("ble", _wrapper.PobierzOpisMozliwychOdbiorcow(), false);
            }
        }

        /// <summary>
        /// Remove is hidden in candidate mode, so the table passed here is the current recipients
        /// table. The grid is reloaded afterwards so that it reflects the wrapper's state.
        /// </summary>
        private void _uiUsunOdbiorce_Click( object sender, EventArgs e )
        {
            _wrapper.UsunOdbiorcow((DataTable)_uiNaglowkiGrid.DataSource);
            _uiNaglowkiGrid.SetDataSource("ble", _wrapper.PobierzOpisOdbiorcow(), false);
        }

        /// <summary>
        /// Stores the main package in the working folder. Only on success does it add the Trezor
        /// and GUS packages and close the panel. The results of those extra steps do not affect
        /// closing.
        /// </summary>
        private void _uiDoRoboczejButton_Click( object sender, EventArgs e )
        {
            Cursor = Cursors.WaitCursor;
            if (_wrapper.DodajDoRoboczej())
            {
                // Trezor packages require all three conditions: the license integration flag, the
                // BudzetSzczegolowy unit type, and Trezor reports inside the package.
                if (Licencja.Instance.IntegracjaZSystememTrezor && Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.BudzetSzczegolowy
                    && _paczka.CzyPaczkaZawieraSprawozdaniaTrezora)
                {
                    this._DoRoboczejTrezor();
                }

                if (Licencja.Instance.IntegracjaZSystememTransGus && _paczka.CzyPaczkaZawieraSprawozdaniaTransGus)
                {
                    this._DoRoboczejGus();
                }
                
                Cursor = Cursors.Default;
                Close();
            }
            // Covers the failure path, where the panel stays open; on success the cursor was
            // already reset before Close.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same flow as the working-folder save, but the main package and the extra packages go to
        /// the outbox.
        /// </summary>
        private void _uiDoNadawczejButton_Click( object sender, EventArgs e )
        {
            Cursor = Cursors.WaitCursor;
            if (_wrapper.DodajDoNadawczej())
            {
                if (Licencja.Instance.IntegracjaZSystememTrezor &&
                    Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.BudzetSzczegolowy
                    && _paczka.CzyPaczkaZawieraSprawozdaniaTrezora)
                {
                    this._DoNadawczejTrezor();
                }

                if (Licencja.Instance.IntegracjaZSystememTransGus && _paczka.CzyPaczkaZawieraSprawozdaniaTransGus)
                {
                    this._DoNadawczejGus();
                }

                Cursor = Cursors.Default;
                Close();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds one Trezor package per report flagged WysylkaTrezor, each carrying that report's
        /// XML and identifiers, and passes them all to one wrapper. For example, 3 reports with 2
        /// flagged produce 2 packages. Returns false when none qualify, otherwise the wrapper's
        /// outbox result.
        /// </summary>
        private bool _DoNadawczejTrezor()
        {
            var ustawienia = new KomSerwSettings();
            // The signature setting is read once and applied to every report's XML in this batch.
            bool wysylajPodpisyTrezor = ustawienia.TrezorWysylajPodpis;
           
            var listaWiadomosci = new List<PaczkaKomunikacyjnaTrezor>(_paczka.PobierzSprawozdaniaTrezor()
                .Where(spr => spr.WysylkaTrezor)
                .Select(spr => new PaczkaKomunikacyjnaTrezor("Dane sprawozdawcze dla dysponenta",
                spr.PodajInfoDoPaczkiTrezora(),
                spr.KodDokumentuTrezor,
                spr.CreateXmlForTrezor(wysylajPodpisyTrezor))
                {
                    SprawozdanieId = spr.ID,
                    DysponentId = spr.DysponentDotacjiID,
                    DysponentNazwa = spr.DysponentNazwa.ToString(),
                    DysponentSymbol = spr.DysponentSymbol.ToString(),
                    TypSprawozdania = spr.GetType().ToString()
                }).ToList());

            // With no flagged reports, no wrapper is created and nothing is stored.
            if (listaWiadomosci.Count == 0) return false;

            var wrapper = new IPaczkaKomWrapper(listaWiadomosci);
            if (wrapper.DodajDoNadawczejTrezor())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the Trezor packages the same way as _DoNadawczejTrezor but stores them through
        /// DodajDoRoboczejTrezor; a change to one construction should be mirrored in the other.
        /// </summary>
        private bool _DoRoboczejTrezor()
        {
            var ustawienia = new KomSerwSettings();
            bool wysylajPodpisyTrezor = ustawienia.TrezorWysylajPodpis;
            var listaWiadomosci = new List<PaczkaKomunikacyjnaTrezor>(_paczka.PobierzSprawozdaniaTrezor()
                .Where(spr => spr.WysylkaTrezor)
                .Select(spr => new PaczkaKomunikacyjnaTrezor("Dane sprawozdawcze dla dysponenta",
                spr.PodajInfoDoPaczkiTrezora(),
                spr.KodDokumentuTrezor,
                spr.CreateXmlForTrezor(wysylajPodpisyTrezor))
                {
                    SprawozdanieId = spr.ID,
                    DysponentId = spr.DysponentDotacjiID,
                    DysponentNazwa = spr.DysponentNazwa.ToString(),
                    DysponentSymbol = spr.DysponentSymbol.ToString(),
                    TypSprawozdania = spr.GetType().ToString()
                }).ToList());

            if (listaWiadomosci.Count == 0) return false;

            var wrapper = new IPaczkaKomWrapper(listaWiadomosci);
            if (wrapper.DodajDoRoboczejTrezor())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when any report flagged for GUS fails SprawodzSpojnoscAgregacji(true). Only reports
        /// flagged CzyWysylkaGus are checked.
        /// </summary>
        private bool istniejaBrakiWAgregacji()
        {
            var listaDoWysylki =
                _paczka.PobierzSprawozdaniaGus().Where(spr => spr.CzyWysylkaGus && !spr.SprawodzSpojnoscAgregacji(true)).ToList();
            return listaDoWysylki.Count > 0;
        }

        /// <summary>
        /// Builds one GUS package per report flagged CzyWysylkaGus and sends them to the outbox.
        /// Each package's description is the XML file name plus ".zip". Returns false on abort, on
        /// an empty list, or on a failed store.
        /// </summary>
        private bool _DoNadawczejGus()
        {
            // If aggregation gaps exist and the user answers Yes, nothing is built and false is
            // returned. The caller has already stored the main package and still closes the panel.
            if (istniejaBrakiWAgregacji() && MessageBox.Show("Istnieją sprawozdania jednostkowe, które nie zostały ujęte w sprawozdaniu zbiorczym, czy chcesz przerwać wysyłkę i ponowić agregację sprawozdań?", SubSystemFactory.Concrete.getNazwaDlaPoziomu(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) return false;

            var ustawienia = new KomSerwSettings();
            bool wysylajPodpisyGus = ustawienia.GusWysylajPodpis;
            
            var listaWiadomosci = new List<PaczkaKomunikacyjnaGus>(_paczka.PobierzSprawozdaniaGus()
                .Where(spr => spr.CzyWysylkaGus)
                .Select(spr => new PaczkaKomunikacyjnaGus("Dane sprawozdawcze dla GUS",
                spr.PodajInfoDoPaczkiGus(),
                spr.CreateXmlForGus(wysylajPodpisyGus))
                {
                    NazwaPliku = spr.GetXMLFileName(),
                    Opis = spr.GetXMLFileName() + ".zip",
                    SprawozdanieId = spr.ID,
                    TypSprawozdania = spr.GetType().ToString()
                }).ToList());

            if (listaWiadomosci.Count == 0) return false;

            var wrapper = new IPaczkaKomWrapper(listaWiadomosci);
            if (wrapper.DodajDoNadawczejGus())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Working-folder counterpart of _DoNadawczejGus, with the same aggregation prompt,
        /// filtering and package fields; only the final wrapper call differs.
        /// </summary>
        private bool _DoRoboczejGus()
        {
            if (istniejaBrakiWAgregacji() && MessageBox.Show("Istnieją sprawozdania jednostkowe, które nie zostały ujęte w sprawozdaniu zbiorczym, czy chcesz przerwać wysyłkę i ponowić agregację sprawozdań?", SubSystemFactory.Concrete.getNazwaDlaPoziomu(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) return false;

            var ustawienia = new KomSerwSettings();
            bool wysylajPodpisyGus = ustawienia.GusWysylajPodpis;
         
            var listaWiadomosci = new List<PaczkaKomunikacyjnaGus>(_paczka.PobierzSprawozdaniaGus()
                .Where(spr => spr.CzyWysylkaGus)
                .Select(spr => new PaczkaKomunikacyjnaGus("Dane sprawozdawcze dla GUS",
                spr.PodajInfoDoPaczkiGus(),
                spr.CreateXmlForGus(wysylajPodpisyGus))
                {
                    NazwaPliku = spr.GetXMLFileName(),
                    Opis = spr.GetXMLFileName() + ".zip",
                    SprawozdanieId = spr.ID,
                    TypSprawozdania = spr.GetType().ToString()
                }).ToList());

            if (listaWiadomosci.Count == 0) return false;

            var wrapper = new IPaczkaKomWrapper(listaWiadomosci);
            if (wrapper.DodajDoRoboczejGus())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Opens a non-modal XML view of the content prepared by the wrapper, owned by this panel.
        /// </summary>
        private void _uiPokazXml_Click( object sender, EventArgs e )
        {
            Cursor = Cursors.WaitCursor;
            var xmlContent = new XmlContent(_wrapper.PrzygotujZawartoscDoWyswietlenia(), this);
            Cursor = Cursors.Default;
            xmlContent.Show();
        }
        /// <summary>
        /// Maps command keys to the matching button handlers, passing null event args, which those
        /// handlers never read. The keys must match those assigned in InitializeComponent.
        /// </summary>
        protected void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            if (e.Command.Key.Equals("_uiZapiszDoRoboczej"))
                this._uiDoRoboczejButton_Click(this, null);

            else if (e.Command.Key.Equals("_uiWyslij"))
                this._uiDoNadawczejButton_Click(this, null);

            else if (e.Command.Key.Equals("_uiPodpisz"))
                this._uiPodpisz_Click(this, null);

            else if (e.Command.Key.Equals("_uiPokazTrescXml"))
                this._uiPokazXml_Click(this, null);
        }

        /// <summary>
        /// Copies every change of the name box into the static NazwaSk, which is shared by every
        /// instance of this panel.
        /// </summary>
        private void _uiNazwaPaczkiEditBox_TextChanged( object sender, EventArgs e )
        {
            PaczkaKomunikacyjna.NazwaSk = this._uiNazwaPaczkiEditBox.Text;
        }
    }
}
