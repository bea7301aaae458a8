/*
 * Reads an organisational-unit XML export from a file and turns selected parts of it into
 * in-memory results: a licence record, the versions of a parent or subordinate unit keyed by
 * version number, a map of recipient IDs, or a list of account periods. Every public import method
 * follows the same path: set LogEvents, load the file through WczytajPlik, run the schema check,
 * then compare the file's schema version with WersjaSchematu, and only then read data. Failures
 * raised as XmlJednostkaOrganizacyjnaException end the call with null and are reported either to
 * the logger or through onDomainDialog. Any other exception is logged when logging is on and then
 * rethrown. LogEvents is instance state set at the start of each call, so the private helpers log
 * according to the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Model.Common;
using JednostkaOrganizacyjna = Model.Administracja.Xml.JednostkaOrganizacyjna;
using System.Xml.Schema;
using Model.Common.Altova;
using Model.EF;
using System.Xml;

namespace Model.Administracja.Xml
{
    /// <summary>
    /// Declares no fields of its own; LogEvents, Logger, WersjaSchematu, onDomainDialog and
    /// SprawdzZgodnoscZeSchematem are not declared in this class and are used as given.
    /// </summary>
    public class XmlJednostkaOrganizacyjnaImporter : XmlJednostkaOrganizacyjnaBase
    {
        /// <summary>
        /// Passes null as the unit list to the base; none of the import methods shown here read
        /// that list, so either constructor serves them.
        /// </summary>
        public XmlJednostkaOrganizacyjnaImporter() : base(null) { }
        public XmlJednostkaOrganizacyjnaImporter(ListaJednostekOrganizacyjnych listaJednostekOrganizacyjnych) : base(listaJednostekOrganizacyjnych) { }

        /// <summary>
        /// Returns the licence block of JednostkaMacierzysta as a LicencjaContainer, or null when
        /// loading, schema or version checks fail with XmlJednostkaOrganizacyjnaException.
        /// logEvents picks the reporting channel: true sends messages to Logger, while false shows
        /// domain errors through onDomainDialog and stays silent on success.
        /// </summary>
        public LicencjaContainer ImportujLicencje(string nazwaPliku, bool logEvents)
        {
            // Must be set before WczytajPlik and the version check run, because both read
            // LogEvents to decide whether to log their info messages.
            LogEvents = logEvents;
            try
            {
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument dokumentXML = new JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument();
                //sprawdzenie struktury XML
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 root = WczytajPlik(dokumentXML, nazwaPliku);
                //sprawdzenie poprawności w schemacie
                SprawdzZgodnoscZeSchematem(dokumentXML);
                //sprawdzenie zgodności wersji schematu
                SprawdzZgodnoscZWersjaSchematu(root);

                LicencjaContainer licencja = new LicencjaContainer();
                // ConstID must be text the Guid constructor accepts; a malformed value throws
                // FormatException, which is not the domain exception, so it is logged (if enabled)
                // and rethrown rather than turned into null.
                licencja.ConstId = new Guid(root.JednostkaMacierzysta.Licencja.ConstID.Value);
                licencja.Hash = root.JednostkaMacierzysta.Licencja.Hash.Value;
                licencja.Klucz = root.JednostkaMacierzysta.Licencja.Klucz.Value;
                licencja.Nazwa = root.JednostkaMacierzysta.Licencja.Nazwa.Value;
                licencja.Typ = root.JednostkaMacierzysta.Licencja.Typ.Value;
                if (LogEvents)
                {
                    // Success is logged only after every field has been copied, so a failed Guid
                    // conversion never leaves a success entry behind.
                    Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
                }
                return licencja;

            }
            catch (XmlJednostkaOrganizacyjnaException e)
            {
                // Expected validation failures are reported as the specific message first, then
                // the generic failure message, on whichever channel logEvents chose; the caller
                // gets null and must check for it.
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                else
                {
                    onDomainDialog(e.Message, DomainDialog.MessageType.error);
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                }
                return null;
            }
            catch (Exception e)
            {
                // Unexpected errors go only to the logger, never to the dialog, and throw;
                // rethrows them with their original stack trace.
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                throw;
            }
        }

        /// <summary>
        /// Returns every version of the parent unit's basic data, keyed and sorted ascending by
        /// Wersja. For example, entries with versions 3, 1, 2 come back ordered 1, 2, 3. Two
        /// entries with the same version make SortedList.Add throw ArgumentException, which is
        /// logged and rethrown instead of producing null.
        /// </summary>
        public SortedList<Int32, JednostkaContainer> ImportujJednostkeMacierzysta(string nazwaPliku, bool logEvents)
        {
            LogEvents = logEvents;
            try
            {
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument dokumentXML = new JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument();
                //sprawdzenie struktury XML
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 root = WczytajPlik(dokumentXML, nazwaPliku);
                //sprawdzenie poprawności w schemacie
                SprawdzZgodnoscZeSchematem(dokumentXML);
                //sprawdzenie zgodności wersji schematu
                SprawdzZgodnoscZWersjaSchematu(root);

                //wczytanie danych podstawowych (wszystkie wersje)
                SortedList<Int32, JednostkaContainer> dane = new SortedList<Int32, JednostkaContainer>();
                foreach (JednostkaOrganizacyjna.XmlDanePodstawoweJednostki xmlDanePodstawoweJednostki in root.JednostkaMacierzysta.DanePodstawowe_Kolekcja)
                {
                    JednostkaContainer jednostka = ImportujDanePodstawoweJednostki(xmlDanePodstawoweJednostki);
                    dane.Add(jednostka.Wersja, jednostka);
                }

                //wczytanie odbiorców jednostki
                SortedList<Guid, Guid> odbiorcyJednostki = new SortedList<Guid, Guid>();
                // Each recipient ID must be a valid GUID and unique, otherwise the Guid
                // constructor or SortedList.Add throws and the whole call fails.
                foreach (JednostkaOrganizacyjna.XmlOdbiorcaJednostki xmlOdbiorcaJednostki in root.OdbiorcyJednostki.OdbiorcaJednostki_Kolekcja)
                {
                    odbiorcyJednostki.Add(new Guid(xmlOdbiorcaJednostki.ID.Value),
                        new Guid(xmlOdbiorcaJednostki.Odbiorca_ConstID.Value));
                }

                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
                }
                return dane;
            }
            catch (XmlJednostkaOrganizacyjnaException e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                else
                {
                    onDomainDialog(e.Message, DomainDialog.MessageType.error);
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                }
                return null;
            }
            catch (Exception e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                throw;
            }
        }

        /// <summary>
        /// Returns a map from each recipient entry's ID to the recipient's ConstID, sorted by entry
        /// ID. The entry ID is the key, so several entries may point to the same recipient, but an
        /// ID may not repeat; a repeat throws ArgumentException from SortedList.Add, which is
        /// rethrown after logging.
        /// </summary>
        public SortedList<Guid, Guid> ImportujOdbiorcow(string nazwaPliku, bool logEvents)
        {
            LogEvents = logEvents;
            try
            {
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument dokumentXML = new JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument();
                //sprawdzenie struktury XML
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 root = WczytajPlik(dokumentXML, nazwaPliku);
                //sprawdzenie poprawności w schemacie
                SprawdzZgodnoscZeSchematem(dokumentXML);
                //sprawdzenie zgodności wersji schematu
                SprawdzZgodnoscZWersjaSchematu(root);

                //wczytanie odbiorców jednostki
                SortedList<Guid, Guid> odbiorcyJednostki = new SortedList<Guid, Guid>();
                foreach (JednostkaOrganizacyjna.XmlOdbiorcaJednostki xmlOdbiorcaJednostki in root.OdbiorcyJednostki.OdbiorcaJednostki_Kolekcja)
                {
                    odbiorcyJednostki.Add(new Guid(xmlOdbiorcaJednostki.ID.Value),
                        new Guid(xmlOdbiorcaJednostki.Odbiorca_ConstID.Value));
                }

                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
                }
                return odbiorcyJednostki;
            }
            catch (XmlJednostkaOrganizacyjnaException e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                else
                {
                    onDomainDialog(e.Message, DomainDialog.MessageType.error);
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                }
                return null;
            }
            catch (Exception e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                throw;
            }
        }

        /// <summary>
        /// Builds one OkresyRachunku entity per account period, in document order. RokOd and
        /// OkresOdID are always read, while RokDo and OkresDoID are copied only when present, so an
        /// open-ended period leaves them at the entity's default.
        /// </summary>
        public System.Collections.Generic.List<OkresyRachunku> ImportujOkresyRachunku(string nazwaPliku, bool logEvents)
        {
            LogEvents = logEvents;
            try
            {
                List<OkresyRachunku> okresyRachunku = new List<OkresyRachunku>();
                using (Model.EF.Entities mdl = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                {
                    JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument dokumentXML = new JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument();
                    //sprawdzenie struktury XML
                    JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 root = WczytajPlik(dokumentXML, nazwaPliku);
                    //sprawdzenie poprawności w schemacie
                    SprawdzZgodnoscZeSchematem(dokumentXML);
                    //sprawdzenie zgodności wersji schematu
                    SprawdzZgodnoscZWersjaSchematu(root);

                    foreach (JednostkaOrganizacyjna.XmlOkresRachunku xmlOkresRachunku in root.OkresyRachunku.OkresRachunku_Kolekcja)
                    {
                        // Convert.ToInt16 limits the year to the Int16 range (up to 32767); a
                        // larger value throws OverflowException, which is rethrown after logging.
                        OkresyRachunku okresRachunku = new OkresyRachunku()
                        {
                            ID = new Guid(xmlOkresRachunku.ID.Value),
                            RokOd = Convert.ToInt16(xmlOkresRachunku.RokOd.Value),
                            OkresOd_slo_ID = new Guid(xmlOkresRachunku.OkresOdID.Value)
                        };
                        // The _CzyIstnieje checks guard the optional end fields, so .Value is
                        // never read from an absent element.
                        if(xmlOkresRachunku.RokDo_CzyIstnieje())
                            okresRachunku.RokDo = Convert.ToInt16(xmlOkresRachunku.RokDo.Value);
                        if(xmlOkresRachunku.OkresDoID_CzyIstnieje())
                            okresRachunku.OkresDo_slo_ID = new Guid(xmlOkresRachunku.OkresDoID.Value);
                        okresyRachunku.Add(okresRachunku);
                    }
                }

                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
                }
                return okresyRachunku;
            }
            catch (XmlJednostkaOrganizacyjnaException e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                else
                {
                    onDomainDialog(e.Message, DomainDialog.MessageType.error);
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                }
                return null;
            }
            catch (Exception e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                throw;
            }
        }

        /// <summary>
        /// Performs the same load and checks as the parent-unit import, but takes versions from
        /// WersjeJednostkiPodleglej through ImportujListeWersjiJednostki. Both lists are therefore
        /// built by the same per-version mapping and follow the same sort and duplicate rules.
        /// </summary>
        public SortedList<Int32, JednostkaContainer> ImportujJednostkePodlegla(string nazwaPliku, bool logEvents)
        {
            LogEvents = logEvents;
            try
            {
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument dokumentXML = new JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument();
                //sprawdzenie struktury XML
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 root = WczytajPlik(dokumentXML, nazwaPliku);
                //sprawdzenie poprawności w schemacie
                SprawdzZgodnoscZeSchematem(dokumentXML);
                //sprawdzenie zgodności wersji schematu
                SprawdzZgodnoscZWersjaSchematu(root);

                //wczytanie danych podstawowych (wszystkie wersje)
                SortedList<Int32, JednostkaContainer> dane = ImportujListeWersjiJednostki(root.WersjeJednostkiPodleglej);
                
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
                }
                return dane;
            }
            catch (XmlJednostkaOrganizacyjnaException e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                else
                {
                    onDomainDialog(e.Message, DomainDialog.MessageType.error);
                    onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                }
                return null;
            }
            catch (Exception e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                    Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                throw;
            }
        }

        /// <summary>
        /// Copies one basic-data element into a JednostkaContainer field by field. ID, ConstID,
        /// Nazwa, Wersja, DataOd, Atrybut, Aktywna and ZamknietaSystemowo are read without a
        /// presence check and so are expected to exist. Every other field is guarded by its
        /// _CzyIstnieje check and becomes null when absent. Text IDs go through the Guid
        /// constructor, so one malformed value throws FormatException and aborts the whole import.
        /// </summary>
        private JednostkaContainer ImportujDanePodstawoweJednostki(JednostkaOrganizacyjna.XmlDanePodstawoweJednostki xmlDanePodstawoweJednostki)
        {
            JednostkaContainer jednostka = new JednostkaContainer();
            jednostka.ID = new Guid(xmlDanePodstawoweJednostki.ID.Value);
            jednostka.ConstID = new Guid(xmlDanePodstawoweJednostki.ConstID.Value);
            // Only the short name also treats an empty string as absent: "" gives null, while
            // "ABC" gives "ABC". For the other text fields, a present but empty element stays an
            // empty string.
            jednostka.NazwaSkr = xmlDanePodstawoweJednostki.NazwaSkrocona_CzyIstnieje() && xmlDanePodstawoweJednostki.NazwaSkrocona.Value.Length > 0 ? 
                xmlDanePodstawoweJednostki.NazwaSkrocona.Value : null;
            jednostka.Nazwa = xmlDanePodstawoweJednostki.Nazwa.Value;
            jednostka.WK = xmlDanePodstawoweJednostki.WK_CzyIstnieje() ? xmlDanePodstawoweJednostki.WK.Value : null;
            jednostka.PK = xmlDanePodstawoweJednostki.PK_CzyIstnieje() ? xmlDanePodstawoweJednostki.PK.Value : null;
            jednostka.GK = xmlDanePodstawoweJednostki.GK_CzyIstnieje() ? xmlDanePodstawoweJednostki.GK.Value : null;
            jednostka.GT = xmlDanePodstawoweJednostki.GT_CzyIstnieje() ? xmlDanePodstawoweJednostki.GT.Value : null;
            jednostka.PT = xmlDanePodstawoweJednostki.PT_CzyIstnieje() ? xmlDanePodstawoweJednostki.PT.Value : null;
            // The (Guid?)null cast gives both branches of the conditional the common type Guid?,
            // so an absent ID is stored as null.
            jednostka.TypID = xmlDanePodstawoweJednostki.TypID_CzyIstnieje() ? new Guid(xmlDanePodstawoweJednostki.TypID.Value) : (Guid?)null;
            jednostka.PodtypID = xmlDanePodstawoweJednostki.PodtypID_CzyIstnieje() ? new Guid(xmlDanePodstawoweJednostki.PodtypID.Value) : (Guid?)null;
            jednostka.KodGUS = xmlDanePodstawoweJednostki.KodGUS_CzyIstnieje() ? xmlDanePodstawoweJednostki.KodGUS.Value : null;
            jednostka.KodMSWiA = xmlDanePodstawoweJednostki.KodMSWiA_CzyIstnieje() ? xmlDanePodstawoweJednostki.KodMSWiA.Value : null;
            jednostka.Regon = xmlDanePodstawoweJednostki.Regon_CzyIstnieje() ? xmlDanePodstawoweJednostki.Regon.Value : null;
            jednostka.NIP = xmlDanePodstawoweJednostki.NIP_CzyIstnieje() ? xmlDanePodstawoweJednostki.NIP.Value : null;
            // Wersja becomes the key in the callers' SortedList, so it must be unique within one
            // list.
            jednostka.Wersja = xmlDanePodstawoweJednostki.Wersja.Value;
            // DataOd is required because DateValue().Value is taken unguarded, while DataDo and
            // DataLikwidacji stay null when missing.
            jednostka.DataOd = xmlDanePodstawoweJednostki.DataOd.DateValue().Value;
            jednostka.DataDo = xmlDanePodstawoweJednostki.DataDo_CzyIstnieje() ? xmlDanePodstawoweJednostki.DataDo.DateValue().Value : (DateTime?)null;
            jednostka.Atrybut = xmlDanePodstawoweJednostki.Atrybut.Value;
            jednostka.AdresNazwa = xmlDanePodstawoweJednostki.AdresNazwa_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresNazwa.Value : null;
            jednostka.AdresMiejscowosc = xmlDanePodstawoweJednostki.AdresMiejscowosc_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresMiejscowosc.Value : null;
            jednostka.AdresKodPocztowy = xmlDanePodstawoweJednostki.AdresKodPocztowy_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresKodPocztowy.Value : null;
            jednostka.AdresUlica = xmlDanePodstawoweJednostki.AdresUlica_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresUlica.Value : null;
            jednostka.AdresTelefon = xmlDanePodstawoweJednostki.AdresTelefon_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresTelefon.Value : null;
            jednostka.AdresFax = xmlDanePodstawoweJednostki.AdresFax_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresFax.Value : null;
            jednostka.AdresEmail = xmlDanePodstawoweJednostki.AdresEmail_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresEmail.Value : null;
            jednostka.OsobaKontaktowa = xmlDanePodstawoweJednostki.OsobaKontaktowa_CzyIstnieje() ? xmlDanePodstawoweJednostki.OsobaKontaktowa.Value : null;
            jednostka.TelefonOsobyKontaktowej = xmlDanePodstawoweJednostki.TelefonOsobyKontaktowej_CzyIstnieje() ? xmlDanePodstawoweJednostki.TelefonOsobyKontaktowej.Value : null;
            jednostka.PrzewodniczacyRady = xmlDanePodstawoweJednostki.PrzewodniczacyRady_CzyIstnieje() ? xmlDanePodstawoweJednostki.PrzewodniczacyRady.Value : null;
            jednostka.PrzewodniczacyZarzadu = xmlDanePodstawoweJednostki.PrzewodniczacyZarzadu_CzyIstnieje() ? xmlDanePodstawoweJednostki.PrzewodniczacyZarzadu.Value : null;
            jednostka.Skarbnik = xmlDanePodstawoweJednostki.Skarbnik_CzyIstnieje() ? xmlDanePodstawoweJednostki.Skarbnik.Value : null;
            jednostka.Kierownik = xmlDanePodstawoweJednostki.Kierownik_CzyIstnieje() ? xmlDanePodstawoweJednostki.Kierownik.Value : null;
            jednostka.PoprzedniaWersjaID = xmlDanePodstawoweJednostki.PoprzedniaWersjaID_CzyIstnieje() ? (Guid?)new Guid(xmlDanePodstawoweJednostki.PoprzedniaWersjaID.Value) : null;
            jednostka.DzialID = xmlDanePodstawoweJednostki.DzialID_CzyIstnieje() ? new Guid(xmlDanePodstawoweJednostki.DzialID.Value) : (Guid?)null;
            jednostka.RozdzialID = xmlDanePodstawoweJednostki.RozdzialID_CzyIstnieje() ? new Guid(xmlDanePodstawoweJednostki.RozdzialID.Value) : (Guid?)null;
            jednostka.TypOdbiorcyID = xmlDanePodstawoweJednostki.TypOdbiorcyID_CzyIstnieje() ? new Guid(xmlDanePodstawoweJednostki.TypOdbiorcyID.Value) : (Guid?)null;
            jednostka.JednostkaNadrzednaConstID = xmlDanePodstawoweJednostki.JednostkaNadrzednaConstID_CzyIstnieje() ? new Guid(xmlDanePodstawoweJednostki.JednostkaNadrzednaConstID.Value) : (Guid?)null;
            jednostka.NumerRachunku = xmlDanePodstawoweJednostki.NumerRachunku_CzyIstnieje() ? xmlDanePodstawoweJednostki.NumerRachunku.Value : null;
            jednostka.Bank = xmlDanePodstawoweJednostki.Bank_CzyIstnieje() ? xmlDanePodstawoweJednostki.Bank.Value : null;
            jednostka.NazwaRachunku = xmlDanePodstawoweJednostki.NazwaRachunku_CzyIstnieje() ? xmlDanePodstawoweJednostki.NazwaRachunku.Value : null;
            jednostka.CzescBudzetowa = xmlDanePodstawoweJednostki.CzescBudzetowa_CzyIstnieje() ? xmlDanePodstawoweJednostki.CzescBudzetowa.Value : null;
            jednostka.OrganWykonawczyID = xmlDanePodstawoweJednostki.OrganWykonawczyID_CzyIstnieje() ? new Guid(xmlDanePodstawoweJednostki.OrganWykonawczyID.Value) : (Guid?)null;
            jednostka.Aktywna = xmlDanePodstawoweJednostki.Aktywna.Value;
            // Assigned only when present and with no else branch, so an absent PodlegaLikwidacji
            // leaves the container's value as it was after construction.
            if (xmlDanePodstawoweJednostki.PodlegaLikwidacji_CzyIstnieje())
                jednostka.PodlegaLikwidacji = xmlDanePodstawoweJednostki.PodlegaLikwidacji.Value;
            jednostka.DataLikwidacji = xmlDanePodstawoweJednostki.DataLikwidacji_CzyIstnieje() ? xmlDanePodstawoweJednostki.DataLikwidacji.DateValue().Value : (DateTime?)null;
            jednostka.AdresNazwaOdbiorca = xmlDanePodstawoweJednostki.AdresNazwaOdbiorca_CzyIstnieje() ? xmlDanePodstawoweJednostki.AdresNazwaOdbiorca.Value : null;
            jednostka.ZamknietaSystemowo = xmlDanePodstawoweJednostki.ZamknietaSystemowo.Value;
            return jednostka;
        }

        /// <summary>
        /// Maps each JednostkaPodlegla entry through ImportujDanePodstawoweJednostki and indexes
        /// the result by version, the same way the parent-unit import does inline. An empty
        /// collection yields an empty list, not null.
        /// </summary>
        private SortedList<Int32, JednostkaContainer> ImportujListeWersjiJednostki(JednostkaOrganizacyjna.XmlWersjeJednostkiPodleglej xmlWersjeJednostkiPodleglej)
        {
            SortedList<Int32, JednostkaContainer> listaJednostek = new SortedList<Int32, JednostkaContainer>();
            foreach (JednostkaOrganizacyjna.XmlDanePodstawoweJednostki xmlDanePodstawoweJednostki in xmlWersjeJednostkiPodleglej.JednostkaPodlegla_Kolekcja)
            {
                JednostkaContainer jednostka = ImportujDanePodstawoweJednostki(xmlDanePodstawoweJednostki);
                listaJednostek.Add(jednostka.Wersja, jednostka);
            }
            return listaJednostek;
        }

        #region Metody prywatne

        /// <summary>
        /// Loads the file through the document object passed in and wraps the loaded root in the
        /// typed root object. Callers then hand that same document to the schema check. An
        /// XmlException is logged with its original text when logging is on and replaced by a
        /// domain exception with a fixed message, so the public method returns null instead of
        /// throwing. Any other exception passes through unchanged.
        /// </summary>
        private JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 WczytajPlik(JednostkaOrganizacyjna.XmlJednostkaOrganizacyjnaDokument dokumentXML, string nazwaPliku)
        {
            try
            {
                JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 root = new JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2(dokumentXML.Load(nazwaPliku));
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.info, "Plik posiada prawidłową strukturę XML.");
                }
                return root;
            }
            catch (System.Xml.XmlException e)
            {
                if (LogEvents)
                {
                    Logger.LogEvent(LogEventType.criticalError, e.Message);
                }
                throw new XmlJednostkaOrganizacyjnaException("Plik nie posiada prawidłowej struktury XML.");
            }
        }

        /// <summary>
        /// Requires the file's Wersja to equal WersjaSchematu exactly; any difference throws a
        /// domain exception naming both values, file first and program second, which the public
        /// methods turn into a null result. A matching version is logged at info level when logging
        /// is on.
        /// </summary>
        private void SprawdzZgodnoscZWersjaSchematu(JednostkaOrganizacyjna.XmlJednostkaOrganizacyjna2 root)
        {
            if (root.Wersja.Value != WersjaSchematu)
            {
                throw new XmlJednostkaOrganizacyjnaException(String.Format("Występuje niezgodność wersji schematu (plik: {0}, program: {1}).", root.Wersja.Value, WersjaSchematu));
            }
            if (LogEvents)
            {
                Logger.LogEvent(LogEventType.info, String.Format("Wersja schematu zgodna ({0}).", WersjaSchematu));
            } 
        }

        #endregion
    }
}
