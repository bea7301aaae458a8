/*
 * Keeps the list of organisational units and the actions a user can run on it. `pobierzDane` loads
 * the unit table (`Tabela`) and a history table (`ChildDataTable`), appends two marker rows, and
 * links the two tables in a new DataSet through the relation "historiaJednostek". `OdswiezDane`
 * later refills both tables in place through that relation, so `PobierzDane` must run first.
 * Deleting, restoring and editing a unit go through checks and questions raised with
 * `onDomainDialog`; a unit that needs further editing is returned to the caller with a flag set. A
 * batch job reads REGON numbers from the newest sent Rb-Z report, asks the REGON API about each
 * one, and then updates the matching unit or inserts a new one. The constructor subscribes to the
 * static `JednostkaOrganizacyjna.DatabaseChanged` event, and `Close` is the only place that
 * unsubscribes.
 */
using DBWrapper;
using Model.Common;
using Model.Komunikacja;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SubSystemFactory = Model.Common.SubSystemFactory;

using Model.Administracja.ApiRegon;
using DBWrapper.Administracja;
using Model.Administracja.Xml;
using Model.Administracja.ApiRegon.Struktury;
using System.Threading;

namespace Model.Administracja
{
	public class ListaJednostekOrganizacyjnych : Lista
	{
        /// <summary>
        /// Used as both the ID and the ConstID of the second marker row. `UsunJednostke`,
        /// `PrzywrocJednostke`, `Edytuj` and `EksportXML` return early when given this value, as
        /// they do for `Guid.Empty`.
        /// </summary>
        public const string ZAMKNIETE_SYSTEMOWO_ID = "00000000-0000-0000-0000-000000000002";

        /// <summary>
        /// Backing field for `Kreatory`, which creates it on first read.
        /// </summary>
        private KoleckcjaKreatorow _kreatory;
        /// <summary>
        /// Created by each REGON run once its report and positions have been read. It stays null if
        /// a run fails before that point, which is why the catch block logs through `?.`.
        /// </summary>
        private Logger _logger;

        /// <summary>
        /// The order of steps matters here: `dbWrapper` must be set before `PobierzDane`, because
        /// `pobierzDane` calls `dbWrapper.GetExtendedTable`. The restore wizard needs the edit
        /// verb. The REGON wizard is registered only under a JST licence and needs the add verb.
        /// </summary>
        public ListaJednostekOrganizacyjnych() : base(DBWrapper.ACL.Administracja_Jednostka.Domain)
		{
			NazwaListy = "Lista jednostek";

			// The event is static, so this instance keeps receiving notifications, and stays
			// referenced by the event, until `Close` removes the handler.
			JednostkaOrganizacyjna.DatabaseChanged += DatabaseChanged;
            dbWrapper = new DBJednostkaOrganizacyjna();

            PobierzDane();
            Kreatory.Add(new Model.Administracja.Kreatory.PrzywrocJednostkeKreator(this) { Uprawnienie = EdytowanieVerb });

            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
            {
                Kreatory.Add(new Model.Administracja.Kreatory.UaktualnijJednostkiNaPodstawieRbZCzesciFAPIRegon(this) { Uprawnienie = DodawanieVerb });
            }
        }

        /// <summary>
        /// Zbior danych podrzednych (obecnie historia jednostki)
        /// </summary>
		public DataTable ChildDataTable { get; private set; }

		/// <summary>
		/// Returns a row only when exactly one GUID is selected and `Tabela` has a primary key. The
		/// main table is searched first. If nothing is found there, the history table is searched,
		/// so a selected older version resolves to its history row. With zero or several selections
		/// the result is null.
		/// </summary>
		public override DataRow SelectedRow
		{
			get
			{
				if(SelectedRowsGuid.Length == 1 && Tabela.PrimaryKey.Length > 0)
				{
					if(Tabela.Rows.Find(SelectedRowsGuid[0]) != null)
                    {
                        return Tabela.Rows.Find(SelectedRowsGuid[0]);
                    }
					else
                    {
                        return ChildDataTable.Rows.Find(SelectedRowsGuid[0]);
                    }
				}

				return null;
			}
		}

        /// <summary>
        /// Same licence test the constructor uses before registering the REGON wizard.
        /// </summary>
        public bool CzyDostepneKreatory
        {
            get
            {
                return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST;
            }
        }

        #region Kreatory
        /// <summary>
        /// Lazily created. Assigning null through the setter makes the next read start again with a
        /// new, empty collection.
        /// </summary>
        public Model.Common.KoleckcjaKreatorow Kreatory
        {
            get
            {
                if (_kreatory == null)
                {
                    _kreatory = new KoleckcjaKreatorow();
                }
                return _kreatory;
            }
            set
            {
                _kreatory = value;
            }
        }

        /// <summary>
        /// Runs the REGON update job. It checks that adding is allowed, logs in to the API, and
        /// takes the positions of the newest sent Rb-Z report. For each position it queries the API
        /// and then updates the unit valid on the reference date, or inserts a new one. At the end
        /// it logs counts and, when something changed, refreshes the lists. The `finally` block
        /// runs on every exit path, including the early returns.
        /// </summary>
        public void UaktualnijJednostkiNaPodstawieRbZCzesciFAPIRegon()
        {
            string msg = string.Empty;

            // The loop below compares every REGON with the office REGON, so a JST licence without
            // that number stops here with an error dialog.
            if (!CzyMoznaDodac(out msg))
            {
                onDomainDialog(msg, Model.Common.DomainDialog.MessageType.error);
                return;
            }
            var listaPozycjiDoPobrania = new List<PozycjaDoPobraniaRbZJO>();
            var ApiRegon = new ApiRegonKlient();

            // True while an API session is open. Both the per-item relogin and the `finally` block
            // read it to decide whether to log out.
            var logout = false;
            var czyRegonFAJakoBazaDanych = false;
            var czyHasError = false;
            var czyUaktualniono = false;

            // Used only when a new unit is inserted, to create its receiver link.
            DBJednostkaOdbiorca dBJednostkaOdbiorca = new DBJednostkaOdbiorca();
            try
            {
                logout = ApiRegon.Zaloguj();

                // A failed login sets `czyHasError` and returns. The `finally` block then skips
                // logout and the closing information message, but it still stops progress.
                if (!logout)
                {
                    ShowInfoMessage("Nie udało się połączyć z API REGON." + Environment.NewLine + "Sprawdź czy dane konfiguracyjne połączenia są prawidłowe.");
                    czyHasError = true;
                    return;
                }

                // Reference date: an existing unit is updated only if the version found covers
                // this date. The same date is also the earliest possible start date of an inserted
                // unit.
                var stanNa = new DateTime(2023, 1, 1);

                #region pobierz liste pozycji do pobrania
                using (var entities = new EF.Entities(EF.Entities.ConnectionString))
                {
                    // Picks a single report. It must be of type Rb-Z, have no `SymbolJopID`, have
                    // status "Wyslane" and have at least one position. Among those it takes the
                    // latest `DataSprawozdania`, then the highest `Wersja`. Example: two such
                    // reports on the same date with versions 1 and 2, so version 2 is used.
                    var sprawozdzeniRbZ = entities.Sprawozdania
                        .AsNoTracking()
                        .Where(p => p.TypSprawozdania.Kod == "Rb-Z")
                        .Where(p => p.SymbolJopID == null)
                        .Where(p => p.Status.Kod == "Wyslane")
                        .Where(p => p.PozycjeRbZjo.Any())
                        .OrderByDescending(p => p.DataSprawozdania)
                        .ThenByDescending(p => p.Wersja)
                        .FirstOrDefault();

                    // With no matching report the run ends with an error dialog. `czyHasError`
                    // also suppresses the final completion message.
                    if (sprawozdzeniRbZ == null)
                    {
                        onDomainDialog("Nie znaleziono sprawodzania Rb-Z o statusie 'Wysłane'", DomainDialog.MessageType.error);
                        czyHasError = true;
                        return;
                    }

                    // Only REGON and Lp are projected, in Lp order. These positions drive the
                    // whole loop below.
                    var temp = entities.PozycjeRbZjo
                        .AsNoTracking()
                        .Where(p => p.Sprawozdanie.ID == sprawozdzeniRbZ.ID)
                        .Where(p => p.Sprawozdanie.SymbolJopID == null)
                        .OrderBy(o => o.Lp)
                        .Select(
                            p => new PozycjaDoPobraniaRbZJO
                            {
                                Regon = p.Regon,
                                Lp = p.Lp,
                            }).ToList();
                    listaPozycjiDoPobrania.AddRange(temp);
                }
                #endregion

                using (var entities = new EF.Entities(EF.Entities.ConnectionString))
                {
                    // Pause between API calls, in milliseconds; a null setting means no pause.
                    // `First()` throws when no configuration row exists, and the catch block
                    // reports that.
                    var czasOczekiwaniaMS = entities.KonfiguracjeKomunikacji.First().Regon_RequestInterval ?? 0;

                    _logger = new Logger();
                    // Hands the new logger to whoever listens for raised objects, so the log can
                    // be shown while the job runs.
                    OnObiektWystrzelony(_logger);

                    // Progress maximum is the full position count. `index` grows before any skip,
                    // so skipped positions still advance the bar.
                    onProgressStart("Pobieranie danych z API REGON ", listaPozycjiDoPobrania.Count);
                    var index = 0;
                    int addCount = 0;
                    int updateCount = 0;
                    foreach (var item in listaPozycjiDoPobrania)
                    {
                        #region pogram
                        index++;
                        // Position with Lp "1" is skipped. This `continue`, like the later ones,
                        // also skips the logout/login step at the bottom of the loop.
                        if (item.Lp == "1") continue;
                        var logMsg = $"Lp:'{item.Lp}' Regon:'{item.Regon.Trim()}'";
                        onProgressChanged(index, logMsg);

                        // Cancellation is checked once per position, after the progress update.
                        // Breaking out still writes the summary and counts below.
                        if (ProgressCanceled)
                        {
                            _logger.LogEvent(LogEventType.warning, "Proces przerwano.");
                            break;
                        }

                        if (item != null)
                        {
                            // Forces a garbage collection on every hundredth position.
                            if (index % 100 == 0) { GC.Collect(); }

                            onProgressChanged(index, $"{logMsg} (trwa komunikacja z API)");

                            _logger.LogEvent(LogEventType.info, $"Wyszukiwanie w API REGON jednostki o numerze REGON:'{item.Regon.Trim()}'");
                            // The office's own REGON is never processed. An empty trimmed REGON is
                            // excluded from this test and goes on to the API call.
                            if (item.Regon.Trim() != string.Empty && item.Regon.Trim() == Licencja.Instance.RegonUrzedu.Trim())
                            {
                                _logger.LogEvent(LogEventType.warning, $"Wykryto numer REGONU URZĘDU.");
                                continue;
                            }

                            var jednostkaResponse = ApiRegon.PodajDaneOsobyPrawnej(item.Regon.Trim(), out czyRegonFAJakoBazaDanych, onlyActive: true);
                            // A null response or missing data adds nothing but the search log
                            // line. The position then reaches the relogin step.
                            if (jednostkaResponse != null && jednostkaResponse.dane != null)
                            {
                                _logger.LogEvent(LogEventType.success, $"Znaleziono w API REGON jednostkę:'{jednostkaResponse.dane.Nazwa}' (forma finansowania:'{jednostkaResponse.dane.FormaFinansowania}')");

                                using (var entities2 = new EF.Entities(EF.Entities.ConnectionString))
                                {
                                    //pobierz jst
                                    var jednostka = entities2.Jednostki
                                        .Where(p => p.Regon == jednostkaResponse.dane.Regon && (p.DataOd <= stanNa && (p.DataDo == null || p.DataDo >= stanNa)))
                                        .FirstOrDefault();

                                    if (jednostka != null)
                                    {
                                        // Units of type JOP and units with no parent are left
                                        // unchanged and are not counted. The `continue` also skips
                                        // the pause after the request.
                                        if (jednostka.Typ.Kod == "JOP" || jednostka.JednostkaNadrzednaID == null)
                                        {
                                            _logger.LogEvent(LogEventType.warning, $"Jednostka tego typu nie może zostać uaktualniona.");
                                            continue;
                                        }

                                        // The short name is filled only when it is empty: the API
                                        // short name if non-empty, else the full name. A short
                                        // name that is already set is kept.
                                        if (jednostka.NazwaSkr == null || jednostka.NazwaSkr == "") { jednostka.NazwaSkr = jednostkaResponse.dane.NazwaSkrocona != "" ? jednostkaResponse.dane.NazwaSkrocona : jednostkaResponse.dane.Nazwa; }

                                        jednostka.Nazwa = jednostkaResponse.dane.Nazwa;
                                        jednostka.NIP = jednostkaResponse.dane.Nip;
                                        jednostka.AdrNazwa = jednostkaResponse.dane.Nazwa;
                                        jednostka.AdrMiejscowosc = jednostkaResponse.dane.Miejscowosc;
                                        // Example: "01234" is parsed to 1234 and formatted as
                                        // "01-234"; "12345" becomes "12-345". A non-numeric code
                                        // throws. That exception aborts the whole run, but earlier
                                        // saves are kept.
                                        jednostka.AdrKodPocztowy = string.Format("{0:00-000}", int.Parse(jednostkaResponse.dane.KodPocztowy));
                                        jednostka.AdrMiejscowosc = jednostkaResponse.dane.Miejscowosc;
                                        // Example: street "Lipowa", number "5", flat "2" gives
                                        // "Lipowa 5/2". An empty flat number gives "Lipowa 5".
                                        jednostka.AdrUlica = jednostkaResponse.dane.Ulica
                                            + " " + jednostkaResponse.dane.NumerNieruchomosci
                                            + (jednostkaResponse.dane.NumerLokalu == "" ? "" : "/" + jednostkaResponse.dane.NumerLokalu);
                                        jednostka.AdrTelefon = jednostkaResponse.dane.NumerTelefonu;
                                        jednostka.AdrFax = jednostkaResponse.dane.NumerFaksu;
                                        jednostka.AdrEmail = jednostkaResponse.dane.AdresEmail;
                                        jednostka.APIRegon = true;

                                        // Saved once per unit, so updates made before a later
                                        // failure stay in the database.
                                        entities2.SaveChanges();

                                        _logger.LogEvent(LogEventType.info, $"Uaktualniono jednostkę organizacyjną o numerze REGON:'{item.Regon.Trim()}', nazwie:'{jednostkaResponse.dane.Nazwa}'");
                                        updateCount++;
                                    }
                                    else
                                    {
                                        //dodaj nowa jst
                                        var jstONowyGuid = Guid.NewGuid();
                                        // Parent of the new unit: the licence's JST. Its
                                        // territorial codes, GUS code and MSWiA code are copied
                                        // into the new row.
                                        var typNowyJOP = new Jednostka(Licencja.Instance.JstID);

                                        var typJednostkaBudzetowaModGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB");
                                        var typZakladBudzetowyModGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB");
                                        // Only the exact financing form "SAMORZĄDOWY ZAKŁAD
                                        // BUDŻETOWY" gives type ZB; every other value gives JB.
                                        var typJST = jednostkaResponse.dane.FormaFinansowania == "SAMORZĄDOWY ZAKŁAD BUDŻETOWY" ? typZakladBudzetowyModGuid: typJednostkaBudzetowaModGuid;
                                        var typOdbiorcyJOGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JO");

                                        var dataDo = new DateTime(2023, 1, 1);
                                        // Start date is the later of the reference date and the
                                        // API start of activity. A unit that started earlier
                                        // starts on the reference date; one that started later
                                        // starts on its own date. A null start date throws at
                                        // `.Value`.
                                        var dataOd = new DateTime[] { dataDo, jednostkaResponse.dane.DataRozpoczeciaDzialalnosci.Value }.Max();

                                        // The new unit gets one fresh GUID as both ID and ConstID,
                                        // version 0 and an open end date. It is marked active,
                                        // sourced from the API and not closed by the system. An
                                        // empty MSWiA code is stored as null.
                                        var zalozonaRow = new JednostkaContainer() { ID = jstONowyGuid, ConstID = jstONowyGuid, NazwaSkr = jednostkaResponse.dane.NazwaSkrocona != "" ? jednostkaResponse.dane.NazwaSkrocona : jednostkaResponse.dane.Nazwa, Nazwa = jednostkaResponse.dane.Nazwa, 
                                            WK = typNowyJOP.WK, PK = typNowyJOP.PK, GK = typNowyJOP.GK, GT = typNowyJOP.GT, PT = typNowyJOP.PT, TypID = typJST, KodGUS = typNowyJOP.KodGus, KodMSWiA = typNowyJOP.KodMSWiA != "" ? typNowyJOP.KodMSWiA : null, 
                                            Regon = item.Regon, NIP = jednostkaResponse.dane.Nip, Wersja = 0, DataOd = dataOd, DataDo = null, Atrybut = 28,
                                            AdresNazwa = jednostkaResponse.dane.Nazwa, AdresMiejscowosc = jednostkaResponse.dane.Miejscowosc, AdresKodPocztowy = string.Format("{0:00-000}", int.Parse(jednostkaResponse.dane.KodPocztowy)),
                                            AdresUlica = jednostkaResponse.dane.Ulica + " " + jednostkaResponse.dane.NumerNieruchomosci + (jednostkaResponse.dane.NumerLokalu == "" ? "" : "/" + jednostkaResponse.dane.NumerLokalu),
                                            AdresTelefon = jednostkaResponse.dane.NumerTelefonu, AdresFax = jednostkaResponse.dane.NumerFaksu, AdresEmail = jednostkaResponse.dane.AdresEmail,
                                            TypOdbiorcyID = typOdbiorcyJOGuid, JednostkaNadrzednaConstID = typNowyJOP.ConstID, Aktywna = true, API_Regon = true, ZamknietaSystemowo = false
                                        };
                                        // `PodlegaLikwidacji` is set to false only for type ZB;
                                        // for JB it keeps the container's default.
                                        if (typJST == typZakladBudzetowyModGuid)
                                        {
                                            zalozonaRow.PodlegaLikwidacji = false;
                                        }


                                        // Order of steps: the unit is stored first, then linked as
                                        // a receiver to the licence unit, then the "Wszystkie
                                        // jednostki" role inherits access to the new ConstID.
                                        JednostkaOrganizacyjna.DodajDoBazy(zalozonaRow);
                                        dBJednostkaOdbiorca.Tymczasowy_JST_JO(zalozonaRow.ConstID, Licencja.Instance.ConstID);
                                        DBWrapper.ACL.Manager.Acl.Roles["Wszystkie jednostki"].SetInheritedPrivilege(DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, Velletec.Library.UserAccess.AclPrivilege.Allow, zalozonaRow.ConstID);

                                        _logger.LogEvent(LogEventType.info, $"Dodano jednostkę organizacyjną o numerze REGON:'{item.Regon.Trim()}', nazwie:'{jednostkaResponse.dane.Nazwa}'");
                                        addCount++;
                                    }
                                }
                                
                                // Runs only after a found unit has been updated or inserted.
                                // Positions with no API data go on without pausing.
                                Thread.Sleep(czasOczekiwaniaMS);
                            }
                        }

                        // Every position that reaches this point ends its session, reinitialises
                        // the client and logs in again. `logout` then reflects the result of that
                        // new login.
                        if (logout)
                        {
                            ApiRegon.Wyloguj();
                            logout = false;
                        }

                        ApiRegon.Inicjalizacja();
                        logout = ApiRegon.Zaloguj();
                        #endregion
                    }
                    // Summary lines are written after a normal end and after a cancellation alike.
                    _logger.LogEvent(LogEventType.success, $"Proces zakończono.");
                    _logger.LogEvent(LogEventType.info, $"Dodano: {addCount}");
                    _logger.LogEvent(LogEventType.info, $"Zaktualizowano: {updateCount}");

                    // A refresh in `finally` happens only when at least one unit was inserted or
                    // updated.
                    if (addCount > 0 || updateCount>0)
                    {
                        czyUaktualniono = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // The message holds the exception message and, when there is one, the inner
                // exception's message.
                var msgException = $"W trakcie importu danych z API REGON wystąpił błąd! {Environment.NewLine} {Environment.NewLine} {ex.Message} {Environment.NewLine} {ex.InnerException?.Message}";
                onDomainDialog(msgException, Model.Common.DomainDialog.MessageType.error);
                _logger?.LogEvent(LogEventType.criticalError, msgException);
            }
            finally
            {
                // Clean-up in order: close the open session, refresh the selector list and this
                // list (each refresh turns its own error into a dialog), stop progress, then show
                // the completion message. After a caught exception `czyHasError` is still false,
                // so the completion message follows the error dialog.
                if (logout)
                {
                    ApiRegon.Wyloguj();
                }
                if (czyUaktualniono)
                {
                    SzybkieWykonanieZObsluzeniemBleduMetoda("Odświeżanie danych", jstSelector.GetInstance().OdswiezListe);
                    SzybkieWykonanieZObsluzeniemBleduMetoda("Odświeżanie danych", OdswiezListe);
                }
                onProgressStop();
                if (!czyHasError)
                {
                    ShowInfoMessage($"Zakończono proces aktualizacji jednostek.");
                }
            }
        }

        
        /// <summary>
        /// Returns whatever the wizard under `key` returns. It returns null when the indexer yields
        /// no wizard.
        /// </summary>
        public AbstractDomainClass WykonajKreator(string key)
        {
            AbstractKreator koll = Kreatory[key];
            if (koll != null)
                return koll.Wykonaj();
            return null;
        }

        #endregion

        /// <summary>
        /// Only a JST licence needs the office REGON; it is refused when the trimmed REGON is
        /// empty. Every other licence type passes with an empty message.
        /// </summary>
        public bool CzyMoznaDodac(out string msg)
        {
            msg = string.Empty;
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && Licencja.Instance.RegonUrzedu.Trim() == "")
            {
                msg = "W danych JST nie wpisano numeru REGON URZĘDU.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any failure refreshes the selector list and then retries once. A second failure
        /// propagates to the caller.
        /// </summary>
        public override void PobierzDane()
        {
            try
            {
                pobierzDane();
            }
            catch (Exception)
            {
                jstSelector.GetInstance().OdswiezListe();
                pobierzDane();
            }
        }

		/// <summary>
		/// The base load fills `Tabela`. The history table and the two marker rows are added after
		/// it, so the markers are present in every load. Both tables then go into a new DataSet so
		/// the relation can be created.
		/// </summary>
		private void pobierzDane()
		{
			base.PobierzDane();
			ChildDataTable = dbWrapper.GetExtendedTable("historia");
			Tabela.Rows.Add(NieistniejaceRow());
            Tabela.Rows.Add(ZamknieteSystemowRow());

            DataSet ds = new DataSet();
			ds.Tables.Add(Tabela);
			ds.Tables.Add(ChildDataTable);
			// Links unit ConstID to the history column "jst_tmp". `OdswiezDane` and
			// `PrzygotujDoWyslaniaDoZwiazkow` find the relation by this name. Adding it also
			// creates DataSet constraints, which `OdswiezDane` has to drop around a refill.
			ds.Relations.Add("historiaJednostek", Tabela.Columns[NameFactory.ad_Jednostka.ConstID], ChildDataTable.Columns["jst_tmp"]);
		}

		private DataRow NieistniejaceRow()
		{
			// Marker row with ID `Guid.Empty`, which `UsunJednostke`, `PrzywrocJednostke` and
			// `Edytuj` reject. Its name starts with a non-breaking space.
			DataRow row = Tabela.NewRow();
			row[NameFactory.ad_Jednostka.ID]		= Guid.Empty;
            row[NameFactory.ad_Jednostka.ConstID]	= new Guid("00000000-0000-0000-0000-000000000001");
			row[NameFactory.ad_Jednostka.Nazwa]		= "\u00A0NIEISTNIEJĄCE";
            row[NameFactory.ad_Jednostka.Wersja]    = 0;
			row[NameFactory.ad_Jednostka.DataOd]	= new DateTime(1, 1, 1);
            row[NameFactory.ad_Jednostka.Atrybut]   = 0;
			return row;
		}

        /// <summary>
        /// Dodaje znacznik jednostki zamknietej systemowo
        /// </summary>
        private DataRow ZamknieteSystemowRow()
        {
            // Same shape as the other marker, but ID and ConstID are both
            // `ZAMKNIETE_SYSTEMOWO_ID`.
            DataRow row = Tabela.NewRow();
            Guid guid = new Guid(ZAMKNIETE_SYSTEMOWO_ID);
            row[NameFactory.ad_Jednostka.ID] = guid;
            row[NameFactory.ad_Jednostka.ConstID] = guid;
            row[NameFactory.ad_Jednostka.Nazwa] = "\u00A0Zamknięte systemowo z końcem roku 2022";
            row[NameFactory.ad_Jednostka.Wersja] = 0;
            row[NameFactory.ad_Jednostka.DataOd] = new DateTime(1, 1, 1);
            row[NameFactory.ad_Jednostka.Atrybut] = 0;
            return row;
        }

		/// <summary>
		/// Refills the loaded tables in place, so `pobierzDane` must have built the DataSet and the
		/// relation first. Keys and constraints are removed so the refill cannot break uniqueness
		/// or foreign-key rules halfway. The history table is refilled first, then the main table.
		/// The markers are appended again, and the keys and the foreign-key constraint are
		/// restored.
		/// </summary>
		public override void OdswiezDane()
		{
			// Reaches the history table through the relation created in `pobierzDane`.
			DataTable data = Tabela.DataSet.Relations["historiaJednostek"].ChildTable;
			DataColumn[] primaryKey	= Tabela.PrimaryKey;
			DataColumn[] childKey	= data.PrimaryKey;

			// wyczyszczenie relacji oraz kluczy podstawowych
			data.Constraints.Clear();
			Tabela.Constraints.Clear();

			dbWrapper.RefillExtendedTable("historia", data);
			dbWrapper.RefillExtendedTable(_parameters, Tabela);

			Tabela.Rows.Add(NieistniejaceRow());
            Tabela.Rows.Add(ZamknieteSystemowRow());

            // przywrócenie kluczy podstawowych
            Tabela.PrimaryKey	= primaryKey;
			data.PrimaryKey		= childKey;
			// przywrócenie relacji
			data.Constraints.Add("historiaJednostek", Tabela.Columns[NameFactory.ad_Jednostka.ConstID], data.Columns["jst_tmp"]);
		}

        /// <summary>
        /// Raises the whole-list reload signal that DatabaseChanged treats specially.
        /// </summary>
        /// <summary>
        /// Wykonuje metodę, a jej błąd pokazuje jako komunikat z opisem czynności.
        /// </summary>
        private void SzybkieWykonanieZObsluzeniemBleduMetoda(string opis, Action metoda)
        {
            // Errors thrown by `metoda` do not propagate; they are shown as an error dialog whose
            // text is `opis` followed by " - wystąpił błąd: " and the exception message.
            try
            {
                metoda();
            }
            catch (Exception ex)
            {
                onDomainDialog(opis + " - wystąpił błąd: " + ex.Message, DomainDialog.MessageType.error);
            }
        }

        public void OdswiezListe()
        {
            // Calls this instance's handler directly rather than raising the static event, so only
            // this list reloads. `Guid.Empty` plus "updated" selects `OdswiezDane`.
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ID = Guid.Empty;
            args.Type = DomainObjectChangedEventArgs.ActionType.updated;
            DatabaseChanged(this, args);
        }

        #region CRUD metody
		public override Element Dodaj()
		{
			try
			{
				// Builds a new unit from `Guid.Empty`. If the constructor throws, the message is
				// shown as a warning and null is returned.
				return new JednostkaOrganizacyjna(System.Guid.Empty);
			}
			catch(Exception e)
			{
				onDomainDialog(e.Message, Common.DomainDialog.MessageType.warning);
				return null;
			}
		}

        public Element Dodaj(Guid typOdbiorcy)
        {
            // Unlike the parameterless overload, this and the next overload let constructor
            // exceptions propagate.
            return new JednostkaOrganizacyjna(System.Guid.Empty, typOdbiorcy);
        }

        public Element Dodaj(Guid typOdbiorcy, Guid typ)
        {
            return new JednostkaOrganizacyjna(System.Guid.Empty, typOdbiorcy, typ);
        }

		public override void Usun(Guid ID)
		{
			// Deletion of units goes through `UsunZaznaczoneElementy` and `UsunJednostke`; this
			// override always throws.
			throw new NotImplementedException("Powinna zostać wywołana metoda UsunJednostke().");
		}

		/// <summary>
		/// "Usuń" of the list: each selected unit through UsunJednostke; a unit in use comes back to have its end date set and
		/// opens on its screen.
		/// </summary>
		public override bool UsunZaznaczoneElementy()
		{
			// Each selected ID is handled on its own, and the method returns true whatever happens
			// to each one.
			foreach (Guid id in SelectedRowsGuid)
			{
				JednostkaOrganizacyjna jednostka = UsunJednostke(id);
				if (jednostka != null)
					OnObiektWystrzelony(jednostka);
			}
			return true;
		}


		/// <summary>
		/// Returns null when the unit was physically deleted, refused or cancelled. It returns the
		/// unit with `Usuwanie` set when the caller must end it by setting an end date instead.
		/// </summary>
		public JednostkaOrganizacyjna UsunJednostke(Guid ID)
		{
            if ((ID == Guid.Empty) || ID == new Guid(ZAMKNIETE_SYSTEMOWO_ID))
                return null;

            JednostkaOrganizacyjna jed = new JednostkaOrganizacyjna(ID);

			// An end date later than `DateTime.MinValue` means the unit has already ended, so it
			// is refused with a warning.
			if(jed.DataDo > DateTime.MinValue)
			{
				DomainDialogEventArgs a = new DomainDialogEventArgs("Jednostka nie istnieje. Data końcowa jest ustawiona na " + jed.DataDo.ToString("yyyy-MM-dd") + ".", DomainDialog.MessageType.warning);
				onDomainDialog(this, a);
				return null;
			}

			// The licence holder's own unit, with JST editing, cannot be deleted.
			if(jed.JST && jed.EdycjaJST)
			{
				DomainDialogEventArgs a = new DomainDialogEventArgs("Nie można usunąć własnej jednostki.", DomainDialog.MessageType.warning);
				onDomainDialog(this, a);
				return null;
			}

			DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno usunąć jednostkę", DomainDialog.MessageType.question);
			onDomainDialog(this, e);

			// Any answer other than Yes returns null without changing anything.
			if(e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
			{
                // A physical delete is tried only under a JST licence. If it succeeds the user is
                // told and null is returned. Otherwise, and always under other licences, the unit
                // is prepared for ending.
                if(Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && jed.Usun(false))
                {
                    e = new DomainDialogEventArgs("Usunięto jednostkę.", DomainDialog.MessageType.information);
				    onDomainDialog(this, e);
                }
                else
                {
                    // A unit still active in GUS needs a second confirmation; answering anything
                    // but Yes cancels.
                    if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && jed.SprawdzPrzedUsunieciemCzyAktywanWAPIRegon())
                    {
                        e = new DomainDialogEventArgs("Jednostka występuje w GUS jako jednostka aktywna. \nCzy na pewno usunąć jednostkę? \nPamiętaj o konieczności podania informacji aktualizujących do GUS.", DomainDialog.MessageType.question);
                        onDomainDialog(this, e);
                        if (e.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                        {
                            return null;
                        }
                    }
                    e = new DomainDialogEventArgs("Ustaw datę końca obowiązywania danych jednostki.", DomainDialog.MessageType.information);
                    onDomainDialog(this, e);

                    jed.Usuwanie = true;
                    return jed;
                }
			}

			return null;
		}

		public JednostkaOrganizacyjna PrzywrocJednostke(Guid ID)
		{
            // Returns null when the unit was restored directly or a check failed. It returns the
            // unit with `Przywracanie` set when the caller must complete the restore.
            if ((ID == Guid.Empty) || ID == new Guid(ZAMKNIETE_SYSTEMOWO_ID))
                return null;

			JednostkaOrganizacyjna jed = new JednostkaOrganizacyjna(ID);

			Guid constID	= jed.ConstID;
			int wersja		= jed.Wersja;
			// Latest stored version for this ConstID, compared with the loaded version below.
			object ostWersja	= (object)((DBJednostkaOrganizacyjna)dbWrapper).WersjaJednostki(constID) ?? string.Empty;

			// `DataDo` equal to `DateTime.MinValue` means the unit has no end date, so there is
			// nothing to restore.
			if(jed.DataDo == DateTime.MinValue)
			{
				DomainDialogEventArgs e = new DomainDialogEventArgs("Nie można przywrócić istniejącej jednostki!", DomainDialog.MessageType.error);
				onDomainDialog(this, e);
				return null;
			}

            if (jed.ZamknietaSystemowo)
            {
                DomainDialogEventArgs e = new DomainDialogEventArgs("Nie można przywrócić jednostki zamkniętej systemowo!", DomainDialog.MessageType.error);
                onDomainDialog(this, e);
                return null;
            }

            // Allowed types are JB, ORG, WRSJO, JOP and JP, and ZB only when `PodlegaLikwidacji`
            // is false. Example: a ZB unit with `PodlegaLikwidacji` true is refused.
            if ( 
                ((Guid)jed.Typ != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"))
                && ((Guid)jed.Typ != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ORG"))
                && !(((Guid)jed.Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB")) && ((bool)jed.PodlegaLikwidacji == false))
                && ((Guid)jed.Typ != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "WRSJO"))
                && ((Guid)jed.Typ != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP"))
                && ((Guid)jed.Typ != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP"))
                )
            {
                DomainDialogEventArgs e = new DomainDialogEventArgs("Nie można przywrócić jednostki tego typu!", DomainDialog.MessageType.error);
                onDomainDialog(this, e);
                return null;
            }

			// Only the newest version can be restored. Example: with versions 1 and 2 stored,
			// restoring version 1 is refused.
			if(jed.DataDo == DateTime.MinValue || wersja != (int)ostWersja || ostWersja == null)
			{
				DomainDialogEventArgs e = new DomainDialogEventArgs("Nie można przywrócić wybranej jednostki, ponieważ istnieje jej nowsza wersja!", DomainDialog.MessageType.error);
				onDomainDialog(this, e);
				return null;
			}

            var zliwidowaneGuid = new Guid();
			// When periods of liquidated units are supported, any report of this unit in the "Z1"
			// period blocks the restore.
			if (Model.Common.Licencja.Instance.CzyObslugaOkresuZlikwidowane)
		    	{
		    	zliwidowaneGuid = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1");
		    	using (var entities = new EF.Entities(EF.Entities.ConnectionString))
		    	{
		    		var sprawozdanie = entities.Sprawozdania
		    			.SelectMany(sprawozdanie => entities.OkresySprawozdawcze, (sprawozdanie, okres) => new { sprawozdanie, okres })
		    				.Where(h => h.sprawozdanie.OkresSprawozdawczyID == h.okres.ID && h.okres.OkresID == zliwidowaneGuid && h.sprawozdanie.JednostkaConstID == jed.ConstID)
		    				.Select(h => h.sprawozdanie)
		    				.FirstOrDefault();

		    		if (sprawozdanie != null)
		    		{
		    			DomainDialogEventArgs a = new DomainDialogEventArgs($"Nie można przywrócić wybranej jednostki, ponieważ istnieje dla niej sprawozdania w okresie 'Zlikwidowane'!", DomainDialog.MessageType.error);
		    			onDomainDialog(this, a);
		    			return null;
		    		}
		    	}
            }

            DomainDialogEventArgs b = new DomainDialogEventArgs("Czy na pewno przywrócić wybraną jednostkę?", DomainDialog.MessageType.question);
			onDomainDialog(this, b);
			if(b.DomainDialog.DialogResult == DomainDialog.Result.Yes)
			{
                // Under a JST licence, data that does not match GUS needs consent before the
                // restore goes on; refusing cancels it with a message.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && !jed.SprawdzPrzedPrzywroceniemCzyZgodnazAPIRegon())
                {
                    b = new DomainDialogEventArgs("Dane jednostki, którą chcesz przywrócić są niezgodne z danymi GUS, czy zaktualizować dane ?", DomainDialog.MessageType.question);
                    onDomainDialog(this, b);
                    if (b.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                    {
                        b = new DomainDialogEventArgs("Jednostka nie zostanie przywrócona.", DomainDialog.MessageType.information);
                        onDomainDialog(this, b);
                        return null;
                    }
                }

                // Non-JST licences, and a failed `Przywroc`, return the unit with `Przywracanie`
                // set for the caller to finish.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && jed.Przywroc())
                { 
					b = new DomainDialogEventArgs("Przywrócono jednostkę.", DomainDialog.MessageType.information);
                    onDomainDialog(this, b);
                }
                else
                {
                    jed.Przywracanie = true;
                    return jed;
                }				
			}
			return null;
		}

		public override Element Edytuj(Guid ID)
		{
			// The marker rows are not editable; their IDs give null.
			if((ID == Guid.Empty) || ID == new Guid(ZAMKNIETE_SYSTEMOWO_ID))
                return null;

			return new JednostkaOrganizacyjna(ID);
		}

		public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
		{
			// `Guid.Empty` with "updated" is the whole-list signal that `OdswiezListe` sends, and
			// it reloads everything. Other changes go to the base handling.
			if(e.ID == Guid.Empty && e.Type == DomainObjectChangedEventArgs.ActionType.updated)
			{
				OdswiezDane();
			}
			else
			{
				base.DatabaseChanged(sender, e);
			}
		}

        public override void Close()
        {
            // Must be called when the list is discarded; otherwise the static event keeps this
            // instance referenced and it keeps handling changes.
            JednostkaOrganizacyjna.DatabaseChanged -= DatabaseChanged;
        }
        #endregion

        public DataTable PodajWszystkieWersjeJednostki(Guid jednostkaOrganizacyjnaConstID)
        {
            // The cast relies on `dbWrapper` being the `DBJednostkaOrganizacyjna` created in the
            // constructor.
            return ((DBJednostkaOrganizacyjna)dbWrapper).PodajWszystkieWersjeJednostki(jednostkaOrganizacyjnaConstID);
        }

        /// <summary>
        /// Eksport jednostki do pliku dla jej JO (JST): JstFactory.CzyDostepnyEksportJednostkiOrganizacyjnej.
        /// </summary>
        public bool CzyDostepnyEksport
        {
            get { return SubSystemFactory.Concrete.CzyDostepnyEksportJednostkiOrganizacyjnej(); }
        }

        /// <summary>
        /// Import pliku jednostki od swojej JST (JO, z prawem importu): JoFactory.CzyDostepnyImportJednostkiOrganizacyjnej.
        /// </summary>
        public bool CzyDostepnyImport
        {
            get { return SubSystemFactory.Concrete.CzyDostepnyImportJednostkiOrganizacyjnej(); }
        }

        /// <summary>
        /// Eksportuje zaznaczoną jednostkę (wszystkie jej wersje), gdy jest jednostką organizacyjną; wiersze-znaczniki pomija.
        /// </summary>
        public bool EksportXML(string fileName)
        {
            // No selection, or either marker row, gives false before any check. Export then uses
            // the row's ConstID and a null logger, so its outcome is shown as a dialog.
            DataRow wiersz = SelectedRow;
            if (wiersz == null || (Guid)wiersz[NameFactory.ad_Jednostka.ID] == Guid.Empty || (Guid)wiersz[NameFactory.ad_Jednostka.ID] == new Guid(ZAMKNIETE_SYSTEMOWO_ID))
                return false;
            if (!new XmlJednostkaOrganizacyjnaEksporter(this).SprawdzJednostke((Guid)wiersz[NameFactory.ad_Jednostka.ID], false))
                return false;
            return EksportXML(fileName, (Guid)wiersz[NameFactory.ad_Jednostka.ConstID], null);
        }

        /// <summary>
        /// Importuje plik jednostki od JST licencji (Licencja.ImportujZPliku, z jej sprawdzeniami i pytaniem).
        /// </summary>
        public bool ImportXML(string fileName)
        {
            // The list is reloaded only after a successful import.
            if (!Licencja.Instance.ImportujZPliku(fileName, false))
                return false;
            OdswiezListe();
            return true;
        }

        public void ExportXML(string fileName, Guid jednostkaConstID) 
        {
            // Same as `EksportXML` with no logger; the success flag is discarded.
            EksportXML(fileName, jednostkaConstID, null);
        }

        public bool EksportXML(string fileName, Guid jednostkaConstID, Logger logger)
        {
            // With a logger supplied the exporter writes to it and no dialogs are shown. Without
            // one, the outcome is reported as a dialog.
            XmlJednostkaOrganizacyjnaEksporter eksporter = new XmlJednostkaOrganizacyjnaEksporter(this);
            if(logger != null)
            {
                eksporter.OuterLogger = true;
                eksporter.Logger = logger;
            }
            if(eksporter.Eksportuj(jednostkaConstID, fileName))
            {
                if (logger == null)
                    onDomainDialog("Operacja zakończyła się prawidłowo.", Model.Common.DomainDialog.MessageType.information);

                return true;
            }
            if (logger == null)
                onDomainDialog("Operacja zakończyła się nieprawidłowo.", Model.Common.DomainDialog.MessageType.error);
            return false;
        }


        public PaczkaKomunikacyjna PrzygotujDoWyslaniaDoZwiazkow()
        {
            // Collects the ConstIDs of rows whose receiver type is "JST", from the history table
            // and from the main table. Cells are compared as text, so a DBNull type never matches.
            var listaJST = Tabela.ChildRelations["historiaJednostek"].ChildTable.AsEnumerable()
                .Where(row => row[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID].ToString() == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST").ID.ToString())
                .Select(row => row[NameFactory.ad_Jednostka.ConstID]).ToList();

            var listaJO = Tabela.AsEnumerable()
                .Where(row => row[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID].ToString() == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST").ID.ToString())
                .Select(row => row[NameFactory.ad_Jednostka.ConstID]).ToList();

            listaJO.AddRange(listaJST);

            // A unit present in both tables is sent once because of `Distinct`.
            return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujSlownikJednostekDoWysylkiDoZwiazkow(listaJO.Distinct().ToList());
        }
        
		public PaczkaKomunikacyjna PrzygotujDoWyslania()
        {
			Guid[] selected = SelectedRowsGuid;

       		// Only a single selection is sent, identified by its ConstID; otherwise null is
       		// returned.
       		if (SelectedRow != null && selected.Length == 1)
			{
				Guid jednostkaID = (Guid)SelectedRow[NameFactory.ad_Jednostka.ConstID];
				return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujSlownikJednostekDoWysylki(jednostkaID);
        	}

		    return null;
		}

        public bool MoznaDystrybuowac
        {
            get { return SubSystemFactory.Concrete.MakeWysylkaHelper().MozeDystrybuowacSlownikJednostek; }
        }

        public bool MoznaDystrybuowacListeJednostekDoZwiazkow
        {
            get { return SubSystemFactory.Concrete.MakeWysylkaHelper().MozeDystrybuowacSlownikJednostekDoZwiazkow; }
        }

        #region DodawaniePodlegle
        public bool MoznaDodawacJednostki
        {
            get
            {
                 // Only a JO licence disallows adding units.
                 if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }                
            }
        }
        #endregion
    }
}
