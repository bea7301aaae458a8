using System.Data;
using System.Windows.Forms;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Widok obiektu: czynność na klasie obiektu otwiera klasę widoku albo, dla wydruków, raport
	/// narzędzia raportowego (jego nazwa i klasa widoku przychodzą z wybranego raportu).
	/// </summary>
	public class WidokObiektuContent : BestiaDetailedContentUI
	{
		private readonly TextBox _uiNazwa = new TextBox();
		private readonly TextBox _uiKlasaWidoku = new TextBox();

		public WidokObiektuContent(WidokObiektu widok, AbstractContent parent)
			: base(widok, parent)
		{
			Caption = CaptionOnTab = "Widok obiektu";
			Slownik("Obiekt", widok.SloObiekty, NameFactory.ad_Slownik.Nazwa, NameFactory.ad_Slownik.ID, "ObiektId", 0);
			Slownik("Czynność", widok.SloCzynnosci, NameFactory.ad_Slownik.Nazwa, NameFactory.ad_Slownik.ID, "Czynnosc", 1);
			Slownik("Raport", widok.SloRaporty, NameFactory.rt_report.name, NameFactory.rt_report.ID, "RaportId", 2);
			Slownik("Rozporządzenie", widok.SloRozporzadzenie, NameFactory.uch_Rozporzadzenie.Symbol, NameFactory.uch_Rozporzadzenie.ID, "RozporzadzenieID", 3);
			Pole("Nazwa", _uiNazwa, "Text", "Nazwa", 4);
			Pole("Klasa widoku", _uiKlasaWidoku, "Text", "NazwaKlasyWidoku", 5);
			Pole("Data od", new DateTimePicker(), "Value", "DataOd", 6);
		}

		/// <summary>
		/// Lista wyboru słownika; wybór od razu trafia do obiektu, a nazwa i klasa widoku, które
		/// obiekt z niego ustala, są pokazywane na nowo.
		/// </summary>
		private void Slownik(string etykieta, DataView slownik, string nazwa, string id, string wlasciwosc, int wiersz)
		{
			ComboBox combo = ListaWyboru(etykieta, slownik, nazwa, id, wlasciwosc, wiersz);
			combo.SelectionChangeCommitted += delegate
			{
				combo.DataBindings[0].WriteValue();
				_uiNazwa.DataBindings[0].ReadValue();
				_uiKlasaWidoku.DataBindings[0].ReadValue();
			};
		}
	}
}
