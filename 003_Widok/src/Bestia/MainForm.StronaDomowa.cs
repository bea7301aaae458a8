/*
 * Shows the home page, reusing one instance until it closes or is disposed, then building a new
 * one.
 */
using PelveVia.Ui;

namespace Bestia
{
	public partial class MainForm
	{
		private AbstractContent _stronaDomowa;

		partial void PokazStroneDomowa()
		{
			if (_stronaDomowa == null || _stronaDomowa.IsDisposed)
			{
				_stronaDomowa = new Widok.Sprawozdania.StronaDomowaContent();
				_stronaDomowa.Closed += delegate { _stronaDomowa = null; };
			}
			ShowContent(_stronaDomowa);
		}
	}
}
