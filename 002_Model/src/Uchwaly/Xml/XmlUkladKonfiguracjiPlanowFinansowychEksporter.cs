/*
 * Exports a year's financial plan configuration to an XML file. Eksportuj handles logging and
 * verification and turns a failure into a false result, while EksportujDane builds the document.
 * The document gets a Wersja attribute, a Rok element, and one element each for the project and
 * resolution layouts, whose content each layout writes itself; the tree is then checked against
 * the schema and saved. When OuterLogger is set, the existing Logger is used; otherwise one is
 * started here and finished before returning.
 */
using System;
using System.Xml;
using Model.Common;
using Model.Common.Altova;

namespace Model.Uchwaly.Xml
{
    /// <summary>
    /// Zapisuje układ konfiguracji planów finansowych roku (rok i układy dokumentów dla projektów
    /// i uchwał) do pliku XML sprawdzonego schematem.
    /// </summary>
    public class XmlUkladKonfiguracjiPlanowFinansowychEksporter : XmlUkladKonfiguracjiPlanowFinansowychBase
    {
        public XmlUkladKonfiguracjiPlanowFinansowychEksporter(UkladKonfiguracjiPlanowFinansowych ukladKonfiguracji)
            : base(ukladKonfiguracji)
        {
        }

        /// <summary>
        /// Zwraca false, gdy układ nie przeszedł weryfikacji albo plik nie jest zgodny ze
        /// schematem.
        /// </summary>
        public bool Eksportuj(string nazwaPliku)
        {
            if (!OuterLogger)
                Logger = UkladKonfiguracji.UruchomLoggera();

            bool wynik = true;
            try
            {
                if (!UkladKonfiguracji.Weryfikuj())
                {
                    Logger.LogEvent(LogEventType.warning, "Eksport przerwany.");
                    // A failed verification skips EksportujDane entirely, so no file is written.
                    wynik = false;
                }
                else
                {
                    EksportujDane(nazwaPliku);
                    Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
                }
            }
            catch (XmlUkladKonfiguracjiPlanowFinansowychException ex)
            {
                // Only XmlUkladKonfiguracjiPlanowFinansowychException is caught; any other
                // exception leaves the method before FinishLogging runs.
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                wynik = false;
            }

            if (!OuterLogger)
                Logger.FinishLogging();
            return wynik;
        }

        private void EksportujDane(string nazwaPliku)
        {
            var dokumentXML = new XmlUkladKonfiguracjiPlanowFinansowychDokument();
            var root = new XmlUkladKonfiguracjiPlanowFinansowych2(dokumentXML, string.Empty, string.Empty, "UkladKonfiguracjiPlanowFinansowych");
            root.Wersja_Dodaj(new SchemaInt(WersjaSchematu));

            Logger.LogEvent(LogEventType.info, "Eksport roku budżetowego " + UkladKonfiguracji.RokBudzetowy.Rok + ".");
            // A writer from XPathNavigator.AppendChild adds its nodes when it is closed, so the
            // using block's dispose is what puts the year text into Rok.
            using (XmlWriter xml = root.Element_Dodaj("Rok"))
                xml.WriteString(UkladKonfiguracji.RokBudzetowy.Rok.ToString());

            EksportujUklad(root, "KonfiguracjaProjektow", UkladKonfiguracji.KonfiguracjaProjektow, "projektów");
            EksportujUklad(root, "KonfiguracjaUchwal", UkladKonfiguracji.KonfiguracjaUchwal, "uchwał");

            // Runs after every part has been added and before Save, so the check covers the full
            // tree that will be written.
            SprawdzZgodnoscZeSchematem(dokumentXML);
            Logger.LogEvent(LogEventType.info, "Zapis do pliku eksportowanych danych.");
            dokumentXML.Save(nazwaPliku, root);
        }

        private void EksportujUklad(XmlUkladKonfiguracjiPlanowFinansowych2 root, string nazwa, UkladDokumentowPlanistycznych uklad, string opis)
        {
            // A missing layout only logs a warning and leaves its element out; the export goes on
            // with the rest.
            if (uklad == null)
            {
                Logger.LogEvent(LogEventType.warning, "Brak układu załączników dla " + opis + ".");
                return;
            }
            Logger.LogEvent(LogEventType.info, "Eksport układu załączników dla " + opis + ".");
            using (XmlWriter xml = root.Element_Dodaj(nazwa))
                uklad.PobierzXml(xml);
        }
    }
}
