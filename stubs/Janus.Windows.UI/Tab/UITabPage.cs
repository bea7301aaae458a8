// Replaces Janus.Windows.UI.Tab.UITabPage: a page (a panel) of a UITab, with a key and a tab that can be hidden.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
	public class UITabPage : Panel
	{
		readonly UIFormatStyle _panelFormatStyle = new UIFormatStyle();
		bool _tabVisible = true;
		string _key = "";

		public UITabPage()
		{
			_panelFormatStyle.Changed += delegate { Invalidate(); };
		}

		public UITabPage(string text) : this()
		{
			Text = text;
		}

		public string Key { get { return _key; } set { _key = value ?? ""; } }

		public UIFormatStyle PanelFormatStyle { get { return _panelFormatStyle; } }

		internal UITab Tab { get { return Parent as UITab; } }

		/// <summary>False hides the tab and its page; the page stays in TabPages.</summary>
		public bool TabVisible
		{
			get { return _tabVisible; }
			set
			{
				_tabVisible = value;
				if (Tab != null)
					Tab.OnPageTabVisibleChanged(this);
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				if (Tab != null)
					Tab.Invalidate();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			UIFormatStyle baseStyle = Tab != null ? Tab.PanelFormatStyle : null;
			_panelFormatStyle.PaintBackground(e.Graphics, ClientRectangle, baseStyle, Color.Empty);
		}
	}
}
