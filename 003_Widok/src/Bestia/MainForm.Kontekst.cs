/*
 * Fills the right-hand context panel with a ContextNavigator docked to cover it wholly.
 */
using System.Windows.Forms;

namespace Bestia
{
	public partial class MainForm
	{
		partial void DodajPanelKontekstu()
		{
			ContextNavigator kontekst = new ContextNavigator();
			kontekst.Dock = DockStyle.Fill;
			_uiKontekstPanel.Controls.Add(kontekst);
		}
	}
}
