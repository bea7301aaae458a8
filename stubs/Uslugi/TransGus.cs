// Stand-in for the TransGUS service (SOAP 1.1 of a basic-HTTP WCF client, the user by HTTP Basic authentication):
// the files a user sends (a ZIP of report XML files) are kept with their status and listed back to that user as files
// sent (UPLOAD); the edition of a file is the month it came in.
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Uslugi;

public sealed class TransGus : Usluga
{
	static readonly XNamespace Ns = "http://ws.transgus.stat.gov.pl/";
	const string Wysylane = "UPLOAD";

	sealed class Plik
	{
		public string Id, Uzytkownik, Nazwa, Status, Wydanie;
		public byte[] Tresc;
	}

	readonly List<Plik> pliki = new List<Plik>();

	public override void Obsluz(HttpListenerContext ctx)
	{
		if (Uzytkownik(ctx.Request) == null)
		{
			ctx.Request.InputStream.CopyTo(Stream.Null);
			ctx.Response.StatusCode = 401;
			ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"TransGUS\"");
			return;
		}
		base.Obsluz(ctx);
	}

	/// <summary>The user of the Basic credentials, when both the name and the password are given.</summary>
	static string Uzytkownik(HttpListenerRequest http)
	{
		string naglowek = http.Headers["Authorization"];
		if (naglowek == null || !naglowek.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
			return null;
		string[] dane = Encoding.UTF8.GetString(Convert.FromBase64String(naglowek.Substring(6).Trim())).Split(':', 2);
		return dane.Length == 2 && dane[0].Length > 0 && dane[1].Length > 0 ? dane[0] : null;
	}

	protected override XElement Wykonaj(Zadanie z)
	{
		string uzytkownik = Uzytkownik(z.Http);
		IEnumerable<Plik> wlasne = pliki.Where(p => p.Uzytkownik == uzytkownik);
		// The files a user sent are in the direction UPLOAD; there is nothing to download.
		IEnumerable<Plik> wKierunku = Wartosc(z.Body, "type") == Wysylane ? wlasne : Enumerable.Empty<Plik>();
		object wynik;
		switch (z.Operacja)
		{
			case "setFile":
				string nazwa = Wartosc(z.Body, "fileName");
				if (string.IsNullOrWhiteSpace(nazwa))
					throw Blad("Nie podano nazwy pliku.");
				var plik = new Plik { Id = Guid.NewGuid().ToString(), Uzytkownik = uzytkownik, Nazwa = nazwa,
					Wydanie = DateTime.Now.ToString("yyyy-MM"), Tresc = Convert.FromBase64String(Wartosc(z.Body, "content") ?? "") };
				plik.Status = Sprawdz(plik.Tresc);
				pliki.Add(plik);
				wynik = plik.Id;
				break;
			case "getFiles":
				wynik = wKierunku.Select(p => new XElement("return", p.Nazwa));
				break;
			case "getEditions":
				wynik = wKierunku.Select(p => p.Wydanie).Distinct().Select(w => new XElement("return", w));
				break;
			case "getFileInfos":
				wynik = wKierunku.Select(p => new XElement("return", new XElement("id", p.Id), new XElement("fileName", p.Nazwa), new XElement("status", p.Status)));
				break;
			case "getFile":
				Plik szukany = wlasne.FirstOrDefault(p => p.Id == Wartosc(z.Body, "id")) ?? throw Blad("Brak pliku o identyfikatorze " + Wartosc(z.Body, "id") + ".");
				wynik = Convert.ToBase64String(szukany.Tresc);
				break;
			default:
				throw Blad("Nieznana operacja: " + z.Operacja);
		}
		return new XElement(Ns + (z.Operacja + "Response"), wynik is string tekst ? new XElement("return", tekst) : wynik);
	}

	/// <summary>The status of a file sent: a ZIP whose XML files are all well formed is accepted.</summary>
	static string Sprawdz(byte[] tresc)
	{
		ZipArchive zip;
		try
		{
			zip = new ZipArchive(new MemoryStream(tresc), ZipArchiveMode.Read);
		}
		catch (InvalidDataException)
		{
			throw Blad("Plik nie jest archiwum ZIP.");
		}
		using (zip)
		{
			if (zip.Entries.Count == 0)
				return "ODRZUCONY: puste archiwum";
			foreach (ZipArchiveEntry wpis in zip.Entries.Where(w => w.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
				try
				{
					using (var reader = XmlReader.Create(wpis.Open()))
						while (reader.Read()) { }
				}
				catch (XmlException ex)
				{
					return "ODRZUCONY: " + wpis.Name + ": " + ex.Message;
				}
		}
		return "PRZYJETY";
	}

	static BladUslugi Blad(string komunikat) => new BladUslugi(komunikat, new XElement(Ns + "TransGusException", new XElement("message", komunikat)));
}
