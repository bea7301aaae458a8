// Stand-in for the TREZOR document service (SOAP 1.1, bare messages, the sender in the naglowek header): a report
// document sent gets a reference number, and sprawdzStatus reports its status to the same sender asking with the same
// document code. A refusal is an answer with status "Blad" and the error's code and text.
using System.Xml;
using System.Xml.Linq;

namespace Uslugi;

public sealed class Trezor : Usluga
{
	static readonly XNamespace Ns = "urn:trezor3dokumenty";

	sealed class Dokument
	{
		public string Login, KodDokumentu, Status;
	}

	readonly Dictionary<string, Dokument> dokumenty = new Dictionary<string, Dokument>();
	int ostatniNumer;

	protected override XElement Wykonaj(Zadanie z)
	{
		XElement naglowek = z.Header?.Element(Ns + "naglowek");
		string login = Wartosc(naglowek, "login"), kodDokumentu = Wartosc(naglowek, "kodDokumentu");
		if (z.Operacja == "przeslijDokument")
		{
			if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(Wartosc(naglowek, "haslo")) || string.IsNullOrEmpty(Wartosc(naglowek, "identyfikatorSystemu")))
				return Blad(z, "1", "Brak danych uwierzytelniających (identyfikator systemu, login, hasło).");
			byte[] tresc = Convert.FromBase64String(Wartosc(z.Body, "dokument") ?? "");
			try
			{
				using (var reader = XmlReader.Create(new MemoryStream(tresc)))
					while (reader.Read()) { }
			}
			catch (XmlException ex)
			{
				return Blad(z, "2", "Dokument nie jest poprawnym plikiem XML: " + ex.Message);
			}
			string numer = DateTime.Now.ToString("yyyyMMdd") + (++ostatniNumer).ToString("D6");
			dokumenty[numer] = new Dokument { Login = login, KodDokumentu = kodDokumentu, Status = "Przyjęty" };
			return new XElement(Ns + "przeslijDokumentResponse", new XElement(Ns + "status", "OK"), new XElement(Ns + "numerReferencyjny", numer));
		}
		if (z.Operacja == "sprawdzStatus")
		{
			string numer = Wartosc(z.Body, "numerReferencyjny");
			if (numer == null || !dokumenty.TryGetValue(numer, out Dokument dokument) || dokument.Login != login || dokument.KodDokumentu != kodDokumentu)
				return Blad(z, "3", "Brak dokumentu o numerze referencyjnym " + numer + ".");
			return new XElement(Ns + "sprawdzStatusResponse", new XElement(Ns + "status", "OK"),
				new XElement(Ns + "numerReferencyjny", numer), new XElement(Ns + "statusDokumentu", dokument.Status));
		}
		throw new BladUslugi("Nieznana operacja: " + z.Operacja);
	}

	static XElement Blad(Zadanie z, string kod, string opis) =>
		new XElement(Ns + (z.Operacja + "Response"), new XElement(Ns + "status", "Blad"),
			new XElement(Ns + "blad", new XElement(Ns + "kodBledu", kod), new XElement(Ns + "opisBledu", opis)));
}
