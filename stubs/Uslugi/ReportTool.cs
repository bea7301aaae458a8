// Stand-in for the report tool's publishing service (ASMX, SOAP 1.1): a report published by an application's instance
// is kept by version, the list of an application shows the newest version of each of its reports, and subscribing to a
// report hands back that version's definition.
using System.Data;
using System.Xml;
using System.Xml.Linq;

namespace Uslugi;

public sealed class ReportTool : Usluga
{
	static readonly XNamespace Ns = "http://tempuri.org/";

	sealed class Raport
	{
		public Guid Aplikacja, Id, Stempel;
		public string Nazwa, Wersja, Wlasciciel, Instancja, Definicja;
		public DateTime Opublikowany;
	}

	readonly List<Raport> raporty = new List<Raport>();

	protected override XElement Wykonaj(Zadanie z)
	{
		switch (z.Operacja)
		{
			case "Publish":
				var raport = new Raport
				{
					Aplikacja = Guid.Parse(Wartosc(z.Body, "applicationId")), Id = Guid.Parse(Wartosc(z.Body, "reportId")),
					Stempel = Guid.Parse(Wartosc(z.Body, "versionStamp")), Nazwa = Wartosc(z.Body, "reportName"), Wersja = Wartosc(z.Body, "version"),
					Wlasciciel = Wartosc(z.Body, "owner"), Instancja = Wartosc(z.Body, "applicationInstanceName"), Definicja = Wartosc(z.Body, "reportSchema"),
					Opublikowany = DateTime.Now
				};
				if (raport.Aplikacja == Guid.Empty || raport.Id == Guid.Empty || string.IsNullOrEmpty(raport.Nazwa) || !PoprawnyXml(raport.Definicja))
					return Wynik(Ns, z, false);
				raporty.RemoveAll(r => r.Id == raport.Id && r.Stempel == raport.Stempel);
				raporty.Add(raport);
				return Wynik(Ns, z, true);
			case "ShowReportList":
				Guid aplikacja = Guid.Parse(Wartosc(z.Body, "applicationId"));
				var tabela = new DataTable("Raporty");
				tabela.Columns.Add("rs_reportID", typeof(Guid));
				tabela.Columns.Add("rs_name", typeof(string));
				tabela.Columns.Add("rs_version", typeof(string));
				tabela.Columns.Add("rs_version_stamp", typeof(Guid));
				tabela.Columns.Add("rs_owner", typeof(string));
				tabela.Columns.Add("rs_application_instance", typeof(string));
				tabela.Columns.Add("rs_published", typeof(DateTime));
				foreach (Raport r in raporty.Where(r => r.Aplikacja == aplikacja).GroupBy(r => r.Id).Select(g => g.Last()))
					tabela.Rows.Add(r.Id, r.Nazwa, r.Wersja, r.Stempel, r.Wlasciciel, r.Instancja, r.Opublikowany);
				var zbior = new DataSet("Raporty");
				zbior.Tables.Add(tabela);
				return Wynik(Ns, z, Dane(zbior));
			case "Subsribe":
				Guid id = Guid.Parse(Wartosc(z.Body, "reportId"));
				Raport szukany = raporty.LastOrDefault(r => r.Id == id) ?? throw new BladUslugi("Raport o ID = " + id + " nie został opublikowany.");
				return Wynik(Ns, z, szukany.Definicja);
			default:
				throw new BladUslugi("Nieznana operacja: " + z.Operacja);
		}
	}

	static bool PoprawnyXml(string tekst)
	{
		if (string.IsNullOrEmpty(tekst))
			return false;
		try
		{
			XDocument.Parse(tekst);
			return true;
		}
		catch (XmlException)
		{
			return false;
		}
	}
}
