// Stand-in for the outside web services: what every service shares. A request is a SOAP envelope, 1.1 from the ASMX
// and basic-HTTP clients, 1.2 with WS-Addressing from the WCF client of REGON; it is answered in the same version, a
// service's refusal as a SOAP fault. One request of a service runs at a time.
using System.Data;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Uslugi;

public sealed class Zadanie
{
	public HttpListenerRequest Http;
	public XElement Header, Body;
	public string Operacja;
}

/// <summary>A refusal of the service, sent as a SOAP fault with the message and the detail given.</summary>
public sealed class BladUslugi : Exception
{
	public readonly XElement Szczegoly;
	public BladUslugi(string komunikat, XElement szczegoly = null) : base(komunikat) { Szczegoly = szczegoly; }
}

public abstract class Usluga
{
	static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope", Wsa = "http://www.w3.org/2005/08/addressing";
	public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
	static readonly XNamespace Msdata = "urn:schemas-microsoft-com:xml-msdata";
	readonly object blokada = new object();

	/// <summary>The answer to a request: the element that goes into the reply's body.</summary>
	protected abstract XElement Wykonaj(Zadanie z);

	public virtual void Obsluz(HttpListenerContext ctx)
	{
		XElement koperta;
		using (var reader = XmlReader.Create(ctx.Request.InputStream))
			koperta = XElement.Load(reader);
		XNamespace s = koperta.Name.Namespace;
		XElement naglowek = koperta.Element(s + "Header");
		var z = new Zadanie { Http = ctx.Request, Header = naglowek, Body = koperta.Element(s + "Body")?.Elements().FirstOrDefault() };
		z.Operacja = z.Body?.Name.LocalName;
		string akcja = naglowek?.Element(Wsa + "Action")?.Value, idWiadomosci = naglowek?.Element(Wsa + "MessageID")?.Value;

		XElement tresc;
		int status = 200;
		lock (blokada)
		{
			try
			{
				tresc = Wykonaj(z);
			}
			catch (BladUslugi ex)
			{
				status = 500;
				tresc = s == Soap12
					? new XElement(s + "Fault", new XElement(s + "Code", new XElement(s + "Value", "s:Receiver")),
						new XElement(s + "Reason", new XElement(s + "Text", new XAttribute(XNamespace.Xml + "lang", "pl-PL"), ex.Message)),
						ex.Szczegoly == null ? null : new XElement(s + "Detail", ex.Szczegoly))
					: new XElement(s + "Fault", new XElement("faultcode", "s:Server"), new XElement("faultstring", ex.Message),
						ex.Szczegoly == null ? null : new XElement("detail", ex.Szczegoly));
			}
		}
		XElement naglowekOdp = null;
		if (akcja != null)
			naglowekOdp = new XElement(s + "Header",
				new XElement(Wsa + "Action", new XAttribute(s + "mustUnderstand", "1"), status == 200 ? akcja + "Response" : Wsa.NamespaceName + "/soap/fault"),
				idWiadomosci == null ? null : new XElement(Wsa + "RelatesTo", idWiadomosci));
		var odpowiedz = new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "s", s.NamespaceName), new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName),
			naglowekOdp, new XElement(s + "Body", tresc));
		byte[] bajty = Encoding.UTF8.GetBytes(odpowiedz.ToString(SaveOptions.DisableFormatting));
		ctx.Response.StatusCode = status;
		ctx.Response.ContentType = (s == Soap12 ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
		ctx.Response.ContentLength64 = bajty.Length;
		ctx.Response.OutputStream.Write(bajty);
	}

	/// <summary>The text of the child element of that local name; null when it is missing or nil.</summary>
	protected static string Wartosc(XElement rodzic, string nazwa)
	{
		XElement e = rodzic?.Elements().FirstOrDefault(x => x.Name.LocalName == nazwa);
		return e == null || (string)e.Attribute(Xsi + "nil") == "true" ? null : e.Value;
	}

	protected static DateTime? Data(XElement rodzic, string nazwa)
	{
		string wartosc = Wartosc(rodzic, nazwa);
		return string.IsNullOrEmpty(wartosc) ? null : XmlConvert.ToDateTime(wartosc, XmlDateTimeSerializationMode.Local);
	}

	protected static string Tekst(DateTime data) => XmlConvert.ToString(data, XmlDateTimeSerializationMode.Local);

	/// <summary>A DataTable or DataSet as .NET serializes it: its schema and its diffgram.</summary>
	protected static XElement[] Dane(IXmlSerializable dane)
	{
		var dokument = new XDocument();
		using (XmlWriter w = dokument.CreateWriter())
		{
			w.WriteStartElement("dane");
			dane.WriteXml(w);
			w.WriteEndElement();
		}
		// A column type is named with its .NET assembly (System.Private.CoreLib), which a .NET Framework or Mono
		// client can't load: the type's name alone is looked up in its own core library.
		foreach (XAttribute typ in dokument.Descendants().Attributes(Msdata + "DataType"))
			typ.Value = typ.Value.Split(',')[0];
		return dokument.Root.Elements().ToArray();
	}

	/// <summary>The answer of an ASMX operation: OperacjaResponse holding OperacjaResult and the out parameters.</summary>
	protected static XElement Wynik(XNamespace ns, Zadanie z, object wynik, params XElement[] wyjscie) =>
		new XElement(ns + (z.Operacja + "Response"), wynik == null ? null : new XElement(ns + (z.Operacja + "Result"), wynik), wyjscie);
}
