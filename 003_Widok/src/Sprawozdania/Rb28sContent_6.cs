/*
 * Tailors the shared Rb28s report view for one edition of the report. The element constructor
 * hides one grid column, shows four others and freezes the leading columns. It also hides the
 * grants tab and shortens the header when signature placement is not required.
 */
using System.ComponentModel;
using Model;
using PelveVia.Ui;
using Widok.Sprawozdania.AbstractContents;
using Velletec.Library.UserAccess;
using Model.Sprawozdania;

namespace  Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for Rb28sContent.
	/// </summary>
	public class Rb28sContent_6 : AbstractRb28sContent
	{
		private System.ComponentModel.Container components = null;

		public Rb28sContent_6() : base()
		{
			// With no element, only the designer setup runs.
			InitializeComponent();
		}
		
        public Rb28sContent_6(Model.Common.Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			InitializeComponent();
			// Adding to InvisibleColumns is the only step here, and Visible is not touched for
			// this column.
			_uiPozycjeGrid.InvisibleColumns.Add(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.ZW]);
			// Each of the next four columns is removed from InvisibleColumns and also set Visible,
			// so both settings agree.
			_uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.LU]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.LU].Visible = true;	
			_uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.RB]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.RB].Visible = true;	
			_uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.WFS]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.WFS].Visible = true;
			_uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.gp_ID]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28s.gp_ID].Visible = true;	

			// Keeps the first five columns fixed during horizontal scrolling. This count must be
			// changed if the leading column order changes.
			_uiPozycjeGrid.FrozenColumns=5;

			_uiDotacjeTabPage.TabVisible = false;

            // This is a direct cast, so an element of another type throws InvalidCastException.
            if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
            {
                // Subtracts 21 from whatever height the base set, for example 150 becomes 129.
                _uiExplorerBar.Groups["Naglowek"].ContainerHeight = _uiExplorerBar.Groups["Naglowek"].ContainerHeight - 21;
            }

		}


        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only on an explicit Dispose, and the base is always called.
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
