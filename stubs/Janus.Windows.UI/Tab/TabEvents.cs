// Replaces the tab events of Janus.Windows.UI.Tab: the page a selection change goes to, and a cancellable change.
using System;
using System.ComponentModel;

namespace Janus.Windows.UI.Tab
{
	public delegate void TabEventHandler(object sender, TabEventArgs e);

	public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);

	public class TabEventArgs : EventArgs
	{
		readonly UITabPage _page;

		public TabEventArgs(UITabPage page)
		{
			_page = page;
		}

		public UITabPage Page { get { return _page; } }
	}

	public class TabCancelEventArgs : CancelEventArgs
	{
		readonly UITabPage _page;

		public TabCancelEventArgs(UITabPage page)
		{
			_page = page;
		}

		/// <summary>The page about to be selected.</summary>
		public UITabPage Page { get { return _page; } }
	}
}
