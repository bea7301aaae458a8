using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Timers;
using Model.Common;
using Velletec.Library.DbWrapper;
using DBWrapper.NameFactory;
using DBWrapper.Sprawozdania;
using Model.Sprawozdania;
using System.CodeDom.Compiler;
using Microsoft.CodeDom.Providers.DotNetCompilerPlatform;
using Model.Uchwaly;


namespace Model.Administracja {

    /// <summary>
    /// Klasa przeprowadzająca weryfikację zgodności danych z regułami kontrolnymi.
    /// </summary>
    public class Weryfikator : Element
    {
        /// <summary>
        /// Obiekt poddawany weryfikacji
        /// </summary>
        private IObiektWeryfikowalny _obiekt;

        /// <summary>
        /// Wyścig: timer przeciwko wywołaniu wątku weryfikacji. Stosowne, gdy weryfikacja powinna nastąpic wtedy, gdy obiekt jest wystarczająco wypełniony.
        /// </summary>
        private Timer timerWeryfikacjaDlaObiektu;

        /// <summary>
        /// Wyścig: timer przeciwko wywołaniu wątku weryfikacji. Stosowne, gdy weryfikacja powinna nastąpic wtedy, gdy tabela source jest wystarczająco wypełniona.
        /// </summary>
        private Timer timerWeryfikacjaDlaTabeli;

        /// <summary>
        /// Nazwa w headerze klasy wygenerowanej dynamicznie
        /// </summary>
        private string _nameSpaceBody = @"	using System;
				using Model.Uchwaly;
                using Model.UchwalyWPF;
				using Model.Sprawozdania;
				using System.Data;
				using DBWrapper.NameFactory;
				using DBWrapper.Sprawozdania;
				using DBWrapper.Uchwaly;
                using DBWrapper.UchwalyWPF;
				using Model.Common;
				using Model.Sprawozdania.Serializacja;
				using Velletec.Library.DbWrapper;
                using System.Xml;
				using Velletec.Library.Utils2;
                using System.Collections;
                using System.Collections.Generic;
				using System.Linq;

				namespace Model.Administracja
				{{
					{0}
				}}
		";

        /// <summary>
        /// Nazwa w body klasy wygenerowanej dynamicznie
        /// </summary>
        private string _classBody = @"
					public class ZestawRegul:RegulaKontrolna
					{{
						public override void Weryfikuj(RegulaKontrolna regula)
						{{							
							{0}
						}}
						{1}
					}}
					";

        /// <summary>
        /// Wzorzec generacji metod dynamicznych
        /// </summary>
        private string _regulaMetodaBody = @"private void {0}()
					{{
						{1}
					}}
				";

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="obiekt">Obiekt weryfikowalny</param>
        public Weryfikator(IObiektWeryfikowalny obiekt)
        {
            // The object must be stored before WczytajZBazy, because loading reads its ID to
            // select the saved verification results for this object.
            _obiekt = obiekt;
            dbWrapper = new DBWrapper.Administracja.DBWynikWeryfikacji();
            WczytajZBazy();
            timerWeryfikacjaDlaObiektu = new System.Timers.Timer();
            timerWeryfikacjaDlaTabeli = new System.Timers.Timer();
            // Both timers are single-shot. Each BeginWeryfikuj call schedules exactly one run, and
            // a new call restarts the countdown.
            timerWeryfikacjaDlaObiektu.AutoReset = false;
            timerWeryfikacjaDlaTabeli.AutoReset = false;
            timerWeryfikacjaDlaObiektu.Elapsed += new System.Timers.ElapsedEventHandler(t1_Elapsed);
            timerWeryfikacjaDlaTabeli.Elapsed += new System.Timers.ElapsedEventHandler(t2_Elapsed);
            _tabele = new Hashtable();
            // This bit is looked up once per verifier and reused for every rule in
            // Weryfikuj(DataRow, int). Dictionary changes made after construction are not picked
            // up.
            _wartoscBitowaPozycjiWywolujTylkoDlaPelnejSzczegolowosci = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyRegulKontrolnych, "WywolujTylkoDlaPelnejSzczegolowosci");
            obiekt.Closing += new EventHandler(obiekt_Closing);
            // Reading assembly compiles every rule of this object type into one assembly on first
            // access. If compilation fails it stays null, _zestawRegul is never created, and
            // Uszkodzony reports true, which also makes PosiadaBlokujaceBledy true.
            if (assembly != null)
            {
                object obj = assembly.CreateInstance("Model.Administracja.ZestawRegul");
                _zestawRegul = (RegulaKontrolna)obj;
                // The generated rule set reaches the document and the verifier through these two
                // fields, so it can add results and use the table registry.
                _zestawRegul.Obiekt = _obiekt;
                _zestawRegul.weryfikator = this;
            }
            _obiekty = new Hashtable();
        }

        private DataTable _regulyDlaObiektu;
        /// <summary>
        /// Tabela z regułami kontrolnymi pasującymi dla obiektu
        /// </summary>
        public DataTable RegulyDlaObiektu
        {
            get
            {
                // The rules are loaded once per verifier, and the generated assembly is built from
                // this same table. Replacing it through the setter after the first compilation
                // changes which rows are iterated, but not which rule methods were compiled.
                if (_regulyDlaObiektu == null)
                {
                    SimpleParameterCollection pars = new SimpleParameterCollection();
                    pars.Add("typObiektu", _obiekt.TypObiektuDoWeryfikacjiID);
                    _regulyDlaObiektu = new DBWrapper.Administracja.DBRegulaKontrolna().GetExtendedTable(pars, "PodajRegulyDlaTypuObiektu");
                }
                return _regulyDlaObiektu;
            }
            set { _regulyDlaObiektu = value; }
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas weryfikacji dokumentu
        /// </summary>
        public event ProgressEventHandler Verifying;


        bool _weryfikacjaOnline;
        /// <summary>
        /// Określa czy jest przeprowadzana weryfikacja online dla obiektu.
        /// </summary>
        /// <remarks>
        /// Weryfikacja online to taka, podczas której weryfikacja obiektu jest wywoływana podczas edycji obiektu (stała weryfikacja, podczas wprowadzania danych)
        /// </remarks>
        public bool WeryfikacjaOnline
        {
            get { return _weryfikacjaOnline; }
            set { _weryfikacjaOnline = value; }
        }


        bool performingVerification = false;

        private readonly object _blokadaWeryfikacji = new object();

        /// <summary>
        /// Określa czy weryfikacja jest w tej chwili wykonywana.
        /// </summary>
        public bool TrwaWeryfikacja
        {
            get { return performingVerification; }
        }


        /// <summary>
        /// Przeprowadza weryfikację typowa (umieszczanie wyników w tabeli bledów) i wywołuje metody asocjacyjne (wypełniające błędy w poszczególnych polach).
        /// </summary>
        /// <param name="ustawBledyWTabelach">Określa czy tabele podłączone do weryfikatora mają być załatane błędami.</param>
        public void Weryfikuj(bool ustawBledyWTabelach)
        {
            try
            {
                // A run already in progress is not interrupted. The request is retried one second
                // later through the object timer, so overlapping calls collapse into one more
                // pass.
                lock (_blokadaWeryfikacji)
                {
                    if(performingVerification)
                    {
                        BeginWeryfikuj(1000);
                        return;
                    }
                    performingVerification = true;
                }
                // The progress maximum is Rows.Count - 1, while rule rows are numbered from 1.
                // With 10 rules the range is 0 to 9 and the last rule reports 10.
                OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, 0, "Przygotowanie obiektów do weryfikacji", "Weryfikacja dokumentu");
                // A PrzedWeryfikacja handler can cancel the run. In that case the stored results
                // and the table markings stay as they were, and the flag is cleared so later calls
                // are not postponed forever.
                if (OnPrzedWeryfikacja())
                {
                    OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, RegulyDlaObiektu.Rows.Count - 1, "Kończenie weryfikacji", "Weryfikacja dokumentu");
                    performingVerification = false;
                    return;
                }
                // BeginLoadData suspends notifications and index upkeep while all results are
                // deleted and re-added. It is paired with EndLoadData after the try block.
                TabelaBledow.BeginLoadData();
                // The full run discards every earlier result before evaluating the rules, so the
                // table holds only results from this pass.
                WyczyscTabeleBledow();
                int licznik = 1;
                foreach (DataRow r in RegulyDlaObiektu.Rows)
                {
                    Weryfikuj(r, licznik++);
                }


                if (ustawBledyWTabelach)
                {
                    try
                    {
                        // Markings are cleared before they are set, so a table row that no longer
                        // has a result loses its old marking.
                        KasujBledyWTabelach();
                        UstawBledyWTabelach();
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                performingVerification = false;
                TabelaBledow.EndLoadData();
                OnPoWeryfikacji();
                OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, RegulyDlaObiektu.Rows.Count - 1, "Kończenie weryfikacji", "Weryfikacja dokumentu");
                onDomainDialog("Wystąpił błąd podczas weryfikacji danych", DomainDialog.MessageType.error);
                return;
            }
            performingVerification = false;
            TabelaBledow.EndLoadData();
            OnPoWeryfikacji();
            OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, RegulyDlaObiektu.Rows.Count - 1, "Kończenie weryfikacji", "Weryfikacja dokumentu");

        }

        /// <summary>
        /// Wyczyszczenie TabeliBledow.
        /// </summary>
        public void WyczyscTabeleBledow()
        {
            // RejectChanges comes first. Rows added since the last save then vanish entirely, and
            // loaded rows return to Unchanged, so Delete below only marks them as Deleted. Because
            // the Rows collection does not shrink during the loop, enumeration stays valid.
            // ZapiszDoBazy then removes those rows from the database.
            _sourceDataTable.RejectChanges();
            foreach (object o in _sourceDataTable.Rows)
            {
                ((DataRow)o).Delete();
            }
        }


        /// <summary>
        /// Wyczyszczenie Tabeli bledow dla określonego miejsca wystąpienia. Uzyte podczas weryfikacji dla tabel i pól (tworzy sie tutaj przyrostek [TABLE] i [FIELD].
        /// </summary>
        /// <param name="miejscewystapienia">miejsce wystąpienia w tabeli błędów</param>
        public void WyczyscTabeleBledowDlaMiejsaWystapienia(string miejscewystapienia)
        {
            // The loop runs over a snapshot of the rows, so removing matches during the loop
            // does not change the collection being enumerated. Rows already marked Deleted are
            // skipped because reading their values would throw.
            foreach (DataRow dr in _sourceDataTable.Select())
            {
                if (dr.RowState != DataRowState.Deleted && dr[ad_WynikWeryfikacji.MiejsceWystapienia].ToString() == miejscewystapienia)
                    dr.Delete();
            }
        }

        /// <summary>
        /// Wywolanie eventu Verifiyng z ustawieniem jego parametrow, aby wiadomo bylo, jak renderowac gui progresu.
        /// </summary>
        /// <param name="maxValue">Maksymalna wartosc wskaznika progresu</param>
        /// <param name="minValue">Minimalna wartosc wskaznika progresu</param>
        /// <param name="currentActivity">Aktualna aktywnosc</param>
        /// <param name="title">Tytuł okna postępu. Jezeli nie okreslono. Domyslna wartosc: "Weryfikacja dokumentu". Ta opcja istnieje ze wzgledu na wersje kompaktową EWY.</param>
        public void OnVerifying(int maxValue, int minValue, int currentValue, string currentActivity, string title)
        {
            // Verifying is optional; with no subscriber, progress is simply not reported.
            if (Verifying != null)
            {
                Verifying(this, new ProgressEventArgs(maxValue, minValue, currentValue, currentActivity, title));
            }
        }

        /// <summary>
        /// Zwraca tabelę podpiętą.
        /// </summary>
        /// <param name="nazwa">nazwa podpiętej tabeli</param>
        /// <returns>tabel podpięta do weryfikatora</returns>
        public BestiaTableWrapper Tabela(string nazwa)
        {
            // The lookup is a linear scan comparing keys as strings. It returns null when no table
            // was registered under that name.
            foreach (DictionaryEntry dc in _tabele)
            {
                if (dc.Key.ToString() == nazwa)
                    return ((BestiaTableWrapper)dc.Value);
            }
            return null;
        }

        /// <summary>
        /// Przeprowadza weryfikację wraz z ustawieniem błędów w podpiętych tabelach.
        /// </summary>
        public void Weryfikuj()
        {
            Weryfikuj(true);
        }

        /// <summary>
        /// Wywołuje weryfikator po 300ms.
        /// </summary>
        public void BeginWeryfikuj()
        {
            // The default delay of 300 ms lets several quick edits trigger a single verification.
            BeginWeryfikuj(300);
        }

        /// <summary>
        /// Wywołuje weryfikator po określonym interwale czasowym.
        /// </summary>
        /// <param name="interval">Interwał czasowy w którym ma być wywołany weryfikator</param>
        public void BeginWeryfikuj(int interval)
        {
            // The run is started from the timer's thread-pool thread, not the caller's thread, so
            // handlers of Verifying and PoWeryfikacji may be invoked off the UI thread.
            timerWeryfikacjaDlaObiektu.Interval = interval;
            timerWeryfikacjaDlaObiektu.AutoReset = false;
            timerWeryfikacjaDlaObiektu.Enabled = true;
        }


        /// <summary>
        /// Mowi czy zestaw reguł kontrolnych nie został utworzony (np. z powodu błędów kompilacji reguł).
        /// </summary>
        public bool Uszkodzony
        {
            // Uszkodzony is true exactly when the rule assembly did not compile or the rule-set
            // class could not be created.
            get { return _zestawRegul == null; }
        }


        /// <summary>
        /// Mowi czy obiekt weryfikacji posiada krytyczne bledy. Wywolane z przeslonietej metody PosiadaBlokujaceBledy we wszystkich klasach rozszerzajacych.
        /// </summary>
        public bool PosiadaBlokujaceBledy
        {
            // An empty place of occurrence means every place, so this checks blocking results
            // across the whole document.
            get { return PosiadaBlokujaceBledyWgMiejscaWystapienia(string.Empty) || this.Uszkodzony; }
        }


        /// <summary>
        /// Mowi czy obiekt weryfikacji posiada krytyczne bledy przypadajace na poszczwgolne pole formularza. Nie jest brana pod uwage zasobowość.
        /// </summary>
        /// <param name="opis">Opis zapiski w tabeli TabelaBledow, ktorego wynik ma zostac zsprawdzony.</param>
        /// <returns>True, gdy napotkano krytyczny blad.</returns>
        public bool PosiadaBlokujaceBledyWgMiejscaWystapienia(string opis)
        {
            // A damaged rule set counts as blocking even when the result table is empty, so
            // approval is refused when the rules could not run at all.
            return ListaBlokujacychBledowWgMiejscaWystapienia(opis).Count > 0 || this.Uszkodzony;
        }

        /// <summary>
        /// Zwraca listę komunikatow o blokujacych bledach przypadajace na poszczwgolne pole formularza. Nie jest brana pod uwage zasobowość.
        /// </summary>
        /// <param name="opis">Opis zapiski w tabeli TabelaBledow, ktorego wynik ma zostac zsprawdzony.</param>
        public List<string> ListaBlokujacychBledowWgMiejscaWystapienia(string opis)
        {
            List<string> listaBledow = new List<string>();
            foreach (DataRow row in TabelaBledow.Rows)
            {
                // Rows marked Deleted by the clearing methods are still in Rows and must be
                // skipped, because reading their values throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // A result is blocking when its rule's attribute mask contains the dictionary
                    // bit for "WymaganyPozytywnyWynikAbyZatwierdzicDokument". The result type is
                    // not checked, so any result of such a rule counts.
                    if (((long)row["Atrybut"] & SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.atrybutyRegulKontrolnych, "WymaganyPozytywnyWynikAbyZatwierdzicDokument").WartoscBitowa) > 0)
                    {
                        // An empty opis accepts every row; otherwise only rows whose place of
                        // occurrence equals opis exactly are listed.
                        if (opis == string.Empty || opis != string.Empty && row[ad_WynikWeryfikacji.MiejsceWystapienia].ToString() == opis)
                            listaBledow.Add(row[ad_WynikWeryfikacji.Komunikat].ToString());
                    }
                }
            }
            return listaBledow;
        }


        /// <summary>
        /// Metoda określa, czy plik będzie mógł zostać importowany do EWA. Wykrywa tylko te błędy, dla których reguły mają pole parametru XML_USTAWIAJACY_BLAD = false.
        /// </summary>
        /// <returns>True, gdy jest co najmniej jeden wynik weryfikacji uniemożliwiający imporot pliku.</returns>
        /// <param name="_logger">Wskaźnik do loggera imporutchwal.xml lub impusprwar.xml</param>
        public bool PosiadaBlokujaceBledyUniemozliwajaceImportzXML(Logger _logger)
        {
            bool czyJest = false;
            foreach (DataRow row in TabelaBledow.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Only rules carrying the "WymaganyPozytywnyWynikAbyZaimportowacDokument" bit
                    // block import. Every such result is logged, not only the first one, so the
                    // log lists all reasons.
                    if (((long)row["Atrybut"] & SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.atrybutyRegulKontrolnych, "WymaganyPozytywnyWynikAbyZaimportowacDokument").WartoscBitowa) > 0)
                    {
                        czyJest = true;
                        _logger.LogEvent(LogEventType.error, string.Format("Wynik reguły kontrolnej '{0}': '{1}'", row["NazwaReguly"].ToString(), row[ad_WynikWeryfikacji.Komunikat].ToString()));
                    }
                }
            }
            return czyJest;
        }



        /// <summary>
        /// Oprogramowanie Zdarzenia dla timera
        /// </summary>
        /// <param name="sender">Obiekt wysyłający</param>
        /// <param name="e">Argumenty</param>
        private void t1_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed runs the full verification with table markings set.
            Weryfikuj();
        }


        /// <summary>
        /// Zdarzenie PrzedWeryfikacja 
        /// </summary>
        public event System.ComponentModel.CancelEventHandler PrzedWeryfikacja;

        /// <summary>
        /// Zdarzenie wywoływane przed pierwszą weryfikacją
        /// </summary>
        public event EventHandler PrzedPierwszaWeryfikacja;

        /// <summary>
        /// Zdarzenie wywoływane po weryfikacji
        /// </summary>
        public event EventHandler PoWeryfikacji;

        /// <summary>
        /// Przeprowadza weryfikację dla pojedynczej reguły.
        /// </summary>
        /// <param name="dr">DataRow z tabeli GridRegulKontrolnych reguly kontrolnej.</param>
        /// <param name="indeksWiersza">Indeksi wiersza z TabeliRegulKontrolnych.</param>
        public void Weryfikuj(DataRow dr, int indeksWiersza)
        {
            // Reports of an organ are matched against the unit type "ORG" instead of the unit's
            // own type.
            long wartoscBitowaBielizna = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.typyJst, "ORG");

            RegulaKontrolna r;
            // A fresh wrapper is made per rule row, and the row is assigned below, so properties
            // such as Atrybut and DataOd are read from dr.
            r = new RegulaKontrolna();


            if (r != null && r != null)
            {
                r.Row = dr;
                if (_obiekt is Sprawozdanie && ((Sprawozdanie)_obiekt).CzySprawozdanieOrganu)
                {
                    // A rule runs only when its unit-type mask shares at least one bit with the
                    // checked type. For example, with a mask of 0b0110 and a type bit of 0b0100
                    // the rule runs, while with a type bit of 0b1000 it does not.
                    if ((r.AtrybutWykonujDlaTypowJednostek & wartoscBitowaBielizna) == 0)
                        return;
                }
                else if ((r.AtrybutWykonujDlaTypowJednostek & _obiekt.Jednostka.Typ.WartoscBitowa) == 0)
                    return;

                // Rules flagged for full detail are skipped for documents that are not at full
                // detail.
                if ((_wartoscBitowaPozycjiWywolujTylkoDlaPelnejSzczegolowosci & r.Atrybut) > 0 && !_obiekt.PelnaSzczegolowosc)
                    return;

                // The validity range is inclusive at both ends, and a DataDo of DBNull leaves it
                // open. With DataOd 2020-01-01 and DataDo 2020-12-31, a dictionary date of
                // 2020-12-31 runs the rule and 2021-01-01 does not.
                if (_obiekt.StanSlownikaNaDzien < r.DataOd || (r.DataDo != DBNull.Value && (DateTime)r.DataDo < _obiekt.StanSlownikaNaDzien))
                    return;
                // PrzedPierwszaWeryfikacja is raised once per verifier, and only when some rule
                // passes the filters above, so a run in which every rule is skipped does not raise
                // it.
                if (!_pierwszaWeryfikacjaWykonana)
                {
                    if (PrzedPierwszaWeryfikacja != null)
                        PrzedPierwszaWeryfikacja(this, System.EventArgs.Empty);
                    _pierwszaWeryfikacjaWykonana = true;
                }
                OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, indeksWiersza, "Przetwarzanie reguły: " + r.Nazwa, "Weryfikacja dokumentu");

                try
                {
                    // The generated Weryfikuj compares the rule ID with every compiled rule and
                    // calls the matching method. A rule whose ID was not compiled does nothing.
                    _zestawRegul.Weryfikuj(r);
                }
                catch (Exception ex)
                {
                    // A rule that fails is recorded as its own result, so a blocking rule still
                    // blocks the document.
                    DodajBlad(_obiekt.ID, null, string.Empty, "Reguła nie została wykonana ze względu na błąd: " + ex.Message, string.Empty, r);
                }
            }
        }


        /// <summary>
        /// Pobierz wyniki weryfikacji z bazy danych
        /// </summary>
        public void WczytajZBazy()
        {
            SimpleParameterCollection pars = new SimpleParameterCollection();
            pars.Add(new SimpleParameter("IdObiektu", _obiekt.ID));
            // The "ikonka" column is not part of the loaded data. It is added here and filled for
            // every loaded row so the grid can show an icon.
            _sourceDataTable = dbWrapper.GetExtendedTable(pars);
            DataColumn columnIkonka = new DataColumn("ikonka", typeof(int));
            _sourceDataTable.Columns.Add(columnIkonka);
            wyliczIkonkeDlaWszyskichWierszy();
        }
        /// <summary>
        /// Zapis wyników weryfikacji w bazie danych
        /// </summary>
        public void ZapiszDoBazy()
        {
            dbWrapper.UpdateTable(_sourceDataTable);
        }

        /// <summary>
        /// Przypisanie komujnikatu wyniku weryfikacji ze zwróceniem miejsca powstania
        /// </summary>
        /// <param name="idObiektu"></param>
        /// <param name="idPozycji"></param>
        /// <param name="miejscePowstania"></param>
        /// <param name="komunikat"></param>
        /// <param name="polePozycji"></param>      
        /// <param name="regula"></param>
        public void DodajInformacje(Guid idObiektu, object idPozycji, string miejscePowstania, string komunikat, string polePozycji, RegulaKontrolna regula)
        {
            DataRow dr = _sourceDataTable.NewRow();
            dr.BeginEdit();
            // Only the date is stored, without a time of day.
            dr[ad_WynikWeryfikacji.DataWeryfikacji] = DateTime.Today;
            dr[ad_WynikWeryfikacji.ID] = Guid.NewGuid();
            dr[ad_WynikWeryfikacji.IdObiektu] = idObiektu;
            // A null idPozycji leaves IdPozycji as DBNull, which makes the result document-level.
            // UstawBledyWTabelach then ignores it when marking tables.
            if (idPozycji != null)
                dr[ad_WynikWeryfikacji.IdPozycji] = idPozycji;
            dr[ad_WynikWeryfikacji.Komunikat] = komunikat;
            dr[ad_WynikWeryfikacji.PolePozycji] = polePozycji;
            dr[ad_WynikWeryfikacji.rk_ID] = regula.ID;
            // Both this method and DodajBlad need a verifier entry that returns "Informacja" for
            // this dictionary type regardless of the rule's own result type.
            dr[ad_WynikWeryfikacji.Typ_Slo_ID] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyWynikowWeryfikacji, "Informacja").ID;
            dr[ad_WynikWeryfikacji.MiejsceWystapienia] = miejscePowstania;
            dr["NazwaReguly"] = regula.Nazwa;
            dr["PodstawaPrawnaReguly"] = regula.PodstawaPrawna;
            dr["Typ"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyWynikowWeryfikacji, "Informacja").Nazwa;
            // Kategoria is cast to Guid, so a rule without a category throws here and the result
            // is not added.
            dr["Kategoria"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)regula.Kategoria).Nazwa;
            dr["Atrybut"] = regula.Atrybut;
            // The icon is computed before Rows.Add, while the row is still detached, so the row
            // enters the table complete.
            wyliczIkonkeDlaWiersza(dr);
            _sourceDataTable.Rows.Add(dr);
        }

        /// <summary>
        /// Przypisanie komujnikatu wyniku weryfikacji ze zwróceniem miejsca powstania
        /// </summary>
        /// <param name="idObiektu"></param>
        /// <param name="idPozycji"></param>
        /// <param name="miejscePowstania"></param>
        /// <param name="komunikat"></param>
        /// <param name="polePozycji"></param>      
        /// <param name="regula"></param>
        public void DodajBlad(Guid idObiektu, object idPozycji, string miejscePowstania, string komunikat, string polePozycji, RegulaKontrolna regula)
        {
            DataRow dr = _sourceDataTable.NewRow();
            dr.BeginEdit();
            dr[ad_WynikWeryfikacji.DataWeryfikacji] = DateTime.Today;
            dr[ad_WynikWeryfikacji.ID] = Guid.NewGuid();
            dr[ad_WynikWeryfikacji.IdObiektu] = idObiektu;
            if (idPozycji != null)
                dr[ad_WynikWeryfikacji.IdPozycji] = idPozycji;
            dr[ad_WynikWeryfikacji.Komunikat] = komunikat;
            dr[ad_WynikWeryfikacji.PolePozycji] = polePozycji;
            dr[ad_WynikWeryfikacji.rk_ID] = regula.ID;
            // The result type comes from the rule itself, so the same method records errors,
            // warnings or information depending on how the rule is configured.
            dr[ad_WynikWeryfikacji.Typ_Slo_ID] = (Guid)regula.TypWyniku;
            dr[ad_WynikWeryfikacji.MiejsceWystapienia] = miejscePowstania;
            dr["NazwaReguly"] = regula.Nazwa;
            dr["PodstawaPrawnaReguly"] = regula.PodstawaPrawna;
            dr["Typ"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)regula.TypWyniku).Nazwa;
            dr["Kategoria"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)regula.Kategoria).Nazwa;
            dr["Atrybut"] = regula.Atrybut;
            wyliczIkonkeDlaWiersza(dr);
            _sourceDataTable.Rows.Add(dr);
        }
        /// <summary>
        /// Przypisanie komujnikatu wyniku weryfikacji ze zwróceniem miejsca powstania
        /// </summary>
        /// <param name="idObiektu"></param>
        /// <param name="idPozycji"></param>
        /// <param name="miejscePowstania"></param>
        /// <param name="komunikat"></param>
        /// <param name="polePozycji"></param>      
        /// <param name="regula"></param>
        /// <param name="kwota"></param>
        public void DodajBlad(Guid idObiektu, object idPozycji, string miejscePowstania, string komunikat, string polePozycji, RegulaKontrolna regula, decimal kwota)
        {
            DataRow dr = _sourceDataTable.NewRow();
            dr.BeginEdit();
            dr[ad_WynikWeryfikacji.DataWeryfikacji] = DateTime.Today;
            dr[ad_WynikWeryfikacji.ID] = Guid.NewGuid();
            dr[ad_WynikWeryfikacji.IdObiektu] = idObiektu;
            if (idPozycji != null)
                dr[ad_WynikWeryfikacji.IdPozycji] = idPozycji;
            dr[ad_WynikWeryfikacji.Komunikat] = komunikat;
            dr[ad_WynikWeryfikacji.PolePozycji] = polePozycji;
            dr[ad_WynikWeryfikacji.rk_ID] = regula.ID;
            dr[ad_WynikWeryfikacji.Typ_Slo_ID] = (Guid)regula.TypWyniku;
            dr[ad_WynikWeryfikacji.MiejsceWystapienia] = miejscePowstania;
            // This overload differs from the previous one only by storing an amount with the
            // result.
            dr[ad_WynikWeryfikacji.Kwota] = kwota;
            dr["NazwaReguly"] = regula.Nazwa;
            dr["PodstawaPrawnaReguly"] = regula.PodstawaPrawna;
            dr["Typ"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)regula.TypWyniku).Nazwa;
            dr["Kategoria"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)regula.Kategoria).Nazwa;
            dr["Atrybut"] = regula.Atrybut;
            wyliczIkonkeDlaWiersza(dr);
            _sourceDataTable.Rows.Add(dr);
        }

        /// <summary>
        /// Tabela bledow - widok asystujacy   dla obiektow wewnatrzpakietowych
        /// </summary>
        public DataTable TabelaBledow
        {
            get { return _sourceDataTable; }
        }

        /// <summary>
        /// Zwracany widok danych wynikowych na podstawie miejsca wystąpienia.
        /// </summary>
        /// <param name="opis">Miejsce wystąpieia błędu</param>
        /// <returns>Widok tabeli TabelaBłędów</returns>
        public DataView PodajBledyWgMiejscaWystapienia(string opis)
        {
            DataView dv = new DataView(_sourceDataTable);
            // The value is enclosed in single quotes inside the filter expression. The match is
            // exact; an empty opis selects only rows whose place of occurrence is an empty string.
            dv.RowFilter = ad_WynikWeryfikacji.MiejsceWystapienia + "='" + opis + "'";
            return dv;
        }

        /// <summary>
        /// Podpięcie tabeli do rejestru tabel.
        /// </summary>
        /// <param name="table">Podpinana tabela</param>
        /// <param name="key">Klucz w rejestrze tabel.</param>
        public void RejestrujTabele(DataTable table, string key)
        {
            // If a key is already registered, the call is ignored, so the first table registered
            // under that key stays.
            if (!_tabele.ContainsKey(key))
            {
                BestiaTableWrapper wrapper = new BestiaTableWrapper(table);
                wrapper.Key = key;
                _tabele.Add(key, wrapper);
            }
        }

        /// <summary>
        /// Podpięcie tabeli do rejestru tabel z możliwością określenia mappowania kolumn
        /// </summary>
        /// <param name="table"></param>
        /// <param name="key"></param>
        /// <param name="columnMappings"></param>
        public void RejestrujTabele(DataTable table, string key, BestiaColumnMappingCollection columnMappings)
        {
            // For a key that is already registered, the new column mappings are not applied
            // either.
            if (!_tabele.ContainsKey(key))
            {
                BestiaTableWrapper wrapper = new BestiaTableWrapper(table);
                wrapper.ColumnMappings = columnMappings;
                wrapper.Key = key;
                _tabele.Add(key, wrapper);
            }
        }

        /// <summary>
        /// Usunięcie tabeli z rejestru tabel.
        /// </summary>
        /// <param name="key">Kod tabeli jaki był użyty przy rejestracji</param>
        public void OdrejestrujTable(string key)
        {
            // Removing a key that is not registered is a no-op.
            if (_tabele.ContainsKey(key))
                _tabele.Remove(key);
        }

        /// <summary>
        /// Wyznaczenie błędów powiązanych z tabelami
        /// </summary>
        public void UstawBledyWTabelach()
        {
            DataView errors = new DataView(_sourceDataTable);
            // Only results tied to a position are marked in tables. Document-level results stay in
            // the result table only.
            errors.RowFilter = " Not " + ad_WynikWeryfikacji.IdPozycji + " IS NULL";
            foreach (DictionaryEntry d in _tabele)
            {
                BestiaTableWrapper wrapper = (BestiaTableWrapper)d.Value;
                // Every position result is offered to every registered table, and the wrapper
                // decides whether the position ID belongs to its table.
                foreach (DataRowView dr in errors)
                {
                    // When a field name is stored, the error is attached to that field; otherwise
                    // it is attached to the whole row.
                    if (dr[ad_WynikWeryfikacji.PolePozycji] != DBNull.Value)
                        wrapper.UstawBlad(dr[ad_WynikWeryfikacji.IdPozycji], (string)dr[ad_WynikWeryfikacji.PolePozycji], (string)dr[ad_WynikWeryfikacji.Komunikat]);
                    else
                        wrapper.UstawBlad(dr[ad_WynikWeryfikacji.IdPozycji], (string)dr[ad_WynikWeryfikacji.Komunikat]);
                }
            }
        }
        /// <summary>
        /// Skasowanie błędów powiązanych z tabelami
        /// </summary>
        public void KasujBledyWTabelach()
        {
            foreach (DictionaryEntry d in _tabele)
            {
                BestiaTableWrapper wrapper = (BestiaTableWrapper)d.Value;
                wrapper.KasujBledy();
            }
        }
        /// <summary>
        /// Wczytanie struktury ze zwróceniem miejsca powstania
        /// </summary>
        private void wczytajStrukture()
        {
            // This produces the result table structure for an empty parameter set, with the same
            // extra "ikonka" column as WczytajZBazy.
            _sourceDataTable = ((DBWrapper.Administracja.DBWynikWeryfikacji)dbWrapper).GetExtendedTable(new SimpleParameterCollection());
            DataColumn columnIkonka = new DataColumn("ikonka", typeof(int));
            _sourceDataTable.Columns.Add(columnIkonka);
        }

        /// <summary>
        /// Wyznaczenie ikonki dla wszystkich wierszy wyników weryfikacji
        /// </summary>
        private void wyliczIkonkeDlaWszyskichWierszy()
        {
            foreach (DataRow row in TabelaBledow.Rows)
            {
                wyliczIkonkeDlaWiersza(row);
            }
        }

        /// <summary>
        /// Wyznaczenie ikonki dla podanego wiersza wyników weryfikacji
        /// </summary>
        /// <param name="dr">Wiersz tabeli TabelaBlędów</param>
        private void wyliczIkonkeDlaWiersza(DataRow dr)
        {
            SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);
            // Icon codes: 2 for an error that blocks approval, 1 for any other error, 3 for a
            // warning, 4 for information. Any other result code leaves the icon as DBNull.
            if (sh.PodajPozycjeSlownika((Guid)dr[ad_WynikWeryfikacji.Typ_Slo_ID]).Kod.ToString() == "Blad")
                if (((long)dr["Atrybut"] & sh.PodajPozycjeSlownika(SlownikHelper.Kod.atrybutyRegulKontrolnych, "WymaganyPozytywnyWynikAbyZatwierdzicDokument").WartoscBitowa) > 0)
                    dr["ikonka"] = 2;
                else
                    dr["ikonka"] = 1;
            if (sh.PodajPozycjeSlownika((Guid)dr[ad_WynikWeryfikacji.Typ_Slo_ID]).Kod.ToString() == "Ostrzezenie")
                dr["ikonka"] = 3;
            if (sh.PodajPozycjeSlownika((Guid)dr[ad_WynikWeryfikacji.Typ_Slo_ID]).Kod.ToString() == "Informacja")
                dr["ikonka"] = 4;
        }


        /// <summary>
        /// Wygenerowanie dynamiczne kodu asssembly (lokalnie).
        /// </summary>
        private Assembly assembly
        {
            get
            {
                // The source is built and compiled only once per verifier. Every later access
                // returns the same assembly, or null again, which triggers another compilation
                // attempt.
                if (_assembly == null)
                {
                    string caly = string.Empty;
                    string reguly = string.Empty;
                    string handlery = string.Empty;
                    foreach (DataRow dr in RegulyDlaObiektu.Rows)
                    {
                        // The rule's Algorytm text becomes the body of a private method verbatim,
                        // so every rule must be valid C# for the usings of _nameSpaceBody. A
                        // single invalid rule makes the whole compilation fail and disables all
                        // rules.
                        string radekReguly = dr[ad_RegulaKontrolna.Algorytm].ToString();
                        // Hyphens and braces are removed from the GUID so it forms a valid
                        // identifier. "{1a2b-3c4d}" becomes "wykonajRegule1a2b3c4d".
                        string idReguly = "wykonajRegule" + dr[ad_RegulaKontrolna.ID].ToString().Replace("-", "").Replace("{", "").Replace("}", "");
                        reguly += string.Format(_regulaMetodaBody, idReguly, radekReguly);

                        // Dispatch compares strings, so regula.ID.ToString() at runtime must
                        // produce the same text as the ID column here, including braces and letter
                        // case.
                        handlery += @"if(regula.ID.ToString() == """ + dr[ad_RegulaKontrolna.ID].ToString() + @""")
										{		
											wykonajRegule" + dr[ad_RegulaKontrolna.ID].ToString().Replace("-", "").Replace("{", "").Replace("}", "") + @"();
										}
										";
                    }

                    // The rule being processed is stored before dispatch, so rule bodies can read
                    // it.
                    handlery = @"
										_przetwarzanaRegula = regula;
										" + handlery;


                    // The doubled braces in the templates are escapes for string.Format. Rule text
                    // is passed as an argument, so braces inside it are not interpreted.
                    caly = string.Format(_classBody, handlery, reguly);
                    caly = string.Format(_nameSpaceBody, caly);
                    _assembly = GenerujAssembly(caly);
                }
                return _assembly;
            }
        }



        /// <summary>
        /// Generuje assembly na podstawie tekstu funkcji
        /// </summary>
        /// <param name="zrodlo">Tekst źródłowy</param>
        /// <returns>Zwraca assembly zawierające zagregowane metody - dla kompilacji za pomocą CodeDom</returns>
        private Assembly GenerujAssembly(string zrodlo)
        {
            CompilerSettings cs = new CompilerSettings(CompilerSettings.CompilerLanguage.CSharp);
            // The runtime's own C# compiler (Mono's under Mono): no csc.exe next to the executable is needed.
            var compiler = new Microsoft.CSharp.CSharpCodeProvider();

            CompilerParameters cp = new CompilerParameters();
            cp.ReferencedAssemblies.Add("System.dll");
            cp.ReferencedAssemblies.Add("System.Windows.Forms.dll");

            // The project libraries are referenced from the executable's directory, so the
            // generated rules compile against the same copies the program loads.
            string mojaLokalizacja = System.Reflection.Assembly.GetEntryAssembly() == null ? AppDomain.CurrentDomain.BaseDirectory : new FileInfo(System.Reflection.Assembly.GetEntryAssembly().Location).Directory.ToString();
            cp.ReferencedAssemblies.Add(Path.Combine(mojaLokalizacja, "DBWrapper.dll"));
            cp.ReferencedAssemblies.Add(Path.Combine(mojaLokalizacja, "Velletec.DbWrapper.dll"));
            cp.ReferencedAssemblies.Add(Path.Combine(mojaLokalizacja, "Velletec.Library.DbWrapper.dll"));
            cp.ReferencedAssemblies.Add(Path.Combine(mojaLokalizacja, "Velletec.Library.Utils2.dll"));
            
            cp.ReferencedAssemblies.Add("System.Data.dll");
            cp.ReferencedAssemblies.Add("System.Data.DataSetExtensions.dll");
            cp.ReferencedAssemblies.Add("System.Xml.dll");
            cp.ReferencedAssemblies.Add("System.Core.dll");
            // Both the executable and this library are referenced so the generated class can
            // derive from RegulaKontrolna and use domain types.
            cp.ReferencedAssemblies.Add(System.Windows.Forms.Application.ExecutablePath);
            cp.ReferencedAssemblies.Add(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // crerrors.txt is written to a relative path, so a current directory that no longer
            // exists is replaced by the startup folder before compiling.
            if (!Directory.Exists(Environment.CurrentDirectory))
                Environment.CurrentDirectory = System.Windows.Forms.Application.StartupPath;

            CompilerResults cr = compiler.CompileAssemblyFromSource(cp, zrodlo);
            compiler.Dispose();
            // The errors are kept even after a successful build, so warnings remain available to
            // callers.
            this.CompilingErrors = cr.Errors;
            if (cr.Errors.HasErrors)
            {
                // Errors are reported only outside package-recovery mode and while the license
                // setting still asks for notification.
                if (!Model.Common.Licencja.Instance.TrybOdzyskaniaPaczek && Model.Common.Licencja.Instance.InforumujOBledachKrytycznychPrzyWeryfikacjiRK)
                {
                    using (StreamWriter sr = new StreamWriter("crerrors.txt"))
                    {
                        sr.WriteLine("tempPath: " + mojaLokalizacja);
                        foreach (CompilerError error in cr.Errors)
                            sr.WriteLine(error.Line.ToString() + ": " + error.ErrorText);
                    }
                    // Any answer other than Yes switches notification off for later runs.
                    if (onDomainDialog("Wystąpił poważny bład w trakcie przygotowania reguł kontrolnych. Reguły kontrolne nie zostaną wykonane!" + System.Environment.NewLine + "Czy w przyszłości chcesz być informowany o tym błędzie ?" , DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                    {
                        Model.Common.Licencja.Instance.InforumujOBledachKrytycznychPrzyWeryfikacjiRK = false;
                    }
                }
                // Returning null leaves the rule set uncreated, and the verifier reports itself as
                // damaged.
                return null;
            }
            return cr.CompiledAssembly;
        }

        /// <summary>
        /// Generacja instancji reguły kontrolnej
        /// </summary>
        /// <param name="nazwa">Nazwa reguł kontrolnej</param>
        public RegulaKontrolna GenerujInstancjeReguly(string nazwa)
        {
            if (assembly != null)
            {
                // The name is resolved within the Model.Administracja namespace of the generated
                // assembly. A name that is not there returns null.
                return (RegulaKontrolna)assembly.CreateInstance("Model.Administracja." + nazwa);
            }
            return null;
        }
        /// <summary>
        /// Wywołanie zdarzenia PrzedWeryfikacja.
        /// </summary>
        /// <returns></returns>
        public bool OnPrzedWeryfikacja()
        {
            if (PrzedWeryfikacja != null)
            {
                // The event starts uncancelled; any handler that sets Cancel stops the run.
                System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);
                PrzedWeryfikacja(this, e);
                return e.Cancel;
            }
            return false;
        }
        /// <summary>
        /// Wywołanie zdarzenia PoWeryfikacji
        /// </summary>
        public void OnPoWeryfikacji()
        {
            if (PoWeryfikacji != null)
                PoWeryfikacji(this, System.EventArgs.Empty);
        }

        private Hashtable _tabele, _obiekty;

        private DataTable _currentTable;
        private bool _pierwszaWeryfikacjaWykonana = false;        
        private Assembly _assembly;
        /// <summary>
        /// Asynchroniczne wywołanie weryfikatora dla obiektu.
        /// </summary>
        /// <param name="table">Tabela</param>
        /// <param name="interval">Czekaj przez (ms):</param>
        public void BeginWeryfikujDlaTabeli(DataTable table, int interval)
        {
            // Only one pending table is kept. A second call before the timer fires replaces the
            // table and restarts the countdown, so only the last table is verified.
            _currentTable = table;
            timerWeryfikacjaDlaTabeli.Interval = interval;
            timerWeryfikacjaDlaTabeli.AutoReset = false;
            timerWeryfikacjaDlaTabeli.Enabled = true;
        }
        /// <summary>
        /// Metoda asynchronicznie wywołuje metodę WeryfikujDlaTabeli która weryfikuje wyniki.
        /// </summary>
        /// <param name="table">Tabela argumentowej zadanej klasy.</param>
        public void BeginWeryfikujDlaTabeli(DataTable table)
        {
            // The short 10 ms delay hands the work to the timer thread and returns almost
            // immediately.
            BeginWeryfikujDlaTabeli(table, 10);

        }

        private void t2_Elapsed(object sender, ElapsedEventArgs e)
        {
            WeryfikujDlaTabeli(_currentTable);
        }

        /// <summary>
        /// Przeprowadza weryfikację tylko dla określonej tabeli.
        /// </summary>
        /// <param name="table">Tabela DataTable, dla którego weryfikator ma wykonać swoją pracę.</param>
        /// <param name="triggerVerifyingEvent">Określa czy ma byc wywołane zdarzenie Verifying.</param>
        public void WeryfikujDlaTabeli(DataTable table, bool triggerVerifyingEvent)
        {
            // As in the full run, a request that arrives while a verification is in progress is
            // postponed by one second instead of overlapping.
            lock (_blokadaWeryfikacji)
            {
                if (performingVerification)
                {
                    BeginWeryfikujDlaTabeli(table, 1000);
                    return;
                }
                performingVerification = true;
            }
            if (triggerVerifyingEvent)
            {
                OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, 0, "Przygotowanie obiektów do weryfikacji", "Weryfikacja dokumentu");
            }
            // The first-verification event fires here even before cancellation is checked, unlike
            // the full run, where it fires only for a rule that passes the filters.
            if (!_pierwszaWeryfikacjaWykonana)
            {
                if (PrzedPierwszaWeryfikacja != null)
                    PrzedPierwszaWeryfikacja(this, System.EventArgs.Empty);
                _pierwszaWeryfikacjaWykonana = true;
            }

            if (OnPrzedWeryfikacja())
            {
                OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, RegulyDlaObiektu.Rows.Count - 1, "Kończenie weryfikacji", "Weryfikacja dokumentu");
                performingVerification = false;
                return;
            }
            BestiaTableWrapper wrapper = null;
            try
            {
                foreach (DictionaryEntry d in _tabele)
                {
                    // The table is matched by reference, not by name.
                    if (((BestiaTableWrapper)d.Value).Table == table)
                    {
                        wrapper = (BestiaTableWrapper)d.Value;
                        break;
                    }
                }
                // A table that was never registered is not verified, but the finishing events are
                // still raised so listeners see the run end.
                if (wrapper == null)
                {
                    performingVerification = false;
                    OnPoWeryfikacji();
                    if (triggerVerifyingEvent)
                    {
                        OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, RegulyDlaObiektu.Rows.Count - 1, "Kończenie weryfikacji", "Weryfikacja dokumentu");
                    }
                    return;
                }

                TabelaBledow.BeginLoadData();
                int licznik = 1;
                foreach (DataRow r in RegulyDlaObiektu.Rows)
                {
                    // Only rules marked for real-time use run here, and only those whose Algorytm
                    // contains the table key in double quotes. For the key Wydatki, the text must
                    // include "Wydatki" with its quotes.
                    long wartoscBitowaMozeBycUruchamianaWCzasieRzeczywistym = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyRegulKontrolnych, "MozeBycUruchamianaWCzasieRzeczywistym");
                    if (((long)r[ad_RegulaKontrolna.Atrybut] & wartoscBitowaMozeBycUruchamianaWCzasieRzeczywistym) > 0 && ((string)r[ad_RegulaKontrolna.Algorytm]).IndexOf(@"""" + wrapper.Key + @"""") != -1)
                    {
                        Weryfikuj(r, licznik);
                    }
                    // The counter advances for skipped rules too, so the progress position still
                    // matches the rule's row number.
                    licznik++;
                }
                try
                {
                    KasujBledyWTabelach();
                    UstawBledyWTabelach();
                }
                catch { }
            }
            catch (Exception e)
            {
                performingVerification = false;
                TabelaBledow.EndLoadData();
                OnPoWeryfikacji();
                
                if (triggerVerifyingEvent)
                {
                    OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, RegulyDlaObiektu.Rows.Count - 1, "Kończenie weryfikacji", "Weryfikacja dokumentu");
                }
                onDomainDialog("Wystąpił błąd podczas weryfikacji danych", DomainDialog.MessageType.error);
                return;
            }
            TabelaBledow.EndLoadData();
            performingVerification = false;
            OnPoWeryfikacji();
            if (triggerVerifyingEvent)
            {
                OnVerifying(RegulyDlaObiektu.Rows.Count - 1, 0, RegulyDlaObiektu.Rows.Count - 1, "Kończenie weryfikacji", "Weryfikacja dokumentu");
            }
        }

        /// <summary>
        /// Metoda synchroniczna
        /// </summary>
        /// <param name="table"></param>
        public void WeryfikujDlaTabeli(DataTable table)
        {
            // This overload runs without progress events, suited to quick checks during editing.
            WeryfikujDlaTabeli(table, false);
        }

        private RegulaKontrolna _zestawRegul;


        private long _wartoscBitowaPozycjiWywolujTylkoDlaPelnejSzczegolowosci;

        /// <summary>
        /// Pozwala na tworzenie i przechowywanie zmiennych na potrzebny reguł kontrolnych.
        /// </summary>
        /// <param name="key">nazwa zmiennej</param>
        /// <returns>wartość zmiennej</returns>
        public object PodajObiekt(string key)
        {
            // These values persist across verification runs for the life of the verifier, so rules
            // can share state between calls. An unknown key returns null.
            if (_obiekty.ContainsKey(key))
                return _obiekty[key];
            else
                return null;
        }
        public void UstawObiekt(string key, object value)
        {
            // Setting an existing key overwrites its value rather than throwing.
            if (_obiekty.ContainsKey(key))
                _obiekty[key] = value;
            else
                _obiekty.Add(key, value);
        }

        public CompilerErrorCollection CompilingErrors;

        private class CompilerSettings : Microsoft.CodeDom.Providers.DotNetCompilerPlatform.ICompilerSettings
        {
            public enum CompilerLanguage
            {
                CSharp,
            }

            private readonly CompilerLanguage _compilerLang;
            /// <summary>
            /// The compiler is expected directly in the application directory, not under a roslyn
            /// subfolder.
            /// </summary>
            private string _compilerPath { get { return @"csc.exe"; } }

            private readonly string _rootDirectory = System.Reflection.Assembly.GetEntryAssembly() == null ? AppDomain.CurrentDomain.BaseDirectory : new FileInfo(System.Reflection.Assembly.GetEntryAssembly().Location).Directory.ToString();

            public CompilerSettings(CompilerLanguage compiler = CompilerLanguage.CSharp)
            {
                _compilerLang = compiler;
            }

            public string CompilerFullPath
            {
                get
                {
                    return Path.Combine(_rootDirectory, _compilerPath);
                }
            }

            public int CompilerServerTimeToLive
            {
                // The compiler server stays alive for 900 seconds (15 minutes) after use, so
                // repeated compilations within that window start faster.
                get { return 900; }
            }
        }
        /// <summary>
        /// Gdy obiekt wywola event Closing obiekt weryfikacji wykonuje pkt.
        /// 1) Sprawdza czy weryfikacja nie jest jeszcze wykonywana. Jezeli jest, przerwij weryfikacje.
        /// </summary>
        private void obiekt_Closing(object sender, System.EventArgs e)
        {
            // Pending timers are stopped so no verification starts after the object closes.
            timerWeryfikacjaDlaObiektu.Enabled = false;//nie zostanie uruchomiony timer odpowiedzialny za weryfikacje
            timerWeryfikacjaDlaTabeli.Enabled = false;
            if (this.performingVerification)//wykonuje weryfikacje w tej chwili
            {
                // Clearing the flag does not stop a run already inside the rule loop; it only lets
                // later calls start instead of being postponed.
                this.performingVerification = false;//zakoncnz weryfikacje
            }
        }
    }
}
