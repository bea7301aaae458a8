using System.ComponentModel;
using Model;
using PelveVia.Ui;
using Widok.Sprawozdania.AbstractContents;
using Velletec.Library.UserAccess;

namespace  Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for Rb34sContent.
	/// </summary>
	public class Rb34sContent_2 : AbstractRb34sContent
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer constructor: it applies none of this variant's grid or header changes.
		/// </summary>
		public Rb34sContent_2()
		{
			InitializeComponent();
		}
		public Rb34sContent_2(Model.Common.Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			InitializeComponent();
			// gp_ID is shown before the grid's frozen column count is set.
			_uiB1Grid.InvisibleColumns.Remove(_uiB1Grid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID]);
			_uiB1Grid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID].Visible = true;
			// The seven leftmost columns stay in place during horizontal scrolling.
			_uiB1Grid.FrozenColumns=7;
			// elem must be a Sprawozdanie, or the cast throws.
			if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
			{
				// Reduces the header by 21 from its current value; for example, 130 becomes 109.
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
