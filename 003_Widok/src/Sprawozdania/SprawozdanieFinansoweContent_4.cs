/*
 * Builds a report content view on top of the abstract financial-report content base. The
 * constructor that takes an element also adjusts the inherited controls. The section check is
 * overridden to accept every name. Disposal releases the local component container before the base
 * class cleans up.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PelveVia.Ui;
using PelveVia.Utils;
using Velletec.Logic.Common;
using Model;
using Model.BL;
using Model.Common;
using Model.Sprawozdania;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI.StatusBar;
using Widok.Common;
using Janus.Windows.CalendarCombo;
using Janus.Windows.UI.Tab;
using Model.Commons.Icons;
namespace Widok.Sprawozdania
{
	public class SprawozdanieFinansoweContent_4 : Widok.Sprawozdania.AbstractSprawozdanieFinansoweContent
	{
		#region InitializeComponent
		System.ComponentModel.Container components = null;
		public SprawozdanieFinansoweContent_4()
		{
			InitializeComponent();
		}
		public SprawozdanieFinansoweContent_4(Model.Common.Element elem, PelveVia.Ui.AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			// When built from an element, the view hides the aggregation label and its combo and
			// sets the header explorer-bar group to a height of 109. The parameterless constructor
			// leaves these as the designer set them.
			this._uiAgregacjaLabel.Visible = false;
			this._uiAgrJednostekMultiColumnCombo.Visible = false;
			this._uiExplorerBar.Groups["Naglowek"].ContainerHeight = 109;
		}
		/// <summary>
		/// Returns true for any name, including null, so every section counts as existing.
		/// </summary>
		protected override bool IstniejeSekcja(string Nazwa)
		{
			return true;
		}	
		#endregion InitializeComponent

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
