/*
 * Shows any object in a property grid in a dialog with Save and Close buttons; the two subclasses
 * only set the window title. Edits in the grid go straight into the object. Save is enabled only
 * for an Element and closes the window only when its ZapiszDane succeeds. Close dismisses the
 * window without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model.Common;
using PelveVia.Ui;
using Widok.Common;
using Widok.Subwencje.Controls;

namespace Widok.Subwencje
{
	/// <summary>
	/// Okno z danymi obiektu subwencji (kwoty, kalkulacji odsetek) do przejrzenia i zmiany; obiekt
	/// dziedzinowy zapisuje się przyciskiem Zapisz.
	/// </summary>
	public class DaneKwotyOkno : Form
	{
		private readonly object _obiekt;

		public DaneKwotyOkno(object obiekt, AbstractContent parent, string tytul)
		{
			_obiekt = obiekt;
			DaneKwoty dane = new DaneKwoty();
			dane.Dock = DockStyle.Fill;
			dane.AbstractContent = parent;
			dane.KwotaSubwencji = obiekt;

			Panel przyciski = new Panel();
			przyciski.Dock = DockStyle.Bottom;
			przyciski.Height = 36;
			BestiaUIButton zapisz = new BestiaUIButton();
			zapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			zapisz.Location = new Point(374, 6);
			zapisz.Size = new Size(75, 23);
			zapisz.Text = "Zapisz";
			// Objects that are not Element can be viewed and edited but not saved, which keeps the
			// cast in zapisz_Click valid.
			zapisz.Enabled = obiekt is Element;
			zapisz.Click += new EventHandler(zapisz_Click);
			BestiaUIButton zamknij = new BestiaUIButton();
			zamknij.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			zamknij.Location = new Point(455, 6);
			zamknij.Size = new Size(75, 23);
			zamknij.Text = "Zamknij";
			zamknij.Click += delegate { Close(); };
			przyciski.Controls.Add(zapisz);
			przyciski.Controls.Add(zamknij);

			// Because the Fill control is added before the bottom panel, the panel takes its strip
			// first and the grid fills the remaining space.
			Controls.Add(dane);
			Controls.Add(przyciski);
			ClientSize = new Size(540, 400);
			StartPosition = FormStartPosition.CenterParent;
			Text = tytul;
		}

		private void zapisz_Click(object sender, EventArgs e)
		{
			// A failed save leaves the window open with the edits still in place.
			if (((Element)_obiekt).ZapiszDane())
				Close();
		}
	}

	/// <summary>
	/// Szczegóły kwoty subwencji.
	/// </summary>
	public class KwotySzczegolyContent : DaneKwotyOkno
	{
		public KwotySzczegolyContent(object kwota, AbstractContent parent)
			: base(kwota, parent, "Kwota subwencji")
		{
		}
	}

	/// <summary>
	/// Kalkulator odsetek części subwencji.
	/// </summary>
	public class KalkulatorOdsetekContent : DaneKwotyOkno
	{
		public KalkulatorOdsetekContent(object kalkulacja, AbstractContent parent)
			: base(kalkulacja, parent, "Kalkulator odsetek")
		{
		}
	}
}
