using Model;
using PelveVia.Ui;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for BilansContent_4.
	/// </summary>
	public class BilansContent_4 : AbstractBilansContent
	{
		private System.ComponentModel.IContainer components;

		public BilansContent_4()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Hides unit aggregation and the Informacje tab. The base constructor must already have
		/// created these controls.
		/// </summary>
		public BilansContent_4(Model.Common.Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			InitializeComponent();
			_uiAgrJednostekMultiColumnCombo.Visible = false;
			_uiAgregacjaLabel.Visible = false;
			_uiInformacjeTabPage.TabVisible = false;
			// This height is fixed, not derived from the designer value. It is 18 less than
			// BilansContent_5, which also shows the liquidation date.
			_uiExplorerBar.Groups["Naglowek"].ContainerHeight = 109;
		}
		/// <summary>
		/// Reports every section as present, whatever the name.
		/// </summary>
		protected override bool IstniejeSekcja(string Nazwa)
		{
            return true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows.Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			//
			// BilansContent_4
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
