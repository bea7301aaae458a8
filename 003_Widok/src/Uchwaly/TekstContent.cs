using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Model.Uchwaly;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Uchwaly
{
	/// <summary>
	/// Załącznik tekstowy dokumentu planistycznego (Tekst, Objaśnienia): jego tekst sformatowany (RTF) w polu edycji;
	/// tekst zmieniony w polu trafia do załącznika (do Objaśnień także bez formatowania), zapis jak innych załączników:
	/// zapisem dokumentu. Objaśnienia ekran najpierw inicjuje (InicjujDlaFormatki: w dokumencie zmieniającym WPF pyta
	/// o treść poprzedniego dokumentu).
	/// </summary>
	public class TekstContent : BestiaDetailedContentUI
	{
		private readonly RichTextBox _uiTekst = new RichTextBox { Name = "_uiTekst" };
		private readonly Objasnienia _objasnienia;

		public TekstContent(Zalacznik zalacznik, AbstractContent parent)
			: base(zalacznik, parent)
		{
			Caption = zalacznik.Dokument.NazwaDlaUzytkownika + " - " + zalacznik.Nazwa;
			CaptionOnTab = zalacznik.Nazwa;
			_objasnienia = zalacznik as Objasnienia;
			string zapisany = SformatowanyTekst;
			if (_objasnienia != null)
				_objasnienia.InicjujDlaFormatki();
			_uiTekst.ReadOnly = zalacznik.ReadOnly;
			_uiTekst.SetBounds(2, 0, 628, 324);
			_uiTekst.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(_uiTekst);
			// Tekst do pola, gdy ma już okno (ekran wczytany): RichTextBox Mono tekstowi wstawionemu przed oknem nadaje
			// przy tworzeniu okna swoją czcionkę, a puste odcinki czcionki RTF na początku wierszy psują mu potem
			// ponowne łamanie wierszy ("Item has already been added"). Zamykające \par RTF Mono czyta jako jeszcze
			// jeden, pusty akapit: pole dostaje RTF bez niego.
			Load += delegate
			{
				if (SformatowanyTekst.StartsWith(@"{\rtf"))
					_uiTekst.Rtf = Regex.Replace(SformatowanyTekst, @"\\par\s*}\s*$", "}");
				else
					_uiTekst.Text = SformatowanyTekst;
				_uiTekst.TextChanged += delegate { Przenies(); };
				// Treść wzięta z poprzedniego dokumentu: czysty tekst za nią.
				if (SformatowanyTekst != zapisany)
					Przenies();
			};
		}

		private string SformatowanyTekst
		{
			get { return _objasnienia != null ? _objasnienia.SformatowanyTekst : ((Tekst)_element).SformatowanyTekst; }
		}

		private void Przenies()
		{
			if (_objasnienia == null)
				((Tekst)_element).SformatowanyTekst = Rtf();
			else
			{
				_objasnienia.SformatowanyTekst = Rtf();
				_objasnienia.CzystyTekst = _uiTekst.Text;
			}
		}

		/// <summary>
		/// Tekst pola w RTF. RichTextBox Mono zapisuje znak spoza Latin-1 jako \' z szesnastkowym kodem znaku (ż: \'17C),
		/// którego czytnik RTF nie odczyta; znaki spoza Latin-1 tekstu pola dostają \uN? (od najdłuższych kodów).
		/// </summary>
		private string Rtf()
		{
			string rtf = _uiTekst.Rtf;
			foreach (char znak in _uiTekst.Text.Where(z => z > 0xFF).Distinct().OrderByDescending(z => z))
				rtf = rtf.Replace(@"\'" + ((int)znak).ToString("X"), @"\u" + (short)znak + "?");
			return rtf;
		}

		/// <summary>
		/// Jak inne załączniki: zapis dokumentu z jego załącznikami.
		/// </summary>
		public override bool ZapiszDane()
		{
			return ((Zalacznik)_element).Dokument.ZapiszDane();
		}
	}
}
