/*
 * Tailors the shared Rb27s report view for one edition of the report. The element constructor
 * shows grid columns that the base keeps hidden, renames two column captions and hides one more
 * column. It also trims the header panel when signature placement is not required. All of this
 * runs after InitializeComponent, on controls the base has already built.
 */
using System.ComponentModel;
using Model;
using PelveVia.Ui;
using Widok.Sprawozdania.AbstractContents;
using Velletec.Library.UserAccess;

namespace  Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for Rb27sContent.
	/// </summary>
	public class Rb27sContent_7 : AbstractRb27sContent
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer path with no element, so none of the grid or header changes below run.
		/// </summary>
		public Rb27sContent_7() : base()
		{
			InitializeComponent();
		}
        public Rb27sContent_7(Model.Common.Element elem, AbstractContent parentContent)
            : base(elem, parentContent)
		{

			InitializeComponent();
			// Each shown column is both removed from InvisibleColumns and set Visible, so the two
			// settings agree.
			_uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.fp_ID]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.fp_ID].Visible = true;		
		
			_uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.UZ]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.UZ].Visible = true;		
		
            _uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.OT]);
            _uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.OT].Visible = true;
            // Only the caption changes; the column is still found by the same key.
            _uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.OT].Caption = "Skutki decyzji wydanych przez organ podatkowy na podstawie ustawy- Ordynacja podatkowa, obliczone za okres sprawozdawczy : rozłożenie na raty, odroczenie terminu płatności, zwolnienie z obowiązku pobrania, ograniczenie poboru";
            _uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.NZ].Caption = "Saldo końcowe - należności ogółem w tym zaległości netto";

			//ukrywa kolumnę dochody/ wyniki
			_uiPozycjeGrid.InvisibleColumns.Add(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.DO]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb27s.DO].Visible=false;
			
			// This is a direct cast. An element that is not a Sprawozdanie throws
			// InvalidCastException, and a null element throws when the property is read.
			if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
			{
				// The header group loses 21 units, for example 150 becomes 129.
				_uiExplorerBar.Groups["Naglowek"].ContainerHeight = _uiExplorerBar.Groups["Naglowek"].ContainerHeight - 21;
			}
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
