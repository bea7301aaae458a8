// Stand-in for the REGON database service BIR 1.1 (SOAP 1.2 with WS-Addressing, the session id in the HTTP header
// "sid"), answered from a data file of units: its klucz elements are the user keys that may log in, each dane element
// a unit's full report in the fields of BIR 1.1 (praw_ for legal persons, lokpraw_ for their local units). A search
// or report without a session answers an empty text, as the service does.
using System.Security.Cryptography;
using System.Xml.Linq;

namespace Uslugi;

public sealed class Regon : Usluga
{
	static readonly XNamespace Ns = "http://CIS/BIR/PUBL/2014/07";
	readonly XElement jednostki;
	readonly HashSet<string> sesje = new HashSet<string>();

	public Regon(string plikJednostek)
	{
		jednostki = XElement.Load(plikJednostek);
	}

	protected override XElement Wykonaj(Zadanie z)
	{
		string wynik;
		switch (z.Operacja)
		{
			case "Zaloguj":
				wynik = "";
				if (jednostki.Elements("klucz").Any(k => k.Value == Wartosc(z.Body, "pKluczUzytkownika")))
				{
					wynik = RandomNumberGenerator.GetString("abcdefghijklmnopqrstuvwxyz0123456789", 20);
					sesje.Add(wynik);
				}
				break;
			case "Wyloguj":
				wynik = sesje.Remove(Wartosc(z.Body, "pIdentyfikatorSesji") ?? "") ? "true" : "false";
				break;
			case "DaneSzukajPodmioty":
				wynik = sesje.Contains(z.Http.Headers["sid"] ?? "") ? Szukaj(z.Body.Elements().First()) : "";
				break;
			case "DanePobierzPelnyRaport":
				wynik = sesje.Contains(z.Http.Headers["sid"] ?? "") ? Raport(Wartosc(z.Body, "pRegon"), Wartosc(z.Body, "pNazwaRaportu")) : "";
				break;
			default:
				throw new BladUslugi("Nieznana operacja: " + z.Operacja);
		}
		return new XElement(Ns + (z.Operacja + "Response"), new XElement(Ns + (z.Operacja + "Result"), wynik));
	}

	/// <summary>The units found by one of the criteria (a number or a list of numbers), in the fields of a search.</summary>
	string Szukaj(XElement parametry)
	{
		XElement kryterium = parametry.Elements().FirstOrDefault(e => e.Value.Trim().Length > 0);
		if (kryterium == null)
			return Blad("Nie podano kryteriów wyszukiwania.");
		string[] numery = kryterium.Value.Split(new[] { ',', ';', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		IEnumerable<XElement> znalezione = jednostki.Elements("dane").Where(d => kryterium.Name.LocalName switch
		{
			"Nip" or "Nipy" => numery.Contains(Pole(d, "nip")),
			"Krs" or "Krsy" => numery.Contains(Pole(d, "numerWRejestrzeEwidencji") ?? Pole(d, "numerWrejestrzeEwidencji")),
			_ => numery.Contains(Pole(d, "regon9") ?? Pole(d, "regon14")),
		}).ToList();
		if (!znalezione.Any())
			return Blad("Nie znaleziono podmiotu dla podanych kryteriów wyszukiwania.");
		return new XElement("root", znalezione.Select(d => new XElement("dane",
			new XElement("Regon", Pole(d, "regon9") ?? Pole(d, "regon14")),
			new XElement("Nip", Pole(d, "nip")),
			new XElement("StatusNip", Pole(d, "statusNip")),
			new XElement("Nazwa", Pole(d, "nazwa")),
			new XElement("Wojewodztwo", Pole(d, "adSiedzWojewodztwo_Nazwa")),
			new XElement("Powiat", Pole(d, "adSiedzPowiat_Nazwa")),
			new XElement("Gmina", Pole(d, "adSiedzGmina_Nazwa")),
			new XElement("Miejscowosc", Pole(d, "adSiedzMiejscowosc_Nazwa")),
			new XElement("KodPocztowy", Pole(d, "adSiedzKodPocztowy")),
			new XElement("Ulica", Pole(d, "adSiedzUlica_Nazwa")),
			new XElement("NrNieruchomosci", Pole(d, "adSiedzNumerNieruchomosci")),
			new XElement("NrLokalu", Pole(d, "adSiedzNumerLokalu")),
			new XElement("Typ", Pole(d, "regon9") != null ? "P" : "LP"),
			new XElement("SilosID", "6"),
			new XElement("DataZakonczeniaDzialalnosci", Pole(d, "dataZakonczeniaDzialalnosci")),
			new XElement("MiejscowoscPoczty", Pole(d, "adSiedzMiejscowoscPoczty_Nazwa"))))).ToString();
	}

	/// <summary>A field of a unit's report, of a legal person (praw_) or a local unit (lokpraw_).</summary>
	static string Pole(XElement dane, string nazwa) => (string)(dane.Element("praw_" + nazwa) ?? dane.Element("lokpraw_" + nazwa));

	/// <summary>The full report of the unit of that number: BIR11OsPrawna by its 9 digits, BIR11JednLokalnaOsPrawnej by its 14.</summary>
	string Raport(string regon, string nazwaRaportu)
	{
		string pole = nazwaRaportu switch { "BIR11OsPrawna" => "praw_regon9", "BIR11JednLokalnaOsPrawnej" => "lokpraw_regon14", _ => null };
		if (pole == null)
			return Blad("Nieprawidłowa lub pusta nazwa raportu.", "5");
		XElement dane = jednostki.Elements("dane").FirstOrDefault(d => (string)d.Element(pole) == regon?.Trim());
		return dane == null ? Blad("Nie znaleziono podmiotu dla podanych kryteriów wyszukiwania.") : new XElement("root", new XElement(dane)).ToString();
	}

	static string Blad(string komunikat, string kod = "4") =>
		new XElement("root", new XElement("dane", new XElement("ErrorCode", kod), new XElement("ErrorMessagePl", komunikat))).ToString();
}
