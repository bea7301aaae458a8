/*
 * Checks the SOAP proxies of the communication server and the distribution service against a
 * one-request HttpListener on loopback. Serwer picks a free port, starts a listener that answers
 * the single call with a fixed body wrapped in Koperta, and returns the captured SOAPAction header
 * and request body as a task. Each test calls the proxy, checks the values it parsed from the
 * reply, then reads the task to check what went out. The task may only be read after the proxy
 * call, because GetContext blocks until that request arrives.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Model.DistributionServiceReference;
using Model.WebService;
using Xunit;

namespace Bestia.Tests.Model.Komunikacja
{
	/// <summary>
	/// The SOAP clients of the communication server and the distribution service against a server
	/// on this machine that answers one call: what the client sends and what it reads back.
	/// </summary>
	public class KlientSerweraKomunikacyjnegoTests
	{
		/// <summary>
		/// string.Format puts the response body in place of {0}; the xsi and xsd prefixes declared
		/// here let a body use xsi:type="xsd:dateTime".
		/// </summary>
		private const string Koperta = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>{0}</soap:Body></soap:Envelope>";

		/// <summary>
		/// Answers one request with the given SOAP body; returns the address and the request read.
		/// </summary>
		private static string Serwer(string odpowiedz, out Task<string> zadanie)
		{
			// Binding to port 0 lets the system choose a free port, which is read and released so
			// that HttpListener can take it.
			TcpListener wolny = new TcpListener(IPAddress.Loopback, 0);
			wolny.Start();
			int port = ((IPEndPoint)wolny.LocalEndpoint).Port;
			wolny.Stop();
			string adres = "http://127.0.0.1:" + port + "/serwis.asmx";
			HttpListener listener = new HttpListener();
			// HttpListener prefixes must end with "/"; this one covers the serwis.asmx path given
			// to the proxy.
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			zadanie = Task.Run(() =>
			{
				// Blocks on a pool thread until the proxy sends its one request.
				HttpListenerContext ctx = listener.GetContext();
				string zadanieXml;
				using (StreamReader r = new StreamReader(ctx.Request.InputStream))
					zadanieXml = ctx.Request.Headers["SOAPAction"] + "\n" + r.ReadToEnd();
				byte[] body = Encoding.UTF8.GetBytes(string.Format(Koperta, odpowiedz));
				// With no keep-alive and an exact Content-Length, the client knows the reply is
				// complete and does not wait for more.
				ctx.Response.KeepAlive = false;
				ctx.Response.ContentType = "text/xml; charset=utf-8";
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
				// After one reply the listener stops, so any second call from the proxy finds
				// nothing listening.
				listener.Stop();
				return zadanieXml;
			});
			return adres;
		}

		[Fact]
		public void Klient_pyta_o_wiadomosci_od_czasu_i_czyta_czas_serwera_oraz_identyfikatory()
		{
			Guid klient = Guid.NewGuid(), wiadomosc = Guid.NewGuid();
			Task<string> zadanie;
			WebServerKomunikacji proxy = new WebServerKomunikacji();
			// Each anyType element carries its own xsi:type, which tells the proxy to read the
			// first as DateTime and the second as Guid.
			proxy.Url = Serwer("<PobierzIdWiadomosciResponse xmlns=\"http://tempuri.org/\"><PobierzIdWiadomosciResult>"
				+ "<anyType xsi:type=\"xsd:dateTime\">2026-03-04T05:06:07</anyType>"
				+ "<anyType xmlns:q1=\"http://microsoft.com/wsdl/types/\" xsi:type=\"q1:guid\">" + wiadomosc + "</anyType>"
				+ "</PobierzIdWiadomosciResult></PobierzIdWiadomosciResponse>", out zadanie);

			object[] ids = proxy.PobierzIdWiadomosci(klient, new byte[] { 1, 2, 3 }, new DateTime(2026, 1, 2));

			Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), (DateTime)ids[0]);
			Assert.Equal(wiadomosc, (Guid)ids[1]);
			// Result waits for the server task, which has finished once the proxy returned.
			string wyslane = zadanie.Result;
			Assert.Contains("http://tempuri.org/PobierzIdWiadomosci", wyslane);
			Assert.Contains("<clientID>" + klient + "</clientID>", wyslane);
			// The byte array goes out as base64 text inside the hash element.
			Assert.Contains("<hash>AQID</hash>", wyslane);
		}

		[Fact]
		public void Slownik_z_serwisu_dystrybucyjnego_wraca_z_tokenem_i_wersja()
		{
			Guid token = Guid.NewGuid();
			Task<string> zadanie;
			DistributionService serwis = new DistributionService();
			// The token and wersja elements next to the result are what the proxy turns into the
			// out parameters.
			serwis.Url = Serwer("<PobierzSlownikResponse xmlns=\"http://tempuri.org/\"><PobierzSlownikResult>AAEC</PobierzSlownikResult>"
				+ "<token>" + token + "</token><wersja>7</wersja></PobierzSlownikResponse>", out zadanie);

			Guid odebranyToken;
			long wersja;
			byte[] dane = serwis.PobierzSlownik(new Naglowek { Login = "jst", Haslo = "h", Typ = "SRK" }, out odebranyToken, out wersja);

			Assert.Equal(new byte[] { 0, 1, 2 }, dane);
			Assert.Equal(token, odebranyToken);
			Assert.Equal(7L, wersja);
			// Shows that the Naglowek's fields reached the request XML.
			Assert.Contains("<Typ>SRK</Typ>", zadanie.Result);
		}
	}
}
