/*
 * Shows signature verification details read-only in a scrolling text box, under a label naming the
 * signature kind. A single button closes the dialog for both Enter and Escape.
 */
using System.Drawing;
using System.Windows.Forms;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Szczegóły weryfikacji podpisu elektronicznego.
	/// </summary>
	public class SzczegolyWeryfikacjiPodpisuForm : Form
	{
		public SzczegolyWeryfikacjiPodpisuForm(string szczegoly, bool podpisKwalifikowany)
		{
			Label rodzaj = new Label();
			TextBox tekst = new TextBox();
			BestiaUIButton zamknij = new BestiaUIButton();
			rodzaj.Dock = DockStyle.Top;
			rodzaj.Height = 24;
			rodzaj.Text = podpisKwalifikowany ? "Podpis kwalifikowany" : "Podpis niekwalifikowany";
			rodzaj.TextAlign = ContentAlignment.MiddleLeft;
			tekst.Dock = DockStyle.Fill;
			tekst.Multiline = true;
			tekst.ReadOnly = true;
			tekst.ScrollBars = ScrollBars.Both;
			// A null detail text shows as an empty box.
			tekst.Text = szczegoly ?? "";
			zamknij.DialogResult = DialogResult.OK;
			zamknij.Dock = DockStyle.Bottom;
			zamknij.Text = "Zamknij";
			// Docking is applied in reverse order of addition, so the label and the button claim
			// their edges first and the text box fills the space that remains.
			Controls.Add(tekst);
			Controls.Add(rodzaj);
			Controls.Add(zamknij);
			AcceptButton = zamknij;
			CancelButton = zamknij;
			ClientSize = new Size(560, 380);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Szczegóły weryfikacji podpisu";
		}
	}
}
