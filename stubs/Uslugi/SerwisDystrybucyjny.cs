// Stand-in for the distribution service (ASMX, SOAP 1.1, the caller's login and password in the Naglowek of each
// call). The executor's packages (type PW) come in switched off and are handed to the units once their status is set;
// a package sent under the login "usertest" goes only to units that test packages. Dictionaries (other types) are
// handed to every unit, the newest of a type first. A download confirmed counts on its package or dictionary.
using System.Data;
using System.Xml.Linq;

namespace Uslugi;

public sealed class SerwisDystrybucyjny : Usluga
{
	static readonly XNamespace Ns = "http://tempuri.org/";
	const string PaczkaWykonawcy = "PW", LoginTestowy = "usertest";

	sealed class Pozycja
	{
		public Guid ID;
		public string Login, Typ, Opis;
		public long Wersja, IloscPobran;
		public int Status;
		public DateTime DataPrzyjscia, DataStatusu;
		public byte[] Dane;
	}

	readonly List<Pozycja> pozycje = new List<Pozycja>();
	bool wlaczona = true;
	XElement okresDostepny;

	protected override XElement Wykonaj(Zadanie z)
	{
		XElement naglowek = z.Body.Elements().FirstOrDefault(e => e.Name.LocalName == "naglowek");
		if (naglowek != null && (string.IsNullOrEmpty(Wartosc(naglowek, "Login")) || string.IsNullOrEmpty(Wartosc(naglowek, "Haslo"))))
			throw new BladUslugi("Błąd autoryzacji: nie podano loginu lub hasła serwisu dystrybucyjnego.");
		string typ = Wartosc(naglowek, "Typ");
		Guid id = Guid.TryParse(Wartosc(z.Body, "idPaczki") ?? Wartosc(z.Body, "token"), out Guid g) ? g : Guid.Empty;
		Pozycja pozycja = pozycje.FirstOrDefault(p => p.ID == id);
		switch (z.Operacja)
		{
			case "SprawdzStanUslugi":
				return Wynik(Ns, z, wlaczona);
			case "ZmienStanUslugi":
				wlaczona = Wartosc(z.Body, "wlacz") == "true";
				return Wynik(Ns, z, null);
			case "PobierzCzas":
				return Wynik(Ns, z, Tekst(DateTime.Now));
			case "PobierzListePaczek":
				return Wynik(Ns, z, Dane(Tabela(DoOdebrania(Wartosc(z.Body, "typ"), Data(z.Body, "dataOd"), Wartosc(z.Body, "produkcyjne") == "true"))));
			case "PobierzListePaczekPelna":
				string typListy = Wartosc(z.Body, "typ");
				return Wynik(Ns, z, Dane(Tabela(pozycje.Where(p => typListy == null || p.Typ == typListy))));
			case "SprawdzDaneDoOdebrania":
				return Wynik(Ns, z, DoOdebrania(typ, Data(z.Body, "dataOstOdbioru"), Wartosc(z.Body, "produkcyjne") == "true").Count());
			case "WyslijPaczke":
			case "WyslijSlownik":
				long wersja = long.Parse(Wartosc(z.Body, "wersja"));
				if (z.Operacja == "WyslijSlownik")
				{
					if (Wartosc(z.Body, "zastap") == "true")
						pozycje.RemoveAll(p => p.Typ == typ);
					else if (pozycje.Any(p => p.Typ == typ && p.Wersja == wersja))
						return Wynik(Ns, z, false);
				}
				else if (typ != PaczkaWykonawcy)
					throw new BladUslugi("Paczka wykonawcy musi mieć typ " + PaczkaWykonawcy + ".");
				DateTime teraz = DateTime.Now;
				pozycje.Add(new Pozycja { ID = Guid.NewGuid(), Login = Wartosc(naglowek, "Login"), Typ = typ, Opis = Wartosc(naglowek, "Opis"), Wersja = wersja,
					Status = typ == PaczkaWykonawcy ? 0 : 1, DataPrzyjscia = teraz, DataStatusu = teraz, Dane = Convert.FromBase64String(Wartosc(z.Body, "dane") ?? "") });
				return Wynik(Ns, z, true);
			case "PobierzSlownik":
				Pozycja slownik = pozycje.Where(p => p.Typ == typ).OrderBy(p => p.Wersja).ThenBy(p => p.DataPrzyjscia).LastOrDefault()
					?? throw new BladUslugi("Brak słownika typu " + typ + " na serwerze dystrybucyjnym.");
				return Wynik(Ns, z, Convert.ToBase64String(slownik.Dane), new XElement(Ns + "token", slownik.ID), new XElement(Ns + "wersja", slownik.Wersja));
			case "PobierzPaczkeWykonawcy":
				return Wynik(Ns, z, pozycja?.Typ == PaczkaWykonawcy ? Convert.ToBase64String(pozycja.Dane) : null);
			case "UsunPaczkeWykonawcy":
				return Wynik(Ns, z, pozycja?.Typ == PaczkaWykonawcy && pozycje.Remove(pozycja));
			case "ZmienStatusPaczki":
				if (pozycja?.Typ != PaczkaWykonawcy)
					return Wynik(Ns, z, false);
				pozycja.Status = int.Parse(Wartosc(z.Body, "status"));
				pozycja.DataStatusu = DateTime.Now;
				return Wynik(Ns, z, true);
			case "ZatwierdzPobranie":
				if (pozycja != null)
					pozycja.IloscPobran++;
				return Wynik(Ns, z, pozycja != null);
			case "UstawOkresDostepnyDoOtwarcia":
				okresDostepny = new XElement(Ns + "PodajOkresDostepnyDoOtwarciaResult", new XElement(Ns + "Rok", Wartosc(z.Body, "rok")), new XElement(Ns + "Okres_ID", Wartosc(z.Body, "okresID")));
				return Wynik(Ns, z, null);
			case "PodajOkresDostepnyDoOtwarcia":
				return new XElement(Ns + "PodajOkresDostepnyDoOtwarciaResponse", okresDostepny);
			default:
				throw new BladUslugi("Nieznana operacja: " + z.Operacja);
		}
	}

	/// <summary>What a unit may take of a type since a time: packages switched on since then in its (production or
	/// test) folder, dictionaries that came in since then.</summary>
	IEnumerable<Pozycja> DoOdebrania(string typ, DateTime? od, bool produkcyjne) =>
		pozycje.Where(p => typ == null || p.Typ == typ).Where(p => p.Typ != PaczkaWykonawcy || p.Status > 0 && (p.Login == LoginTestowy) != produkcyjne)
			.Where(p => od == null || p.DataStatusu > od);

	static DataTable Tabela(IEnumerable<Pozycja> lista)
	{
		var tabela = new DataTable("Paczki");
		tabela.Columns.Add("dan_ID", typeof(Guid));
		tabela.Columns.Add("dan_Typ", typeof(string));
		tabela.Columns.Add("dan_Opis", typeof(string));
		tabela.Columns.Add("dan_Login", typeof(string));
		tabela.Columns.Add("dan_Wersja", typeof(long));
		tabela.Columns.Add("dan_Status", typeof(int));
		tabela.Columns.Add("dan_DataPrzyjscia", typeof(DateTime));
		tabela.Columns.Add("dan_IloscPobran", typeof(long));
		foreach (Pozycja p in lista.OrderBy(p => p.DataPrzyjscia))
			tabela.Rows.Add(p.ID, p.Typ, p.Opis, p.Login, p.Wersja, p.Status, p.DataPrzyjscia, p.IloscPobran);
		return tabela;
	}
}
