// Replaces Janus.Windows.ExplorerBar.ExplorerBarContainerControl: the panel a group shows under its caption, painted with the bar's group background.
using System.Windows.Forms;

namespace Janus.Windows.ExplorerBar
{
	public class ExplorerBarContainerControl : Panel
	{
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			ExplorerBar bar = Parent as ExplorerBar;
			if (bar == null || BackColor != bar.BackColor)
				base.OnPaintBackground(e);
			else
				bar.PaintGroupArea(e.Graphics, ClientRectangle);
		}
	}
}
