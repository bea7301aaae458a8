// Stand-in for the communication server (ASMX, SOAP 1.1, document/literal). A unit sends a message (its data in the
// record or in parts) to its recipients; each recipient gets a message of its own (id, receipt date) that it lists,
// takes in parts and confirms; the sender asks for the receipt dates of its data and may take back what it sent. The
// server hands each unit a ticket and refuses another one than the last it handed (the blocked ticket may still
// receive, to recover). It knows no licence: a unit asked for by the hash of its key is unknown.
using System.Xml.Linq;

namespace Uslugi;

public sealed class Komunikacja : Usluga
{
	static readonly XNamespace Ns = "http://tempuri.org/", Xsd = "http://www.w3.org/2001/XMLSchema", Typy = "http://microsoft.com/wsdl/types/";
	static readonly Guid ZablokowanyBilet = new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");

	sealed class Dane
	{
		public Guid ID, Od;
		public string Opis, Nazwa, NazwaKlasy, Zawartosc;
		public int Status;
		public byte Podpis;
		public long Wersja;
		public List<Guid> Do = new List<Guid>();
		public byte[] Tresc = new byte[0];
		public DateTime? Przyjeto;
	}

	sealed class Wiadomosc
	{
		public Guid ID, Do;
		public Dane Dane;
		public DateTime? Odebrano;
	}

	readonly Dictionary<Guid, Dane> dane = new Dictionary<Guid, Dane>();
	readonly Dictionary<Guid, Wiadomosc> wiadomosci = new Dictionary<Guid, Wiadomosc>();
	readonly Dictionary<Guid, Guid> bilety = new Dictionary<Guid, Guid>();

	protected override XElement Wykonaj(Zadanie z)
	{
		Guid klient = Id(z.Body, "clientID");
		DateTime teraz = DateTime.Now;
		switch (z.Operacja)
		{
			case "PobierzCzas":
				return Wynik(Ns, z, Tekst(teraz));
			case "PobierzBilet":
				return Wynik(Ns, z, bilety[klient] = Guid.NewGuid());
			case "SprawdzBilet":
				Guid bilet = Id(z.Body, "bilet");
				return Wynik(Ns, z, bilety.TryGetValue(klient, out Guid wydany) && bilet != wydany && bilet != ZablokowanyBilet ? 1 : 0);
			case "PobierzIdWiadomosci":
				DateTime od = Data(z.Body, "czas") ?? DateTime.MinValue;
				return Lista(z, new object[] { teraz }.Concat(wiadomosci.Values.Where(w => w.Do == klient && (w.Odebrano == null || w.Dane.Przyjeto > od))
					.OrderBy(w => w.Dane.Przyjeto).Select(w => (object)w.ID)));
			case "PobierzIdWyslanychDanych":
				DateTime odWyslania = Data(z.Body, "czas") ?? DateTime.MinValue;
				return Lista(z, dane.Values.Where(d => d.Od == klient && d.Przyjeto > odWyslania).OrderBy(d => d.Przyjeto).Select(d => (object)d.ID));
			case "PobierzWiadomosc":
				wiadomosci.TryGetValue(Id(z.Body, "guidWiadomosci"), out Wiadomosc wiadomosc);
				return Wynik(Ns, z, wiadomosc == null ? null : Rekord(wiadomosc.Dane, wiadomosc.ID, new[] { wiadomosc.Do }, wiadomosc.Odebrano));
			case "PobierzWiadDlaDanych":
				Dane wyslane = Przyjete(Id(z.Body, "guidDanych"));
				return Wynik(Ns, z, wyslane == null ? null : Rekord(wyslane, wyslane.ID, wyslane.Do, null));
			case "PobierzDaneWiadomosciBezDIME":
				Guid id = Id(z.Body, "guidDanych");
				Dane tresc = wiadomosci.TryGetValue(id, out Wiadomosc w) ? w.Dane : Przyjete(id) ?? throw new BladUslugi("Brak danych " + id + ".");
				int pozycja = int.Parse(Wartosc(z.Body, "pozycja")), ile = int.Parse(Wartosc(z.Body, "ile"));
				if (pozycja < 0 || ile < 0 || pozycja + ile > tresc.Tresc.Length)
					throw new BladUslugi("Porcja danych poza ich rozmiarem (" + tresc.Tresc.Length + " B).");
				return Wynik(Ns, z, Convert.ToBase64String(tresc.Tresc, pozycja, ile));
			case "ZatwierdzPobranie":
				Guid idWiadomosci = Id(z.Body, "guidWiadomosci");
				if (!wiadomosci.TryGetValue(idWiadomosci, out Wiadomosc pobrana))
					throw new BladUslugi("Brak wiadomości " + idWiadomosci + ".");
				pobrana.Odebrano ??= teraz;
				return Wynik(Ns, z, null);
			case "WyslijWiadomosc":
				return Wyslij(z, klient, teraz);
			case "WyslijDaneWiadomosciBezDIME":
				Dane czesciowe = Oczekujace(Id(z.Body, "guidDanych"));
				byte[] porcja = Convert.FromBase64String(Wartosc(z.Body, "dane") ?? "");
				int od_ = int.Parse(Wartosc(z.Body, "pozycja"));
				byte[] razem = Wartosc(z.Body, "pierwsza") == "true" ? new byte[0] : czesciowe.Tresc;
				if (razem.Length < od_ + porcja.Length)
					Array.Resize(ref razem, od_ + porcja.Length);
				Array.Copy(porcja, 0, razem, od_, porcja.Length);
				czesciowe.Tresc = razem;
				return Wynik(Ns, z, null);
			case "ZatwierdzWyslanieWiadomosci":
				return Wynik(Ns, z, Tekst(Przyjmij(Oczekujace(Id(z.Body, "guidDanych")), teraz)));
			case "SprawdzDatyOdbioru":
				return Lista(z, (z.Body.Elements().FirstOrDefault(e => e.Name.LocalName == "ids")?.Elements() ?? Enumerable.Empty<XElement>()).Select(e =>
				{
					List<Wiadomosc> doDanych = Guid.TryParse(e.Value, out Guid idDanych) ? wiadomosci.Values.Where(x => x.Dane.ID == idDanych).ToList() : new List<Wiadomosc>();
					return doDanych.Count > 0 && doDanych.All(x => x.Odebrano != null) ? (object)doDanych.Max(x => x.Odebrano.Value) : null;
				}));
			case "PobierzDaneJSTNaPodstawieHashu":
				return Wynik(Ns, z, null);
			case "PobierzSlownikiDlaNowejJendostki":
				throw new BladUslugi("Nieznana jednostka " + Id(z.Body, "idJednostki") + ".");
			default:
				throw new BladUslugi("Nieznana operacja: " + z.Operacja);
		}
	}

	/// <summary>A message sent: its data came in the record (taken at once, the time of it answered) or will come in
	/// parts (no answer). A message sent again keeps what the server already took.</summary>
	XElement Wyslij(Zadanie z, Guid klient, DateTime teraz)
	{
		XElement r = z.Body.Elements().First(e => e.Name.LocalName == "rekord");
		Guid id = Id(r, "DaneID");
		if (dane.TryGetValue(id, out Dane bylo) && bylo.Przyjeto != null)
			return Przyjeta(z, bylo.Przyjeto.Value);
		var d = new Dane
		{
			ID = id, Od = klient, Opis = Wartosc(r, "Opis"), Nazwa = Wartosc(r, "Nazwa"), NazwaKlasy = Wartosc(r, "NazwaKlasy"),
			Zawartosc = Wartosc(r, "Zawartosc"), Status = int.Parse(Wartosc(r, "Status") ?? "0"), Podpis = byte.Parse(Wartosc(r, "Podpis") ?? "0"),
			Wersja = long.Parse(Wartosc(r, "Wersja") ?? "0"),
			Do = Elementy(r, "lDo").Select(e => Guid.TryParse(e.Value, out Guid g) ? g : Guid.Empty).Where(g => g != Guid.Empty).Distinct().ToList(),
		};
		dane[id] = d;
		string tresc = Wartosc(r, "Dane");
		if (tresc == null)
			return Wynik(Ns, z, null);
		d.Tresc = Convert.FromBase64String(tresc);
		return Przyjeta(z, Przyjmij(d, teraz));
	}

	static XElement Przyjeta(Zadanie z, DateTime czas) => new XElement(Ns + "WyslijWiadomoscResponse", Dowolna(czas, "WyslijWiadomoscResult"));

	DateTime Przyjmij(Dane d, DateTime teraz)
	{
		d.Przyjeto = teraz;
		foreach (Guid odbiorca in d.Do)
		{
			var w = new Wiadomosc { ID = Guid.NewGuid(), Do = odbiorca, Dane = d };
			wiadomosci[w.ID] = w;
		}
		return teraz;
	}

	Dane Oczekujace(Guid id) =>
		dane.TryGetValue(id, out Dane d) && d.Przyjeto == null ? d : throw new BladUslugi("Serwer nie czeka na dane wiadomości " + id + ".");

	Dane Przyjete(Guid id) => dane.TryGetValue(id, out Dane d) && d.Przyjeto != null ? d : null;

	/// <summary>A message as the client's RekordDanych, without its data (taken in parts by the size given).</summary>
	static XElement[] Rekord(Dane d, Guid id, IEnumerable<Guid> doKogo, DateTime? odebrano) => new[]
	{
		new XElement(Ns + "DaneID", id), new XElement(Ns + "UserID", Guid.Empty), new XElement(Ns + "Opis", d.Opis), new XElement(Ns + "Status", d.Status),
		Dowolna(d.Przyjeto, "DataPrzyjscia"), new XElement(Ns + "Nazwa", d.Nazwa), new XElement(Ns + "NazwaKlasy", d.NazwaKlasy),
		new XElement(Ns + "Podpis", d.Podpis), new XElement(Ns + "Wersja", d.Wersja), new XElement(Ns + "Zawartosc", d.Zawartosc),
		new XElement(Ns + "lIDs", d.Do.Select(g => Dowolna(g))), new XElement(Ns + "lDo", doKogo.Select(g => Dowolna(g))),
		new XElement(Ns + "Od", d.Od), odebrano == null ? null : Dowolna(odebrano, "DataOdbioru"), new XElement(Ns + "DataSize", d.Tresc.Length),
	};

	static XElement Lista(Zadanie z, IEnumerable<object> wartosci) => Wynik(Ns, z, wartosci.Select(w => Dowolna(w)).ToArray());

	/// <summary>A value of an object member or array: its type named, a missing value nil.</summary>
	static XElement Dowolna(object wartosc, string nazwa = "anyType")
	{
		var e = new XElement(Ns + nazwa, new XAttribute(XNamespace.Xmlns + "xsd", Xsd.NamespaceName), new XAttribute(XNamespace.Xmlns + "q1", Typy.NamespaceName));
		if (wartosc is DateTime data)
			e.Add(new XAttribute(Xsi + "type", "xsd:dateTime"), Tekst(data));
		else if (wartosc is Guid guid)
			e.Add(new XAttribute(Xsi + "type", "q1:guid"), guid);
		else
			e.Add(new XAttribute(Xsi + "nil", "true"));
		return e;
	}

	static IEnumerable<XElement> Elementy(XElement rodzic, string nazwa) =>
		rodzic.Elements().FirstOrDefault(e => e.Name.LocalName == nazwa)?.Elements() ?? Enumerable.Empty<XElement>();

	static Guid Id(XElement rodzic, string nazwa) => Guid.TryParse(Wartosc(rodzic, nazwa), out Guid g) ? g : Guid.Empty;
}
