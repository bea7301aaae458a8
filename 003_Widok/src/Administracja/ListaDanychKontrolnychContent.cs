/*
 * Shows a list of control data in a grid and adds one command, keyed "_uiPrzygotujDoWyslania", on
 * top of the inherited list behaviour. The constructor runs InitializeComponent first, then shows
 * or removes that command according to the list's MozeDystrybuowac flag and hides the ID and
 * Typ_slo_ID columns. A click on that key calls the list's PrzygotujDoWyslania; every other
 * command goes to the base handler.
 */
using System;
using System.Data;
using PelveVia;
using PelveVia.Ui;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Widok.Common;
using Model;
using Widok.Administracja;
using Model.Administracja;
using Model.Common;
using Resources;
using System.ComponentModel;
using System.Windows.Forms;
using Model.Komunikacja;

namespace Widok.Administracja
{
	public class ListaDanychKontrolnychContent : BestiaListContentUIExplorer
	{
        /// <summary>
        /// Both commands carry the same key: the field with suffix 1 is the one placed on
        /// uiCommandBar1, and the other is registered in uiCommandManager.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania1;
        private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania;

        private Container components;

		//--------------------------------------------------
		public ListaDanychKontrolnychContent(ListaDanychKontrolnych listaDanychKontrolnych, AbstractContent parent)
				: base(listaDanychKontrolnych, parent)
		{
			InitializeComponent();

            // These lookups by key only work because InitializeComponent has already added the
            // command to uiCommandManager.
            if (listaDanychKontrolnych.MozeDystrybuowac)
            {
                uiCommandManager.Commands["_uiPrzygotujDoWyslania"].Icon = IconManager.GetIcon("przygotuj_do_wyslania.ico");
                uiCommandManager.Commands["_uiPrzygotujDoWyslania"].Visible = Janus.Windows.UI.InheritableBoolean.True;
            }
            else
            {
                uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiPrzygotujDoWyslania"]);
            }

            // The column keys come from DBWrapper.NameFactory, so they must match column keys in
            // the grid's RootTable layout.
            uiGrid.InvisibleColumns.Add(
                uiGrid.RootTable.Columns[DBWrapper.NameFactory.ad_DanaKontrolna.ID]);
            uiGrid.InvisibleColumns.Add(
                uiGrid.RootTable.Columns[DBWrapper.NameFactory.ad_DanaKontrolna.Typ_slo_ID]);

            PrzypiszKlawiszF1(this);
        }

        protected
        override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            if (e.Command.Key == "_uiPrzygotujDoWyslania")
            {
                // A false result leaves the view unchanged. Only success opens Komunikacja's
                // RoboczaMng in a viewer, with this content as its parent.
                if (((ListaDanychKontrolnych)_lista).PrzygotujDoWyslania())
                {
                    BestiaObjectViewer.DisplayObject(Model.Komunikacja.Komunikacja.Instance.RoboczaMng, (AbstractContent)this);
                }
            }
            else
            {
                base.uiCommandManager_CommandClick(sender, e);
            }
        }

        protected
        override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Obsługa utility GUI
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaDanychKontrolnychContent));
            Janus.Windows.GridEX.GridEXLayout uiGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._uiPrzygotujDoWyslania1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
            this._uiPrzygotujDoWyslania = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
            ((System.Windows.Forms.Control)(this.explorerBarContainerControl1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            ((System.Windows.Forms.Control)(this.explorerBar1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).BeginInit();
            ((System.Windows.Forms.Control)(this)).SuspendLayout();
            // 
            // explorerBar1
            // 
            this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.explorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
            this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            ((System.Windows.Forms.Control)(this.explorerBar1)).Controls.SetChildIndex(((System.Windows.Forms.Control)(this.explorerBarContainerControl1)), 0);
            // 
            // uiUsunButton
            // 
            this.uiUsunButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
            this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(232)), ((System.Byte)(236)));
            this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(154)), ((System.Byte)(176)), ((System.Byte)(190)));
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(227)), ((System.Byte)(234)));
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(173)), ((System.Byte)(188)), ((System.Byte)(197)));
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiEdytujButton
            // 
            this.uiEdytujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
            this.uiEdytujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(232)), ((System.Byte)(236)));
            this.uiEdytujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(154)), ((System.Byte)(176)), ((System.Byte)(190)));
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(227)), ((System.Byte)(234)));
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(173)), ((System.Byte)(188)), ((System.Byte)(197)));
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiDodajButton
            // 
            this.uiDodajButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
            this.uiDodajButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(232)), ((System.Byte)(236)));
            this.uiDodajButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiDodajButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(154)), ((System.Byte)(176)), ((System.Byte)(190)));
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(227)), ((System.Byte)(234)));
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(173)), ((System.Byte)(188)), ((System.Byte)(197)));
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiZamknijButton
            // 
            this.uiZamknijButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
            this.uiZamknijButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(232)), ((System.Byte)(236)));
            this.uiZamknijButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiZamknijButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(154)), ((System.Byte)(176)), ((System.Byte)(190)));
            this.uiZamknijButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(227)), ((System.Byte)(234)));
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(173)), ((System.Byte)(188)), ((System.Byte)(197)));
            this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGrid
            // 
            this.uiGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiGrid.AllowEditBoolean = false;
            this.uiGrid.BuiltInTextsData = resources.GetString("uiGrid.BuiltInTextsData");
            this.uiGrid.ColumnAutoResize = true;
            uiGrid_DesignTimeLayout.LayoutString = resources.GetString("uiGrid_DesignTimeLayout.LayoutString");
            this.uiGrid.DesignTimeLayout = uiGrid_DesignTimeLayout;
            this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            ((System.Windows.Forms.Control)(this.uiGrid)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // _uiWybierzBtn
            // 
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(232)), ((System.Byte)(236)));
            this._uiWybierzBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(206)), ((System.Byte)(214)));
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(154)), ((System.Byte)(176)), ((System.Byte)(190)));
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(227)), ((System.Byte)(234)));
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(173)), ((System.Byte)(188)), ((System.Byte)(197)));
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygotujDoWyslania1});
            this.uiCommandBar1.Size = new System.Drawing.Size(262, 28);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygotujDoWyslania});
            // 
            // _uiToolBar
            // 
            this._uiToolBar.Size = new System.Drawing.Size(49, 26);
            // 
            // _uiPrzygotujDoWyslania
            // 
            this._uiPrzygotujDoWyslania.Key = "_uiPrzygotujDoWyslania";
            this._uiPrzygotujDoWyslania.Name = "_uiPrzygotujDoWyslania";
            this._uiPrzygotujDoWyslania.Text = "Przygotuj do dystrybucji";
            // 
            // _uiPrzygotujDoWyslania1
            // 
            this._uiPrzygotujDoWyslania1.Key = "_uiPrzygotujDoWyslania";
            this._uiPrzygotujDoWyslania1.Name = "_uiPrzygotujDoWyslania1";
            // 
            // ListaDanychKontrolnychContent
            // 
            ((System.Windows.Forms.Control)(this)).Name = "ListaDanychKontrolnychContent";
            ((System.Windows.Forms.Control)(this.explorerBarContainerControl1)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            ((System.Windows.Forms.Control)(this.explorerBar1)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).EndInit();
            ((System.Windows.Forms.Control)(this)).ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
