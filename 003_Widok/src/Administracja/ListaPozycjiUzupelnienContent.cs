/*
 * A list view that adds XML export and import commands to the inherited explorer-style list. The
 * constructor asks the subsystem factory whether each operation is available, and then either
 * shows the command or removes it from the command manager. Every command click is first handled
 * by the base class. After that, export writes the list to a file the user chooses, and import
 * reads a chosen file and shows any exception message in an error box.
 */
namespace Widok.Administracja
{
    using Janus.Windows.UI.CommandBars;
    using Model.Administracja;
    using Model.Common;
    using Resources;
    using PelveVia.Ui;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Widok.Common;

    public class ListaPozycjiUzupelnienContent : BestiaListContentUIExplorer
    {
        private UICommand _uiExport1;
        private UICommand _uiImportXML;
        private UICommand _uiImportXML1;
        private Container components;

        public ListaPozycjiUzupelnienContent(Lista lista, AbstractContent parentContent) : base(lista, parentContent)
        {
            this.InitializeComponent();
            // The icon is assigned before the availability check, so the "_uiExport" key must
            // already exist in the manager even when the command is removed just below.
            base.uiCommandManager.Commands["_uiExport"].Icon = IconManager.GetIcon("export.ico");
            if (SubSystemFactory.Concrete.CzyDostepnyEksportSlownikaPozycjiUzupelnien())
            {
                base.uiCommandManager.Commands["_uiExport"].Visible = Janus.Windows.UI.InheritableBoolean.True;
            }
            else if (base.uiCommandManager.Commands.Contains("_uiExport"))
            {
                base.uiCommandManager.Commands.Remove(base.uiCommandManager.Commands["_uiExport"]);
            }
            base.uiCommandManager.Commands["_uiImportXML"].Icon = IconManager.GetIcon("import.ico");
            if (SubSystemFactory.Concrete.CzyDostepnyImportSlownikaPozycjiUzupelnien())
            {
                base.uiCommandManager.Commands["_uiImportXML"].Visible = Janus.Windows.UI.InheritableBoolean.True;
            }
            else if (base.uiCommandManager.Commands.Contains("_uiImportXML"))
            {
                base.uiCommandManager.Commands.Remove(base.uiCommandManager.Commands["_uiImportXML"]);
            }
            base.PrzypiszKlawiszF1(this);
        }

        /// <summary>
        /// This constructor skips the availability checks, so both commands keep whatever state the
        /// designer setup gives them.
        /// </summary>
        public ListaPozycjiUzupelnienContent()
        {
            this.InitializeComponent();
            base.PrzypiszKlawiszF1(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The menu entries _uiExport1 and _uiImportXML1 carry the same keys as the manager
        /// commands, so clicks on them reach the click handler as "_uiExport" or "_uiImportXML".
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout = new Janus.Windows.GridEX.GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListaPozycjiUzupelnienContent));
            this._uiImportXML = new UICommand("_uiImportXML");
            this._uiExport1 = new UICommand("_uiExport");
            this._uiImportXML1 = new UICommand("_uiImportXML");
            this.explorerBarContainerControl1.SuspendLayout();
            this.explorerBar1.BeginInit();
            this.explorerBar1.SuspendLayout();
            this.uiGrid.BeginInit();
            this.uiGroupBox1.BeginInit();
            this.uiCommandBar1.BeginInit();
            this.uiCommandManager.BeginInit();
            this._uiMenu.BeginInit();
            this._uiToolBar.BeginInit();
            base.SuspendLayout();
            this.explorerBarContainerControl1.Size = new Size(0x314, 0x1f3);
            this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.explorerBar1.GroupsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar1.HoverItemFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.explorerBar1.ItemsFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.explorerBar1.Size = new Size(0x31c, 0x210);
            this.explorerBar1.Controls.SetChildIndex(this.explorerBarContainerControl1, 0);
            this.uiUsunButton.Location = new Point(180, 0x21e);
            this.uiUsunButton.StateStyles.FormatStyle.BackColor = Color.FromArgb(242, 0xf4, 0xf7);
            this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = Color.FromArgb(0xe1, 0xe8, 0xec);
            this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = Color.FromArgb(0x9a, 0xb0, 190);
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = Color.FromArgb(0xd9, 0xe3, 0xea);
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = Color.FromArgb(0xad, 0xbc, 0xc5);
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.Location = new Point(0x5d, 0x21e);
            this.uiEdytujButton.StateStyles.FormatStyle.BackColor = Color.FromArgb(242, 0xf4, 0xf7);
            this.uiEdytujButton.StateStyles.FormatStyle.BackColorGradient = Color.FromArgb(0xe1, 0xe8, 0xec);
            this.uiEdytujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColorGradient = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColorGradient = Color.FromArgb(0x9a, 0xb0, 190);
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColor = Color.FromArgb(0xd9, 0xe3, 0xea);
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColorGradient = Color.FromArgb(0xad, 0xbc, 0xc5);
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.Location = new Point(12, 0x21e);
            this.uiDodajButton.StateStyles.FormatStyle.BackColor = Color.FromArgb(242, 0xf4, 0xf7);
            this.uiDodajButton.StateStyles.FormatStyle.BackColorGradient = Color.FromArgb(0xe1, 0xe8, 0xec);
            this.uiDodajButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColorGradient = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiDodajButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColorGradient = Color.FromArgb(0x9a, 0xb0, 190);
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColor = Color.FromArgb(0xd9, 0xe3, 0xea);
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColorGradient = Color.FromArgb(0xad, 0xbc, 0xc5);
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.Location = new Point(0x2cb, 0x21e);
            this.uiZamknijButton.StateStyles.FormatStyle.BackColor = Color.FromArgb(242, 0xf4, 0xf7);
            this.uiZamknijButton.StateStyles.FormatStyle.BackColorGradient = Color.FromArgb(0xe1, 0xe8, 0xec);
            this.uiZamknijButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColorGradient = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColorGradient = Color.FromArgb(0x9a, 0xb0, 190);
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColor = Color.FromArgb(0xd9, 0xe3, 0xea);
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColorGradient = Color.FromArgb(0xad, 0xbc, 0xc5);
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść nagłówek kolumny aby pogrupować</GroupByBoxInfo><RecordNavigator>Wiersz:|z</RecordNavigator></LocalizableData>";
            gridEXLayout.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.uiGrid.DesignTimeLayout = gridEXLayout;
            this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
            this.uiGrid.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.uiGrid.Size = new Size(0x314, 0x1f3);
            this._uiWybierzBtn.Location = new Point(0x274, 0x21e);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColor = Color.FromArgb(242, 0xf4, 0xf7);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColorGradient = Color.FromArgb(0xe1, 0xe8, 0xec);
            this._uiWybierzBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColorGradient = Color.FromArgb(0xc0, 0xce, 0xd6);
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(0xc0, 0xce, 0xd6);
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColorGradient = Color.FromArgb(0x9a, 0xb0, 190);
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColor = Color.FromArgb(0xd9, 0xe3, 0xea);
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColorGradient = Color.FromArgb(0xad, 0xbc, 0xc5);
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiGroupBox1.Location = new Point(3, 0x20f);
            this.uiGroupBox1.Size = new Size(0x318, 0x30);
            this._uiPlik.Commands.AddRange(new UICommand[] { this._uiExport1, this._uiImportXML1 });
            this.uiCommandManager.Commands.AddRange(new UICommand[] { this._uiImportXML });
            this._uiMenu.Size = new Size(0x31c, 0x18);
            this._uiImportXML.Key = "_uiImportXML";
            this._uiImportXML.Name = "_uiImportXML";
            this._uiImportXML.Text = "Import z pliku XML";
            this._uiExport1.Key = "_uiExport";
            this._uiExport1.Name = "_uiExport1";
            this._uiImportXML1.Key = "_uiImportXML";
            this._uiImportXML1.Name = "_uiImportXML1";
            base.Name = "ListaPozycjiUzupelnienContent";
            base.Size = new Size(0x31c, 0x240);
            this.explorerBarContainerControl1.ResumeLayout(false);
            this.explorerBar1.EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.uiGrid.EndInit();
            this.uiGroupBox1.EndInit();
            this.uiCommandBar1.EndInit();
            this.uiCommandManager.EndInit();
            this._uiMenu.EndInit();
            this._uiToolBar.EndInit();
            base.ResumeLayout(false);
        }

        protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            // The base handler runs for every key first, and keys other than these two fall
            // through both branches unchanged.
            base.uiCommandManager_CommandClick(sender, e);
            string key = e.Command.Key;
            if (key == "_uiExport")
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = "Zapisz jako";
                dialog.OverwritePrompt = true;
                dialog.DefaultExt = ".xml";
                dialog.Filter = "Pliki xml|*.xml";
                dialog.FileName = "SlownikInformacjiUzupelniajacych";
                // A cancelled dialog or an empty file name skips the export entirely.
                if ((dialog.ShowDialog() == DialogResult.OK) && (dialog.FileName != string.Empty))
                {
                    // Pending messages are processed so the closed dialog is repainted before the
                    // wait cursor is shown and the export starts.
                    Application.DoEvents();
                    base.Cursor = Cursors.WaitCursor;
                    ((ListaPozycjiUzupelnien) base.Lista).ExportXML(dialog.FileName);
                    base.Cursor = Cursors.Default;
                }
            }
            else if (key == "_uiImportXML")
            {
                OpenFileDialog dialog2 = new OpenFileDialog();
                dialog2.CheckFileExists = true;
                dialog2.CheckPathExists = true;
                dialog2.Title = "Otwórz plik";
                dialog2.DefaultExt = ".xml";
                dialog2.Filter = "Pliki xml|*.xml";
                if (dialog2.ShowDialog() == DialogResult.OK)
                {
                    // An empty name after OK is ignored, and no import is attempted.
                    if (dialog2.FileName != string.Empty)
                    {
                        Application.DoEvents();
                        try
                        {
                            ((ListaPozycjiUzupelnien) this._lista).ImportXML(dialog2.FileName);
                        }
                        catch (Exception exception)
                        {
                            // Any import exception is reported only by its message, under the
                            // command's caption.
                            MessageBox.Show(exception.Message, "Import z pliku XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
    }
}
