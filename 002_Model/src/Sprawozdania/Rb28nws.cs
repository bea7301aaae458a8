/*
 * Models the Rb-28NWS report as a header from the base report class plus one detail table of
 * position rows. Each position is keyed by budget classification IDs (Dzial, Rozdzial, optional
 * Grupa, Paragraf, FinPar) and carries the amounts P and W. The constructor configures that table
 * and wires a RowChanged handler. The handler keeps each row's symbol columns in step with its
 * IDs, fills defaults and can carry the last classification into the next new row. From reporting
 * year 2020, group handling changes the logical key, aggregation grouping, editing and validation.
 * XML export writes rows under Pozycje, and import turns the symbols back into IDs using the
 * dictionary date from StanNaDzienSlownikaKlasyfikacjiBudzetowej.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using DBWrapper;
using DBWrapper.Sprawozdania;
using DomainException = Model.Common.DomainException;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Sprawozdanie Rb-28NWS
    /// </summary>
    public class Rb28nws : SprawozdanieGrupyParagrafow
    {
        #region Properties

        /// <summary>
        /// Position rows are editable only when the base ItemsAllowEdit flag holds. When group
        /// handling applies (year 2020 and later), a DostepneGrupyParagrafow choice must also
        /// exist, so a DBNull value there blocks editing until one is picked.
        /// </summary>
        public bool CzyDozwolonaEdycjaPozycji
        {
            get
            {
                if (CzyObslugaGrup) return ItemsAllowEdit && !(DostepneGrupyParagrafow == DBNull.Value);
                return ItemsAllowEdit;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Tworzy sprawozdanie Rb-28NWS
        /// </summary>
        public Rb28nws()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Tworzy istniejące sprawozdanie Rb-28NWS o zadanym <param name="id">ID</param>
        /// </summary>
        /// <param name="id">ID sprawozdania</param>
        public Rb28nws(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// Tworzy sprawozdanie Rb-28NWS o zadanym <param name="id">ID</param>
        /// </summary>
        /// <param name="id">ID sprawozdania</param>
        /// <param name="sp">Parametry konstruktora</param>
        public Rb28nws(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            #region Inicjalizacja kategorii sprawozdania

            // A new report starts with no type. The type GUID is looked up in the sprawozdania
            // dictionary by the Rb-28nws code, so that DodajKreatory below gets a value it can
            // cast to Guid.
            if (TypSpr == DBNull.Value)
            {
                TypSpr = Model.Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(
                    Model.Administracja.SlownikHelper.Kod.sprawozdania, Rb28nws.KCSP_DDSL_POZYCJE);
            }
            // The cast needs TypSpr to hold a Guid here: the branch above fills it when it started
            // as DBNull, and a loaded report is expected to carry its own.
            DodajKreatory((Guid)TypSpr);

            #endregion
            #region Konfiguracja listy sourceami

            // This is the only detail source added, so the positions table sits at index 0. That
            // matches DDSL_POZYCJE and the literal 0 used in export and import.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb28nws(), _sprParameters));
            DetailDataSourceList[Rb28nws.DDSL_POZYCJE].DetailDataTable.TableName = "Rb-28nws_Pozycje";
            DetailDataSourceList[Rb28nws.DDSL_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", Rb28nws.KCSP_DDSL_POZYCJE);

            // The row ID may start out null because the RowChanged handler gives each added row a
            // fresh GUID. spr_ID defaults to this report's ID, so new rows link to the header
            // through the relation built in StworzRelacje.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb28nws.spr_ID].DefaultValue = ID;
            
            // Each classification ID and its symbol column accept null, because a row may lack any
            // level. The handler writes DBNull into a symbol whenever its ID is missing.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.dz_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.Dzial].AllowDBNull = true;

            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.roz_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.Rozdzial].AllowDBNull = true;

            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.par_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.Paragraf].AllowDBNull = true;

            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.fp_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.FinPar].AllowDBNull = true;

            // Amounts default to 0, so a row created without P or W still holds numbers. Rows
            // built by import start from these defaults too.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.W].DefaultValue = 0;
            #endregion

            // Powiązanie zdarzeń abstrakcyjnych
            PodepnijZdarzeniaTabel();

        }

        #endregion

        /// <summary>
        /// Metoda pobiera dane dla nowego Rb28nws.
        /// </summary>
        /// <param name="stanNa">data baz danych</param>
        /// <param name="jst_ID">ID jednostki</param>
        /// <param name="drJednostka">Wiersz z danymi jednostki</param>
        /// <param name="sp">Parametry konstruktora</param>
        /// <param name="force">True - wyzeruj dane</param>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            // The base class fills the shared header data first. The group-specific step below
            // runs only after that.
            base.UzupelnijDaneSprawozdania(stanNa, jst_ID, drJednostka, sp, force);


            // From 2020 onward, a stored report of this type with the same ID is fetched,
            // confirmed and saved again. Before the save its DostepneGrupyParagrafow is set to
            // false and propagation of that setting on save is turned off.
            if (CzyObslugaGrup)
            {
                // Bez poniższego, zmiana statusu nie zmienia automatycznie "Szczegolowosci" na "edytuj wszystkie pozycje". 
                // Szczegolnie jeżeli został zaimportowany wiersz ogólny
                Sprawozdanie sp2 = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
                // A report that is not yet stored needs no update. Only an existing copy is
                // touched.
                if (!sp2.IsNew)
                {
                    Common.SubSystemFactory.Concrete.MakeSprawozdanieHelper(sp2).UstawPotwierdzenie();
                    // WeakValidation makes WeryfikujStatusy return true at once and stops
                    // WeryfikujSzczegolowosc from reporting a missing choice, so those checks
                    // cannot refuse this save.
                    sp2.WeakValidation = true;
                    ((Rb28nws)sp2).DostepneGrupyParagrafow = false;
                    ((Rb28nws)sp2).PropagujSzczegolowoscPrzyZapisie = false;
                    // The save runs on the fetched copy sp2, not on this instance, so this
                    // object's own DostepneGrupyParagrafow is not changed here.
                    sp2.ZapiszDane();
                    // The flag is reset so that later saves of sp2 are validated fully again.
                    sp2.WeakValidation = false;
                }
                

            }
        }

        /// <summary>
        /// Picks the date at which the budget classification dictionaries are read for symbol
        /// lookups and import. When Okres is set and its year is 2016 or later, the result is
        /// December 31 of the year before the last day of the period: a period ending in year Y
        /// gives December 31 of Y−1. Otherwise it falls back to StanSlownikaNaDzien.
        /// </summary>
        public override DateTime StanNaDzienSlownikaKlasyfikacjiBudzetowej()
        {
            if (Okres != null && (int)Okres.Rok >= 2016)
            {
                return new DateTime(
                    Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego((Guid)OkresId).Year - 1, 12, 31);
            }
            else
            {
                return this.StanSlownikaNaDzien;
            }
        }

        /// <summary>
        /// Per-instance cache for PodajNiedostepneKolumnyJakoAtrybut. Null means the value has not
        /// been fetched yet.
        /// </summary>
        object _niedsotepneKolumnyAtrybut;

        /// <summary>
        /// The tableName argument is not used. The value is fetched once from DBSprawozdanieWiersz,
        /// using the unit type for configuration, the period, the Rb-28nws report type GUID and the
        /// Jednostkowe flag, and later calls return the cached value.
        /// </summary>
        public override System.Int64 PodajNiedostepneKolumnyJakoAtrybut(string tableName)            
        {
            if (_niedsotepneKolumnyAtrybut == null)
            {
                DBWrapper.Administracja.DBSprawozdanieWiersz dbSpr = new DBWrapper.Administracja.DBSprawozdanieWiersz();
                // The report type GUID here is looked up with the StanSlownikaNaDzien dictionary
                // date, not with the classification date from
                // StanNaDzienSlownikaKlasyfikacjiBudzetowej.
                _niedsotepneKolumnyAtrybut = dbSpr.PodajNiedostepneKolumnyJakoAtrybut(
                    podajTypJednostkiDoKonfiguracji(Jednostka, (bool)Jednostkowe),
                    (Guid)OkresId,
                    Model.Administracja.SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(
                    Model.Administracja.SlownikHelper.Kod.sprawozdania, Rb28nws.KCSP_DDSL_POZYCJE),
                    (bool)Jednostkowe);
                
            }
            // The unboxing cast expects the database call to return a boxed long. Any other
            // runtime type throws InvalidCastException.
            return (long)_niedsotepneKolumnyAtrybut;
        }

       



        #region Implementacja abstrakcji

        /// <summary>
        /// Usuwa wszystkie pozycje w Sprawozdaniu Rb-28NWS.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // The base clears its part first, then every position row is deleted.
            base.WyzerujDaneSprawozdania();
            int rowIndex;

            // The loop runs from last to first because Delete on a row in Added state removes it
            // from Rows at once, which would shift the remaining indexes in a forward loop. Rows
            // loaded from the database are only marked Deleted and stay in the collection until
            // changes are accepted.
            for (rowIndex = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows.Count - 1; rowIndex >= 0; rowIndex--)
            {
                DetailDataSourceList[Rb28nws.DDSL_POZYCJE].DetailDataTable.Rows[rowIndex].Delete();
            }
        }

        /// <summary>
        /// Metoda ustala, które kolumny w sprawozdaniu traktowane są jako klucz logiczny.
        /// Uwaga metoda jest wykorzystywana w weryfikacji. Po zmianie listy kolumn konieczne uruchomienie weryfikatora i ewentualna 
        /// weryfikacja błędów!
        /// </summary>
        /// <param name="tableIndex">Indeks tabeli, dla której szukamy kolumn kluczowych <see cref="SlownikHelper"/></param>
        /// <returns>ArrayList z kluczami</returns>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            // The logical key gains rb28nws_Grupa only when group handling applies. From 2020, two
            // rows with the same Dzial, Rozdzial, Paragraf and FinPar but different groups
            // therefore count as distinct.
            if (CzyObslugaGrup)
            {
                return new ArrayList(new string[] { "rb28nws_Dzial", "rb28nws_Rozdzial", "rb28nws_Grupa", "rb28nws_Paragraf", "rb28nws_FinPar" });
            }
            return new ArrayList(new string[] { "rb28nws_Dzial", "rb28nws_Rozdzial", "rb28nws_Paragraf", "rb28nws_FinPar" });

        }


        /// <summary>
        /// Poniższa metoda ustala, które kolumny w sprawozdaniu agregującym traktowane są jako klucz logiczny
        /// </summary>
        /// <param name="tableIndex">Indeks tabeli, dla której szukamy kolumn kluczowych <see cref="SlownikHelper"/></param>
        /// <returns>Lista nazw kolumn kluczowych</returns>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList retVal = new ArrayList();
            // Aggregation groups by the ID columns rather than the symbols, adding gp_ID only
            // under group handling. Any other table index gets an empty list.
            if (tableIndex == DDSL_POZYCJE)
            {
                if (CzyObslugaGrup)
                {
                    return new ArrayList(new string[] { "rb28nws_dz_ID", "rb28nws_roz_ID", "rb28nws_gp_ID", "rb28nws_par_ID", "rb28nws_fp_ID" });
                }
                return new ArrayList(new string[] { "rb28nws_dz_ID", "rb28nws_roz_ID", "rb28nws_par_ID", "rb28nws_fp_ID" });
            }
            return retVal;
        }

        /// <summary>
        /// Obsługuje zdarzenie PrzedPierwszaWeryfikacja
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Rejestrujemy tabelę w weryfikatorze z tabelami poprzedniego sprawozdania
            object idPoprzedniegoSprawozdania = PodajIDSprawozdania(
                (Guid)JstConstId, "Rb-28s", Okres.PodajIVKwartalPoprzedniegoRoku(), Jednostkowe);
            // The lookup searches for an Rb-28s report of the same unit for the fourth quarter of
            // the previous year. Its tables are registered only when a Guid comes back, so with no
            // such report verification runs without them.
            if (idPoprzedniegoSprawozdania is Guid)
            {
                // Each detail table of that Rb-28s report is registered in the verifier under its
                // own table name with _PR appended.
                Rb28s spr = new Rb28s((Guid)idPoprzedniegoSprawozdania);
                foreach (DBWrapper.Sprawozdania.DetailDataSource detailDataSource in spr.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName + "_PR");
                }
            }

            var filler = new Rb28nws(this.ID);
        }

        /// <summary>
        /// Only P and W are summed during aggregation, and only for the positions table. Any other
        /// index yields an empty list, so nothing is summed there.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList retVal = new ArrayList();
            if (tableIndex == DDSL_POZYCJE)
            {
                retVal.AddRange(
                    new string[] { "rb28nws_P", "rb28nws_W" }
                    );
            }
            return retVal;
        }

        

        /// <summary>
        /// Nadpisana metoda, dzięki której zawsze agregujemy.
        /// </summary>
        /// <param name="tableIndex">to samo co w przypadku metody PodajListeKolumnKluczaLogicznego</param>
        /// <returns>zawsze true</returns>
        protected override bool CzyAgregowac(int tableIndex)
        {
            return true;
        }

        /// <summary>
        /// Attaches the row-change handler to the positions table. UsunZdarzeniaTabel detaches it,
        /// and the handler itself detaches and reattaches around its own writes.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }
        

        public override void UsunZdarzeniaTabel()
        {

            // Removing a freshly built delegate works because delegate equality compares target
            // and method, so it matches the one added for this instance.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        protected override void StworzRelacje()
        {
            try
            {
                // The base runs first. Then the header table _sourceDataTable and the positions
                // table join SprDataSet, and header ID is linked to position spr_ID. Tables.Add
                // throws if a table already belongs to another DataSet. By default, adding the
                // relation also creates a unique constraint on the header ID and a foreign key on
                // spr_ID.
                base.StworzRelacje();
                SprDataSet.Tables.Add(_sourceDataTable);
                SprDataSet.Tables.Add(DetailDataSourceList[DDSL_POZYCJE].DetailDataTable);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.spr_ID]);

                

            }
            catch (Exception e)
            {
                throw e;
            }
        }




        #endregion

        #region Obsługa zdarzeń

        /// <summary>
        /// Zdarzenie generowane po zajściu zmian na danych w tabeli lub gdy zostanie wprowadzony nowy 
        /// wiersz.
        /// </summary>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            //wyłączamy zdarzenie
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);

            // Writes to e.Row below raise RowChanged again; the handler was detached just above so
            // they do not recurse. Only Add and Change actions are processed, while Delete, Commit
            // and Rollback skip straight to reattaching.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
               
                //Nadajemy wartość Default dla pustych pól
                setDecimalFieldValueToDefault(e.Row);

                //Nadajemy nowe id jeżeli jest nowy rekord
                if (e.Action == DataRowAction.Add)
                {
                    // Each newly added row gets a fresh GUID here, which is why the ID column was
                    // made nullable in the constructor.
                    e.Row[NameFactory.sb_Rb28nws.ID] = Guid.NewGuid();
                }

                // Ustawiamy Dzial
                if (e.Row[NameFactory.sb_Rb28nws.dz_ID] != DBNull.Value)
                {
                    // Each symbol column mirrors its ID column. The symbol is looked up in the
                    // classification for the StanNaDzienSlownikaKlasyfikacjiBudzetowej date, and a
                    // null ID clears it. A symbol edited directly is overwritten on the row's next
                    // change.
                    e.Row[NameFactory.sb_Rb28nws.Dzial] = Administracja.Klasyfikacja.GetInstance(this.StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajSymbolDzialu((Guid)e.Row[NameFactory.sb_Rb28nws.dz_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28nws.Dzial] = DBNull.Value;
                }

                // Ustawiamy Rozdzial
                if (e.Row[NameFactory.sb_Rb28nws.roz_ID] != DBNull.Value)
                {
                    // Rozdzial follows the same rule as Dzial: lookup by roz_ID, or DBNull when
                    // there is none.
                    e.Row[NameFactory.sb_Rb28nws.Rozdzial] = Administracja.Klasyfikacja.GetInstance(this.StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajSymbolRozdzialu((Guid)e.Row[NameFactory.sb_Rb28nws.roz_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28nws.Rozdzial] = DBNull.Value;
                }

                // Ustawiamy Paragraf
                if (e.Row[NameFactory.sb_Rb28nws.par_ID] != DBNull.Value)
                {
                    // Paragraf is looked up by par_ID without a paragraph type, whereas import
                    // tries two types when resolving the symbol.
                    e.Row[NameFactory.sb_Rb28nws.Paragraf] = Administracja.Klasyfikacja.GetInstance(this.StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb28nws.par_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28nws.Paragraf] = DBNull.Value;
                }

                // Ustawiamy FinPar
                if (e.Row[NameFactory.sb_Rb28nws.fp_ID] != DBNull.Value)
                {
                    // FinPar is filled from fp_ID. Export writes this column under the element
                    // name P4.
                    e.Row[NameFactory.sb_Rb28nws.FinPar] = Administracja.Klasyfikacja.GetInstance(this.StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb28nws.fp_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28nws.FinPar] = DBNull.Value;
                }

                // Ustawiamy Grupa
                if (e.Row[NameFactory.sb_Rb28nws.gp_ID] != DBNull.Value)
                {
                    // Groups are resolved with TypParagrafu.wydatkowy and
                    // TypGrupy.systemowaZRozporzadzenia, the same pair import uses when it turns a
                    // Grupa symbol into gp_ID.
                    e.Row[NameFactory.sb_Rb28nws.Grupa] = Administracja.Klasyfikacja.GetInstance(this.StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajSymbolGrupy(Administracja.Klasyfikacja.TypParagrafu.wydatkowy, Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, (Guid)e.Row[NameFactory.sb_Rb28nws.gp_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb28nws.Grupa] = DBNull.Value;
                }






                // Powielanie klasyfikacji budzetowej. Czyli co:
                // 1. Powielamy wpisaną klasyfikację budżetową do następnych wierszy,
                // 2. Zerujemy powielane klasyfikacje
                if (this.PowtarzajKlasyfikacje)
                {
                    // The column defaults take this row's values, so the next NewRow starts with
                    // the same Dzial, Rozdzial, Paragraf and FinPar IDs. The group ID is not
                    // carried over.
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.dz_ID].DefaultValue = e.Row[NameFactory.sb_Rb28nws.dz_ID];
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.roz_ID].DefaultValue = e.Row[NameFactory.sb_Rb28nws.roz_ID];
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.par_ID].DefaultValue = e.Row[NameFactory.sb_Rb28nws.par_ID];
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.fp_ID].DefaultValue = e.Row[NameFactory.sb_Rb28nws.fp_ID];
                }
                else
                {
                    // With repetition off, the defaults are cleared so that each new row starts
                    // with no classification. Import turns repetition off before adding its rows.
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.dz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.roz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.par_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb28nws.fp_ID].DefaultValue = DBNull.Value;
                }

                // When online verification is on, every add or edit of a position starts a
                // verification run.
                if (Weryfikator.WeryfikacjaOnline && (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add))
                {
                    Weryfikator.BeginWeryfikuj();
                }
            }

            // Reattached on every path, including the actions whose body was skipped.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }


     

        #endregion

        #region IDomainObject Members

        public override bool WeryfikujDane()
        {
            // Errors are cleared first so the list holds only this run's findings. Base checks,
            // then the detail-level check, then status checks without a dialog add to it in that
            // order.
            ErrorList.Clear();
            base.WeryfikujDane();
            WeryfikujSzczegolowosc();
            WeryfikujStatusy(false);

            // Any error raises the ErrorListChanged notification and shows a message to the user,
            // and returning false refuses the save.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new Model.Common.ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", Common.DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        //=========================== WALIDACJA ================================
        private void WeryfikujSzczegolowosc()
        {
            // Skipped under WeakValidation. Otherwise, from 2020 onward, a stored report with no
            // DostepneGrupyParagrafow choice gets an error bound to that property name. New
            // reports are exempt.
            if (!WeakValidation)
            {
                if (CzyObslugaGrup)
                {
                    if (!this.IsNew && this.DostepneGrupyParagrafow == DBNull.Value)
                    {
                        var komunikat = "Należy wybrać szczegółowość!";

                        ErrorList.Add(new Common.Error(komunikat, Common.ErrorTypes.Error, "DostepneGrupyParagrafow"));
                    }
                }
            }

        }


        // Ogólnie
        public override bool WeryfikujStatusy()
        {
            // The parameterless form shows a dialog on failure.
            return WeryfikujStatusy(true);
        }

        /// <summary>
        /// Weryfuje czy można formować sprawozdanie dla zmienionego statusu danych w prognozie lub budżecie,
        /// oraz czy nie wystąpił błąd.
        /// </summary>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // WeakValidation bypasses every status check, including the base ones.
            if (WeakValidation)
                return true;

            // If the base check fails, the method returns false at once, without reaching the code
            // below.
            if (!base.WeryfikujStatusy(showDialog)) return false;

            int numOfErrors = ErrorList.Count;

            if (ErrorList.Count > numOfErrors)
            {
                // informujemy użytkownika
                if (showDialog)
                {
                    onDomainDialog("...", Common.DomainDialog.MessageType.error);
                }
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Deletes a stored report by ID. It builds an Rb28nws for that ID to carry in the change
        /// event, deletes through DBSprawozdanie using the same DBRb28nws wrapper the detail source
        /// uses, then raises the static database-changed notification.
        /// </summary>
        public static void Usun(Guid id)
        {
            Common.DomainObjectChangedEventArgs e = new Common.DomainObjectChangedEventArgs();
            e.ModifiedObject = new Rb28nws(id);
            e.ID = id;
            e.Type = Common.DomainObjectChangedEventArgs.ActionType.deleted;

            DBWrapper.Sprawozdania.DBRb28nws dBRb28 = new DBWrapper.Sprawozdania.DBRb28nws();

            DBSprawozdanie dbSpr = new DBSprawozdanie();
            dbSpr.Usun(id, dBRb28);

            // This runs only after the delete call returns, so if the delete throws, listeners are
            // not notified.
            Sprawozdanie.OnDatabaseChangedStatic(e);
        }

        protected override System.Xml.XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(System.Xml.XmlWriter xml)
        {


            // The base header elements are written first. DostepneGrupyParagrafow is then appended
            // when set, in lower case ("true"/"false") so that XmlConvert.ToBoolean can read it
            // back on import.
            xml = base.EksportXMLNaglowekSprawozdaniaEkstraInfo(xml);


            // Dostępne grupy paragrafów
            if (DostepneGrupyParagrafow != DBNull.Value)
            {
                xml.WriteElementString("DostepneGrupyParagrafow", this.DostepneGrupyParagrafow.ToString().ToLower());
            }

            return xml;
        }


        /// <summary>
        /// Writes the report as one element named by the report code, holding in order the
        /// signature ID, the header, the aggregation data and then the positions.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement(KCSP_DDSL_POZYCJE);
            AddXmlIdForSignature(xml);

            this.EksportXMLNaglowekSprawozdania(xml);

            this.EksportXMLAgregacje(xml);

            // The Pozycje element is left out entirely when the table has no rows. Index 0 is the
            // positions table (DDSL_POZYCJE).
            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pozycje");
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    // Dzial and Rozdzial are always written. Grupa, Paragraf and FinPar are
                    // written only when non-empty, and FinPar goes out as P4, which import maps
                    // back to fp_ID.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb28nws.Dzial], "Dzial", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb28nws.Rozdzial], "Rozdzial", true);
                    if (!String.IsNullOrEmpty(dr[NameFactory.sb_Rb28nws.Grupa].ToString()))
                    { EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb28nws.Grupa], "Grupa", false); }
                    if (!String.IsNullOrEmpty(dr[NameFactory.sb_Rb28nws.Paragraf].ToString()))
                    { EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb28nws.Paragraf], "Paragraf", true); }
                    if (!String.IsNullOrEmpty(dr[NameFactory.sb_Rb28nws.FinPar].ToString()))
                    { EksportXMLElementuTypuString( ref xml, dr[NameFactory.sb_Rb28nws.FinPar], "P4", true); }
                    // Amounts are written as P and W, followed by UwagaJST under the element name
                    // Uwagi.
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb28nws.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb28nws.W], "W");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb28nws.UwagaJST], "Uwagi", false);



                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();


           



            return xml;
        }

        public override void ImportXMLSprawozdania(XmlNode xml, Model.Common.Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // A header carrying DostepneGrupyParagrafow=true is rejected with a critical log entry
            // and ImportXMLException before anything else is read, while false or a missing
            // element lets import continue. A Naglowek element must exist, or the chained indexer
            // throws NullReferenceException.
            if ((xml["Naglowek"]["DostepneGrupyParagrafow"] != null)) { 
                if(XmlConvert.ToBoolean(xml["Naglowek"]["DostepneGrupyParagrafow"].FirstChild.Value)){
                    string tekst_bledu = "Zawarta w pliku xml szczegółowość jest nieprawidłowa!";
                    logger.LogEvent(Model.Common.LogEventType.criticalError, tekst_bledu);
                    throw new ImportXMLException(tekst_bledu);

                }
            }
           
            // Aggregation data is read before any position rows.
            ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);

            // With repetition off, every row added below makes the RowChanged handler reset the
            // classification defaults to DBNull.
            PowtarzajKlasyfikacje = false;

            DataView dv = new DataView(DetailDataSourceList[0].DetailDataTable);


            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(Common.LogEventType.info, "Import pozycji sprawozdania.");

                {
                    foreach (XmlNode istniejacePozycje in xml["Pozycje"].ChildNodes)
                    {
                        // Empty Pozycja nodes are skipped.
                        if (istniejacePozycje.FirstChild != null)
                        {
                            // With extended reporting, each position is logged before it is
                            // processed, and a missing or empty classification element shows as an
                            // empty string.
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(Common.LogEventType.info, string.Format("Import wiersza {0} {1} {2} {3} {4}.", istniejacePozycje["Dzial"] != null && istniejacePozycje["Dzial"].FirstChild != null ? istniejacePozycje["Dzial"].FirstChild.Value : "", istniejacePozycje["Rozdzial"] != null && istniejacePozycje["Rozdzial"].FirstChild != null ? istniejacePozycje["Rozdzial"].FirstChild.Value : "", istniejacePozycje["Paragraf"] != null && istniejacePozycje["Paragraf"].FirstChild != null ? istniejacePozycje["Paragraf"].FirstChild.Value : "", istniejacePozycje["P4"] != null && istniejacePozycje["P4"].FirstChild != null ? istniejacePozycje["P4"].FirstChild.Value : "", istniejacePozycje["Grupa"]!=null && istniejacePozycje["Grupa"].FirstChild != null ? istniejacePozycje["Grupa"].FirstChild.Value : ""));
                            }
                            // The row is created detached and starts from the current column
                            // defaults: spr_ID set to this report, and P and W set to 0.
                            DataRow dr = DetailDataSourceList[0].DetailDataTable.NewRow();
                            DataRow drGrupa = null;
                            foreach (XmlNode dzieckoPozycje in istniejacePozycje.ChildNodes)
                            {
                                // Child elements with no content are ignored, so their columns
                                // keep the defaults.
                                if (dzieckoPozycje.FirstChild != null)
                                {
                                    switch (dzieckoPozycje.Name)
                                    {
                                        case "Dzial":
                                            // Each symbol is resolved to a GUID in the
                                            // classification for the
                                            // StanNaDzienSlownikaKlasyfikacjiBudzetowej date. An
                                            // unknown symbol logs a warning and leaves the ID at
                                            // its default, and the row is still imported.
                                            if (Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidDzialu(dzieckoPozycje.FirstChild.Value) != null)
                                            {
                                                dr[NameFactory.sb_Rb28nws.dz_ID] = Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidDzialu(dzieckoPozycje.FirstChild.Value);
                                            }
                                            else
                                            {
                                                logger.LogEvent(Common.LogEventType.warning, string.Format("Nieprawidłowy symbol działu {0}.", dzieckoPozycje.FirstChild.Value));
                                            }
                                            break;
                                        case "Rozdzial":
                                            if (Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidRozdzialu(dzieckoPozycje.FirstChild.Value) != null)
                                            {
                                                dr[NameFactory.sb_Rb28nws.roz_ID] = Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidRozdzialu(dzieckoPozycje.FirstChild.Value);
                                            }
                                            else
                                            {
                                                logger.LogEvent(Common.LogEventType.warning, string.Format("Nieprawidłowy symbol rozdziału {0}.", dzieckoPozycje.FirstChild.Value));
                                            }
                                            break;
                                        case "Grupa":
                                            // Grupa is resolved with TypParagrafu.wydatkowy and
                                            // TypGrupy.systemowaZRozporzadzenia, the same pair the
                                            // RowChanged handler uses to turn gp_ID back into a
                                            // symbol.
                                            if (Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidGrupy(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.TypParagrafu.wydatkowy, Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia) != null)
                                            {
                                                dr[NameFactory.sb_Rb28nws.gp_ID] = Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidGrupy(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.TypParagrafu.wydatkowy, Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia);
                                                if (drGrupa != null)
                                                {
                                                    drGrupa[NameFactory.sb_Rb28nws.gp_ID] = dr[NameFactory.sb_Rb28nws.gp_ID];
                                                }
                                            }
                                            else
                                            {
                                                logger.LogEvent(Common.LogEventType.warning, string.Format("Nieprawidłowy symbol grupy paragrafów {0}.", dzieckoPozycje.FirstChild.Value));
                                            }
                                            break;
                                        case "Paragraf":
                                            // Paragraf is tried first with TypParagrafu.wydatkowy,
                                            // then with TypParagrafu.rozchodowy, and the first
                                            // match wins. It is logged as a warning only when
                                            // neither matches.
                                            if (Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidParagrafu(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.TypParagrafu.wydatkowy) != null)
                                            {
                                                dr[NameFactory.sb_Rb28nws.par_ID] = Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidParagrafu(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.TypParagrafu.wydatkowy);
                                            }
                                            else if (Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidParagrafu(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                            {
                                                dr[NameFactory.sb_Rb28nws.par_ID] = Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidParagrafu(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.TypParagrafu.rozchodowy);
                                            }
                                            else
                                            {
                                                logger.LogEvent(Common.LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", dzieckoPozycje.FirstChild.Value));
                                            }
                                            break;
                                        case "P4":
                                            // P4 carries the FinPar symbol and is resolved with
                                            // Finansowanie.wydatkow.
                                            if (Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidFinansowania(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.Finansowanie.wydatkow) != null)
                                            {
                                                dr[NameFactory.sb_Rb28nws.fp_ID] = Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGuidFinansowania(dzieckoPozycje.FirstChild.Value, Administracja.Klasyfikacja.Finansowanie.wydatkow);
                                            }
                                            else
                                            {
                                                logger.LogEvent(Common.LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", dzieckoPozycje.FirstChild.Value));
                                            }
                                            break;
                                        case "P":
                                            // Amounts go through XmlConvert.ToDecimal, which
                                            // expects the invariant XML number form (for example
                                            // 1234.50). Any other form throws and ends the whole
                                            // import at this row.
                                            dr[NameFactory.sb_Rb28nws.P] = XmlConvert.ToDecimal(dzieckoPozycje.FirstChild.Value);
                                            break;
                                        case "W":
                                            dr[NameFactory.sb_Rb28nws.W] = XmlConvert.ToDecimal(dzieckoPozycje.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if ((dzieckoPozycje.HasChildNodes))
                                            { dr[NameFactory.sb_Rb28nws.UwagaJST] = dzieckoPozycje.FirstChild.Value.ToString(); }
                                            break;
                                    }
                                }
                            }
                            // This runs after all child elements are read, so gp_ID, par_ID and
                            // fp_ID from the position are already in the row when UstawGuidGrupy
                            // sees it.
                            if (UstawGuidGrupy(dr, NameFactory.sb_Rb28nws.gp_ID, NameFactory.sb_Rb28nws.par_ID, NameFactory.sb_Rb28nws.fp_ID)) 
                            {
                                if (drGrupa != null)
                                {
                                    drGrupa[NameFactory.sb_Rb28nws.gp_ID] = dr[NameFactory.sb_Rb28nws.gp_ID];
                                }
                            }
                          

                            // The row is added only if Utils.IsRowZeroed, checked over P and W,
                            // does not judge it zeroed. Adding it raises RowChanged, which assigns
                            // the row ID and fills the symbol columns.
                            string[] nullableColumns = { NameFactory.sb_Rb28nws.P, NameFactory.sb_Rb28nws.W };
                            if (!Model.Common.Utils.IsRowZeroed(dr, nullableColumns))
                            {
                                DetailDataSourceList[0].DetailDataTable.Rows.Add(dr);
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(Common.LogEventType.success, string.Format("Wiersz {0} {1} {2} {3} zaimportowany.", istniejacePozycje["Dzial"] != null && istniejacePozycje["Dzial"].FirstChild != null ? istniejacePozycje["Dzial"].FirstChild.Value : "", istniejacePozycje["Rozdzial"] != null && istniejacePozycje["Rozdzial"].FirstChild != null ? istniejacePozycje["Rozdzial"].FirstChild.Value : "", istniejacePozycje["Paragraf"] != null && istniejacePozycje["Paragraf"].FirstChild != null ? istniejacePozycje["Paragraf"].FirstChild.Value : "", istniejacePozycje["P4"] != null && istniejacePozycje["P4"].FirstChild != null ? istniejacePozycje["P4"].FirstChild.Value : "", istniejacePozycje["Grupa"] != null && istniejacePozycje["Grupa"].FirstChild != null ? istniejacePozycje["Grupa"].FirstChild.Value : ""));
                            }
                        }
                    }
                }
                logger.LogEvent(Common.LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }
        }

        #region Constants
        /// <summary>
        /// Numer indexu tabeli pozycji w DetailDataSourceList
        /// </summary>
        public const int DDSL_POZYCJE = 0;
        #endregion

        #region Public fields
        /// <summary>
        /// Klucz pozycji słownika KodyCzynnikowSpraw odpowiadający rodzajowi sprawozdania
        /// </summary>
        public const string KCSP_DDSL_POZYCJE = "Rb-28nws";
        #endregion

        #region Pozostałe
        /// <summary>
        /// Group handling depends only on the reporting year, 2020 and later. Okres must be set
        /// here, unlike in StanNaDzienSlownikaKlasyfikacjiBudzetowej, which checks it for null.
        /// </summary>
        public override bool CzyObslugaGrup
        {
            get
            {
                if ((int)Okres.Rok >= 2020) return true;
                return false;
            }
        }


        public override object DostepneGrupyParagrafowEnabled
        {
            get
            {
                return false;
            }
        }

        /// <inheritdoc />
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Looked up on every access by the code rb28nws in the
                // obiektyPodlegajaceWeryfikacji dictionary, using the StanSlownikaNaDzien date.
                return Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb28nws");
            }
        }

        #endregion
    }
}
