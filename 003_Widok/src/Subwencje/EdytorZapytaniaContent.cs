/*
 * Lets the user edit the query text of an import template in a monospace, non-wrapping text box.
 * OK writes the text back to the template's Query and closes the window. Cancel closes it and the
 * template keeps its old query. A null query is shown as an empty box, so OK on an untouched null
 * query stores an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Subwencje
{
	/// <summary>
	/// Edytor zapytania szablonu importu: treść zapytania do źródła danych szablonu.
	/// </summary>
	public class EdytorZapytaniaContent : Form
	{
		private readonly ISzablonImportuForQueryBulider _szablon;
		private readonly TextBox _uiZapytanieTextBox = new TextBox();

		public EdytorZapytaniaContent(AbstractContent parent, ISzablonImportuForQueryBulider szablon)
		{
			_szablon = szablon;
			_uiZapytanieTextBox.Dock = DockStyle.Fill;
			_uiZapytanieTextBox.Font = new Font(FontFamily.GenericMonospace, 9f);
			_uiZapytanieTextBox.Multiline = true;
			_uiZapytanieTextBox.ScrollBars = ScrollBars.Both;
			_uiZapytanieTextBox.WordWrap = false;
			_uiZapytanieTextBox.Text = szablon.Query ?? "";

			Panel przyciski = new Panel();
			przyciski.Dock = DockStyle.Bottom;
			przyciski.Height = 36;
			BestiaUIButton ok = new BestiaUIButton();
			ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			ok.Location = new Point(534, 6);
			ok.Size = new Size(75, 23);
			ok.Text = "OK";
			ok.Click += new EventHandler(ok_Click);
			BestiaUIButton anuluj = new BestiaUIButton();
			anuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			anuluj.Location = new Point(615, 6);
			anuluj.Size = new Size(75, 23);
			anuluj.Text = "Anuluj";
			anuluj.Click += delegate { Close(); };
			przyciski.Controls.Add(ok);
			przyciski.Controls.Add(anuluj);

			// Adding the Fill box before the bottom panel leaves the button strip to the panel and
			// the rest of the window to the box.
			Controls.Add(_uiZapytanieTextBox);
			Controls.Add(przyciski);
			ClientSize = new Size(700, 420);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Zapytanie: " + szablon.Name;
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// The template is changed only here; the text is neither checked nor saved on this
			// screen.
			_szablon.Query = _uiZapytanieTextBox.Text;
			Close();
		}
	}
}
