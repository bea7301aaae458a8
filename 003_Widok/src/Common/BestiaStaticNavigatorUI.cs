/*
 * Builds a module side panel: a command bar sits in a rebar docked at the top, and a navigation
 * tree fills the rest. The command manager belongs to a component container, which Dispose
 * releases. Derived panels can pass a control to PrzypiszKlawiszF1, which attaches the shared
 * KeyUp handler to everything nested inside it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Panel boczny modułu: drzewo nawigacji pod paskiem poleceń.
	/// </summary>
	public class BestiaStaticNavigatorUI : AbstractContextNavigator
	{
		/// <summary>
		/// Owns the command manager, so one Dispose call releases it.
		/// </summary>
		private IContainer components;
		protected spTreeView uiNavigationTreeView;
		protected UICommandManager uiCommandManager;
		protected UICommandBar uiCommandBar1;
		private UIRebar _uiTopRebar;

		public BestiaStaticNavigatorUI()
		{
			components = new Container();
			uiCommandManager = new UICommandManager(components);
			uiCommandBar1 = new UICommandBar();
			_uiTopRebar = new UIRebar();
			uiNavigationTreeView = new spTreeView();
			((ISupportInitialize)uiCommandManager).BeginInit();
			((ISupportInitialize)uiCommandBar1).BeginInit();
			SuspendLayout();

			uiCommandBar1.Key = "uiCommandBar1";
			uiCommandBar1.Name = "uiCommandBar1";
			_uiTopRebar.Dock = DockStyle.Top;
			_uiTopRebar.CommandManager = uiCommandManager;
			// The manager and the rebar point at each other, so the manager's command bars appear
			// in this top rebar.
			uiCommandManager.TopRebar = _uiTopRebar;
			uiCommandManager.CommandBars.AddRange(new UICommandBar[] { uiCommandBar1 });

			uiNavigationTreeView.Dock = DockStyle.Fill;
			uiNavigationTreeView.HideSelection = false;
			uiNavigationTreeView.Name = "uiNavigationTreeView";
			uiNavigationTreeView.TabIndex = 0;

			// The fill-docked tree is added before the top rebar. Docking lays out later-added
			// controls first, so the rebar claims the top and the tree takes only the space below
			// it.
			Controls.Add(uiNavigationTreeView);
			Controls.Add(_uiTopRebar);
			Name = "BestiaStaticNavigatorUI";

			((ISupportInitialize)uiCommandBar1).EndInit();
			((ISupportInitialize)uiCommandManager).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Podpina obsługę klawiszy pod kontrolkę i wszystkie jej kontrolki podrzędne.
		/// </summary>
		protected void PrzypiszKlawiszF1(Control control)
		{
			// Only the children, at any depth, get the handler, not the control passed in. Calling
			// this twice on the same controls attaches the handler twice.
			foreach (Control c in control.Controls)
			{
				c.KeyUp += new KeyEventHandler(c_KeyUp);
				PrzypiszKlawiszF1(c);
			}
		}

		private void c_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, never from the
			// finalizer path.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
