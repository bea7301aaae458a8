/*
 * Shows the given list in a read-only grid whose layout is defined inline. The layout has Nazwa,
 * Kod and Typ columns, sorted by the first, and the constructor also hides ced_ID and binds F1.
 */
namespace Widok.Administracja
{
	using PelveVia;
	using PelveVia.Ui;
	using Widok.Common;
	using Model;
	using DBWrapper;

	public class ListaDefinicjiCechJSTContent : BestiaListContentUI
	{
	  private System.ComponentModel.Container components;

	  public ListaDefinicjiCechJSTContent(Model.Common.Lista lista, AbstractContent parent)
		:base(lista, parent)
	  {
		InitializeComponent();
            uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["ced_ID"]);
            PrzypiszKlawiszF1(this);
	  }
	  protected 
	override void Dispose( bool disposing )
	  {
		if( disposing && components != null )
		  components.Dispose();
		base.Dispose( disposing );
	  }
	  private void InitializeComponent()
	  {
            Janus.Windows.GridEX.GridEXLayout uiGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).BeginInit();
            // 
            // uiUsunButton
            // 
            ((System.Windows.Forms.Control)(this.uiUsunButton)).Name = "uiUsunButton";
            this.uiUsunButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiEdytujButton
            // 
            ((System.Windows.Forms.Control)(this.uiEdytujButton)).Name = "uiEdytujButton";
            this.uiEdytujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiEdytujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiEdytujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiEdytujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiEdytujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiDodajButton
            // 
            ((System.Windows.Forms.Control)(this.uiDodajButton)).Name = "uiDodajButton";
            this.uiDodajButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.uiDodajButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this.uiDodajButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiDodajButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiDodajButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.uiDodajButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this.uiDodajButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiZamknijButton
            // 
            ((System.Windows.Forms.Control)(this.uiZamknijButton)).Name = "uiZamknijButton";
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
            // 
            // uiGrid
            // 
            this.uiGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uiGrid.AllowEditBoolean = false;
            this.uiGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuść n" +
                "agłówek kolumny aby pogrupować</GroupByBoxInfo><RecordNavigator>Wiersz:|z</Recor" +
                "dNavigator><RecordNavigatorError>Nie można przejść do wybranego wiersza</RecordNa" +
                "vigatorError></LocalizableData>";
            uiGrid_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>sourceDataTable</Caption><Columns Collection=\"t" +
                "rue\"><Column0 ID=\"ced_Nazwa\"><Caption>Nazwa</Caption><DataMember>ced_Nazwa</DataMember><" +
                "Key>ced_Nazwa</Key><Position>0</Position><Width>150</Width></Column0><Column1 ID" +
                "=\"ced_Kod\"><Caption>Kod</Caption><DataMember>ced_Kod</DataMember><Key>ced_Kod</Key><" +
                "Position>1</Position><Width>117</Width></Column1><Column2 ID=\"slo_Nazwa\"><Captio" +
                "n>Typ</Caption><DataMember>slo_Nazwa</DataMember><Key>slo_Nazwa</Key><Position>2</P" +
                "osition><Width>129</Width></Column2><Column3 ID=\"ced_ID\"><Caption>ced_ID</Caption><Da" +
                "taMember>ced_ID</DataMember><Key>ced_ID</Key><Position>3</Position><Visible>Fals" +
                "e</Visible></Column3></Columns><GroupCondition ID=\"\" /><Key>sourceDataTable</Key><SortKe" +
                "ys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></Sor" +
                "tKeys></RootTable></GridEXLayoutData>";
            this.uiGrid.DesignTimeLayout = uiGrid_DesignTimeLayout;
            this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            ((System.Windows.Forms.Control)(this.uiGrid)).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            ((System.Windows.Forms.Control)(this.uiGrid)).Name = "uiGrid";
            // 
            // _uiWybierzBtn
            // 
            ((System.Windows.Forms.Control)(this._uiWybierzBtn)).Name = "_uiWybierzBtn";
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiWybierzBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiWybierzBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            // 
            // uiGroupBox1
            // 
            ((System.Windows.Forms.Control)(this.uiGroupBox1)).Name = "uiGroupBox1";
            // 
            // uiCommandBar1
            // 
            ((System.Windows.Forms.Control)(this.uiCommandBar1)).Name = "uiCommandBar1";
            // 
            // _uiMenu
            // 
            ((System.Windows.Forms.Control)(this._uiMenu)).Name = "_uiMenu";
            // 
            // _uiToolBar
            // 
            ((System.Windows.Forms.Control)(this._uiToolBar)).Name = "_uiToolBar";
            // 
            // ListaDefinicjiCechJSTContent
            // 
            base.Caption = "Lista definicji cech";
            base.CaptionOnTab = "Lista definicji cech";
            ((System.Windows.Forms.Control)(this)).Name = "ListaDefinicjiCechJSTContent";
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).EndInit();

	  }
	}
}
