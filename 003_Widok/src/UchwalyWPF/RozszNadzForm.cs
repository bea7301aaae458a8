/*
 * A fixed-size modal dialog that collects free-text details of a supervisory ruling. The label
 * wording depends on whether the ruling concerns drafts. The caller shows the dialog, checks
 * Zmienione, and reads SzczegolyRozstrzygniecia only when that flag is true.
 */
using System.Drawing;
using System.Windows.Forms;
using Widok.Common;

namespace Widok.UchwalyWPF
{
	/// <summary>
	/// Zmiana rozstrzygnięcia nadzorczego dokumentów WPF (albo ich projektów): jego szczegóły.
	/// </summary>
	public class RozszNadzForm : Form
	{
		private readonly TextBox _uiSzczegolyTextBox = new TextBox();
		/// <summary>
		/// Only the OK handler sets this to true. Closing through Anuluj, Escape or the title bar
		/// leaves it false.
		/// </summary>
		private bool _zmienione;

		public RozszNadzForm(bool czyProjekty)
		{
			Label opis = new Label();
			BestiaUIButton ok = new BestiaUIButton();
			BestiaUIButton anuluj = new BestiaUIButton();
			opis.Location = new Point(12, 12);
			opis.Size = new Size(420, 20);
			opis.Text = czyProjekty ? "Szczegóły rozstrzygnięcia nadzorczego projektów:" : "Szczegóły rozstrzygnięcia nadzorczego:";
			_uiSzczegolyTextBox.Location = new Point(12, 36);
			_uiSzczegolyTextBox.Multiline = true;
			_uiSzczegolyTextBox.ScrollBars = ScrollBars.Vertical;
			_uiSzczegolyTextBox.Size = new Size(420, 120);
			ok.Location = new Point(276, 166);
			ok.Size = new Size(75, 23);
			ok.Text = "OK";
			// The flag is set before DialogResult. Assigning DialogResult closes the modal form,
			// so the flag is already true when ShowDialog returns.
			ok.Click += delegate
			{
				_zmienione = true;
				DialogResult = DialogResult.OK;
			};
			anuluj.DialogResult = DialogResult.Cancel;
			anuluj.Location = new Point(357, 166);
			anuluj.Size = new Size(75, 23);
			anuluj.Text = "Anuluj";
			Controls.AddRange(new Control[] { opis, _uiSzczegolyTextBox, ok, anuluj });
			// Escape triggers the Anuluj button, which closes the dialog with DialogResult.Cancel.
			CancelButton = anuluj;
			ClientSize = new Size(444, 200);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Rozstrzygnięcie nadzorcze";
		}

		public string SzczegolyRozstrzygniecia
		{
			// Returns the current text even after a cancel, so check Zmienione first.
			get { return _uiSzczegolyTextBox.Text; }
		}

		/// <summary>
		/// Czy użytkownik zatwierdził zmianę.
		/// </summary>
		public bool Zmienione
		{
			get { return _zmienione; }
		}
	}
}
