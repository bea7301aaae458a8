using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using Model;
using Model.Common;
using Model.Administracja;
using Model.Sprawozdania;

using PelveVia.Ui;

using DBWrapper;



namespace Widok.Sprawozdania
{
	/// <summary>
	/// Variant that hides both receivables tabs.
	/// </summary>
	public class Rb27zzContent : AbstractRb27zzContent
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Rb27zzContent(Element elem, AbstractContent parentContent):base(elem,parentContent){
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Tabs are looked up by key, so these keys must match the tab keys in the base class.
			_uiTab.TabPages["Naleznosci A"].TabVisible = false;
			_uiTab.TabPages["Naleznosci B"].TabVisible = false;


		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion


	}
}
