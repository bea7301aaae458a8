using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Model.Common;

namespace Model.Komunikacja
{
    /// <summary>
    /// Składnik paczki niosący jeden plik (nazwa i zawartość); odbiorca ogląda go w skrzynce, a przetworzony
    /// zapisuje u siebie.
    /// </summary>
    public class PlikSkladnik : ISkladnikPaczkiKom
    {
        private const string TagPlik = "Plik";

        public PlikSkladnik()
        {
        }

        public PlikSkladnik(string sciezka)
        {
            NazwaPliku = Path.GetFileName(sciezka);
            Dane = File.ReadAllBytes(sciezka);
        }

        public string NazwaPliku { get; set; }

        public byte[] Dane { get; set; }

        /// <summary>
        /// Odbiorca może potwierdzić zapoznanie się z plikiem.
        /// </summary>
        public bool UmozliwiajPotwierdzenie { get; set; }

        /// <summary>
        /// Nadawca oczekuje potwierdzenia.
        /// </summary>
        public bool WymagajPotwierdzenia { get; set; }

        public bool ZbudowanyZXmlWSkrzynce { get; set; }

        public bool DostepnyPodglad
        {
            get { return true; }
        }

        public void PobierzXml(XmlWriter xml)
        {
            xml.WriteStartElement(TagPlik);
            xml.WriteAttributeString("Nazwa", NazwaPliku ?? string.Empty);
            xml.WriteAttributeString("UmozliwiajPotwierdzenie", XmlConvert.ToString(UmozliwiajPotwierdzenie));
            xml.WriteAttributeString("WymagajPotwierdzenia", XmlConvert.ToString(WymagajPotwierdzenia));
            byte[] dane = Dane ?? new byte[0];
            xml.WriteBase64(dane, 0, dane.Length);
            xml.WriteEndElement();
        }

        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            xml.MoveToContent();
            NazwaPliku = xml.GetAttribute("Nazwa");
            UmozliwiajPotwierdzenie = xml.GetAttribute("UmozliwiajPotwierdzenie") == "true";
            WymagajPotwierdzenia = xml.GetAttribute("WymagajPotwierdzenia") == "true";
            Dane = Convert.FromBase64String(xml.ReadElementContentAsString());
        }

        public string PobierzNazwe()
        {
            return "Plik " + NazwaPliku;
        }

        public string PobierzNazweKlasy()
        {
            return GetType().FullName;
        }

        /// <summary>
        /// Zapisuje plik u odbiorcy: w folderze Odebrane pliki (w dokumentach użytkownika), w podfolderze
        /// wiadomości (data wysłania i nazwa); zwraca ścieżkę zapisanego pliku.
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {
            string wiadomosc = info.DataWyslania.ToString("yyyy-MM-dd HH-mm-ss") + " " + info.Paczka.Nazwa;
            foreach (char znak in Path.GetInvalidFileNameChars())
                wiadomosc = wiadomosc.Replace(znak, '_');
            string katalog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Odebrane pliki", wiadomosc.Trim());
            Directory.CreateDirectory(katalog);
            string sciezka = Path.Combine(katalog, Path.GetFileName(NazwaPliku));
            File.WriteAllBytes(sciezka, Dane ?? new byte[0]);
            Model.Administracja.EventLog.Instance.LogEvent("Zapisano odebrany plik " + sciezka, Model.Administracja.EventDomain.Komunikacja);
            return sciezka;
        }

        public int PobierzWersje()
        {
            return 1;
        }

        /// <summary>
        /// Zapisuje plik w katalogu tymczasowym i otwiera go programem skojarzonym z jego typem.
        /// </summary>
        public void UruchomProcesPodgladuPliku()
        {
            string katalog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            string sciezka = Path.Combine(katalog, Path.GetFileName(NazwaPliku));
            File.WriteAllBytes(sciezka, Dane ?? new byte[0]);
            Process.Start(new ProcessStartInfo(sciezka) { UseShellExecute = true });
        }
    }
}
