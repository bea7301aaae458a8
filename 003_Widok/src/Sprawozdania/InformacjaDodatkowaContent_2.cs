using System.ComponentModel;
using Model;
using PelveVia.Ui;
using Widok.Sprawozdania.AbstractContents;
using Velletec.Library.UserAccess;


namespace  Widok.Sprawozdania
{
	/// <summary>
	/// Summary description for InformacjaDodatkowaContent.
	/// </summary>
	public class InformacjaDodatkowaContent_2 : AbstractInformacjaDodatkowaContent
	{
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Designer constructor: it leaves the liquidation date field in whatever state the base
		/// sets.
		/// </summary>
		public InformacjaDodatkowaContent_2() : base()
		{
			InitializeComponent();
		}


		public InformacjaDodatkowaContent_2(Model.Common.Element elem, AbstractContent parentContent) : base(elem, parentContent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();	
			// Only the constructor taking an element shows the liquidation date calendar. It is
			// set together with its label, so the field never appears unlabelled.
			_uiDataLikwidacjiJednostkiCalendar.Visible=true;
			_uiDataLikwidacjiJednostkiLabel.Visible=true;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null if InitializeComponent never ran. base.Dispose runs in every
			// case.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
