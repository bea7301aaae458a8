/*
 * Models a communication package: a name, a description, recipient Guids and an ordered list of
 * components, written to and read back from one XML document. The root element carries the format
 * and processing flags, then one Skladnik element per component, and optionally an enveloped XML
 * signature. Writing goes through ZapiszTresc and ZbudujDokument. Reading through Wczytaj keeps
 * the loaded document in _dokumentOdczytany and builds components lazily in ZbudujSkladniki.
 * Adding a component clears both the signature and the loaded document. NazwaKlasy and
 * PobierzZawartosc supply the mailbox with the marked class name and the flat component listing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Model.Common;

namespace Model.Komunikacja
{
    /// <summary>
    /// Paczka komunikacyjna: nazwa, opis, odbiorcy (jst_ConstID) i składniki, które same zapisują
    /// się do XML i z niego wczytują. W skrzynce leży jako skompresowany XML (kom_Dane.dn_Dane).
    /// </summary>
    public partial class PaczkaKomunikacyjna : AbstractDomainClass
    {
        /// <summary>
        /// Prefix of every NazwaKlasy value; PaczkaNotifier checks for it followed by a space.
        /// </summary>
        public const string NazwaKlasyPaczki = "PaczkaKomunikacyjna";
        private const string TagPaczka = "PaczkaKomunikacyjna";
        private const string TagSkladnik = "Skladnik";
        /// <summary>
        /// Written as the root Wersja attribute; Wczytaj does not read it back.
        /// </summary>
        private const int WersjaFormatu = 1;

        /// <summary>
        /// Ostatnio wpisana nazwa paczki (podpowiadana paczkom skryptów).
        /// </summary>
        public static string NazwaSk = "Skrypt sql";

        private string _nazwa;
        private string _opis = string.Empty;
        /// <summary>
        /// These three flags are set once in the constructor; Wczytaj passes false for all of them.
        /// </summary>
        private readonly bool _mozliwoscEdycjiNazwy;
        private readonly bool _mozliwoscEdycjiOdbiorcow;
        private readonly bool _mozliwoscZapisu;
        /// <summary>
        /// The order of this list is the order of Skladnik elements in the XML and the Index column
        /// in PobierzZawartosc.
        /// </summary>
        private readonly List<ISkladnikPaczkiKom> _skladniki = new List<ISkladnikPaczkiKom>();
        /// <summary>
        /// The methods of this class add only Guids, converted by JakoGuid and without duplicates.
        /// </summary>
        private readonly ArrayList _odbiorcy = new ArrayList();
        private readonly ArrayList _mozliwiOdbiorcy = new ArrayList();
        /// <summary>
        /// Signature element made by Podpisz or found by Wczytaj; non-null means Podpisana.
        /// </summary>
        private XmlElement _podpis;
        /// <summary>
        /// Document given to Wczytaj. ZbudujSkladniki enumerates its children, and SprawdzPodpis
        /// verifies against it, so the text as read is checked rather than a rebuilt copy.
        /// </summary>
        private XmlDocument _dokumentOdczytany;

        /// <summary>
        /// Wybór certyfikatu do podpisu: obsługa ustawia Result i w Wynik podaje X509Certificate2.
        /// </summary>
        public event ShowDialogAndResultEventHandler ChooseCertificate;

        /// <summary>
        /// The name is stored in the field directly, so creating a package does not change the
        /// static NazwaSk.
        /// </summary>
        public PaczkaKomunikacyjna(string nazwa, bool mozliwoscEdycjiNazwy, bool mozliwoscEdycjiOdbiorcow, bool mozliwoscZapisu)
        {
            _nazwa = nazwa;
            _mozliwoscEdycjiNazwy = mozliwoscEdycjiNazwy;
            _mozliwoscEdycjiOdbiorcow = mozliwoscEdycjiOdbiorcow;
            _mozliwoscZapisu = mozliwoscZapisu;
            CzyTworzycPaczkeRIO = true;
            Title = nazwa;
        }

        #region Właściwości

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // Setting the name also stores it in the static NazwaSk, which all instances
                // share; the signature is not cleared.
                _nazwa = value;
                NazwaSk = value;
            }
        }

        public string Opis
        {
            get { return _opis; }
            // Null becomes an empty string, so ZapiszTresc always writes the Opis element with
            // text.
            set { _opis = value ?? string.Empty; }
        }

        public int NazwaMaxLength
        {
            // Fixed limits, the same for every package.
            get { return 128; }
        }

        public int OpisMaxLength
        {
            get { return 256; }
        }

        public bool MozliwoscEdycjiNazwy
        {
            get { return _mozliwoscEdycjiNazwy; }
        }

        public bool MozliwoscEdycjiOdbiorcow
        {
            get { return _mozliwoscEdycjiOdbiorcow; }
        }

        public bool MozliwoscZapisu
        {
            get { return _mozliwoscZapisu; }
        }

        /// <summary>
        /// Paczka przetwarzana od razu po odebraniu (bez udziału użytkownika).
        /// </summary>
        public bool WymagajPrzetworzenia { get; set; }

        /// <summary>
        /// Paczka wysyłana dopiero po wcześniejszych paczkach, które też tego wymagają.
        /// </summary>
        public bool WymagajKolejnosci { get; set; }

        /// <summary>
        /// False: paczka nie idzie do RIO (np. same sprawozdania do TREZOR i GUS już wysłane do RIO).
        /// </summary>
        public bool CzyTworzycPaczkeRIO { get; set; }

        public bool CzyPaczkaZawieraSprawozdaniaTrezora { get; set; }

        public bool CzyPaczkaZawieraSprawozdaniaTransGus { get; set; }

        public ArrayList Odbiorcy
        {
            // Returns the live list, unlike PobierzOdbiorcow, which copies it; additions made
            // through this list skip JakoGuid and the duplicate check.
            get { return _odbiorcy; }
        }

        public IList<ISkladnikPaczkiKom> Skladniki
        {
            // The read-only wrapper stops callers from adding, but it still shows components added
            // later, for example by ZbudujSkladniki.
            get { return _skladniki.AsReadOnly(); }
        }

        public bool Podpisana
        {
            get { return _podpis != null; }
        }

        /// <summary>
        /// Nazwa klasy wiadomości w skrzynce (kom_Dane.dn_NazwaKlasy) ze znacznikami:
        /// " order" (kolejność wysyłki), " przetworz" (przetwarzana od razu po odebraniu),
        /// " powiadom" (składniki powiadamiane o wysłaniu), " odzyskanie" (składniki odtwarzane
        /// przy odzyskiwaniu wysłanych).
        /// </summary>
        public string NazwaKlasy
        {
            get
            {
                // Markers are appended in a fixed order; for example, WymagajKolejnosci true plus
                // one component with a public WyslanoSkladnik method gives "PaczkaKomunikacyjna
                // order powiadom".
                StringBuilder sb = new StringBuilder(NazwaKlasyPaczki);
                if (WymagajKolejnosci)
                    sb.Append(" order");
                if (WymagajPrzetworzenia)
                    sb.Append(" przetworz");
                // Detected by reflection on the runtime type, by public method name alone, the
                // same lookup PaczkaNotifier uses before invoking it.
                if (_skladniki.Exists(s => s.GetType().GetMethod("WyslanoSkladnik") != null))
                    sb.Append(" powiadom");
                if (_skladniki.Exists(s => s.GetType().GetMethod("OdzyskanoSkladnik") != null))
                    sb.Append(" odzyskanie");
                return sb.ToString();
            }
        }

        #endregion

        #region Składniki i odbiorcy

        public void DodajSkladnik(ISkladnikPaczkiKom skladnik)
        {
            _skladniki.Add(skladnik);
            // Any added content invalidates the signature and detaches the package from the read
            // document.
            _podpis = null;
            _dokumentOdczytany = null;
        }

        public ISkladnikPaczkiKom PobierzSkladnikPaczki(int index)
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
            return _skladniki[index];
        }

        public void DodajOdbiorce(Guid odbiorca)
        {
            // ArrayList.Contains compares with Equals, so a boxed Guid of equal value counts as a
            // duplicate.
            if (!_odbiorcy.Contains(odbiorca))
                _odbiorcy.Add(odbiorca);
        }

        public void DodajOdbiorcow(ICollection odbiorcy)
        {
            // Each item may be a Guid or anything whose text parses as a Guid.
            foreach (object odbiorca in odbiorcy)
                DodajOdbiorce(JakoGuid(odbiorca));
        }

        public void DodajMozliwychOdbiorcow(ICollection odbiorcy)
        {
            foreach (object odbiorca in odbiorcy)
            {
                Guid id = JakoGuid(odbiorca);
                if (!_mozliwiOdbiorcy.Contains(id))
                    _mozliwiOdbiorcy.Add(id);
            }
        }

        public void UsunOdbiorce(object odbiorca)
        {
            // Removing a recipient that is not in the list does nothing.
            _odbiorcy.Remove(JakoGuid(odbiorca));
        }

        public ArrayList PobierzOdbiorcow()
        {
            // A copy, so the caller's changes do not reach the package.
            return new ArrayList(_odbiorcy);
        }

        /// <summary>
        /// Odbiorcy, których można jeszcze dodać (możliwi bez już wybranych).
        /// </summary>
        public ArrayList PobierzMozliwychOdbiorcow()
        {
            // Example: possible recipients {A, B, C} with chosen {B} give {A, C}.
            ArrayList wynik = new ArrayList();
            foreach (object odbiorca in _mozliwiOdbiorcy)
                if (!_odbiorcy.Contains(odbiorca))
                    wynik.Add(odbiorca);
            return wynik;
        }

        private static Guid JakoGuid(object wartosc)
        {
            // A Guid is unboxed as it is; any other value is parsed from ToString, so null throws
            // NullReferenceException and unparsable text throws FormatException.
            return wartosc is Guid ? (Guid)wartosc : new Guid(wartosc.ToString());
        }

        #endregion

        #region XML

        /// <summary>
        /// Identyfikator składnika (właściwość ID obiektów dziedzinowych) albo null.
        /// </summary>
        private static Guid? IdSkladnika(ISkladnikPaczkiKom skladnik)
        {
            // Only a property named ID of type Guid counts; a component without one yields null,
            // stored as DBNull in the ID column.
            System.Reflection.PropertyInfo id = skladnik.GetType().GetProperty("ID", typeof(Guid));
            return id == null ? (Guid?)null : (Guid)id.GetValue(skladnik, null);
        }

        /// <summary>
        /// Lista składników (Index, Nazwa, Klasa, ID) w płaskim XML tabeli: treść wiadomości
        /// w skrzynce (kom_Dane.dn_Zawartosc).
        /// </summary>
        public string PobierzZawartosc()
        {
            // Komunikacja.ZawieraSkladnik reads the ID and Klasa columns of this table back after
            // deserializing it.
            DataTable tabela = new DataTable("Skladnik");
            tabela.Columns.Add("Index", typeof(int));
            tabela.Columns.Add("Nazwa", typeof(string));
            tabela.Columns.Add("Klasa", typeof(string));
            tabela.Columns.Add("ID", typeof(Guid));
            for (int i = 0; i < _skladniki.Count; i++)
                tabela.Rows.Add(i, _skladniki[i].PobierzNazwe(), _skladniki[i].PobierzNazweKlasy(), (object)IdSkladnika(_skladniki[i]) ?? DBNull.Value);

            StringBuilder sb = new StringBuilder();
            // No XML declaration, so the text starts with the table tag, which ZawieraSkladnik
            // tests before deserializing.
            using (XmlWriter xml = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new DataTableSerializer(tabela).FlatSerialize(xml);
            return sb.ToString();
        }

        /// <summary>
        /// Cała paczka jako dokument XML (UTF-8).
        /// </summary>
        public MemoryStream PobierzXml()
        {
            XmlDocument doc = ZbudujDokument();
            MemoryStream ms = new MemoryStream();
            // UTF8Encoding(false) writes no byte order mark; the position is reset afterwards so
            // the caller, who owns the stream, reads from the start.
            using (XmlWriter xml = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                doc.Save(xml);
            ms.Position = 0;
            return ms;
        }

        private XmlDocument ZbudujDokument()
        {
            XmlDocument doc = new XmlDocument();
            // Whitespace is kept exactly as serialized, so a digest computed on this document
            // matches one computed on the saved bytes.
            doc.PreserveWhitespace = true;
            doc.LoadXml(ZapiszTresc());
            if (_podpis != null)
                doc.DocumentElement.AppendChild(doc.ImportNode(_podpis, true));
            return doc;
        }

        private string ZapiszTresc()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                // Layout: root attributes, then Nazwa and Opis, then one Skladnik per component
                // whose Klasa attribute UtworzSkladnik must be able to resolve on reading.
                xml.WriteStartElement(TagPaczka);
                xml.WriteAttributeString("Wersja", WersjaFormatu.ToString());
                xml.WriteAttributeString("WymagajPrzetworzenia", XmlConvert.ToString(WymagajPrzetworzenia));
                xml.WriteAttributeString("WymagajKolejnosci", XmlConvert.ToString(WymagajKolejnosci));
                xml.WriteElementString("Nazwa", _nazwa ?? string.Empty);
                xml.WriteElementString("Opis", _opis);
                foreach (ISkladnikPaczkiKom skladnik in _skladniki)
                {
                    xml.WriteStartElement(TagSkladnik);
                    xml.WriteAttributeString("Klasa", skladnik.PobierzNazweKlasy());
                    xml.WriteAttributeString("Wersja", skladnik.PobierzWersje().ToString());
                    xml.WriteAttributeString("Nazwa", skladnik.PobierzNazwe());
                    // The component writes its own content inside its Skladnik element;
                    // UtworzSkladnik later reads that content as a fragment.
                    skladnik.PobierzXml(xml);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Paczka odczytana z XML: składniki tworzone po nazwie klasy (konstruktor bez parametrów)
        /// i wczytywane ze swoich fragmentów; bez składników (zeSkladnikami false) buduje je dopiero ZbudujSkladniki.
        /// </summary>
        public static PaczkaKomunikacyjna Wczytaj(Stream xml, bool zeSkladnikami = true)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            // With no resolver, external resources referenced by the document are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.Load(xml);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != TagPaczka)
                throw new XmlException("Dane nie są paczką komunikacyjną.");

            // A read package cannot be edited or saved (all flags false); a missing Nazwa element
            // gives an empty name.
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna(Tekst(root, "Nazwa"), false, false, false);
            paczka._dokumentOdczytany = doc;
            paczka._opis = Tekst(root, "Opis");
            // Only the exact text "true" sets a flag; XmlConvert writes "true" or "false", so a
            // round trip works, but "True" or "1" read as false.
            paczka.WymagajPrzetworzenia = root.GetAttribute("WymagajPrzetworzenia") == "true";
            paczka.WymagajKolejnosci = root.GetAttribute("WymagajKolejnosci") == "true";
            foreach (XmlNode wezel in root.ChildNodes)
            {
                XmlElement element = wezel as XmlElement;
                if (element == null)
                    continue;
                // Only direct children of the root are checked; if several Signature elements
                // match, the last one wins.
                if (element.LocalName == "Signature" && element.NamespaceURI == SignedXml.XmlDsigNamespaceUrl)
                    paczka._podpis = element;
            }
            if (zeSkladnikami)
                foreach (ISkladnikPaczkiKom skladnik in paczka.ZbudujSkladniki()) { }
            return paczka;
        }

        /// <summary>
        /// Składniki odczytanej paczki budowane po kolei, każdy dopiero, gdy poprzedni został obsłużony: u odbiorcy
        /// przetworzony, u nadawcy odzyskany, jak jednostki, które paczka niesie przed sprawozdaniami budowanymi na nich.
        /// </summary>
        public IEnumerable<ISkladnikPaczkiKom> ZbudujSkladniki()
        {
            // Each Skladnik child is built and appended only when the caller asks for the next
            // item. Stopping early leaves the rest unbuilt, and a second enumeration appends the
            // components again.
            foreach (XmlNode wezel in _dokumentOdczytany.DocumentElement.ChildNodes)
                if (wezel is XmlElement && wezel.Name == TagSkladnik)
                {
                    _skladniki.Add(UtworzSkladnik((XmlElement)wezel));
                    yield return _skladniki[_skladniki.Count - 1];
                }
        }

        public static PaczkaKomunikacyjna Wczytaj(byte[] xml)
        {
            // Always builds all components.
            using (MemoryStream ms = new MemoryStream(xml))
                return Wczytaj(ms);
        }

        private static string Tekst(XmlElement root, string nazwa)
        {
            // The indexer returns the first child element with that name; a missing element gives
            // an empty string.
            XmlElement element = root[nazwa];
            return element == null ? string.Empty : element.InnerText;
        }

        private static ISkladnikPaczkiKom UtworzSkladnik(XmlElement element)
        {
            string klasa = element.GetAttribute("Klasa");
            // Searches the model assembly first, then Type.GetType; the class must implement
            // ISkladnikPaczkiKom, otherwise the package is rejected.
            Type typ = typeof(PaczkaKomunikacyjna).Assembly.GetType(klasa) ?? Type.GetType(klasa);
            if (typ == null || !typeof(ISkladnikPaczkiKom).IsAssignableFrom(typ))
                throw new XmlException("Nieznany składnik paczki: " + klasa);

            // Needs a public parameterless constructor; otherwise Activator throws.
            ISkladnikPaczkiKom skladnik = (ISkladnikPaczkiKom)Activator.CreateInstance(typ);
            int wersja;
            // A missing or non-numeric version leaves wersja at 0.
            int.TryParse(element.GetAttribute("Wersja"), out wersja);
            // Read as a fragment so a component may write several top-level elements; DTDs are
            // prohibited, and MoveToContent places the reader on the first element.
            XmlReaderSettings ustawienia = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment, DtdProcessing = DtdProcessing.Prohibit };
            using (XmlReader xml = XmlReader.Create(new StringReader(element.InnerXml), ustawienia))
            {
                xml.MoveToContent();
                skladnik.WczytajZXml(xml, wersja);
            }
            // Marks the component as rebuilt from mailbox XML rather than created by the user.
            skladnik.ZbudowanyZXmlWSkrzynce = true;
            return skladnik;
        }

        #endregion

        #region Podpis

        /// <summary>
        /// Podpisuje paczkę (XML-DSig otaczający, RSA-SHA256) certyfikatem wybranym w ChooseCertificate.
        /// </summary>
        public bool Podpisz()
        {
            ShowDialogAndResultEventArgs args = new ShowDialogAndResultEventArgs();
            if (ChooseCertificate != null)
                ChooseCertificate(this, args);
            X509Certificate2 certyfikat = args.Wynik as X509Certificate2;
            // Without a handler, without an OK result or with a certificate lacking a private key,
            // this returns false and keeps any earlier signature.
            if (args.Result != System.Windows.Forms.DialogResult.OK || certyfikat == null || !certyfikat.HasPrivateKey)
                return false;

            // Cleared first, so ZbudujDokument builds the unsigned document that gets signed.
            _podpis = null;
            XmlDocument doc = ZbudujDokument();
            SignedXml podpis = new SignedXml(doc);
            podpis.SigningKey = certyfikat.PrivateKey;
            podpis.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            // An empty URI references the whole document; the enveloped transform leaves out the
            // Signature element, so appending it afterwards does not change the digest.
            Reference referencja = new Reference(string.Empty);
            referencja.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referencja.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            podpis.AddReference(referencja);
            KeyInfo keyInfo = new KeyInfo();
            // The certificate is embedded so SprawdzPodpis can take it from the signature itself.
            keyInfo.AddClause(new KeyInfoX509Data(certyfikat));
            podpis.KeyInfo = keyInfo;
            podpis.ComputeSignature();
            // Only the Signature element is kept; ZbudujDokument appends it to every rebuilt
            // document.
            _podpis = podpis.GetXml();
            return true;
        }

        /// <summary>
        /// Sprawdza podpis paczki: null, gdy paczka nie jest podpisana; inaczej certyfikat
        /// podpisującego i czy podpis zgadza się z treścią.
        /// </summary>
        public X509Certificate2 SprawdzPodpis(out bool poprawny)
        {
            poprawny = false;
            if (_podpis == null)
                return null;
            // A read package is verified against the document as loaded; a built package gets a
            // fresh document that includes _podpis.
            XmlDocument doc = _dokumentOdczytany ?? ZbudujDokument();
            // The first Signature element in the XML DSig namespace, found anywhere in the
            // document.
            XmlElement element = (XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
            SignedXml podpis = new SignedXml(doc);
            podpis.LoadXml(element);
            X509Certificate2 certyfikat = null;
            // The last clause that carries certificates wins, and the first certificate in that
            // clause is used.
            foreach (KeyInfoClause klauzula in podpis.KeyInfo)
            {
                KeyInfoX509Data dane = klauzula as KeyInfoX509Data;
                if (dane != null && dane.Certificates != null && dane.Certificates.Count > 0)
                    certyfikat = (X509Certificate2)dane.Certificates[0];
            }
            // The argument true makes CheckSignature test only the signature against this
            // certificate's key, not the certificate itself.
            poprawny = certyfikat != null && podpis.CheckSignature(certyfikat, true);
            return certyfikat;
        }

        #endregion
    }
}
