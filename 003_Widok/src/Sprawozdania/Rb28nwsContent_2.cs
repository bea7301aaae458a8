using System.ComponentModel;
using Model;
using PelveVia.Ui;
using Widok.Sprawozdania.AbstractContents;
using Velletec.Library.UserAccess;

namespace  Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for Rb28nwsContent.
	/// </summary>
	public class Rb28nwsContent_2 : AbstractRb28nwsContent
	{
		private System.ComponentModel.Container components = null;

		public Rb28nwsContent_2() : base()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Shows the gp_ID column, then drops 21 from the header height when signature placement is
		/// not required.
		/// </summary>
		public Rb28nwsContent_2(Model.Common.Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			InitializeComponent();
			_uiPozycjeGrid.InvisibleColumns.Remove(_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28nws.gp_ID]);
			_uiPozycjeGrid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb28nws.gp_ID].Visible = true;	
			// The cast throws if elem is not a Sprawozdanie, so this constructor cannot take other
			// element types.
			if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
			{
				// Subtracts from the current height; for example, 150 becomes 129.
				_uiExplorerBar.Groups["Naglowek"].ContainerHeight = _uiExplorerBar.Groups["Naglowek"].ContainerHeight - 21;
			}			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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
