using System;
using System.Windows.Forms;
using Widok.Common;
using Model.Administracja;

namespace Widok.Administracja {
  public class ListaObiektowContent : BestiaListContent {
    private Janus.Windows.GridEX.GridEX _uiObiektyGrid;
    private Janus.Windows.EditControls.UIButton _uiGarbageCollection;
    private Janus.Windows.EditControls.UIButton _uiClose;
    private System.ComponentModel.Container components = null;

    public ListaObiektowContent()
      : base() {
      this.InitializeComponent();
      this._uiObiektyGrid.DataSource = Model.Administracja.RejestrObiektow.GetInstance().Obiekty;
      this.PrzypiszKlawiszF1( this );
    }

    public ListaObiektowContent( PelveVia.Ui.AbstractContent parent )
      : base( parent ) {
      this.InitializeComponent();
      this._uiObiektyGrid.DataSource = Model.Administracja.RejestrObiektow.GetInstance().Obiekty;
      this.PrzypiszKlawiszF1( this );
    }

    protected override void Dispose( bool disposing ) {
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    #region [ Component Designer generated code ]

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      Janus.Windows.GridEX.GridEXLayout _uiObiektyGrid_DesignTimeLayout_Reference_0 = new Janus.Windows.GridEX.GridEXLayout();
      this._uiObiektyGrid = new Janus.Windows.GridEX.GridEX();
      this._uiGarbageCollection = new Janus.Windows.EditControls.UIButton();
      this._uiClose = new Janus.Windows.EditControls.UIButton();
      ((System.ComponentModel.ISupportInitialize)(this._uiObiektyGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // _uiObiektyGrid
      // 
      this._uiObiektyGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this._uiObiektyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      _uiObiektyGrid_DesignTimeLayout_Reference_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>obiekty</Caption><Columns Collection=\"true\">" +
    "<Column0 ID=\"Nazwa\"><Caption>Nazwa</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>Nazwa</DataMember><Key>Nazwa</Key><Position>0</Position><Width>443</Width></Column0>" +
    "<Column1 ID=\"LiveCount\"><Caption>LiveCount</Caption><DataMember>LiveCount</DataMember><Key>LiveCount</Key><Position>1</Position><Width>125</Width></Column1>" +
    "</Columns><GroupCondition ID=\"\" /><Key>obiekty</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
      this._uiObiektyGrid.DesignTimeLayout = _uiObiektyGrid_DesignTimeLayout_Reference_0;
      this._uiObiektyGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this._uiObiektyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this._uiObiektyGrid.Location = new System.Drawing.Point(4, 4);
      this._uiObiektyGrid.Name = "_uiObiektyGrid";
      this._uiObiektyGrid.Size = new System.Drawing.Size(616, 436);
      this._uiObiektyGrid.TabIndex = 0;
      this._uiObiektyGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _uiGarbageCollection
      // 
      this._uiGarbageCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._uiGarbageCollection.Location = new System.Drawing.Point(8, 448);
      this._uiGarbageCollection.Name = "_uiGarbageCollection";
      this._uiGarbageCollection.Size = new System.Drawing.Size(75, 23);
      this._uiGarbageCollection.TabIndex = 1;
      this._uiGarbageCollection.Text = "Force GC";
      this._uiGarbageCollection.Click += new System.EventHandler(this._uiGarbageCollection_Click);
      // 
      // _uiClose
      // 
      this._uiClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._uiClose.Location = new System.Drawing.Point(544, 448);
      this._uiClose.Name = "_uiClose";
      this._uiClose.Size = new System.Drawing.Size(75, 23);
      this._uiClose.TabIndex = 2;
      this._uiClose.Text = "Zamknij";
      this._uiClose.Click += new System.EventHandler(this._uiClose_Click);
      // 
      // ListaObiektowContent
      // 
      this.Caption = "Lista żywych obiektów";
      this.CaptionOnTab = "Lista żywych obiektów";
      this.Controls.Add(this._uiClose);
      this.Controls.Add(this._uiGarbageCollection);
      this.Controls.Add(this._uiObiektyGrid);
      this.Name = "ListaObiektowContent";
      this.Size = new System.Drawing.Size(628, 480);
      ((System.ComponentModel.ISupportInitialize)(this._uiObiektyGrid)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private void _uiGarbageCollection_Click( object sender, EventArgs e ) {
      System.GC.Collect();
      System.GC.Collect();
    }

    private void _uiClose_Click( object sender, EventArgs e ) {
      this.Close();
    }
  }
}
