/*
 * Writes the control-rule list as a PaczkaRegulKontrolnych XML document, either to a file or to
 * the distribution service. Each public entry point sets up or reuses the logger according to
 * OuterLogger and runs a private worker. It turns XmlPaczkaRegulKontrolnychException into a logged
 * critical error and a false result. Both workers build the same document: the version attribute
 * first, then one element per table row, validated against the schema before anything is written.
 * The service path also checks service availability first, then compresses the UTF-8 XML and sends
 * it with the package version.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Model.Common;
using Model.Common.Altova;
using Model.Administracja.Xml.PaczkaRegulKontrolnych;
using Model.Komunikacja;
using DBWrapper;
using Model.DistributionServiceReference;

namespace Model.Administracja.Xml
{
    public class XmlPaczkaRegulKontrolnychEksporter : XmlPaczkaRegulKontrolnychBase
    {
        public XmlPaczkaRegulKontrolnychEksporter(ListaRegulKontrolnych listaRegulKontrolnych)
            : base(listaRegulKontrolnych)
        {
        }


        /// <summary>
        /// Returns true only if EksportujDaneNaSD completes. Exceptions of other types propagate,
        /// and FinishLogging is then not reached.
        /// </summary>
        public bool EksportujNaSD()
        {
            // When OuterLogger is set the caller supplies Logger and finishes it; otherwise a
            // logger is started and finished here.
            if (!OuterLogger)
            {
                Logger = ListaRegulKontrolnych.UruchomLoggera();
            }
            try
            {

                EksportujDaneNaSD();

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

        private void EksportujDaneNaSD()
        {
            KomSerwSettings komSerDet = new KomSerwSettings();
            Model.DistributionServiceReference.DistributionService proxy = KomunikacjaSD.Instance.Service(komSerDet);
            // The header carries the dictionary type from the base class.
            Naglowek info = DistributionServiceHelper.Naglowek(komSerDet, TypSlownika);


            Logger.LogEvent(LogEventType.info, "Sprawdzenie dostępności serwisu dystrybucyjnego.");
            try
            {


                if (!proxy.SprawdzStanUslugi(info))
                {
                    throw new XmlPaczkaRegulKontrolnychException("Usługa nie jest dostępna. Eksport słownika został przerwany.");
                }
            }
            catch (XmlPaczkaRegulKontrolnychException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Any other communication failure becomes a domain exception with a descriptive
                // message, so EksportujNaSD reports it and returns false.
                throw new XmlPaczkaRegulKontrolnychException(KomunikacjaSD.Instance.OpisBladuKomunikacji(ex));
            }
            // Opis is set after the availability check, so that call sees the header without it.
            info.Opis = "Słownik reguł kontrolnych";

            Logger.LogEvent(LogEventType.info, "Przygotowanie danych do eksportu.");
            XmlPaczkaRegulKontrolnychDokument dokumentXML = new XmlPaczkaRegulKontrolnychDokument();
            XmlPaczkaRegulKontrolnych2 root = new XmlPaczkaRegulKontrolnych2(dokumentXML, string.Empty, string.Empty, "PaczkaRegulKontrolnych");
            // Timing starts after the service check, so the logged duration covers building,
            // validating, compressing and sending.
            DateTime czasJednostkiOd = DateTime.Now;

            EksportujAtrybuty(root);
            EksportujRegulyKontrolne(root);

            // A schema failure throws here, so nothing is sent.
            SprawdzZgodnoscZeSchematem(dokumentXML);

            Logger.LogEvent(LogEventType.info, "Zapis na serwer dystrybucyjny eksportowanych danych.");

            // Only the root node's XML is encoded, without any declaration the document object
            // might add.
            byte[] dataBytes = Encoding.UTF8.GetBytes(root.domNode.OuterXml);
            MemoryStream dataKompStream = KomunikacjaSD.Instance.Kompresja.sKompresuj(new MemoryStream(dataBytes));

            // Exceptions from this call are not wrapped, so they escape EksportujNaSD's catch.
            proxy.WyslijSlownik(info, dataKompStream.ToArray(), WersjaPaczki, true);
            EventLog.Instance.LogEvent("Wysłano na SD słownik reguł kontrolnych.", EventDomain.Komunikacja, EventType.Normal);

            DateTime czasJednostkiDo = DateTime.Now;
            Logger.LogEvent(LogEventType.info, "Czas operacji: " + (czasJednostkiDo - czasJednostkiOd).ToString());
        }

        /// <summary>
        /// Same logger and result pattern as EksportujNaSD, with the package saved to a file.
        /// </summary>
        public bool Eksportuj(string nazwaPliku)
        {
            if (!OuterLogger)
            {
                Logger = ListaRegulKontrolnych.UruchomLoggera();
            }
            try
            {
                EksportujDane(nazwaPliku);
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
        private void EksportujDane(string nazwaPliku)
        {
            XmlPaczkaRegulKontrolnychDokument dokumentXML = new XmlPaczkaRegulKontrolnychDokument();
            XmlPaczkaRegulKontrolnych2 root = new XmlPaczkaRegulKontrolnych2(dokumentXML, string.Empty, string.Empty, "PaczkaRegulKontrolnych");
            DateTime czasJednostkiOd = DateTime.Now;

            EksportujAtrybuty(root);
            EksportujRegulyKontrolne(root);

            SprawdzZgodnoscZeSchematem(dokumentXML);

            Logger.LogEvent(LogEventType.info, "Zapis do pliku eksportowanych danych.");
            // Saving happens only after validation has passed.
            dokumentXML.Save(nazwaPliku, root);

            DateTime czasJednostkiDo = DateTime.Now;
            Logger.LogEvent(LogEventType.info, "Czas operacji: " + (czasJednostkiDo - czasJednostkiOd).ToString());

        }

        private void EksportujAtrybuty(XmlPaczkaRegulKontrolnych2 wlasciciel)
        {
            Logger.LogEvent(LogEventType.info, "Eksport wersji schematu.");

            // Writes "2"; importers compare this value in SprawdzZgodnoscWersji.
            wlasciciel.Wersja_Dodaj(new SchemaString(WersjaSchematu.ToString()));
        }

        private void EksportujRegulyKontrolne(XmlPaczkaRegulKontrolnych2 wlasciciel)
        {
            // The progress range is the row count, and i is reported before each row, so reported
            // values run from 0 to count-1.
            AbstractDomainClass.onProgressStart("Eksport reguł kontrolnych...", ListaRegulKontrolnych.Tabela.Rows.Count, true);
            int i = 0;
            foreach (DataRow row in ListaRegulKontrolnych.Tabela.Rows)
            {
                AbstractDomainClass.onProgressChanged(i++);
                // Only the ID column is read from the row; every exported value comes from the
                // RegulaKontrolna loaded by that ID.
                RegulaKontrolna obj = new RegulaKontrolna((Guid)row[NameFactory.ad_RegulaKontrolna.ID]);
                XmlRegulaKontrolna xmlObj = wlasciciel.RegulaKontrolna_StworzNowyObiekt();

                xmlObj.ID_Dodaj(new XmlIdentyfikator(obj.ID.ToString()));
                xmlObj.Nazwa_Dodaj(new XmlNazwa(obj.Nazwa.ToString()));
                xmlObj.Algorytm_Dodaj(new XmlAlgorytm(obj.Algorytm.ToString()));
                xmlObj.PodstawaPrawna_Dodaj(new XmlPodstawaPrawna(obj.PodstawaPrawna.ToString()));
                xmlObj.TypDokumentuID_Dodaj(new XmlIdentyfikator(obj.TypObiektuID.ToString()));
                xmlObj.StatusID_Dodaj(new XmlIdentyfikator(obj.Status.ToString()));
                // Dates are written as zero-padded year-month-day with no time part.
                xmlObj.DataOd_Dodaj(new SchemaString(obj.DataOd.ToString("yyyy-MM-dd")));
                // DataDo is optional: a null value fails the DateTime test and the element is
                // omitted.
                if (obj.DataDo is DateTime)
                {
                    xmlObj.DataDo_Dodaj(new SchemaString(((DateTime)obj.DataDo).ToString("yyyy-MM-dd")));
                }
                xmlObj.KategoriaID_Dodaj(new XmlIdentyfikator(obj.Kategoria.ToString()));
                xmlObj.Atrybut_Dodaj(new SchemaLong(obj.Atrybut.ToString()));
                xmlObj.AtrybutWykonujDlaTypowJednostek_Dodaj(new SchemaLong(obj.AtrybutWykonujDlaTypowJednostek.ToString()));
                xmlObj.Wersja_Dodaj(new XmlWersja(obj.Wersja.ToString()));
                xmlObj.TypWynikuID_Dodaj(new XmlIdentyfikator(obj.TypWyniku.ToString()));

                // The element is attached only after all of its children are filled.
                wlasciciel.RegulaKontrolna_Dodaj(xmlObj);
            }
            // Reached only if every row succeeds; an exception skips this call.
            AbstractDomainClass.onProgressStop();
        }

    }
}
