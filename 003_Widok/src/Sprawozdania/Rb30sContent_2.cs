/*
 * Tailors the shared Rb30s report view for one edition of the report. The element constructor
 * hides three label and combo pairs in the header and fixes the header container height. It also
 * shows one hidden column in the B1 grid and shortens the header group when signature placement is
 * not required.
 */
using System.ComponentModel;
using Model;
using PelveVia.Ui;
using Widok.Sprawozdania.AbstractContents;
using Velletec.Library.UserAccess;

namespace  Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for Rb30sContent.
	/// </summary>
	public class Rb30sContent_2 : AbstractRb30sContent
	{
		private System.ComponentModel.Container components = null;
		
		public Rb30sContent_2():base()
		{
			InitializeComponent();
		}
		public Rb30sContent_2(Model.Common.Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			InitializeComponent();
			// Each label is hidden together with its combo, so no caption is left without a field.
			_uiSymbolLabel.Visible = false;
			_uiSymbolMultiColumnCombo.Visible = false;
			_uiRozdzialLabel.Visible = false;
			_uiRozdzialMultiColumnCombo.Visible = false;
			_uiDzialLabel.Visible = false;
			_uiDzialMultiColumnCombo.Visible = false;
			// Sets the container control's height directly. The group's ContainerHeight, adjusted
			// below, is a separate value.
			_uiNaglowekExplorerBarContainerControl.Height = 130;
			// The column is removed from InvisibleColumns and set Visible, so both settings agree.
			_uiB1Grid.InvisibleColumns.Remove(_uiB1Grid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb30sb1.gp_ID]);
			_uiB1Grid.RootTable.Columns[DBWrapper.NameFactory.sb_Rb30sb1.gp_ID].Visible = true;	
			if (!((Model.Sprawozdania.Sprawozdanie)elem).CzyUmiejscowieniePodpisowWSystemieWymagane)
			{
				// The height is reduced by 21, for example 150 becomes 129.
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
