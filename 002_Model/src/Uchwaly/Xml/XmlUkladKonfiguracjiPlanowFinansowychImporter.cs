/*
 * Imports a financial-plan configuration layout from an XML file into the UkladKonfiguracji object
 * given to the constructor, then saves it. Importuj owns the logging and the single save.
 * ImportujDane parses the file, checks its schema and version, sets the budget year and calls
 * ImportujUklad once for each of the two document layouts. An
 * XmlUkladKonfiguracjiPlanowFinansowychException thrown while parsing stops the run before
 * ZapiszDane, and Importuj then returns false.
 */
using System;
using System.Xml;
using Model.Common;

namespace Model.Uchwaly.Xml
{
    /// <summary>
    /// Wczytuje układ konfiguracji planów finansowych z pliku XML dla jednostki układu
    /// konfiguracji i zapisuje rok oraz układy dokumentów.
    /// </summary>
    public class XmlUkladKonfiguracjiPlanowFinansowychImporter : XmlUkladKonfiguracjiPlanowFinansowychBase
    {
        public XmlUkladKonfiguracjiPlanowFinansowychImporter(UkladKonfiguracjiPlanowFinansowych ukladKonfiguracji)
            : base(ukladKonfiguracji)
        {
        }

        /// <summary>
        /// Zwraca false, gdy plik nie jest poprawnym plikiem układu; dane zapisuje tylko po
        /// wczytaniu całego pliku.
        /// </summary>
        public bool Importuj(string nazwaPliku)
        {
            // When the caller supplied its own logger (OuterLogger), that logger is used and left
            // open; otherwise one is started here and finished before returning.
            if (!OuterLogger)
                Logger = UkladKonfiguracji.UruchomLoggera();

            bool wynik = true;
            try
            {
                ImportujDane(nazwaPliku);
                UkladKonfiguracji.ZapiszDane(Logger);
                Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
            }
            catch (XmlUkladKonfiguracjiPlanowFinansowychException ex)
            {
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                wynik = false;
            }

            if (!OuterLogger)
                Logger.FinishLogging();
            return wynik;
        }

        private void ImportujDane(string nazwaPliku)
        {
            var dokumentXML = new XmlUkladKonfiguracjiPlanowFinansowychDokument();
            XmlUkladKonfiguracjiPlanowFinansowych2 root;
            try
            {
                root = new XmlUkladKonfiguracjiPlanowFinansowych2(dokumentXML.Load(nazwaPliku));
            }
            catch (System.Xml.XmlException)
            {
                // A malformed file is reported with the same exception type as the other checks,
                // so Importuj logs it and returns false.
                throw new XmlUkladKonfiguracjiPlanowFinansowychException("Plik nie posiada prawidłowej struktury XML.");
            }
            SprawdzZgodnoscZeSchematem(dokumentXML);

            // Schema validation runs first; after it, a missing Wersja or one different from
            // WersjaSchematu rejects the file.
            if (!root.Wersja_CzyIstnieje() || root.Wersja.Value != WersjaSchematu)
                throw new XmlUkladKonfiguracjiPlanowFinansowychException("Wersja schematu jest inna niż oczekiwana");

            int rok;
            using (XmlReader xml = root.Element_Podaj("Rok"))
            {
                xml.MoveToContent();
                rok = XmlConvert.ToInt32(xml.ReadElementContentAsString());
            }
            Logger.LogEvent(LogEventType.info, "Import roku budżetowego " + rok + ".");
            RokBudzetowy rokBudzetowy = new RokBudzetowy(rok);
            // Rok is filled in only when the RokBudzetowy object comes back new, before the
            // configuration is pointed at it.
            if (rokBudzetowy.IsNew)
                rokBudzetowy.Rok = rok;
            UkladKonfiguracji.RokBudzetowy = rokBudzetowy;

            UkladKonfiguracji.KonfiguracjaProjektow = ImportujUklad(root, "KonfiguracjaProjektow");
            UkladKonfiguracji.KonfiguracjaUchwal = ImportujUklad(root, "KonfiguracjaUchwal");
        }

        /// <summary>
        /// Układ o identyfikatorze z pliku (istniejący jest nadpisywany), przypisany jednostce
        /// układu konfiguracji; null, gdy pliku nie ma tego układu.
        /// </summary>
        private UkladDokumentowPlanistycznych ImportujUklad(XmlUkladKonfiguracjiPlanowFinansowych2 root, string nazwa)
        {
            UkladDokumentowPlanistycznych uklad = new UkladDokumentowPlanistycznych();
            // The element is read twice, each time with a fresh reader. The first pass only takes
            // the layout ID, which selects the object that the second pass fills.
            using (XmlReader xml = root.Element_Podaj(nazwa))
            {
                if (xml == null)
                    return null;
                uklad.WczytajIDZXml(xml);
            }
            uklad = new UkladDokumentowPlanistycznych(uklad.ID, true);
            using (XmlReader xml = root.Element_Podaj(nazwa))
                uklad.WczytajZXml(xml);
            // The imported layout always gets the configuration's JstConstID.
            uklad.jstConstId = UkladKonfiguracji.JstConstID;
            Logger.LogEvent(LogEventType.info, "Wczytano układ " + nazwa + ".");
            return uklad;
        }
    }
}
