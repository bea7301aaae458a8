using Model;
using PelveVia.Ui;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for BilansContent_5.
	/// </summary>
	public class BilansContent_5 : AbstractBilansContent
	{
		private System.ComponentModel.IContainer components;

		public BilansContent_5()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Variant without unit aggregation or the Informacje tab that also shows the unit
		/// liquidation date. It runs after the base constructor has built these controls.
		/// </summary>
		public BilansContent_5(Model.Common.Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			InitializeComponent();
			_uiAgrJednostekMultiColumnCombo.Visible = false;
			_uiAgregacjaLabel.Visible = false;
			_uiInformacjeTabPage.TabVisible = false;
			// 127 is 18 more than BilansContent_4 uses, which leaves room for the liquidation date
			// field shown below.
			_uiExplorerBar.Groups["Naglowek"].ContainerHeight = 127;
			_uiDataLikwidacjiJednostkiCalendar.Visible = true;
			_uiDataLikwidacjiJednostkiLabel.Visible = true;
		}
		/// <summary>
		/// Every section name counts as present, including null or empty.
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
			// BilansContent_5
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
