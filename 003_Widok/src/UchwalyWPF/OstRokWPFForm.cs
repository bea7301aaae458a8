/*
 * A modal dialog that shows the base year and lets the user pick two boundary years. Each year is
 * picked in a spinner limited to the base year up to a hundred years later. The OK and Cancel
 * buttons close it through their DialogResult, and the two read-only properties return the spinner
 * values at the moment they are read.
 */
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Widok.Common;

namespace Widok.UchwalyWPF
{
	/// <summary>
	/// Lata graniczne WPF: ostatni rok prognozy długu i ostatni rok limitu wydatków dla roku bazowego.
	/// </summary>
	public class OstRokWPFForm : Form
	{
		private readonly IntegerUpDown _uiOstRokPrognozyDlugu = new IntegerUpDown();
		private readonly IntegerUpDown _uiOstRokLimituWydatkow = new IntegerUpDown();

		public OstRokWPFForm(int rokBazowy, int ostRokPrognozyDlugu, int ostRokLimituWydatkow)
		{
			Label rok = new Label();
			Label prognoza = new Label();
			Label limit = new Label();
			BestiaUIButton ok = new BestiaUIButton();
			BestiaUIButton anuluj = new BestiaUIButton();
			rok.Location = new Point(12, 12);
			rok.Size = new Size(380, 20);
			rok.Text = "Rok bazowy: " + rokBazowy;
			prognoza.Location = new Point(12, 40);
			prognoza.Size = new Size(280, 20);
			prognoza.Text = "Ostatni rok prognozy";
			_uiOstRokPrognozyDlugu.Location = new Point(300, 38);
			_uiOstRokPrognozyDlugu.Size = new Size(92, 20);
			_uiOstRokPrognozyDlugu.Minimum = rokBazowy;
			_uiOstRokPrognozyDlugu.Maximum = rokBazowy + 100;
			// A stored year earlier than the base year is raised to the base year, so the spinner
			// never starts below its Minimum. For example, with base year 2024 and a stored 2020,
			// the spinner starts at 2024.
			_uiOstRokPrognozyDlugu.Value = ostRokPrognozyDlugu < rokBazowy ? rokBazowy : ostRokPrognozyDlugu;
			limit.Location = new Point(12, 68);
			limit.Size = new Size(280, 20);
			limit.Text = "Ostatni rok, na który określono limit wydatków";
			_uiOstRokLimituWydatkow.Location = new Point(300, 66);
			_uiOstRokLimituWydatkow.Size = new Size(92, 20);
			_uiOstRokLimituWydatkow.Minimum = rokBazowy;
			_uiOstRokLimituWydatkow.Maximum = rokBazowy + 100;
			_uiOstRokLimituWydatkow.Value = ostRokLimituWydatkow < rokBazowy ? rokBazowy : ostRokLimituWydatkow;
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(236, 100);
			ok.Size = new Size(75, 23);
			ok.Text = "OK";
			anuluj.DialogResult = DialogResult.Cancel;
			anuluj.Location = new Point(317, 100);
			anuluj.Size = new Size(75, 23);
			anuluj.Text = "Anuluj";
			Controls.AddRange(new Control[] { rok, prognoza, _uiOstRokPrognozyDlugu, limit, _uiOstRokLimituWydatkow, ok, anuluj });
			// Enter presses OK and Escape presses Cancel. Both close the dialog through the
			// buttons' DialogResult values, with no click handler.
			AcceptButton = ok;
			CancelButton = anuluj;
			ClientSize = new Size(404, 135);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Lata graniczne WPF";
		}

		/// <summary>
		/// Both properties read the controls directly, so they also return values after Cancel. The
		/// caller has to check the dialog result before using them.
		/// </summary>
		public int OstRokPrognozyDlugu
		{
			get { return _uiOstRokPrognozyDlugu.Value; }
		}

		public int OstRokLimituWydatkow
		{
			get { return _uiOstRokLimituWydatkow.Value; }
		}
	}
}
