using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Ekran szczegółów obiektu bez ekranu własnego: jego wartości w kontrolkach (wartość ze słownika
	/// jako lista wyboru pozycji słownika), pod nimi tabela wierszy obiektu do edycji; zapis przez
	/// ZapiszDane obiektu.
	/// </summary>
	public class BestiaSzczegolyContentUI : BestiaDetailedContentUI
	{
		/// <summary>
		/// Pola ekranu klasy (także klas pochodnych): "[Etykieta=]Właściwość[:Słownik[:kolumna nazwy[:kolumna ID[:Właściwość/kolumna]]]]"
		/// (ostatnia część: druga właściwość dostaje kolumnę wybranej pozycji),
		/// gdzie słownik to właściwość obiektu (DataView, DataTable) albo "kod.[SlownikHelper.Kod]"; właściwość liczbowa (long)
		/// ze słownikiem to pole bitowe: pozycje słownika do zaznaczenia, których wartości bitowe składają się na wartość;
		/// "#[Nagłówek=]Właściwość" to tabela wierszy (DataTable, DataView, lista; Lista: jej Tabela; kilka: do wyboru nad tabelą po
		/// nagłówkach), po "|" jej kolumny ze słownikiem
		/// "[Nagłówek=]kolumna:Słownik:kolumna nazwy:kolumna ID" (lista wyboru), "*Właściwość" to obiekt, którego
		/// wszystkie właściwości są polami, "!Metoda" przygotowuje obiekt do pokazania, "+Polecenie=Metoda" to
		/// polecenie menu Edycja otwierające obiekt, który metoda zwraca (metoda bez wyniku zmienia obiekt na ekranie).
		/// </summary>
		private static readonly Dictionary<string, string[]> _pola = new Dictionary<string, string[]>
		{
			{ "Model.Administracja.Prawa", new[] { "#AktualnePrawa" } },
			{ "Model.Administracja.AbstractPrawa", new[] { "#Tabela" } },
			{ "Model.Administracja.PrawaJednostki", new[] { "#Jednostki" } },
			{ "Model.Administracja.PrawaStatusy", new[] { "#Statusy" } },
			{ "Model.Administracja.Paragraf", new[] { "Symbol", "Tekst", "Uwagi", "Rozporządzenie=RozporzadzenieID:DostepneRozporzadzenia:rozp_DziennikUstaw:rozp_ID",
				"Data od=DataOd", "Data do=DataDo" } },
			{ "Model.Administracja.FinansowanieParagrafu", new[] { "Symbol", "Tekst", "Uwagi", "Rozporządzenie=RozporzadzenieID:DostepneRozporzadzenia:rozp_DziennikUstaw:rozp_ID",
				"Data od=DataOd", "Data do=DataDo" } },
			{ "Model.Administracja.GrupaParagrafow", new[] { "Symbol", "Tekst", "Uwagi", "Rozporządzenie=RozporzadzenieID:DostepneRozporzadzenia:rozp_DziennikUstaw:rozp_ID",
				"Data od=DataOd", "Data do=DataDo", "Grupa nadrzędna=GrupaParagrafowID:GrupyNadrzedne:gp_Symbol:gp_ID",
				"Jednostka=JstConstID:SloZaznaczoneJednostki:jst_Nazwa:jst_ConstID", "+Przypisz paragrafy=PrzypisanieParagrafow" } },
			{ "Model.Administracja.PrzypisanieParagrafowDoGrup", new[] { "Stan na=StanNa", "+Przypisz paragrafy=WybierzParagrafy", "+Usuń przypisanie=WybierzPrzypisane" } },
			{ "Model.Administracja.Opcje", new[] { "*Options", "+Przywróć domyślne=PrzywrocDomyslne" } },
			{ "Model.Administracja.JednostkaOrganizacyjna", new[] { "Nazwa", "Nazwa skrócona=NazwaSkr", "Typ:SlownikTypy", "Podtyp:SlownikPodtypy", "Typ odbiorcy=TypOdbiorcy:SlownikTypyOdbiorcow",
				"Organ wykonawczy=OrganWykonawczy:SlownikOrganWykonawczy", "Dział=Dzial:SlownikDzialy:dz_Symbol:dz_ID", "Rozdział=Rozdzial:SlownikRozdzialy:roz_Symbol:roz_ID",
				"Kod GUS=KodGUS", "Kod MSWiA=KodMSWiA", "Kod województwa=KodWojewodztwa", "Kod powiatu=KodPowiatu", "Kod gminy=KodGminy", "Typ gminy=TypGminy", "Typ powiatu=TypPowiatu",
				"REGON", "REGON urzędu=RegonUrzedu", "NIP", "Adresat=AdresNazwa", "Kod pocztowy=AdresKodPocztowy", "Miejscowość=AdresMiejscowosc", "Adres", "Telefon=AdresTelefon",
				"Faks=AdresFax", "E-mail=AdresEmail", "Skarbnik", "Kierownik", "Przewodniczący rady=PrzewodniczacyRady", "Przewodniczący zarządu=PrzewodniczacyZarzadu",
				"Data od=DataOd", "Nadpisz", "Data do=DataDo", "Aktywna", "Podlega likwidacji=PodlegaLikwidacji:SlownikPodlegaLikwidacji:Nazwa:Wartosc", "Data likwidacji=DataLikwidacji_OldRow",
				"Część budżetowa=CzescBudzetowa", "#Odbiorcy|Odbiorca=jst_ConstID:SlownikOdbiorcy:jst_Nazwa:jst_ConstID",
				"#Rachunek, o którym mowa w art. 223=OkresyRachunku223|Okres od=or_OkresOd_slo_ID:SlownikOkresow:slo_Nazwa:slo_ID|Okres do=or_OkresDo_slo_ID:SlownikOkresow:slo_Nazwa:slo_ID" } },
			{ "Model.Administracja.Cecha", new[] { "Jednostka=JednostkaConstID:ZaznaczoneJST:jst_Nazwa:jst_ConstID:JednostkaID/jst_ID", "Definicja=DefinicjaID:DostepneDefinicje:ced_Nazwa:ced_ID",
				"Wartość=Wartosc", "Stan na=StanNa", "Data od=DataOd", "Data do=DataDo" } },
			{ "Model.Administracja.Grupowanie", new[] { "Nazwa", "Typ:SlownikTypy", "Atrybuty:SlownikAtrybuty", "+Grupy=Grupy" } },
			{ "Model.Administracja.Grupa", new[] { "Nazwa" } },
			{ "Model.Administracja.GrupaDynamiczna", new[] { "Nazwa", "Warunek" } },
			{ "Model.Administracja.MetaSlownik", new[] { "Kod", "Nazwa", "Typ słownika=TypSlownikaID:kod.typySlownikow", "Dodawanie dozwolone=DodawanieDozwolone",
				"Edycja dozwolona=EdycjaDozwolona", "Usuwanie dozwolone=UsuwanieDozwolone", "+Dodaj pozycję=DodajPozycje", "#Pozycje" } },
			{ "Model.Administracja.PozycjaSlownika", new[] { "Kod", "Nazwa", "Liczba mnoga=LiczbaMnoga", "Kolejność=Kolejnosc", "Wartość bitowa=WartoscBitowa",
				"Data od=DataOd", "Data do=DataDo", "Tag", "Opis" } },
			{ "Model.Administracja.Rozporzadzenie", new[] { "Dziennik ustaw=DziennikUstaw", "W sprawie=WSprawie", "Organ podejmujący=OrganPodejmujacy",
				"Data podjęcia=DataPodjecia", "Data wejścia=DataWejscia", "Status=StatusID:kod.statusyRozporzadzen" } },
			{ "Model.Administracja.PozycjaUzupelnien", new[] { "Symbol", "Opis" } },
			{ "Model.Administracja.PozycjaPrzynaleznosc", new[] { "Opis" } },
			{ "Model.Administracja.KombinacjaKlasyfikacji", new[] { "Nazwa", "Rodzaj klasyfikacji=RodzajKlasyfikacji:SloRodzajKlasyfikacji",
				"#Pozycje=detailDataTable|Dział=kkp_Dzial:SloDzialy:dz_Symbol:dz_Symbol|Rozdział=kkp_Rozdzial:SloRozdzialy:roz_Symbol:roz_Symbol" } },
			{ "Model.Administracja.Kategoria", new[] { "Symbol", "Nazwa", "Grupa", "Wyliczenie", "Data od=DataOd", "Data do=DataDo", "#Items" } },
			{ "Model.Administracja.RegulaKontrolna", new[] { "Nazwa", "Kategoria:SloKategorie", "Status:SloStatusy", "Obiekt=TypObiektuID:SloObiekty",
				"Typy jednostek=AtrybutWykonujDlaTypowJednostek:SloTypyJednostek",
				"Typ wyniku=TypWyniku:SloTypyWynikow", "Data od=DataOd", "Data do=DataDo", "Podstawa prawna=PodstawaPrawna", "Algorytm" } },
			{ "Model.Administracja.DanaKontrolna", new[] { "Typ:SlownikTyp", "Status:SlownikStatus", "Data", "Rok", "Kwartał=Kwartal", "Podstawa prawna=PodstawaPrawna",
				"#Pozycje|Jednostka=dkp_jst_ID:SlownikJednostka:jst_Nazwa:jst_ID" } },
			{ "Model.Administracja.SzablonImportuDanychKontrolnych", new[] { "Nazwa=Name", "Połączenie=ConnectionString", "Zapytanie=Query", "#MapingsTable" } },
			{ "Model.Administracja.PaczkaWykonawcySD", new[] { "Opis", "Skrypt SQL=TekstSql" } },
			{ "Model.Administracja.PropozycjaZmianySlownika", new[] { "Słownik=Slownik:SloSlowniki", "Czynność=Czynnosc:SloCzynnosc", "Symbol", "Wartość bieżąca=WartoscBiezaca",
				"Wartość poprawiona=WartoscPoprawiona", "Uwagi", "+Przygotuj do wysłania=PrzygotujDoWyslania" } },
			{ "Model.Uchwaly.ProgramInwestycyjny", new[] { "Nazwa", "Jednostka=JednostkaConstID:SlownikJednostek:jst_Nazwa:jst_ConstID:JednostkaID/jst_ID", "Cel", "Opis",
				"Rok od=RokOd", "Rok do=RokDo", "Limit" } },
			{ "Model.Uchwaly.Upowaznienie", new[] { "Nazwa", "Typ danych=Typ:SlownikTypow", "Słownik=MetaSlownik:SlownikMetaSlownikow:mslo_Nazwa:mslo_ID",
				"Data od=DataOd", "Data do=DataDo" } },
			{ "Model.Uchwaly.Zadanie", new[] { "Symbol", "Nazwa", "Opis", "Osoba", "Jednostka=JednostkaConstID:SlownikJednostek:jst_Nazwa:jst_ConstID:JednostkaID/jst_ID",
				"Program:SlownikProgramow:pro_Nazwa:pro_ID", "Wartość całkowita=WartoscCalkowita", "Rok od=RokOd", "Rok do=RokDo" } },
			{ "Model.Uchwaly.PrognozaDlugu", new[] { "Opis", "#DetailDataTable" } },
			{ "Model.UchwalyWPF.AbstractWPF", new[] { "!InicjujDlaFormatki", "Opis", "#DetailDataTable" } },
			{ "Model.UchwalyWPF.WPFPrzedsiewziecia", new[] { "!InicjujDlaFormatki", "Opis", "#DetailDataTable" } },
			{ "Model.Analiza.Wskaznik", new[] { "Kod", "Nazwa", "Grupa:SlownikGrupa", "Grupowanie:SlownikGrupowanie:gjd_Nazwa:gjd_ID", "Rok od=RokOd", "Kwartał od=KwartalOd",
				"Rok do=RokDo", "Kwartał do=KwartalDo", "Algorytm" } },
			{ "Model.Analiza.Wariant", new[] { "Nazwa", "Typ:SlownikTyp", "Grupa:SlownikGrupa", "Symulacja", "Algorytm" } },
			{ "Model.Analiza.Symulacja", new[] { "Nazwa", "Opis", "Data", "#Warianty" } },
			{ "Model.Subwencje.RezerwaPodzial", new[] { "Tytuł=Tytul", "Podstawa prawna=PodstawaPrawna", "Kryterium", "Kwota", "Dział=DzialID:Dzialy:dz_Symbol:dz_ID",
				"Rozdział=RozdzialID:Rozdzialy:roz_Symbol:roz_ID", "Paragraf=ParagrafID:Paragrafy:par_Symbol:par_ID", "Pismo=NumerPisma", "+Zmień pismo=ZmienPismo",
				"#Typy jednostek=TableDodane" } },
			{ "Model.Subwencje.GeneratorRezerw", new[] { "Podział rezerwy=Rep_ID:TablePodzialy:rep_Tytul:rep_ID", "Pismo=NumerPisma", "+Zmień pismo=ZmienPismo",
				"Numer decyzji zewnętrznej=NumerDecyzjiZewnetrznej", "Data decyzji zewnętrznej=DataDecyzjiZewnetrznej", "Data planowanej realizacji=DataPlanowanejRealizacji",
				"Parametr=NazwaParametru", "+Wybierz parametr=PobierzListeParametrow", "#Realizacje=TableRezerwaRealizacja", "#Raty=TableRaty", "#Błędy=TableListaBledowExcel" } },
			{ "Model.Subwencje.Pismo", new[] { "Numer", "Data wygenerowania=DataWygenerowania" } },
			{ "Model.Subwencje.Algorytm", new[] { "Nazwa", "Grupa=Grupa_slo_ID:kod.grupyAlgorytmow", "Opis", "Rok testu=Rok_ID:TableLata:rok_Wartosc:rok_ID",
				"Jednostka testu=JstConstID:ZaznaczoneJstView:jst_Nazwa:jst_ConstID", "Wartości parametrów z bazy=AutomatycznaAktualizacjaParametrow", "Kod",
				"+Dodaj parametr=DodajParametr", "#Parametry=TableParametry" } },
			{ "Model.Subwencje.ParametrDefinicja", new[] { "Nazwa", "Opis" } },
			{ "Model.Subwencje.RezerwaImportCelow", new[] { "Rok", "Powielaj cele=CzyPowielacCele", "Cele do importu=CeleDoImportu" } },
		};

		private readonly Panel _uiPola = new Panel();
		private Tabela _uiTabela;
		private string _tabela;
		private string[] _pierwszaTabela;
		private readonly List<string[]> _kolumnyZeSlownikiem = new List<string[]>();
		private bool _zapisOdblokowany;

		public BestiaSzczegolyContentUI(Element element, AbstractContent parent)
			: base(element, parent)
		{
			PropertyInfo tytul = element.GetType().GetProperty("NazwaOnTab");
			Caption = CaptionOnTab = tytul != null && tytul.GetValue(element, null) != null ? tytul.GetValue(element, null).ToString() : element.GetType().Name;
			Size = new Size(760, 560);
			_uiPola.SetBounds(0, 0, 760, 500);
			_uiPola.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_uiPola.AutoScroll = true;
			Controls.Add(_uiPola);
			int wiersz = 0;
			foreach (string pole in PodajPola(element.GetType()))
			{
				if (pole.StartsWith("!"))
					element.GetType().GetMethod(pole.Substring(1)).Invoke(element, new object[] { Type.Missing });
				else if (pole.StartsWith("+"))
					DodajPolecenie(new UICommand("_uiPolecenie," + pole.Split('=')[1], pole.Split('=')[0].Substring(1)), _uiEdytuj.Commands);
				else if (pole.StartsWith("#"))
				{
					string[] kolumny = pole.Substring(1).Split('|');
					for (int i = 1; i < kolumny.Length; i++)
						_kolumnyZeSlownikiem.Add(kolumny[i].Split('='));
					// Tabela z samymi kolumnami kluczy, które ekran ukrywa (pozycje kategorii), nie ma czego wypełnić: nie staje na ekranie.
					object dane = element.GetType().GetProperty(kolumny[0].Split('=').Last()).GetValue(element, null);
					DataTable tabela = dane as DataTable ?? (dane is DataView ? ((DataView)dane).Table : null);
					if (tabela != null && tabela.Columns.Cast<DataColumn>().All(k => k.ColumnName.EndsWith("ID") && KolumnaZeSlownikiem(k.ColumnName) == null))
						continue;
					if (_uiTabela == null)
					{
						_pierwszaTabela = kolumny[0].Split('=');
						_tabela = _pierwszaTabela.Last();
						DodajTabele(Wiersze(), wiersz);
					}
					else
					{
						if (!Controls.OfType<RadioButton>().Any())
						{
							_uiTabela.SetBounds(5, _uiTabela.Top + 25, 750, _uiTabela.Height - 25);
							DodajWyborTabeli(_pierwszaTabela);
						}
						DodajWyborTabeli(kolumny[0].Split('='));
					}
				}
				else if (pole.StartsWith("*"))
				{
					object obiekt = element.GetType().GetProperty(pole.Substring(1)).GetValue(element, null);
					foreach (PropertyDescriptor wlasciwosc in TypeDescriptor.GetProperties(obiekt))
						if (!wlasciwosc.IsReadOnly)
							wiersz += DodajPole(obiekt, wlasciwosc.DisplayName, wlasciwosc.Name, null, wiersz);
				}
				else
				{
					string[] czesci = pole.Split('=');
					string[] zrodlo = czesci[czesci.Length - 1].Split(':');
					wiersz += DodajPole(element, czesci[0].Split(':')[0], zrodlo[0], zrodlo, wiersz);
				}
			}
			PoleceniaEkranu.DodajKreatory(_element, uiCommandManager, null, _uiEdytuj.Commands);
		}

		protected override void BestiaDetailedContentUI_Load(object sender, EventArgs e)
		{
			base.BestiaDetailedContentUI_Load(sender, e);
			if (_zapisOdblokowany)
				uiOKButton.Enabled = _uiZapisz.IsEnabled = _uiZapisziZamknij.IsEnabled = true;
		}

		/// <summary>
		/// Polecenie ekranu w podanych menu.
		/// </summary>
		protected UICommand DodajPolecenie(UICommand polecenie, params UICommandCollection[] miejsca)
		{
			return PoleceniaEkranu.Dodaj(uiCommandManager, polecenie, null, miejsca);
		}

		/// <summary>
		/// Polecenie "+" i kreator dostają wartości wpisane na ekranie, a obiekt, który zwrócą, otwiera
		/// BestiaObjectViewer; pola pokazują potem to, co kreator albo polecenie bez wyniku w obiekcie zmienił (po takim
		/// poleceniu, np. "Przywróć domyślne" opcji, zamknięcie pyta o zapis).
		/// </summary>
		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key == "_uiDodajWiersz")
				_uiTabela.DodajWiersz();
			if (e.Command.Key.StartsWith("_uiPolecenie,"))
			{
				commitBinding(this);
				MethodInfo metoda = _element.GetType().GetMethod(e.Command.Key.Substring("_uiPolecenie,".Length), Type.EmptyTypes);
				if (metoda.ReturnType != typeof(void))
				{
					BestiaObjectViewer.DisplayObject(((Func<object>)Delegate.CreateDelegate(typeof(Func<object>), _element, metoda))(), this);
					return;
				}
				metoda.Invoke(_element, null);
				_element.WymusZapytanieOZapis = true;
			}
			else if (e.Command.Key.StartsWith("_uiKreator,"))
			{
				AbstractKreator kreator = PoleceniaEkranu.Kreatory(_element)[e.Command.Key.Substring("_uiKreator,".Length)];
				commitBinding(this);
				PoleceniaEkranu.Wykonaj(kreator, kreator.Wykonaj, this, DomainDialogE);
			}
			else
				return;
			foreach (Control kontrolka in _uiPola.Controls)
				foreach (Binding powiazanie in kontrolka.DataBindings)
					powiazanie.ReadValue();
		}

		private static string[] PodajPola(Type klasa)
		{
			for (Type typ = klasa; typ != null; typ = typ.BaseType)
				if (_pola.ContainsKey(typ.FullName))
					return _pola[typ.FullName];
			return new string[0];
		}

		/// <summary>
		/// Kontrolka wartości powiązana z właściwością obiektu: pozycje słownika do zaznaczenia (pole bitowe), lista
		/// wyboru pozycji słownika, wyliczenia, pole wyboru, data albo pole tekstowe (pusty tekst to brak wartości).
		/// Zwraca liczbę wierszy ekranu, które zajęła.
		/// </summary>
		private int DodajPole(object obiekt, string etykieta, string nazwa, string[] zrodlo, int wiersz)
		{
			PropertyDescriptor wlasciwosc = TypeDescriptor.GetProperties(obiekt).Find(nazwa, false);
			Type typ = wlasciwosc.PropertyType;
			Control kontrolka;
			string wartosc;
			int wiersze = 1;
			if (zrodlo != null && zrodlo.Length > 1 && typ == typeof(long))
			{
				kontrolka = new AttributeViewer.AttributeViewerControl { Dictionary = Slownik(zrodlo[1]) };
				wartosc = "Value";
				wiersze = 4;
			}
			else if (zrodlo != null && zrodlo.Length > 1)
			{
				DataView slownik = Slownik(zrodlo[1]);
				ComboBox combo = new ComboBox { BindingContext = new BindingContext(), DropDownStyle = ComboBoxStyle.DropDownList };
				combo.DisplayMember = zrodlo.Length > 2 ? zrodlo[2] : NameFactory.ad_Slownik.Nazwa;
				combo.ValueMember = zrodlo.Length > 3 ? zrodlo[3] : NameFactory.ad_Slownik.ID;
				combo.DataSource = slownik;
				kontrolka = combo;
				wartosc = "SelectedValue";
			}
			else if (typ.IsEnum)
			{
				kontrolka = new ComboBox { BindingContext = new BindingContext(), DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Wartosci(typ) };
				wartosc = "SelectedItem";
			}
			else if (typ == typeof(bool))
			{
				kontrolka = new CheckBox();
				wartosc = "Checked";
			}
			else if (typ == typeof(DateTime))
			{
				kontrolka = new DateTimePicker();
				wartosc = "Value";
			}
			else
			{
				kontrolka = new TextBox { ReadOnly = wlasciwosc.IsReadOnly };
				wartosc = "Text";
			}
			kontrolka.SetBounds(200, 10 + 28 * wiersz, 520, 28 * wiersze - 7);
			kontrolka.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_uiPola.Controls.Add(kontrolka);
			Label podpis = new Label { Text = etykieta, Left = 10, Top = 13 + 28 * wiersz, Width = 185 };
			_uiPola.Controls.Add(podpis);
			Binding powiazanie = new Binding(wartosc, obiekt, nazwa, true);
			ComboBox lista = kontrolka as ComboBox;
			if (lista != null)
			{
				powiazanie.Parse += delegate(object s, ConvertEventArgs e)
				{
					if (lista.SelectedIndex < 0)
						e.Value = wlasciwosc.GetValue(obiekt);
					else if (zrodlo != null && zrodlo.Length > 4)
						TypeDescriptor.GetProperties(obiekt).Find(zrodlo[4].Split('/')[0], false).SetValue(obiekt, ((DataRowView)lista.SelectedItem)[zrodlo[4].Split('/')[1]]);
				};
				// Słownik, który obiekt podaje zależnie od innej wartości (podtypy typu jednostki), i wartość, którą obiekt nadał
				// przy zmianie innej (stan zakładu budżetowego), brane znów przy wejściu na listę.
				if (zrodlo != null && zrodlo.Length > 1 && !zrodlo[1].StartsWith("kod."))
					lista.Enter += delegate
					{
						DataView slownik = Slownik(zrodlo[1]);
						if (lista.DataSource != slownik)
							lista.DataSource = slownik;
						powiazanie.ReadValue();
					};
			}
			else if (kontrolka is DateTimePicker)
			{
				// DateTime.MinValue (data bez wartości, np. koniec jednostki wciąż obowiązującej) jako najwcześniejsza data kontrolki.
				powiazanie.Format += delegate(object s, ConvertEventArgs e)
				{
					if (DateTime.MinValue.Equals(e.Value))
						e.Value = DateTimePicker.MinimumDateTime;
				};
				powiazanie.Parse += delegate(object s, ConvertEventArgs e)
				{
					if (DateTimePicker.MinimumDateTime.Equals(e.Value))
						e.Value = DateTime.MinValue;
				};
			}
			else if (kontrolka is TextBox)
			{
				powiazanie.Format += delegate(object s, ConvertEventArgs e)
				{
					if (e.Value is DateTime)
						e.Value = ((DateTime)e.Value).ToString("yyyy-MM-dd");
					else if (e.Value == null || e.Value == DBNull.Value)
						e.Value = "";
				};
				powiazanie.Parse += delegate(object s, ConvertEventArgs e)
				{
					if ("".Equals(e.Value) && typ != typeof(string))
						e.Value = typ == typeof(object) ? DBNull.Value : null;
				};
			}
			kontrolka.DataBindings.Add(powiazanie);
			// Wartość obiektu pól ("*", opcje) zmienia obiekt poza jego wierszem: zamknięcie pyta o zapis, jak po zmianie w tabeli.
			if (obiekt != _element)
				powiazanie.Parse += delegate { _element.WymusZapytanieOZapis = true; };
			// Pole opuszczone (jego wartość przeniesiona do obiektu) odświeża stan pól: kod MSWiA po wyborze typu odbiorcy RIO.
			kontrolka.Validated += delegate { OdswiezPowiazaniaStanu(this); };
			// Pole pokazywane tylko w pewnym stanie obiektu (Visible) z własnym ReadOnly ten stan odblokowuje (data końca usuwanej
			// jednostki), a z nim zapis obiektu tylko do odczytu.
			PropertyDescriptor tylkoDoOdczytu = TypeDescriptor.GetProperties(obiekt).Find(nazwa + "ReadOnly", false);
			PropertyDescriptor dostepne = TypeDescriptor.GetProperties(obiekt).Find(nazwa + "Enabled", false);
			bool odblokowane = tylkoDoOdczytu != null && TypeDescriptor.GetProperties(obiekt).Find(nazwa + "Visible", false) != null && !(bool)tylkoDoOdczytu.GetValue(obiekt);
			if (obiekt is Element && ((Element)obiekt).ReadOnly)
			{
				kontrolka.Enabled = odblokowane;
				_zapisOdblokowany |= odblokowane;
			}
			else if (dostepne != null || tylkoDoOdczytu != null)
			{
				// Pole edytowalne, gdzie jego Enabled (jeśli jest) na to pozwala, a jego ReadOnly (jeśli jest) nie zabrania.
				Binding stan = new Binding("Enabled", obiekt, (dostepne ?? tylkoDoOdczytu).Name, true);
				stan.Format += delegate(object s, ConvertEventArgs e)
				{
					e.Value = dostepne == null ? !(bool)e.Value : (bool)e.Value && (tylkoDoOdczytu == null || !(bool)tylkoDoOdczytu.GetValue(obiekt));
				};
				kontrolka.DataBindings.Add(stan);
			}
			if (TypeDescriptor.GetProperties(obiekt).Find(nazwa + "Visible", false) != null)
				foreach (Control c in new[] { kontrolka, podpis })
					c.DataBindings.Add("Visible", obiekt, nazwa + "Visible");
			return wiersze;
		}

		/// <summary>
		/// Pozycje słownika: właściwość obiektu albo słownik SlownikHelper o kodzie po "kod.".
		/// </summary>
		private DataView Slownik(string zrodlo)
		{
			if (zrodlo.StartsWith("kod."))
				return SlownikHelper.GetInstance(_element.StanSlownikaNaDzien).PodajSlownik((SlownikHelper.Kod)Enum.Parse(typeof(SlownikHelper.Kod), zrodlo.Substring(4)));
			object slownik = _element.GetType().GetProperty(zrodlo).GetValue(_element, null);
			return slownik as DataView ?? ((DataTable)slownik).DefaultView;
		}

		/// <summary>
		/// Tabela wierszy obiektu pod jego wartościami; kolumny wyliczeń to listy wyboru. Wiersze tabeli (DataTable,
		/// DataView) dodaje polecenie "Dodaj wiersz" menu Edycja.
		/// </summary>
		private void DodajTabele(object wiersze, int wierszePol)
		{
			int gora = 10 + 28 * wierszePol;
			// Pola, które nie mieszczą się nad tabelą (jednostka), przewijają się w swoim panelu, a tabela ma dół ekranu.
			bool przewijane = gora > 300;
			if (przewijane)
				gora = 300;
			_uiPola.Height = gora;
			if (!przewijane)
				_uiPola.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_uiTabela = new Tabela { Name = "_uiTabela", AllowUserToAddRows = false, ReadOnly = _element.ReadOnly };
			IBindingList lista = wiersze as DataView ?? (wiersze is DataTable ? ((DataTable)wiersze).DefaultView : null);
			if (lista != null && lista.AllowNew && !_element.ReadOnly)
				DodajPolecenie(new UICommand("_uiDodajWiersz", "Dodaj wiersz"), _uiEdytuj.Commands);
			if (wiersze is Lista)
			{
				wiersze = ((Lista)wiersze).Tabela;
				// Obiekt dodany poleceniem ekranu (np. pozycja słownika) obiekt odświeża nową listą: ekran pokazany znów ją bierze.
				VisibleChanged += delegate
				{
					if (Visible && ((Lista)Wiersze()).Tabela != _uiTabela.DataSource)
						_uiTabela.DataSource = ((Lista)Wiersze()).Tabela;
				};
			}
			_uiTabela.SetBounds(5, gora, 750, 495 - gora);
			_uiTabela.Anchor = (przewijane ? 0 : AnchorStyles.Top) | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_uiTabela.DataBindingComplete += delegate { ListyWyliczen(); };
			_uiTabela.CellValueChanged += delegate { _element.WymusZapytanieOZapis = true; };
			_uiTabela.DataSource = wiersze;
			Controls.Add(_uiTabela);
		}

		/// <summary>
		/// Tabela obiektu do wyboru nad tabelą, gdy obiekt ma ich kilka (jednostka: odbiorcy i okresy rachunku), pokazywana po wybraniu;
		/// tabela z "AllowEdit" obiektu (okresy rachunku jednostki budżetowej) do wyboru tylko, gdy obiekt na nią pozwala.
		/// </summary>
		private void DodajWyborTabeli(string[] tabela)
		{
			string nazwa = tabela.Last();
			RadioButton wybor = new RadioButton { Text = tabela[0], Tag = nazwa, Checked = nazwa == _tabela, Top = _uiTabela.Top - 25,
				Width = TextRenderer.MeasureText(tabela[0], Font).Width + 30, Left = Controls.OfType<RadioButton>().Select(r => r.Right + 10).DefaultIfEmpty(5).Max(),
				Anchor = AnchorStyles.Left | _uiTabela.Anchor & (AnchorStyles.Top | AnchorStyles.Bottom) };
			wybor.CheckedChanged += delegate
			{
				if (!wybor.Checked || nazwa == _tabela)
					return;
				if (!_uiTabela.Zatwierdz(true))
				{
					Controls.OfType<RadioButton>().First(r => _tabela.Equals(r.Tag)).Checked = true;
					return;
				}
				_tabela = nazwa;
				_uiTabela.DataSource = null;
				_uiTabela.Columns.Clear();
				_uiTabela.DataSource = Wiersze();
			};
			if (TypeDescriptor.GetProperties(_element).Find(nazwa + "AllowEdit", false) != null)
				wybor.DataBindings.Add("Visible", _element, nazwa + "AllowEdit");
			Controls.Add(wybor);
		}

		private string[] KolumnaZeSlownikiem(string kolumna)
		{
			return _kolumnyZeSlownikiem.Find(k => k[k.Length - 1].Split(':')[0] == kolumna);
		}

		private object Wiersze()
		{
			return _element.GetType().GetProperty(_tabela).GetValue(_element, null);
		}

		/// <summary>
		/// Kolumny wyliczeń i kolumny ze słownikiem (po "|" tabeli) jako listy wyboru; inne kolumny kluczy (nazwa kończy się
		/// na "ID") ukryte, jak w siatkach sprawozdań, a u obiektu z VisibleColumns (kolumny po przecinku, jak VisibleColumnsSet
		/// siatki) tylko te kolumny widoczne.
		/// </summary>
		private void ListyWyliczen()
		{
			PropertyInfo wlasciwosc = _element.GetType().GetProperty("VisibleColumns");
			string[] widoczne = wlasciwosc == null ? null : ((string)wlasciwosc.GetValue(_element, null)).Split(',');
			foreach (DataGridViewColumn kolumna in new ArrayList(_uiTabela.Columns))
			{
				string[] slownik = KolumnaZeSlownikiem(kolumna.DataPropertyName);
				if (slownik == null && !(kolumna is DataGridViewComboBoxColumn) && kolumna.DataPropertyName.EndsWith("ID")
					|| widoczne != null && !widoczne.Contains(kolumna.DataPropertyName))
					kolumna.Visible = false;
				if (kolumna is DataGridViewComboBoxColumn || slownik == null && (kolumna.ValueType == null || !kolumna.ValueType.IsEnum))
					continue;
				DataGridViewComboBoxColumn lista = new DataGridViewComboBoxColumn
				{
					Name = kolumna.Name, HeaderText = kolumna.HeaderText, DataPropertyName = kolumna.DataPropertyName,
					ValueType = kolumna.ValueType, ReadOnly = kolumna.ReadOnly
				};
				if (slownik == null)
					lista.DataSource = Wartosci(kolumna.ValueType);
				else
				{
					string[] zrodlo = slownik[slownik.Length - 1].Split(':');
					lista.CellTemplate = new KomorkaSlownika();
					lista.HeaderText = slownik[0].Split(':')[0];
					lista.DataSource = Slownik(zrodlo[1]);
					lista.DisplayMember = zrodlo[2];
					lista.ValueMember = zrodlo[3];
				}
				int pozycja = kolumna.Index;
				_uiTabela.Columns.Remove(kolumna);
				_uiTabela.Columns.Insert(pozycja, lista);
			}
		}

		/// <summary>
		/// Wartości wyliczenia bez powtórzeń (nazwy tej samej wartości).
		/// </summary>
		private static ArrayList Wartosci(Type wyliczenie)
		{
			ArrayList wartosci = new ArrayList();
			foreach (object wartosc in Enum.GetValues(wyliczenie))
				if (!wartosci.Contains(wartosc))
					wartosci.Add(wartosc);
			return wartosci;
		}

		/// <summary>
		/// Edycja komórki tabeli i nowy wiersz trafiają do obiektu przed zapisem i przed pytaniem o zapis przy zamknięciu (nowy
		/// wiersz nietknięty nie).
		/// </summary>
		protected override bool ZatwierdzEdycje()
		{
			return (_uiTabela == null || _uiTabela.Zatwierdz(true)) && base.ZatwierdzEdycje();
		}

		/// <summary>
		/// Błędy wierszy, które obiekt ustawi przy zapisie, stają przy ich komórkach. Zapisany obiekt nie wymusza już pytania o
		/// zapis przy zamknięciu (WymusZapytanieOZapis); zmiana w tabeli znów je wymusza (prawa ról innych zmian nie widzą).
		/// </summary>
		public override bool ZapiszDane()
		{
			bool zapisane = base.ZapiszDane();
			if (zapisane)
				_element.WymusZapytanieOZapis = false;
			if (_uiTabela != null)
				_uiTabela.PokazBledy();
			return zapisane;
		}

		/// <summary>
		/// Komórka kwoty: kwotę z odstępami tysięcy ("45 000", "12 300,50") przyjmuje jak siatki sprawozdań.
		/// </summary>
		private class KomorkaKwoty : DataGridViewTextBoxCell
		{
			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				return base.ParseFormattedValue(((string)formattedValue).Replace(" ", "").Replace("\u00a0", ""), cellStyle, formattedValueTypeConverter, valueTypeConverter);
			}
		}

		/// <summary>
		/// Komórka listy wyboru pozycji słownika: pokazuje nazwę pozycji, a zapisuje jej ID (DataGridViewComboBoxCell Mono
		/// pokazuje i odczytuje samą wartość komórki).
		/// </summary>
		private class KomorkaSlownika : DataGridViewComboBoxCell
		{
			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				foreach (DataRowView pozycja in (DataView)DataSource)
					if (Equals(Convert.ToString(pozycja[DisplayMember]), formattedValue))
						return pozycja[ValueMember];
				return DBNull.Value;
			}

			protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
				TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
			{
				foreach (DataRowView pozycja in (DataView)DataSource)
					if (Equals(pozycja[ValueMember], value))
						return Convert.ToString(pozycja[DisplayMember]);
				return "";
			}
		}

		/// <summary>
		/// Tabela wierszy obiektu. Nowy wiersz dopisuje DodajWiersz (AddNew listy); do tabeli obiektu trafia, gdy użytkownik
		/// przejdzie do innego wiersza, doda następny albo zapisze, a wiersz, którego obiekt nie przyjmie, zostaje z komunikatem
		/// obiektu. Wiersza dodawania DataGridView tabela nie ma: w Mono zatwierdza on nowy wiersz już po pierwszej komórce.
		/// </summary>
		private class Tabela : DataGridView
		{
			private DataRowView _nowy;

			public void DodajWiersz()
			{
				if (!Zatwierdz(false))
					return;
				IBindingList lista = (IBindingList)((CurrencyManager)BindingContext[DataSource]).List;
				DataRowView nowy = (DataRowView)lista.AddNew();
				CurrentCell = Rows[lista.Count - 1].Cells[CurrentCell == null ? Columns.Cast<DataGridViewColumn>().First(k => k.Visible).Index : CurrentCell.ColumnIndex];
				_nowy = nowy;
			}

			/// <summary>
			/// Edycja komórki i nowy wiersz zatwierdzone w tabeli obiektu (nowy nietknięty odrzucony, gdy odrzucPusty);
			/// false, gdy obiekt wiersza nie przyjmie: jego komunikat, wiersz zostaje.
			/// </summary>
			public bool Zatwierdz(bool odrzucPusty)
			{
				DataRowView nowy = _nowy;
				_nowy = null;
				try
				{
					// Wartości, której nie da się zamienić na typ kolumny, DataGridView nie zatwierdza: komórka zostaje w edycji.
					if (!EndEdit())
						throw new FormatException("Niepoprawna wartość: " + CurrentCell.EditedFormattedValue);
					if (nowy != null)
					{
						if (odrzucPusty && Nietkniety(nowy.Row))
							nowy.CancelEdit();
						else
							nowy.EndEdit();
						// DataGridView Mono ma potem wiersz za dużo albo za mało: wiersze od nowa z listy.
						((CurrencyManager)BindingContext[DataSource]).Refresh();
					}
					BindingContext[DataSource].EndCurrentEdit();
					return true;
				}
				catch (Exception ex)
				{
					_nowy = nowy;
					// Błędy kolumn wiersza w komunikacie: DataGridView Mono ich nie pokazuje.
					string komunikat = ex.Message;
					DataRowView wiersz = nowy ?? BindingContext[DataSource].Current as DataRowView;
					if (wiersz != null)
						foreach (DataColumn kolumna in wiersz.Row.GetColumnsInError())
							komunikat += "\n" + wiersz.Row.GetColumnError(kolumna);
					MessageBox.Show(this, komunikat);
					return false;
				}
			}

			/// <summary>
			/// Błędy wierszy, które obiekt zapisał w wierszach tabeli (np. przy weryfikacji), przy ich komórkach: DataGridView Mono
			/// sam ich nie pokazuje.
			/// </summary>
			public void PokazBledy()
			{
				foreach (DataGridViewRow wiersz in Rows)
				{
					DataRowView dane = wiersz.DataBoundItem as DataRowView;
					wiersz.ErrorText = dane == null ? "" : dane.Row.RowError;
					foreach (DataGridViewCell komorka in wiersz.Cells)
						komorka.ErrorText = dane == null ? "" : dane.Row.GetColumnError(komorka.OwningColumn.DataPropertyName);
				}
			}

			protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
			{
				if (e.Column.ValueType == typeof(decimal) && e.Column is DataGridViewTextBoxColumn)
					e.Column.CellTemplate = new KomorkaKwoty();
				base.OnColumnAdded(e);
			}

			private static bool Nietkniety(DataRow wiersz)
			{
				foreach (DataColumn kolumna in wiersz.Table.Columns)
					if (!Equals(wiersz[kolumna], kolumna.DefaultValue))
						return false;
				return true;
			}

			protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
			{
				if (_nowy != null && CurrentCell != null && rowIndex != CurrentCell.RowIndex && !Zatwierdz(false))
					return false;
				return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
			}
		}
	}
}
