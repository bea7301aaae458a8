/*
 * An otherwise empty home-page content that only creates a command manager owned by a component
 * container, for derived pages to fill. Dispose releases that container when disposing.
 */
using System.ComponentModel;
using Janus.Windows.UI.CommandBars;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Strona domowa modułu, pierwsza zakładka okna głównego.
	/// </summary>
	public class BestiaStronaDomowaContent : AbstractContent
	{
		private IContainer components;
		protected UICommandManager uiCommandManager;

		public BestiaStronaDomowaContent()
		{
			components = new Container();
			uiCommandManager = new UICommandManager(components);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
