#pragma warning disable 1591

namespace Velletec.Utils.ReportTool.View.Designer {
	public class UiSyntaxEditor : System.Windows.Forms.UserControl {
		private ActiproSoftware.SyntaxEditor.SyntaxEditor _uiSE;
		private Janus.Windows.EditControls.UIButton _uiShowSql;
		private Janus.Windows.EditControls.UIButton _uiShowQuery;
		private Velletec.Library.Grid.Grid _uiGrid;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UiSyntaxEditor() {
			InitializeComponent();
			loadLanguage();
			_uiSE.ContextMenu = new System.Windows.Forms.ContextMenu();
			_uiSE.ContextMenu.MenuItems.Add( "Pokaż zaznaczenie w edytorze SQL" ).Click += new System.EventHandler( commSelected_Click );
			_uiSE.ContextMenu.MenuItems.Add( "Pokaż wszystko w edytorze SQL" ).Click += new System.EventHandler( commAll_Click );
		}

		private void loadLanguage() {
			try {
				_uiSE.Document = new ActiproSoftware.SyntaxEditor.Document();
				_uiSE.Document.LoadLanguageFromXml( System.Windows.Forms.Application.StartupPath + "\\Velletec.ReportTool.SQL.xml", 0 );
				_uiSE.Document.Outlining.Mode = ActiproSoftware.SyntaxEditor.OutliningMode.Automatic;
			} catch ( System.Exception ) {
			}
		}

		private void _uiSE_DocumentSyntaxLanguageLoading( object sender, ActiproSoftware.SyntaxEditor.SyntaxLanguageEventArgs e ) {
			e.Language.SemanticParser = new SemanticSqlParser();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
				_uiSE.Dispose();
				_uiSE = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UiSyntaxEditor));
			this._uiSE = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this._uiShowSql = new Janus.Windows.EditControls.UIButton();
			this._uiShowQuery = new Janus.Windows.EditControls.UIButton();
			this._uiGrid = new Velletec.Library.Grid.Grid();
			((System.ComponentModel.ISupportInitialize)(this._uiGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// _uiSE
			// 
			this._uiSE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._uiSE.Border = new ActiproSoftware.Drawing.SimpleBorder(ActiproSoftware.Drawing.SimpleBorderStyle.Flat, System.Drawing.SystemColors.ControlDark);
			this._uiSE.BracketHighlightingVisible = true;
			this._uiSE.CurrentLineHighlightBackColor = System.Drawing.Color.LightYellow;
			this._uiSE.CurrentLineHighlightBorderColor = System.Drawing.Color.Yellow;
			this._uiSE.CurrentLineHighlightingVisible = true;
			this._uiSE.DefaultContextMenuEnabled = false;
			this._uiSE.Document = document1;
			this._uiSE.LineNumberMarginVisible = true;
			this._uiSE.Location = new System.Drawing.Point(0, 32);
			this._uiSE.Name = "_uiSE";
			this._uiSE.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.Both;
			this._uiSE.Size = new System.Drawing.Size(408, 200);
			this._uiSE.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.HorizontalScroll;
			this._uiSE.TabIndex = 0;
			this._uiSE.DocumentSyntaxLanguageLoading += new ActiproSoftware.SyntaxEditor.SyntaxLanguageEventHandler(this._uiSE_DocumentSyntaxLanguageLoading);
			// 
			// _uiShowSql
			// 
			this._uiShowSql.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiShowSql.Icon")));
			this._uiShowSql.Location = new System.Drawing.Point(4, 4);
			this._uiShowSql.Name = "_uiShowSql";
			this._uiShowSql.Size = new System.Drawing.Size(152, 24);
			this._uiShowSql.TabIndex = 1;
			this._uiShowSql.Text = "Pokaż w edytorze SQL";
			this._uiShowSql.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this._uiShowSql.Click += new System.EventHandler(this._uiShowSql_Click);
			// 
			// _uiShowQuery
			// 
			this._uiShowQuery.Icon = ((System.Drawing.Icon)(resources.GetObject("_uiShowQuery.Icon")));
			this._uiShowQuery.Location = new System.Drawing.Point(164, 4);
			this._uiShowQuery.Name = "_uiShowQuery";
			this._uiShowQuery.Size = new System.Drawing.Size(112, 24);
			this._uiShowQuery.TabIndex = 2;
			this._uiShowQuery.Text = "Pokaż wynik";
			this._uiShowQuery.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this._uiShowQuery.Click += new System.EventHandler(this._uiShowQuery_Click);
			// 
			// _uiGrid
			// 
			this._uiGrid.AddRecordContextMenuEnable = false;
			this._uiGrid.AllowAddNewBoolean = false;
			this._uiGrid.AllowDeleteBoolean = false;
			this._uiGrid.AllowEditBoolean = true;
			this._uiGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._uiGrid.DataSourceID = null;
			this._uiGrid.DeleteRecordContextMenuEnable = false;
			this._uiGrid.EditRecordContextMenuEnable = false;
			this._uiGrid.ExportToExcelContextMenuEnabled = true;
			this._uiGrid.FindContextMenuEnable = true;
			this._uiGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
			this._uiGrid.GroupByBoxVisible = false;
			this._uiGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this._uiGrid.Location = new System.Drawing.Point(0, 32);
			this._uiGrid.Name = "_uiGrid";
			this._uiGrid.PrimaryKeyColumn = "";
			this._uiGrid.PrintPreviewContextMenuEnabled = true;
			this._uiGrid.SaveResourcesInLayout = true;
			this._uiGrid.ShowColumnsContextMenuEnable = true;
			this._uiGrid.Size = new System.Drawing.Size(408, 200);
			this._uiGrid.TabIndex = 3;
			this._uiGrid.Visible = false;
			this._uiGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// UiSyntaxEditor
			// 
			this.Controls.Add(this._uiGrid);
			this.Controls.Add(this._uiShowQuery);
			this.Controls.Add(this._uiShowSql);
			this.Controls.Add(this._uiSE);
			this.Name = "UiSyntaxEditor";
			this.Size = new System.Drawing.Size( 408, 232 );
			((System.ComponentModel.ISupportInitialize)(this._uiGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void commSelected_Click( object sender, System.EventArgs e ) {
			string str = showSql( _uiSE.Views[0].SelectedText );
			if ( str != null )
				_uiSE.Views[0].SelectedText = str;
		}

		private void commAll_Click( object sender, System.EventArgs e ) {
			string str = showSql( _uiSE.Text );
			if ( str != null )
				_uiSE.Text = str;
		}

		private string showSql( string str ) {
			using ( UiSqlEditor frmShowSql = new UiSqlEditor() ) {
				frmShowSql.Sql = str;
				if ( frmShowSql.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
					string ret = frmShowSql.Sql;
					return ret;
				}
			}
			return null;
		}
		
		private void _uiShowSql_Click(object sender, System.EventArgs e) {
			string str = showSql( _uiSE.Text );
			if ( str != null )
				_uiSE.Text = str;
		}
		
		private void _uiShowQuery_Click(object sender, System.EventArgs e) {
			if ( _uiSE.Visible )
				showQuery();
			else
				showSql();
		}

		private void showQuery() {
			try {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				System.Data.DataTable tempTable =
					((Velletec.Library.DbWrapper.IDBWrapper)Velletec.Utils.ReportTool.DbWrapper.WrapperFactory.Instance.GetWrapper( "DynamicWrapper", _uiSE.Text )).GetTable();
				_uiGrid.SetDataBinding( tempTable, "" );
				_uiGrid.RetrieveStructure();
                foreach (Janus.Windows.GridEX.GridEXColumn column in _uiGrid.RootTable.Columns)
                {
                    if (column.FormatString == "c")
                        column.FormatString = "";
                }
				_uiGrid.Visible = true;
				_uiSE.Visible = false;
				_uiGrid.BringToFront();
				_uiShowQuery.Text = "Pokaż SQL";
				_uiShowSql.Enabled = false;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			} catch (System.Exception pEX) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				Velletec.Utils.ReportTool.Model.Utils.VersionStabilizer.Stabilize();
				System.Windows.Forms.MessageBox.Show( string.Format( "Nie można wyświetlić wyników.\n{0}", pEX.Message ), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning );
			}
		}

		private void showSql() {
			try {
				_uiGrid.Visible = false;
				_uiSE.Visible = true;
				_uiSE.BringToFront();
				_uiShowQuery.Text = "Pokaż wynik";
				_uiShowSql.Enabled = true;
			} catch { }
		}

		public string Sql {
			get {
				return _uiSE.Text;
			}
			set {
				this.showSql();
				_uiSE.Text = value;
			}
		}
	}
}

#pragma warning restore 1591
