/*
 * Sets up a list view derived from BestiaListContentUIExplorer: sets the sizes, positions and
 * colours of its inherited controls, then calls PrzypiszKlawiszF1 on itself from both
 * constructors.
 */
namespace Widok.Administracja
{
	using System;

	using PelveVia.Ui;

	using Model;
	using Model.Common;

	using Widok.Common;

	public class ListaXsltContent : BestiaListContentUIExplorer
	{
		private System.ComponentModel.Container components = null;

		public ListaXsltContent(Lista lista, AbstractContent parentContent)
			: base(lista, parentContent)
		{
			InitializeComponent();
			PrzypiszKlawiszF1(this);
		}

		public ListaXsltContent()
		{
			InitializeComponent();
			PrzypiszKlawiszF1(this);
		}

		protected override void Dispose(bool disposing)
		{
			// Nothing here assigns components, so it stays null and only the base disposal runs.
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout uiGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaXsltContent));
			this.explorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
			this.explorerBar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).BeginInit();
			this.SuspendLayout();
			// 
			// explorerBarContainerControl1
			// 
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(788, 499);
			// 
			// explorerBar1
			// 
			this.explorerBar1.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.explorerBar1.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
			this.explorerBar1.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.explorerBar1.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar1.Size = new System.Drawing.Size(796, 528);
			this.explorerBar1.Controls.SetChildIndex(this.explorerBarContainerControl1, 0);
			// 
			// uiUsunButton
			// 
			this.uiUsunButton.Location = new System.Drawing.Point(180, 542);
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
			this.uiEdytujButton.Location = new System.Drawing.Point(93, 542);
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
			this.uiDodajButton.Location = new System.Drawing.Point(12, 542);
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
			this.uiZamknijButton.Location = new System.Drawing.Point(715, 542);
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
			this.uiGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść" +
				" nagłówek kolumny aby pogrupować</GroupByBoxInfo><RecordNavigator>Wiersz:|z</Rec" +
				"ordNavigator></LocalizableData>";
			uiGrid_DesignTimeLayout.LayoutString = resources.GetString("uiGrid_DesignTimeLayout.LayoutString");
			this.uiGrid.DesignTimeLayout = uiGrid_DesignTimeLayout;
			this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.uiGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uiGrid.Size = new System.Drawing.Size(788, 499);
			// 
			// _uiWybierzBtn
			// 
			this._uiWybierzBtn.Location = new System.Drawing.Point(628, 542);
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
			// uiGroupBox1
			// 
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 527);
			this.uiGroupBox1.Size = new System.Drawing.Size(792, 48);
			// 
			// _uiMenu
			// 
			this._uiMenu.Size = new System.Drawing.Size(796, 26);
			// 
			// ListaXsltContent
			// 
			this.Name = "ListaXsltContent";
			this.Size = new System.Drawing.Size(796, 576);
			this.explorerBarContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
			this.explorerBar1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
