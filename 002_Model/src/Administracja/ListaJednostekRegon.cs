/*
 * Keeps a list of REGON registry records (JednostkiRegon) and fills it from the REGON API. Each
 * public import method picks a set of units: JST units linked to RIO receivers, units with a
 * parent valid on a date, or Rb-Z report items of a year's period. It turns them into
 * PozycjaDoPobrania items and hands them to the private ImportApiRegon. That method logs in,
 * queries each REGON not yet refreshed today for its origin, inserts or updates the row, saves,
 * and reports progress through AbstractDomainClass. ProgressCanceled stops the loops, and Close
 * must be called to detach the static change-event handler attached in the constructor.
 */
using DBWrapper.ACL;
using Model.Administracja.ApiRegon;
using Model.Administracja.ApiRegon.Struktury;
using Model.Common;
using Model.EF;
using Velletec.Library.UserAccess.AclElements;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;

namespace Model.Administracja
{
    /// <summary>
    /// A read-and-delete list over JednostkiRegon whose rows are written by the import methods,
    /// each row tagged with an origin string from Pochodzenie.
    /// </summary>
    public class ListaJednostekRegon : Lista
    {
        #region Konstruktory
        /// <summary>
        /// Passes Administracja_JednostkaRegon.Czytanie and .Usuwanie to the base, with null in the
        /// other two positions.
        /// </summary>
        public ListaJednostekRegon() : base(null, Administracja_JednostkaRegon.Czytanie, null, Administracja_JednostkaRegon.Usuwanie)
        {
            // Subscribes to a static event, so the event keeps this list reachable until Close
            // removes the handler.
            JednostkaRegon.JednostkaRegonChanged += DatabaseChanged;
            // The wrapper must be set before PobierzDane, which reads it on the next line.
            this.dbWrapper = new DBWrapper.Administracja.DBJednostkaRegon();
            this.PobierzDane();
        }
        #endregion
        #region Dane

        #endregion
        #region Metody publiczne
        #region Implementacja
        /// <summary>
        /// Loads the table through the wrapper; OdswiezDane below does the same and is what the
        /// imports call after saving.
        /// </summary>
        public override void PobierzDane()
        {
            Tabela = dbWrapper.GetTable();
        }
        public override void OdswiezDane()
        {
            Tabela = dbWrapper.GetTable();
        }

        /// <summary>
        /// This list offers no element to add; rows come from the import methods.
        /// </summary>
        public override Element Dodaj()
        {
            return null;
        }

        /// <summary>
        /// Likewise no element to edit, whatever ID is passed.
        /// </summary>
        public override Element Edytuj(Guid ID)
        {
            return null;
        }
        /// <summary>
        /// The cast relies on the constructor having set dbWrapper to a DBJednostkaRegon.
        /// </summary>
        public override void Usun(Guid ID)
        {
            ((DBWrapper.Administracja.DBJednostkaRegon)dbWrapper).Usun(ID);
        }
        /// <summary>
        /// Detaches the handler added in the constructor; call once when the list is discarded.
        /// </summary>
        public override void Close()
        {
            JednostkaRegon.JednostkaRegonChanged -= DatabaseChanged;
        }
        #endregion
        #region Metody

        /// <summary>
        /// Imports for every RIO receiver in turn, ordered by WK, running a full ImportApiRegonJst2
        /// pass for each.
        /// </summary>
        public void ImportApiRegonJst(bool tylkoUzupelnienie = false)
        {
            // Only this entry point resets the cancel flag, so a cancel raised inside one
            // receiver's pass also ends this outer loop at the next check.
            ProgressCanceled = false;
            //pobierz listę odbiorców rodzaju RIO
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                // AsNoTracking is enough because the receivers are only read for their ConstID,
                // Nazwa and the count.
                var odbiorcyRIO = entities.Jednostki.AsNoTracking().Where(p => p.TypOdbiorcy.Kod == "RIO").OrderBy(p=>p.WK).ToList();
                if (odbiorcyRIO.Count == 0)
                {
                    // With no RIO receivers there is nothing to import, so the call fails instead
                    // of returning silently.
                    throw new Exception("Nie znaleziono żadnego odbiorcy");
                }
                int liczbaOdbiorcow=0;
                foreach (var odbiorcyRIOItem in odbiorcyRIO)
                {
                    // Checked between receivers; a cancel during the inner import breaks that loop
                    // and then returns here.
                    if (ProgressCanceled)
                    {
                        return;
                    }
                    //pomiń konto serwera centralnego
                    if (odbiorcyRIOItem.Nazwa == "Serwer Centralny BELTELIX")
                    {
                        // The receiver with this exact name is skipped and not counted in
                        // liczbaOdbiorcow.
                        continue;
                    }
                    // The label's denominator is the RIO count minus one for the skipped entry:
                    // with 5 RIO receivers and one skipped, the third processed shows "(3/4".
                    liczbaOdbiorcow++;
                    //importuj dane jednostek dla odbiorcy
                    ImportApiRegonJst2(odbiorcyRIOItem.ConstID,tylkoUzupelnienie, $"{odbiorcyRIOItem.Nazwa} ({liczbaOdbiorcow}/{odbiorcyRIO.Count-1}");
                }
            }
        }

        /// <summary>
        /// Imports for one RIO receiver chosen by its WK code; the code must belong to a receiver
        /// of type RIO.
        /// </summary>
        public void ImportApiRegonJst(string odbiorcaWk, bool tylkoUzupelnienie = false)
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                //pobierz wskazanego odbiorcę o rodzaju RIO
                var odbiorca = entities.Jednostki.AsNoTracking()
                    .Where(p => p.WK == odbiorcaWk)
                    .Where(p=>p.TypOdbiorcy.Kod=="RIO").FirstOrDefault();
                // A missing WK and a WK of a non-RIO receiver give the same exception.
                if (odbiorca == null)
                {
                    throw new Exception("Nie istnieje odbiorca RIO o wskazanym kodzie WK ("+odbiorcaWk+")");
                }
                // No progress label is passed, so the progress title shows empty parentheses.
                ImportApiRegonJst2(odbiorca.ConstID,tylkoUzupelnienie);
            }
        }
        public void ImportApiRegonJst(Guid odbiorcaConstId, bool tylkoUzupelnienie = false)
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                var listRegon=(from p in entities.Jednostki.AsNoTracking().Where(p => p.TypOdbiorcy.Kod == "JST")
                              join odb in entities.JednostkiOdbiorcy.Where(odb => odb.OdbiorcaConstID == odbiorcaConstId) on p.ConstID equals odb.JednostkaConstID
                              select p.Regon).ToList();
            }
        }
        /// <summary>
        /// Collects the JST units linked to the given receiver through JednostkiOdbiorcy and
        /// imports them with origin Jednostki.
        /// </summary>
        public void ImportApiRegonJst2(Guid odbiorcaConstId, bool tylkoUzupelnienie = false,string opisRIO="")
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                // The join keeps only JST units whose ConstID appears as JednostkaConstID for this
                // receiver; Regon, codes and name are copied for storage with the result.
                var listaDoPobrania = (from p in entities.Jednostki.AsNoTracking().Where(p=>p.TypOdbiorcy.Kod== "JST")
                               join odb in entities.JednostkiOdbiorcy.Where(odb => odb.OdbiorcaConstID == odbiorcaConstId) on p.ConstID equals odb.JednostkaConstID
                               select new PozycjaDoPobrania() {Regon=p.Regon,GUS=p.KodGUS,MSWIA=p.KodMSWiA,Nazwa=p.Nazwa}).ToList();
                ImportApiRegon(listaDoPobrania,Pochodzenie.Jednostki,tylkoUzupelnienie,opisRIO);
            }
        }

        /// <summary>
        /// Imports units that have a parent. With wszystkie true it takes all of them; otherwise
        /// only those valid on stanSlownika, which is then required.
        /// </summary>
        public void ImportApiRegonJo(DateTime? stanSlownika, bool tylkoUzupelnienie = false, bool wszystkie = false)
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                IQueryable<EF.Jednostka> Fp = entities.Jednostki.AsNoTracking().Where(p=>p.JednostkaNadrzednaID!=null);
                if (!wszystkie)
                {
                    if (!stanSlownika.HasValue)
                    {
                        throw new Exception("Nie określono daty stanu słownika!");
                    }
                    // A unit passes when DataOd is on or before the date and DataDo is on or after
                    // it or empty, so an open-ended unit started earlier always qualifies.
                    Fp = Fp.Where(p => p.DataOd <= stanSlownika.Value).Where(p => p.DataDo >= stanSlownika.Value || p.DataDo == null);
                }
                // The query runs here; the entity context stays open while ImportApiRegon opens
                // its own.
                var listaDoPobrania = Fp.Select(p=>new PozycjaDoPobrania() { Regon=p.Regon,GUS=p.KodGUS,MSWIA=p.KodMSWiA,Nazwa=p.Nazwa}).ToList();
                ImportApiRegon(listaDoPobrania,Pochodzenie.Jednostki, tylkoUzupelnienie);
            }
        }

        /// <summary>
        /// Resolves the year to the reporting period whose Okres code is "4" and delegates to the
        /// Guid overload.
        /// </summary>
        public void ImportApiRegonRbzJop(int rok, bool tylkoUzupelnienie = false)
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                // FirstOrDefault takes one period if several match; none found raises the
                // exception below.
                var okres = entities.OkresySprawozdawcze.AsNoTracking().Where(p => p.Rok == rok).Where(p => p.Okres.Kod == "4").FirstOrDefault();
                if (okres == null)
                {
                    throw new Exception($"Nie istnieje okres dla wskazanego roku ({rok})");
                }
                ImportApiRegonRbzJop(okres.ID, tylkoUzupelnienie);
            }
        }
        /// <summary>
        /// Takes Rb-Z items from reports of the period that carry a SymbolJopID; the JST overload
        /// takes those without one.
        /// </summary>
        public void ImportApiRegonRbzJop(Guid okresID, bool tylkoUzupelnienie = false)
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                // Nazwa is not set here, so rows saved from Rb-Z items get a null NazwaWgBestii.
                var listaDoPobrania = entities.PozycjeRbZjo.AsNoTracking()
                    .Where(p => p.Sprawozdanie.OkresSprawozdawczyID == okresID)
                    .Where(p => p.Sprawozdanie.SymbolJopID != null)
                    .Select(p=>new PozycjaDoPobrania() { Regon=p.Regon,GUS=p.Sprawozdanie.Jednostka.KodGUS,MSWIA=p.Sprawozdanie.Jednostka.KodMSWiA}).ToList();
                ImportApiRegon(listaDoPobrania,Pochodzenie.RbZ,tylkoUzupelnienie);
            }
        }

        /// <summary>
        /// Same period lookup as the JOP variant, leading to the reports without a SymbolJopID.
        /// </summary>
        public void ImportApiRegonRbzJst(int rok, bool tylkoUzupelnienie = false)
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                var okres = entities.OkresySprawozdawcze.AsNoTracking().Where(p => p.Rok == rok).Where(p => p.Okres.Kod == "4").FirstOrDefault();
                if (okres == null)
                {
                    throw new Exception($"Nie istnieje okres dla wskazanego roku ({rok})");
                }
                ImportApiRegonRbzJst(okres.ID, tylkoUzupelnienie);
            }
        }

        /// <summary>
        /// Imports Rb-Z items of reports with no SymbolJopID, stored under the same Rb-Z origin as
        /// the JOP items.
        /// </summary>
        public void ImportApiRegonRbzJst(Guid okresID, bool tylkoUzupelnienie = false)
        {
            using (Entities entities = new Entities(Entities.ConnectionString))
            {
                var listaDoPobrania = entities.PozycjeRbZjo.AsNoTracking()
                    .Where(p => p.Sprawozdanie.OkresSprawozdawczyID == okresID)
                    .Where(p => p.Sprawozdanie.SymbolJopID == null)
                    .Select(p=>new PozycjaDoPobrania() { Regon=p.Regon,GUS=p.Sprawozdanie.Jednostka.KodGUS,MSWIA=p.Sprawozdanie.Jednostka.KodMSWiA}).ToList();
                ImportApiRegon(listaDoPobrania, Pochodzenie.RbZ, tylkoUzupelnienie);
            }
        }

        /// <summary>
        /// Shared worker for all public imports. With uzupelnienie true, a REGON already stored for
        /// this origin is skipped whatever its date; otherwise only rows updated today are skipped.
        /// </summary>
        private void ImportApiRegon(List<PozycjaDoPobrania> listaDoPobrania,Pochodzenie pochodzenie,bool uzupelnienie=false, string opisRIO = "")
        {
            // Duplicates are removed using PozycjaDoPobrania's own equality before counting for
            // progress.
            listaDoPobrania= listaDoPobrania.Distinct().ToList();
            ApiRegonKlient klient = new ApiRegonKlient();
            bool czyZalogowano = false;
            bool czyZnaleziono;
            bool czyCokolwiekImportowano=false;
            try
            {
                // A failed first login shows a message and returns; finally then sees
                // czyZalogowano false and only stops progress.
                czyZalogowano = klient.Zaloguj();
                if (!czyZalogowano)
                {
                    this.ShowInfoMessage("Nie udało się połączyć z API REGON." + Environment.NewLine +
                        "Sprawdź czy dane konfiguracyjne połączenia są prawidłowe.");
                    return;
                }

                using (Entities entities = new Entities(Entities.ConnectionString))
                {
                    // First throws when no communication config row exists, which the catch turns
                    // into the error dialog; a null interval means no pause between requests.
                    var requestInterval = entities.KonfiguracjeKomunikacji.First().Regon_RequestInterval ?? 0;

                    // The origin description ("Jednostki" or "Rb-Z") is the value stored in and
                    // matched against the Pochodzenie column.
                    string pochodzenieStr = pochodzenie.GetDescription();

                    AbstractDomainClass.onProgressStart("Pobieranie danych z API REGON (" + opisRIO + ")", listaDoPobrania.Count, true, false, true, this);
                    int licznik = 0;

                    int countTotal = listaDoPobrania.Count;

                    // Progress is advanced before the cancel and skip checks, so skipped items
                    // still move the counter.
                    foreach (var pozycja in listaDoPobrania)
                    {
                        licznik++;

                        string progressText = $"{licznik}/{countTotal}     {pozycja.Regon}";
                        AbstractDomainClass.onProgressChanged(licznik, progressText);
                        if (ProgressCanceled)
                            break;
                        // Items without a REGON are skipped without calling the API.
                        if (pozycja.Regon == null)
                        {
                            continue;
                        }
                        if (uzupelnienie)
                        {
                            if (entities.JednostkiRegon.Any(p => p.Regon == pozycja.Regon && p.Pochodzenie== pochodzenieStr))
                            {
                                //pomijaj rekordy, które już istnieją
                                continue;
                            }
                        }

                        // Forces a garbage collection on every hundredth item of the list, counted
                        // including skipped ones.
                        if (licznik%100==0)
                        {
                            GC.Collect();
                        }

                        // A row for this REGON and origin updated today means it is already fresh,
                        // so no request is sent.
                        if (!entities.JednostkiRegon.Any(p => p.Regon == pozycja.Regon.Trim() && p.DataAktualizacji >= DateTime.Today && p.Pochodzenie == pochodzenieStr))
                        {
                            AbstractDomainClass.onProgressChanged(licznik, progressText + " (trwa komunikacja z API)");
                            // czyZnaleziono is filled by the client and stored with the row.
                            var jednostkaResponse = klient.PodajDaneOsobyPrawnej(pozycja.Regon.Trim(), out czyZnaleziono, true, false, true);
                            if (jednostkaResponse != null && jednostkaResponse.dane != null)
                            {
                                // The lookup uses the REGON returned by the API, not the one sent,
                                // together with the origin, so the same REGON can have one row per
                                // origin.
                                EF.JednostkaRegon zapisywanaJednostka = entities.JednostkiRegon.FirstOrDefault(p => p.Regon == jednostkaResponse.dane.Regon && p.Pochodzenie == pochodzenieStr);

                                if (zapisywanaJednostka != null)
                                {
                                    //edycja istniejącej jednostki
                                    zapisywanaJednostka.Copy(jednostkaResponse);
                                    // Bookkeeping fields are set after Copy so they are not left
                                    // as Copy wrote them.
                                    zapisywanaJednostka.CzyZnaleziono = czyZnaleziono;
                                    zapisywanaJednostka.DataAktualizacji = DateTime.Today;
                                    zapisywanaJednostka.KodGUS = pozycja.GUS;
                                    zapisywanaJednostka.KodMSWiA= pozycja.MSWIA;
                                    zapisywanaJednostka.NazwaWgBestii= pozycja.Nazwa;
                                }
                                else
                                {
                                    //dodawanie jednostki
                                    EF.JednostkaRegon nJednostka = new EF.JednostkaRegon(jednostkaResponse) { ID = Guid.NewGuid(), DataAktualizacji = DateTime.Today, CzyZnaleziono = czyZnaleziono ,Pochodzenie=pochodzenie.GetDescription(), KodGUS= pozycja.GUS, KodMSWiA= pozycja.MSWIA, NazwaWgBestii= pozycja.Nazwa };
                                    entities.JednostkiRegon.Add(nJednostka);
                                }
                                czyCokolwiekImportowano = true;
                                // Saving per item keeps earlier results when a later request
                                // throws and aborts the loop.
                                entities.SaveChanges();

                                // The configured pause applies only after a saved response; empty
                                // responses continue at once.
                                System.Threading.Thread.Sleep(requestInterval);
                            }

                            // After each queried REGON the session is closed and a fresh client
                            // session opened, whether or not data came back.
                            if (czyZalogowano)
                            {
                                klient.Wyloguj();
                                czyZalogowano = false;
                            }
                            klient.Inicjalizacja();
                            // If this login fails the flag stays false, so finally does not log
                            // out a session that is not open.
                            czyZalogowano = klient.Zaloguj();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole import; the dialog shows the message and the inner
                // exception's message when present.
                this.onDomainDialog("W trakcie importu danych z API REGON wystąpił błąd! " + Environment.NewLine +
                    " " + Environment.NewLine +
                    " " + ex.Message + " " + Environment.NewLine +
                    " " + ex.InnerException?.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                // Logs out only when the last login succeeded and was not already closed in the
                // loop.
                if (czyZalogowano)
                {
                    klient.Wyloguj();
                }
                // The list reloads only when at least one row was saved, even if the import ended
                // by error or cancel.
                if (czyCokolwiekImportowano)
                {
                    AbstractDomainClass.onProgressChanged("Odświeżanie danych");
                    OdswiezDane();
                }
                AbstractDomainClass.onProgressStop();
            }
        }

        /// <summary>
        /// Refreshes stored records for the given REGON numbers among current subordinate units,
        /// without an origin tag.
        /// </summary>
        private void ImportApiRegon(List<string> regony)
        {
            regony = regony.Distinct().ToList();
            ApiRegonKlient klient = new ApiRegonKlient();
            bool czyZalogowano = false;
            try
            {
                czyZalogowano = klient.Zaloguj();
                if (!czyZalogowano)
                {
                    this.ShowInfoMessage("Nie udało się połączyć z API REGON." + Environment.NewLine +
                        "Sprawdź czy dane konfiguracyjne połączenia są prawidłowe.");
                    return;
                }

                using (Entities entities = new Entities(Entities.ConnectionString))
                {
                    var requestInterval = entities.KonfiguracjeKomunikacji.First().Regon_RequestInterval ?? 0;

                    // Keeps units with a parent and no end date whose trimmed REGON has 9
                    // characters, is not all zeros and is in the requested list. The left join
                    // gives each its stored update date, or DateTime.MinValue when no row exists
                    // for that REGON in any origin.
                    var jednostkiPodlegle = from p in entities.Jednostki.AsNoTracking().Where(p => p.JednostkaNadrzednaID != null && p.DataDo == null)
                                            where !string.IsNullOrEmpty(p.Regon) && p.Regon.Trim().Length == 9 && p.Regon.Trim() != "000000000"
                                            where regony.Contains( p.Regon)
                                            join regonJST in entities.JednostkiRegon on p.Regon equals regonJST.Regon into gj
                                            from regonRegon in gj.DefaultIfEmpty()
                                            select new { Regon = p.Regon, Nazwa = p.Nazwa, DataAktualizacji = regonRegon != null ? regonRegon.DataAktualizacji : DateTime.MinValue };

                    // Only units not updated today are queried, oldest first, so never-imported
                    // ones (MinValue) come before stale ones.
                    var przyswietlaneJednostki = jednostkiPodlegle.Where(p => p.DataAktualizacji < DateTime.Today).OrderBy(p => p.DataAktualizacji).ThenBy(p=>p.Regon.Trim()).ToList();

                    AbstractDomainClass.onProgressStart("Pobieranie danych z API REGON", przyswietlaneJednostki.Count, true, false, true, this);
                    int licznik = 0;

                    int countTotal = przyswietlaneJednostki.Count;

                    foreach (var jednostkaPodlegla in przyswietlaneJednostki)
                    {
                        licznik++;

                        if (ProgressCanceled)
                            break;

                        if (licznik % 100 == 0)
                        {
                            GC.Collect();
                        }

                        var regon = !string.IsNullOrEmpty(jednostkaPodlegla.Regon) ? jednostkaPodlegla.Regon.Trim() : string.Empty;
                        // The name shown in progress is cut to at most 60 characters.
                        var nazwa = !string.IsNullOrEmpty(jednostkaPodlegla.Nazwa) ? jednostkaPodlegla.Nazwa.Substring(0, Math.Min(jednostkaPodlegla.Nazwa.Length, 60)) : string.Empty;
                        string progressText = $"{licznik}/{countTotal}     {regon} - {nazwa}";
                        AbstractDomainClass.onProgressChanged(licznik, progressText);

                        if (!string.IsNullOrEmpty(jednostkaPodlegla.Regon) && jednostkaPodlegla.Regon.Trim().Length == 9)
                        {
                            // Rechecked per item, so a REGON refreshed earlier in this run is
                            // skipped.
                            if (entities.JednostkiRegon.Any(p => p.Regon == jednostkaPodlegla.Regon.Trim() && p.DataAktualizacji >= DateTime.Today))
                            {
                                continue;
                            }

                            var jednostkaResponse = klient.PodajDaneOsobyPrawnej(jednostkaPodlegla.Regon.Trim(), false, false, true);
                            if (jednostkaResponse != null && jednostkaResponse.dane != null)
                            {
                                // Matches by REGON alone, ignoring Pochodzenie, so the first
                                // stored row of any origin is updated.
                                EF.JednostkaRegon zapisywanaJednostka = entities.JednostkiRegon.FirstOrDefault(p => p.Regon == jednostkaResponse.dane.Regon);
                                
                                if (zapisywanaJednostka != null)
                                {
                                    //edycja istniejącej jednostki
                                    zapisywanaJednostka.Copy(jednostkaResponse);
                                    zapisywanaJednostka.DataAktualizacji = DateTime.Today;
                                    zapisywanaJednostka.CzyZnaleziono = true;
                                }
                                else
                                {
                                    //dodawanie jednostki
                                    EF.JednostkaRegon nJednostka = new EF.JednostkaRegon(jednostkaResponse) { ID = Guid.NewGuid(), DataAktualizacji = DateTime.Today, CzyZnaleziono = true };
                                    entities.JednostkiRegon.Add(nJednostka);
                                }

                            }
                        }
                        // Saves and pauses after every item that reaches this point, including
                        // ones with no response.
                        entities.SaveChanges();

                        System.Threading.Thread.Sleep(requestInterval);
                    }
                    // Reloads the list once after the loop, also after a cancel; an exception
                    // skips it.
                    OdswiezDane();
                }
            }
            catch (Exception ex)
            {
                this.onDomainDialog("W trakcie importu danych z API REGON wystąpił błąd! " + Environment.NewLine +
                    " " + Environment.NewLine +
                    " " + ex.Message + " " + Environment.NewLine +
                    " " + ex.InnerException?.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                // Logs out only if the login succeeded; progress is stopped in every case.
                if (czyZalogowano)
                {
                    klient.Wyloguj();
                }
                AbstractDomainClass.onProgressStop();
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// The Description strings, not the numeric values, are written to and compared with the
        /// Pochodzenie column.
        /// </summary>
        enum Pochodzenie
        {
            [Description("Jednostki")]
            Jednostki = 0,
            [Description("Rb-Z")]
            RbZ = 1
        }
    }
}
