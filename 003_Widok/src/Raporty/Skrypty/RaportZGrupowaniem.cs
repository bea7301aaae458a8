using System;
using System.Collections;
using System.Data;
using NineRays.Reporting.DOM;
using NineRays.Reporting.Rendering;
using TextBox = NineRays.Reporting.DOM.TextBox;

namespace Widok.Raporty.Skrypty
{
	/// <summary>
	/// Skrypt raportu z grupowaniem wierszy: do czterech poziomów grup wybranych w danych raportu
	/// (Dane.Inne.grupa1..4), styl raportu (Dane.Inne.styl) i pola nagłówków grup.
	/// </summary>
	public abstract class RaportZGrupowaniem
	{
		private const int MaksymalnaLiczbaGrup = 4;

		public enum Styl
		{
			Standardowy,
			Oszczedny1,
			Oszczedny2
		}

		private readonly Document _document;
		private readonly ObjectPointerCollection _dataObjects;
		private readonly RenderEngine _engine;

		protected RaportZGrupowaniem(Document document, ObjectPointerCollection dataObjects, RenderEngine engine)
		{
			_document = document;
			_dataObjects = dataObjects;
			_engine = engine;
		}

		public Document Document
		{
			get { return _document; }
		}

		public RenderEngine Engine
		{
			get { return _engine; }
		}

		/// <summary>
		/// Wyrażenie, którego zmiana wartości zaczyna nową grupę danego poziomu.
		/// </summary>
		public abstract string PodajWyrazenieGrupujaceGrupy(int numerGrupy);

		/// <summary>
		/// Tekst nagłówka grupy danego poziomu.
		/// </summary>
		public abstract string PodajTekstGrupy(int numerGrupy);

		protected abstract float PodajWysokoscPolaGrupy(Styl styl);

		/// <summary>
		/// Wartość danych raportu o ścieżce [obiekt].[tabela].[kolumna] (bieżący wiersz tabeli, a gdy
		/// obiekt jest zbiorem danych - pierwszy); DBNull, gdy jej nie ma.
		/// </summary>
		protected object GetData(string sciezka)
		{
			if (_dataObjects == null)
				return DBNull.Value;
			string klucz = sciezka;
			string reszta = "";
			while (!_dataObjects.ContainsKey(klucz))
			{
				int kropka = klucz.LastIndexOf('.');
				if (kropka < 0)
					return DBNull.Value;
				reszta = klucz.Substring(kropka + 1) + (reszta.Length > 0 ? "." + reszta : "");
				klucz = klucz.Substring(0, kropka);
			}
			return Wartosc(_dataObjects[klucz], reszta.Length == 0 ? new string[0] : reszta.Split('.'), 0);
		}

		private static object Wartosc(object obiekt, string[] sciezka, int poziom)
		{
			if (poziom == sciezka.Length)
				return obiekt ?? DBNull.Value;
			string nazwa = sciezka[poziom];
			DataSet zbior = obiekt as DataSet;
			if (zbior != null)
				return zbior.Tables.Contains(nazwa) ? Wartosc(zbior.Tables[nazwa], sciezka, poziom + 1) : DBNull.Value;
			DataTable tabela = obiekt as DataTable;
			if (tabela != null)
				return tabela.Rows.Count > 0 ? Wartosc(tabela.Rows[0], sciezka, poziom) : DBNull.Value;
			DataRowView widokWiersza = obiekt as DataRowView;
			if (widokWiersza != null)
				obiekt = widokWiersza.Row;
			DataRow wiersz = obiekt as DataRow;
			if (wiersz != null)
				return wiersz.Table.Columns.Contains(nazwa) ? Wartosc(wiersz[nazwa], sciezka, poziom + 1) : DBNull.Value;
			IDictionary slownik = obiekt as IDictionary;
			if (slownik != null)
				return slownik.Contains(nazwa) ? Wartosc(slownik[nazwa], sciezka, poziom + 1) : DBNull.Value;
			return DBNull.Value;
		}

		/// <summary>
		/// Styl raportu z danych (Dane.Inne.styl: nazwa albo numer stylu); domyślnie standardowy.
		/// </summary>
		protected Styl PodajStylRaportu()
		{
			string styl = Convert.ToString(GetData("Dane.Inne.styl"));
			Styl wynik;
			if (styl.Length > 0 && Enum.TryParse(styl, true, out wynik) && Enum.IsDefined(typeof(Styl), wynik))
				return wynik;
			return Styl.Standardowy;
		}

		private bool CzyGrupaWybrana(int numerGrupy)
		{
			string grupa = Convert.ToString(GetData("Dane.Inne.grupa" + numerGrupy.ToString()));
			return grupa.Length > 0 && grupa != "0";
		}

		/// <summary>
		/// Liczba poziomów grup wybranych w danych raportu.
		/// </summary>
		protected int PodajLiczbeGrupWZestawie()
		{
			int liczba = 0;
			for (int numer = 1; numer <= MaksymalnaLiczbaGrup; numer++)
				if (CzyGrupaWybrana(numer))
					liczba++;
			return liczba;
		}

		/// <summary>
		/// Numer, który pole grupy o podanym miejscu ma w zestawie wybranych grup (pomijając
		/// niewybrane poziomy); 0, gdy na tym miejscu nie ma wybranej grupy.
		/// </summary>
		protected int PodajNumerGrupyWZestawie(int miejsce)
		{
			int numerWZestawie = 0;
			for (int numer = 1; numer <= MaksymalnaLiczbaGrup; numer++)
			{
				if (!CzyGrupaWybrana(numer))
					continue;
				numerWZestawie++;
				if (numer == miejsce)
					return numerWZestawie;
			}
			return 0;
		}

		/// <summary>
		/// Ustawia pole nagłówka grupy: widoczne tylko dla grupy z zestawu; pole nazwy dostaje
		/// tekst grupy, pozostałe pola - wyrażenie podane albo ich dotychczasowy tekst.
		/// </summary>
		protected void InicjujPoleGrupy(TextBox pole, Styl styl, int liczbaGrupWZestawie, int numerGrupy, bool czyPoleNazwy, string wyrazenie, int rodzajPola)
		{
			if (pole == null)
				return;
			pole.Visible = numerGrupy > 0 && numerGrupy <= liczbaGrupWZestawie && PodajWysokoscPolaGrupy(styl) > 0;
			if (!pole.Visible)
				return;
			if (czyPoleNazwy)
				pole.Text = PodajTekstGrupy(numerGrupy);
			else if (wyrazenie != null)
				pole.Text = wyrazenie;
		}
	}
}
