/*
 * Imports control rules from an XML package into the database, taken either from a local file or
 * downloaded from the distribution service. Both paths load the package into a document wrapper,
 * run the base-class schema and version checks, then pass the root to ImportujReguly.
 * ImportujReguly writes each rule through one reusable one-row DataTable to the database wrapper.
 * The public entry methods own the logger: they start one unless an outer logger was supplied,
 * turn the package exception into a false result with log entries, and finish only the logger they
 * started.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;

using Model.Common;
using Model.Komunikacja;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Informacja;
using System.Xml;
using System.ServiceModel.Channels;
using Model.Administracja.Xml.PaczkaRegulKontrolnych;
using System.Security.Policy;
using System.ServiceModel;



namespace Model.Administracja.Xml
{
    class XmlPaczkaRegulKontrolnychImporter : XmlPaczkaRegulKontrolnychBase
    {
        /// <summary>
        /// Staging table with at most one row at a time: each rule is added, passed to Dodaj and
        /// then cleared, so Rows[0] is always the current rule.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Per-rule counters incremented in ImportujReguly and reported in the summary. Nothing in
        /// this class resets them, so they accumulate across imports on the same instance.
        /// </summary>
        private uint powodzenie;
        private uint niepowodzenie;

        #region Konstruktor

        public XmlPaczkaRegulKontrolnychImporter(ListaRegulKontrolnych listaRegulKontrolnych)
            : base(listaRegulKontrolnych)
        {
            // Column order must match the object array built in ImportujReguly, because Rows.Add
            // assigns values by position.
            dt = new DataTable();
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.ID);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.Nazwa);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.Algorytm);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.PodstawaPrawna);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.TypDokumentu_slo_ID);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.Status_slo_ID);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.DataOd);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.DataDo);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.Kategoria_slo_ID);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.Atrybut);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.AtrybutWykonujDlaTypowJednostek);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.Wersja);
            dt.Columns.Add(NameFactory.ad_RegulaKontrolna.TypWyniku_Slo_ID);
        }
        #endregion

        #region Implementacja metod importu

        // Importuje dane ze zdalnego serwisu dystrybucji danych
        public bool ImportujZSD(bool ignorujDateOstOdbioru, bool bezloggera)
        {
            // A logger is created only when no outer logger was given and bezloggera is false. In
            // silent mode, messages go through domain dialogs instead.
            if (!OuterLogger && (!bezloggera))
            {
                Logger = ListaRegulKontrolnych.UruchomLoggera();
            }

            try
            {
                ImortujDaneZSD(ignorujDateOstOdbioru, bezloggera);
            }
            catch (XmlPaczkaRegulKontrolnychException ex)
            {
                if (!bezloggera)
                {
                    Logger.LogEvent(LogEventType.criticalError, ex.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                else
                {
                    // In silent mode the error is shown to the user as a dialog rather than
                    // logged.
                    onDomainDialog(ex.Message, DomainDialog.MessageType.error);
                }
                // Only a logger this class started is finished, so an outer logger stays open for
                // its owner. The null check covers silent mode, where no logger was started.
                if (!OuterLogger && (Logger != null))
                {
                    Logger.FinishLogging();
                }
                // Only the package exception is caught. Any other exception from the download or
                // the database propagates to the caller.
                return false;
            }

            if (!bezloggera)
            {
                Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
            }
            if (!OuterLogger && (Logger != null))
            {
                Logger.FinishLogging();
            }

            return true;
        }

        public bool Importuj(string nazwaPliku)
        {
            // Unlike the service variant, the file import always logs, so the Logger is used
            // unconditionally below.
            if (!OuterLogger)
            {
                Logger = ListaRegulKontrolnych.UruchomLoggera();
            }

            try
            {
                ImortujDane(nazwaPliku);
            }
            catch (XmlPaczkaRegulKontrolnychException ex)
            {
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                if (!OuterLogger)
                {
                    Logger.FinishLogging();
                }
                return false;
            }

            Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
            if (!OuterLogger)
            {
                Logger.FinishLogging();
            }
            return true;
        }

        private void ImortujDaneZSD(bool ignorujDateOstOdbioru, bool bezloggera)
        {
            KomSerwSettings settings = new KomSerwSettings();
            DistributionServiceReference.DistributionService service
                = KomunikacjaSD.Instance.Service(settings);
            DistributionServiceReference.Naglowek n = DistributionServiceHelper.Naglowek(settings, XmlPaczkaRegulKontrolnychBase.TypSlownika);
            DateTime? czasOstOdb = null;

            // When the stored receipt time is ignored, null is passed to the availability check
            // instead.
            if (!ignorujDateOstOdbioru)
            {
                czasOstOdb = KomunikacjaSD.Instance.PobierzCzasOstOdbioru("SRK");
            }
            Exception e;
            // The count drives three cases: zero means nothing to fetch, positive means a newer
            // dictionary exists, and negative means a communication failure with details in e.
            int iloscSerwSlownik = KomunikacjaSD.Instance.SprawdzDaneDoOdebrania(settings, TypSlownika, czasOstOdb, out e);
            if (iloscSerwSlownik == 0)
            {
                if (!bezloggera)
                {
                    Logger.LogEvent(LogEventType.error, "Nie znaleziono słownika na serwerze dystrybucyjnym");
                }
                // Returning here is not treated as an error, so ImportujZSD still logs success and
                // returns true.
                return;
            }
            else if (iloscSerwSlownik > 0)
            {
                if (bezloggera)
                {
                    onDomainDialog("Znaleziono na serwerze dystrybucyjnym nowszy słownik reguł kontrolnych. Zostanie on teraz zaimportowany", DomainDialog.MessageType.information);
                }
            }
            else
            {
                // A negative count is converted into the package exception so that ImportujZSD
                // reports it through its normal failure path.
                throw new XmlPaczkaRegulKontrolnychException(
                    Model.Komunikacja.KomunikacjaSD.Instance.OpisBladuKomunikacji(e));
            }

            DateTime startTime = DateTime.Now;

            // ladujemy plik XML dzanego slownikow i walidujemy go wzgledem schematu XSD
            XmlPaczkaRegulKontrolnychDokument dokumentXML = new XmlPaczkaRegulKontrolnychDokument();
            Guid token;
            long wersjaPaczki;
            // The token is kept so the download can be confirmed only after the rules are written.
            byte[] wynik = service.PobierzSlownik(n, out token, out wersjaPaczki);
            MemoryStream msTmp = KomunikacjaSD.Instance.Kompresja.sDekompresuj(wynik);

            // The package version reported by the service is checked before any parsing. A newer
            // package aborts the import and requires a software update.
            if (wersjaPaczki > XmlPaczkaRegulKontrolnychBase.WersjaPaczki)
            {
                string err = "Paczka ze słownikiem reguł kontrolnych została utworzona w nowszej wersji oprogramowania dlatego nie może zostać zaimportowana.";
                throw new XmlPaczkaRegulKontrolnychException(err + "\nWymagane jest zaktualizowanie oprogramowania.");
            }

            // ładujemy dane 2 sposobami -> za pomocą XmlDocument jak i z użyciem XmlReader

            XmlDocument doc = new XmlDocument();
            // Each read gets its own stream over a fresh copy of the decompressed bytes, so one
            // reader's position cannot affect the other.
            using (MemoryStream xmlStream = new MemoryStream(msTmp.ToArray()))
            {
                doc.Load(xmlStream);
            }

            XmlPaczkaRegulKontrolnych2 root = null;
            XmlReaderSettings settingsXml = new XmlReaderSettings();
            using (MemoryStream xmlStream = new MemoryStream(msTmp.ToArray()))
            {
                using (XmlReader ReaderXML = XmlReader.Create(xmlStream, settingsXml))
                {
                    // root wraps the node returned by dokumentXML.Load, so the schema check on
                    // dokumentXML validates the same data that root exposes.
                    root = new XmlPaczkaRegulKontrolnych2(dokumentXML.Load(ReaderXML));
                }
            }            

            // Both checks throw the package exception on failure, which aborts the import before
            // any rule is written.
            SprawdzZgodnoscZeSchematem(dokumentXML);
            SprawdzZgodnoscWersji(root);

            if (!bezloggera)
            {
                Logger.LogEvent(LogEventType.info, "Import danych.");
            }
            ImportujReguly(root);

            // Confirmation and the last-receipt time happen only after ImportujReguly returns.
            // Per-rule insert failures do not throw, so a package with failed rows is still
            // confirmed.
            service.ZatwierdzPobranie(token);
            KomunikacjaSD.Instance.UstawOstCzasOdbioru(XmlPaczkaRegulKontrolnychBase.TypSlownika, DateTime.Now);

            DateTime stopTime = DateTime.Now;
            if (!bezloggera)
            {
                Logger.LogEvent(LogEventType.info, "Zakończonych powodzeniem: " + powodzenie.ToString() + " Zakończonych niepowodzeniem:" + niepowodzenie.ToString());
                Logger.LogEvent(LogEventType.info, "Czas wykonania operacji: " + (stopTime - startTime).ToString());
            }
            // The system event log entry is written in both logging modes.
            EventLog.Instance.LogEvent("Zaimportowano słownik reguł kontrolnych", EventDomain.Komunikacja, EventType.Normal);
        }

        private void ImortujDane(string nazwaPliku)
        {
            DateTime startTime = DateTime.Now;

            // ladujemy plik XML dzanego slownikow i walidujemy go wzgledem schematu XSD
            XmlPaczkaRegulKontrolnychDokument dokumentXML = new XmlPaczkaRegulKontrolnychDokument();
            // WczytajPlik converts malformed-XML errors into the package exception so that
            // Importuj can catch them.
            XmlPaczkaRegulKontrolnych2 root = WczytajPlik(dokumentXML, nazwaPliku);
            SprawdzZgodnoscZeSchematem(dokumentXML);
            SprawdzZgodnoscWersji(root);
            
            ImportujReguly(root);
            
            DateTime stopTime = DateTime.Now;
            Logger.LogEvent(LogEventType.info, "Zakończonych powodzeniem: " + powodzenie.ToString() + " Zakończonych niepowodzeniem:" + niepowodzenie.ToString());
            Logger.LogEvent(LogEventType.info, "Czas wykonania operacji: " + (stopTime - startTime).ToString());
        }

        private XmlPaczkaRegulKontrolnych2 WczytajPlik(XmlPaczkaRegulKontrolnychDokument dokument, string nazwaPliku)
        {
            try
            {
                XmlPaczkaRegulKontrolnych2 result = new XmlPaczkaRegulKontrolnych2(dokument.Load(nazwaPliku));
                return result;
            }
            catch (XmlException ex)
            {
                // The original XmlException is kept as the inner exception, and its message is
                // appended to the text.
                throw new XmlPaczkaRegulKontrolnychException("Plik nie posiada prawidłowej struktury XML. " + ex.Message, ex);
            }
        }

        private void ImportujReguly(XmlPaczkaRegulKontrolnych2 root)
        {
            // Jeżeli mamy reguły to importujemy
            if (root.RegulaKontrolna_CzyIstnieje())
            {
                // The progress maximum is the rule count, while i starts at 0. For three rules,
                // the reported values are 0, 1 and 2 before each rule is processed.
                AbstractDomainClass.onProgressStart("Import reguł kontrolnych...", root.RegulaKontrolna_LiczbaWystapien, true);
                int i = 0;

                DBRegulaKontrolna dbRegulaKontrolna = new DBRegulaKontrolna();
                foreach (XmlRegulaKontrolna regulaKontrolna in root.RegulaKontrolna_Kolekcja)
                {
                    AbstractDomainClass.onProgressChanged(i++);

                    // Optional elements default to null, so an absent element becomes a null
                    // column value in the row.
                    object podstawaPrawna = null, wersja = null;
                    object dataDo = null;
                    // PodstawaPrawna
                    if (regulaKontrolna.PodstawaPrawna_CzyIstnieje())
                    {
                        podstawaPrawna = regulaKontrolna.PodstawaPrawna;
                    }

                    // DataDo
                    if (regulaKontrolna.DataDo_CzyIstnieje())
                    {
                        dataDo = regulaKontrolna.DataDo;
                    }

                    //Wersja
                    if (regulaKontrolna.Wersja_CzyIstnieje())
                    {
                        wersja = regulaKontrolna.Wersja;
                    }

                    // Values follow the column order set in the constructor: ID first, TypWynikuID
                    // last.
                    dt.Rows.Add(
                        new object[]{regulaKontrolna.ID, 
                        regulaKontrolna.Nazwa,
                        regulaKontrolna.Algorytm,
                        podstawaPrawna,
                        regulaKontrolna.TypDokumentuID,
                        regulaKontrolna.StatusID,
                        regulaKontrolna.DataOd,
                        dataDo,
                        regulaKontrolna.KategoriaID,
                        regulaKontrolna.Atrybut,
                        regulaKontrolna.AtrybutWykonujDlaTypowJednostek,
                        wersja,
                        regulaKontrolna.TypWynikuID
                        }
                    );

                    try
                    {
                        // Each rule is inserted separately. A failure is logged and counted, and
                        // the loop moves on to the next rule instead of aborting.
                        dbRegulaKontrolna.Dodaj(dt.Rows[0]);
                        powodzenie++;
                    }
                    catch (Exception e)
                    {
                        if (Logger != null)
                        {
                            // The null-conditional guards against a rule without a name when
                            // building the message.
                            Logger.LogEvent(LogEventType.error, "Błąd dodawania reguły: " + regulaKontrolna.Nazwa?.ToString()
                                + " Szczegóły: " + e.Message);
                        }
                        niepowodzenie++;
                    }
                    // Clearing after both success and failure keeps the next rule at index 0.
                    dt.Clear();
                }
                // Progress is stopped only inside this branch, matching the start call, so a
                // package without rules never opens a progress display.
                onProgressStop();
            }
        }

        #endregion
    }
}
