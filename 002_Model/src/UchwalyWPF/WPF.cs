/*
 * Keeps the WPF attachment of a planning document as a ComputableDataTable of template positions.
 * Each position has fixed historical execution columns plus a forecast and a previous-forecast
 * column for every year from the budget year to the last debt-forecast year. The constructor loads
 * the rows with PobierzPozycje, wires RowChanged handling through ObslugaZdarzenDataTable and sets
 * up recomputation in Inicjuj. User edits go through the RowChanged handler into Recompute, whose
 * AfterRecompute handler fills template-specific derived positions and refreshes the optional
 * difference table jg. Previous-document values come in through OdswiezWartosciPoprzednie, and
 * data leaves through ZapiszDoBazy in one transaction or through the XML and Excel import and
 * export methods. Many writers suspend table events or detach handlers first, so their own writes
 * do not start recursive recomputation.
 */
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Model.UchwalyWPF
{
    /// <summary>
    /// WPF
    /// </summary>
    /// <remarks>
    /// autonaprawa - automatyczna naprawa wykrytych niespójności w danych, o ile uzytkownik się na nią zgodził. 
    ///                Wykrywanie niespójności i propozycja naprawy odbywa się poprzez wywołanie PorownajDane()
    /// </remarks>
    public class WPF : AbstractWPF
    {
        /// <summary>
        /// Czy dokument został zmieniony (wymaga zapisu)
        /// Dodane tutaj sprawdzenie czy nie nastąpiły zmiany w tabeli pozycji WPF
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // A row counts only in the Unchanged state, while Rows also holds Added, Modified
                // and Deleted rows until AcceptChanges, so any pending row makes the two counts
                // differ. Example: 40 rows with one edited give 39 against 40, so the attachment
                // is dirty even when the base state is clean.
                DataView DRV = new DataView(_detailWPFDataTable) { RowStateFilter = DataViewRowState.Unchanged };
                return Equals(DRV.Count, _detailWPFDataTable.Rows.Count) == false || base.IsDirty;
            }
        }

        /// <summary>
        /// Czy wyświetlac zmiany w stosunku do danych z poprzedniego dokumentu
        /// </summary>
        public bool PokazPozycjeRoznicowo
        {
            get
            {
                return _PokazPozycjeWPFRoznicowo;
            }
            set
            {
                // The view is built only on a false-to-true change. Handlers are detached first
                // and reattached after the flag is set, so ObslugaZdarzenDataTable(true) sees the
                // new flag and also subscribes jg.RowChanged. Setting true while already true does
                // nothing.
                if (value && _PokazPozycjeWPFRoznicowo == false)
                {
                    ObslugaZdarzenDataTable(false);
                    UtworzTabeleRoznicowe();
                    _PokazPozycjeWPFRoznicowo = value;
                    ObslugaZdarzenDataTable(true);
                }
                else if (value == false)
                {
                    // Turning the view off runs even when it is already off. The detach still sees
                    // the old flag and removes the jg handler. UsunTabeleRoznicowe acts only while
                    // the relation exists, so a repeated false only re-subscribes the detail
                    // handler.
                    ObslugaZdarzenDataTable(false);
                    UsunTabeleRoznicowe();
                    _PokazPozycjeWPFRoznicowo = value;
                    ObslugaZdarzenDataTable(true);
                }
            }
        }

        /// <summary>
        /// Czy istnieje sekcja EMISJE OBLIGACJI PRZYCHODOWYCH we wzorcu załącznika.
        /// </summary>
        public bool IstniejeSekcjeEmisjiObligacjiPrzychodowych
        {
            get
            {
                // The bond-emission section exists only for the template tags listed here; any
                // other tag gives false.
                return (Tag == "WPF2013_4" || Tag == "WPF2014_1" || Tag == "WPF2020_1" || Tag == "WPF2020_2" ||
                        Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2");
            }
        }

        /// <summary>
        /// Ostatni rok, dla ktorego przechowywane sa (w tabeli detalDataTable)dane
        /// Rosnie i maleje wraz ze zmiana stanu _OstRokLimituWydatkow i _OstRokPrognozyDlugu
        /// </summary>
        public int OstRokTabeli
        {
            // Set to OstRokPrognozyDlugu when rows are loaded, and to the document's current last
            // debt-forecast year by DostosujPoZmianieLat. Eksportuj and Importuj use it as the
            // upper bound of the forecast years they handle.
            get { return _OstRokTabeli; }
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="dokument"></param>
        public WPF(Uchwaly.Dokument dokument)
            : base(dokument)
        {
            // Order matters: PobierzPozycje creates a new _detailWPFDataTable, so the RowChanged
            // handler can only be attached after it. Inicjuj then subscribes AfterRecompute and
            // sets the compute options on that same instance.
            PobierzPozycje();
            ObslugaZdarzenDataTable(true);
            Inicjuj();
        }

        /// <summary>
        /// Podaje typy widoków danych historycznych.
        /// </summary>
        /// <returns></returns>
        public DataView Podaj_TypyWidokowDanychHistorycznych()
        {
            //Definicja tabeli
            var dtTypyWidokow = new DataTable("RodzajeWidokowDanychHistorycznych")
            {
                Columns = { { "slo_ID", typeof(string) }, { "slo_Nazwa", typeof(string) } }
            };

            //Dodanie wierszy
            var TypWidokuDanychWW = dtTypyWidokow.NewRow();
            // Each call builds a fresh two-row table in the slo_ID and slo_Nazwa shape, W to show
            // seven historical years and U to hide them, so callers share no state.
            TypWidokuDanychWW["slo_ID"] = "W";
            TypWidokuDanychWW["slo_Nazwa"] = " Pokaż 7 lat historycznych";
            dtTypyWidokow.Rows.Add(TypWidokuDanychWW);

            var TypWidokuDanychNW = dtTypyWidokow.NewRow();
            TypWidokuDanychNW["slo_ID"] = "U";
            TypWidokuDanychNW["slo_Nazwa"] = " Ukryj wszystkie lata historyczne";
            dtTypyWidokow.Rows.Add(TypWidokuDanychNW);

            return new DataView(dtTypyWidokow);
        }

        /// <summary>
        /// Sprawdza czy którakolwiek wartość różni się od odpowiadającej jej wartości poprzedniej
        /// </summary>
        /// <returns></returns>
        public bool CzyZmieniono()
        {
            // Value columns and previous-value columns are paired by their position in the two
            // comma lists, so KolumnyPoprzWartosci needs at least as many entries as
            // KolumnyWartosci. Both cells go through ConvertObjectToDecimal before comparing. The
            // scan stops at the first differing cell, and an empty table returns false.
            var string_kw = KolumnyWartosci.Split(',');
            var string_pw = KolumnyPoprzWartosci.Split(',');

            foreach (DataRow dr in DetailDataTable.Rows)
            {
                for (int i = 0; i < string_kw.Length; i++)
                {
                    var kw = string_kw[i];
                    var pw = string_pw[i];
                    if (Common.Utils.ConvertObjectToDecimal(dr[kw]) != Common.Utils.ConvertObjectToDecimal(dr[pw]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Metoda porównuje załączniki WPF (czy mają takie same pozycje w takiej samej kolejności)
        /// </summary>
        /// <param name="wzorz">Wzorzec do którego załącznik ma być dopasowany</param>
        /// <param name="logger">Opcjonalny logger, do którego zapisywane są wykryte różnice.</param>
        /// <param name="naprawiaj">etap 1 (false-tylko wykrywa), etap 2 (true-naprawia)</param>
        /// <param name="autonaprawa">etap2b. czy wykryte niespójności mają być automatycznie naprawiane (nie pytamy uzytkownika czy naprawiac)</param>
        /// <returns>Zwraca true jeżeli załączniki są takie same ale brał pod uwagę tylko wartości</returns>
        public override bool PorownajDane(Uchwaly.Zalacznik wzorz, Common.Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            DataRow drBiezacegoZalacznik;
            // The template attachment is cast to WPF, so a template of another attachment type
            // throws InvalidCastException before any comparison.
            var detailDataTableWzorzec = ((WPF)wzorz).DetailDataTable;

            #region przygotowanie

            // Differing row counts end the comparison at once with false and offer no repair,
            // because rows are matched one to one below.
            int iloscBiezacychPozycji = DetailDataTable.Rows.Count;
            int iloscWzorcowychPozycji = detailDataTableWzorzec.Rows.Count;

            //Sprawdzam czy pozycji jest tyle samo
            if (iloscBiezacychPozycji != iloscWzorcowychPozycji)
            {
                if (logger != null) logger.LogEvent(LogEventType.error, "Liczba pozycji dokumentu w załaczniku WPF jest inna niż w dokumencie wzorcowym.");
                return false;
            }

            var nazwy_kolumn_porownania = new List<string>();
            // The compared columns come from the template's KolumnyWartosci, not from this
            // attachment's. A column the template has and this table lacks throws from the row
            // indexer.
            nazwy_kolumn_porownania.AddRange(((WPF)wzorz).KolumnyWartosci.Split(','));
            string[] porownania = nazwy_kolumn_porownania.ToArray();
            #endregion

            //Porównuję poszczególne pozycje
            DetailDataTable.SuspendEvents();

            // Each template row is matched by Symbol, and only the first match is used. Every
            // return path calls ResumeEvents to balance the SuspendEvents above. A missing symbol
            // returns false without offering repair.
            foreach (DataRow drWzorca in detailDataTableWzorzec.Rows)
            {
                var symbolpozycji = drWzorca[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();
                var drs = DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbolpozycji + "'");
                if (drs.Length == 0)
                {
                    if (logger != null) logger.LogEvent(LogEventType.error, "Nie znaleziono w załaczniku WPF wiersza o symbolu: " + symbolpozycji);
                    DetailDataTable.ResumeEvents();
                    return false;
                }

                drBiezacegoZalacznik = drs[0];
                foreach (string kolumna in porownania)
                {
                    if (drWzorca[kolumna].ConvertObjectToDecimal() != drBiezacegoZalacznik[kolumna].ConvertObjectToDecimal())
                    {
                        string komunikat = "Wykryto różnice w danych w załaczniku WPF w wierszu o symbolu: " + symbolpozycji;

                        if (logger != null)
                            logger.LogEvent(LogEventType.error, komunikat);

                        //Naprawa?
                        if (naprawiaj)
                        {
                            /*
                             * Pytam użytkownika o zgodę na naprawę, o ile autonaprawa nie została już włączona.
                             */
                            if ((autonaprawa) || this.onDomainDialog(komunikat + System.Environment.NewLine + "Czy naprawić dane w tym załączniku ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                            {
                                // Once the user answers Yes, autonaprawa becomes true and goes
                                // back to the caller through ref. Later differences here, and in
                                // any later call that gets the same flag, are then repaired
                                // without asking. Each repair copies one cell from the template
                                // row.
                                autonaprawa = true;
                                drBiezacegoZalacznik.BeginEdit();
                                drBiezacegoZalacznik[kolumna] = drWzorca[kolumna];

                                drBiezacegoZalacznik.EndEdit();

                                if (logger != null)
                                    logger.LogEvent(LogEventType.info, "Poprawiono dane w załączniku WPF w wierszu o symbolu: " + symbolpozycji);
                            }
                        }

                        // Without repair consent, the first difference ends the method with false.
                        // With autonaprawa already true but naprawiaj false, the difference is
                        // only logged and the loop goes on.
                        if (autonaprawa == false)
                        {
                            DetailDataTable.ResumeEvents();
                            return false;
                        }
                    }
                }
            }
            /*
             * FAZA 3: Zapis poprawionych danych
             */
            if (autonaprawa)
            {
                // Both flags are raised only around ZapiszDane. ZapisBezWeryfikacji makes
                // WeryfikujDane return true at once, and PozwolZapisacPoprawioneDane lets
                // ZapiszDoBazy pass its all-zero-forecast check. The finally block lowers both
                // even when saving throws. This save runs whenever autonaprawa is true, even if no
                // cell of this attachment changed.
                PozwolZapisacPoprawioneDane = true;
                Dokument.ZapisBezWeryfikacji = true;
                try
                {
                    ZapiszDane();
                }
                finally
                {
                    PozwolZapisacPoprawioneDane = false;
                    Dokument.ZapisBezWeryfikacji = false;
                }
                if (logger != null)
                    logger.LogEvent(LogEventType.info, "Zapisano poprawiony załącznik WPF");
            }

            DetailDataTable.ResumeEvents();
            // True means every template row was found and every compared value either matched or
            // was repaired.
            return true;
        }

        /// <summary>
        /// Uzupełnia w dokumencie sprostowującym dane z poprzedniego dokumentu.
        /// </summary>
        /// <param name="poprzedni"></param>
        public override bool UzupełnijDaneSprostowania(Uchwaly.Zalacznik poprzedni)
        {
            // For each previous row, the value and previous-value columns are copied into the row
            // with the same Symbol, using the previous attachment's column lists. A missing symbol
            // returns false after resuming events, and rows copied before it keep their new
            // values. Example: previous rows 1, 2, 3 and current rows 1, 3 copy row 1, then stop
            // at 2.
            DataRow drcurrentZ;

            var kolumnyWartosciDoSkopiowania = new List<string>();
            kolumnyWartosciDoSkopiowania.AddRange(((WPF)poprzedni).KolumnyWartosci.Split(','));

            var kolumnyPoprzWartosciDoSkopiowania = new List<string>();
            kolumnyPoprzWartosciDoSkopiowania.AddRange(((WPF)poprzedni).KolumnyPoprzWartosci.Split(','));

            // wyłączenie obsługi zdarzeń DetailDataTable na czas kopiowania wartości
            DetailDataTable.SuspendEvents();
            foreach (DataRow drPopr in ((WPF)poprzedni).DetailDataTable.Rows)
            {
                string symbolpozycji = drPopr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();
                DataRow[] rows = DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbolpozycji + "'");
                if (rows.Length == 0)
                {
                    DetailDataTable.ResumeEvents();
                    return false;
                }

                drcurrentZ = rows[0];
                // BeginEdit and EndEdit group all column writes of one row into a single change,
                // while events stay suspended for the whole copy.
                drcurrentZ.BeginEdit();

                foreach (string kolumna in kolumnyWartosciDoSkopiowania.ToArray())
                {
                    drcurrentZ[kolumna] = drPopr[kolumna];
                }

                foreach (string kolumna in kolumnyPoprzWartosciDoSkopiowania.ToArray())
                {
                    drcurrentZ[kolumna] = drPopr[kolumna];
                }

                drcurrentZ.EndEdit();
            }

            DetailDataTable.ResumeEvents();
            return true;
        }

        /// <summary>
        /// Inicjuje obszar roboczy WPF
        /// </summary>
        private void Inicjuj()
        {
            // Inicjuj runs after every load of the detail table, so it subscribes AfterRecompute
            // on the current instance. The precision set here is the value
            // _detailDataTable_AfterRecompute reads for rounding averages.
            _detailWPFDataTable.AfterRecompute += _detailDataTable_AfterRecompute;
            _detailWPFDataTable.AutoVerify = true;
            _detailWPFDataTable.RecomputeAllOnColumnChanged = true;
            _detailWPFDataTable.DefaultPrecision = 4;

            // A creator is added only when none of its type is present yet, because
            // PobierzPozycjePonownie calls Inicjuj again and would otherwise add duplicates. The
            // expenses-on-projects creator applies from budget year 2020; the exclusions-sum
            // creator applies only in 2020 and only for WPF2020_1 and WPF2020_2.
            if (Dokument.RokBudzetowy >= 2020 && !kreatory.OfType<Kreatory.PobierzWydatkiNaPrzedsiewziecia>().Any())
            {
                kreatory.Add(new Kreatory.PobierzWydatkiNaPrzedsiewziecia(this));
            }

            if (Dokument.RokBudzetowy == 2020)
            {
                if ((Tag == "WPF2020_1" || Tag == "WPF2020_2") && !kreatory.OfType<Kreatory.SumujLacznaKwoteWylaczeniDoPoz511>().Any())
                {
                    kreatory.Add(new Kreatory.SumujLacznaKwoteWylaczeniDoPoz511(this));
                }
            }
        }

        /// <summary>Update the type</summary>
        protected override void UstawTyp()
        {
            // The type GUID is looked up by code WPF in the planning-attachments dictionary as of
            // StanSlownikaNaDzien.
            Typ = Administracja.SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPF");
        }

        /// <summary>
        /// Odrzuca w detailDataTable wszystkie nie zapisane dane
        /// </summary>
        public override void OdrzucZmiany()
        {
            // Both the header source table and the detail positions are rolled back. The detail
            // RowChanged handler ignores Rollback actions, so this triggers neither normalization
            // nor recomputation.
            _sourceDataTable.RejectChanges();
            _detailWPFDataTable.RejectChanges();
        }

        /// <summary>
        /// Inicjuje załącznik WPF.
        /// </summary>
        /// <param name="cicho">Jeżeli true to nie wyświetlaj informacji, tylko zainicjuj załcznik.</param>
        public void InicjujDlaFormatki(bool cicho = false)
        {
            //Jeżeli załącznik ma wartość DoUsuniecia to usuń.
            if (DoUsuniecia)
                DoUsuniecia = false;
            ////parametry
            PokazPozycjeRoznicowo = false;

            //ukryj pozycje ukryte
            PokazWierszeTechniczne = false;

            // dostosuj zakres		
            if (!SpojnyZakresLat)
            {
                // Reloading rebuilds the table for the document's current year range, and the
                // message is skipped when cicho is set, as after XML import. The difference view
                // was switched off just above, so jg is not tied to the replaced table.
                PobierzPozycjePonownie();
                if (!cicho)
                    onDomainDialog("Zawartość załącznika została dostosowana do aktualnego zakresu lat", DomainDialog.MessageType.information);
            }

            if (Dokument.CzyDokumentZmieniajacy)
            {
                // A new amending attachment is filled from the previous document only while it is
                // still empty; any row with a nonzero value or previous value switches that off.
                // The emptiness test runs only when the attachment is editable, so a new read-only
                // attachment keeps the flag.
                bool zaincjujDlaNowegoDokumentu = CzyNowy;
                PokazDaneHierarchicznie = true;

                if (zaincjujDlaNowegoDokumentu && !ReadOnly)
                {
                    //jeżeli załącznik ma niezerowe wartości to go nie zeruj
                    foreach (DataRow dr in DetailDataTable.Rows)
                    {
                        if (!(dr.IsRowZeroed(KolumnyWartosci) && dr.IsRowZeroed(KolumnyPoprzWartosci)))
                        {
                            zaincjujDlaNowegoDokumentu = false;
                            break;
                        }
                    }
                }

                //jeżeli dokument jest to nowy lub jego status zezwala na modyfikację to poprzednie wartości mogą być 
                //odświeżane, a więc załaduj poprzedni dokument
                Dokument.ZaladujPoprzedniDokument(false);

                // Events stay suspended while previous values are copied. With ReadOnly true,
                // OdswiezWartosciPoprzednie only checks and writes nothing, and its result decides
                // which message, if any, is shown.
                _detailWPFDataTable.SuspendEvents();
                if (OdswiezWartosciPoprzednie(ReadOnly, zaincjujDlaNowegoDokumentu) && !cicho)
                {
                    if (zaincjujDlaNowegoDokumentu)
                        onDomainDialog("Załącznik został zainicjowany wartościami poprzedniego dokumentu", DomainDialog.MessageType.information);
                    else if (!ReadOnly)
                        onDomainDialog("Odświeżono wartości pochodzące z poprzednich dokumentów", DomainDialog.MessageType.information);
                }
                _detailWPFDataTable.ResumeEvents();

                // The recompute runs only after initialization, because that path wrote into the
                // computed columns. The difference view is then switched on, so jg reflects the
                // refreshed values.
                if (zaincjujDlaNowegoDokumentu)
                    Przelicz();

                PokazPozycjeRoznicowo = true;
            }

            // uzgodnienie szczegółowych wartości wyróżników
            var wyroznikidv = new DataView(new DBWrapper.UchwalyWPF.DBWPFWzorzec().PodajPozycjeWzorca(WzorzecID));
            wyroznikidv.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID;

            _detailWPFDataTable.SuspendEvents();
            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                var wyr = wyroznikidv[wyroznikidv.Find(dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID])][DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie].ToString();
                // podstawa prawna pobierana ze słownika jako LiczbaMnoga
                if (wyr.Contains("@par16_1") && Dokument.PodstawaPrawnaProcNaprawczejWPF != null && !Dokument.PodstawaPrawnaProcNaprawczejWPF.Equals(DBNull.Value))
                {
                    // The legal-basis dictionary entry is found by the GUID stored on the
                    // document, and its plural form replaces the placeholder. When the document
                    // has no legal basis set, the description is left unchanged.
                    Administracja.PozycjaSlownika pozSlownika = Administracja.SlownikHelper.Instance.PodajPozycjeSlownika(new Guid(Dokument.PodstawaPrawnaProcNaprawczejWPF.ToString()));
                    dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie] = wyr.Replace("@par16_1", pozSlownika.LiczbaMnoga);
                }
            }
            _detailWPFDataTable.ResumeEvents();

            // dodanie tabel emisji obligacji przechodowych
            if (Dokument.WydrukZalacznikowWpfStan("WPF"))
            {
                // The bond section is shown only when WydrukZalacznikowWpfStan returns true for
                // WPF, and only if the print settings do not hide it.
                PokazSekcjeEmisjiObligacjiPrzychodowych = !Dokument.UstawieniaWydruku.WPFUkryjEOP;
            }
        }

        public object TestOstKolumny()
        {
            // Looks up one fixed template position by ID and returns its PoprzPrognoza2016 cell,
            // or null when that column is absent. The Find and the view indexer are outside the
            // try, so a missing position throws instead of returning null.
            DataView dv = new DataView(_detailWPFDataTable);
            dv.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID;
            DataRowView drv = dv[dv.Find(new Guid("{02097fb9-4075-491c-972c-649c1132a305}"))];
            object retv = null;

            try
            {
                retv = drv["PoprzPrognoza2016"];
            }
            catch (Exception)
            {
            }

            return retv;
        }

        /// <summary>Get rows from DB and put them to detailDataTable</summary>
        public void PobierzPozycje()
        {
            // A brand-new table replaces any previous one, so handlers bound to the old instance
            // do not carry over; callers detach before this call and attach after it. AutoCompute
            // stays off so that loading values does not run formulas.
            _detailWPFDataTable = new ComputableDataTable();
            var dataSet = new DataSet();
            _detailWPFDataTable.AutoCompute = false;

            // A new attachment without its own plan record uses the document ID as PlanID.
            if (IsNew)
            {
                // WPF dokumentu, który nie ma jeszcze numeru - ID planu jest ID dokumentu
                PlanID = Dokument.ID;
            }

            /* * FAZA 1 Pobranie wzorca załącznika *
             * Jeżeli dokument ma dokument nadrzędny to wzorzec przejmowany jest z niego.
             *
             * Jeżeli załącznik jest nowy to pobierz Id wzorca znając datę wejścia w życie dokumentu i rozporządzenie
             */
            bool zPoprzednika = true;
            // Template choice: a new child document takes the parent's WPF template and tag. Any
            // other new attachment queries the template valid for its budget year,
            // entry-into-force date and regulation. An existing attachment keeps the WzorzecID
            // already set.
            if (IsNew && Dokument.Parent != null)
            {
                WzorzecID = ((WPF)Dokument.Parent.WPF).WzorzecID;

                // przejęcie tagu z dokumentu nadrzędnego
                Dokument.Tag = Dokument.Parent.Tag;

                zPoprzednika = false;
            }

            if (IsNew && zPoprzednika)
            {
                // sprawdz czy jest data (moze byc pusta)
                if (Dokument.DataWejscia == null) throw new NotImplementedException("Data Wejścia w życie dokumentu jest pusta.");

                // Exactly one matching template is required; zero rows or several rows leave
                // wzorzecId null and throw. A missing entry-into-force date throws before the
                // query.
                DataTable detailDataTable = new DBWrapper.UchwalyWPF.DBWPFWzorzec().PodajWzorceNaDzien("uch_WPF", Dokument.RokBudzetowy, (DateTime)Dokument.DataWejscia, Dokument.RozporzadzenieID);

                object wzorzecId = null;
                if (detailDataTable.Rows.Count == 1)
                {
                    wzorzecId = detailDataTable.Rows[0][DBWrapper.NameFactory.uch_WPFWzorzec.ID];
                }

                if (wzorzecId == null)
                    throw new NotImplementedException("Brak aktualnego wzorca WPF");

                WzorzecID = (Guid)wzorzecId;
            }

            // The year range is taken from the document before _OstRokTabeli is set, and it
            // decides which per-year columns are added below.
            OstRokLimituWydatkow = Dokument.OstRokLimituWydatkowWPF;
            OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;

            OdswiezOpisWzorca();

            _OstRokTabeli = OstRokPrognozyDlugu;

            // Formulas run over the value columns; each row's formula comes from the template
            // formula column, with Symbol as the variable column.
            _detailWPFDataTable.ComputedColumns = KolumnyWartosci;
            _detailWPFDataTable.FormulaColumn = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Formula;
            _detailWPFDataTable.VariableColumn = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol;

            /* * FAZA 2 Pobierz dane aktualne z bazy danych */
            _detailWPFDataTable.SuspendEvents();
            ((DBWrapper.UchwalyWPF.DBWPF)dbWrapper).PodajTabelePozycjiDlaWPF(ID, WzorzecID, _detailWPFDataTable);
            // Two decimal columns with default 0 are added per year, one for the forecast and one
            // for the previous forecast. Example: budget year 2024 with last debt year 2035 gives
            // 12 years and 24 columns.
            for (int rok = Dokument.RokBudzetowy; rok <= OstRokPrognozyDlugu; rok++)
            {
                var kolumna = new DataColumn(NazwaKolumnyPrognoza(rok), typeof(decimal));
                kolumna.DefaultValue = 0;
                _detailWPFDataTable.Columns.Add(kolumna);
                kolumna = new DataColumn(NazwaKolumnyPoprzPrognoza(rok), typeof(decimal));
                kolumna.DefaultValue = 0;
                _detailWPFDataTable.Columns.Add(kolumna);
            }

            // Per-year values live in a separate table keyed by position ID. The view is
            // refiltered for each position, and both values go into that year's columns. Years
            // past OstRokPrognozyDlugu are skipped.
            var dvWPFLata = new DBWrapper.UchwalyWPF.DBWPFPozycjaRok().PodajTabeleLatDlaWPF(ID).DefaultView;
            foreach (DataRow dr_kol in _detailWPFDataTable.Rows)
            {
                dvWPFLata.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaRok.wpfp_ID + "='" + dr_kol[DBWrapper.NameFactory.uch_WPFPozycja.ID].ToString() + "'";

                foreach (DataRowView Lata in dvWPFLata)
                {
                    int i = Convert.ToInt16(Lata[DBWrapper.NameFactory.uch_WPFPozycjaRok.Rok]);
                    if (i > OstRokPrognozyDlugu) continue;

                    dr_kol[NazwaKolumnyPrognoza(i)] = Lata[DBWrapper.NameFactory.uch_WPFPozycjaRok.Prognoza];
                    dr_kol[NazwaKolumnyPoprzPrognoza(i)] = Lata[DBWrapper.NameFactory.uch_WPFPozycjaRok.PoprzPrognoza];
                }
            }
            // Loaded values are accepted, so the table starts Unchanged and IsDirty stays false
            // until the user edits.
            _detailWPFDataTable.AcceptChanges();

            // _nowy_ marks template positions with no stored row yet, recognised by a null
            // position ID. Each gets a fresh ID linked to this attachment and its template
            // position, plus zeroed historical columns. It is then accepted so it does not count
            // as an edit. ZapiszDoBazy later turns the flag into an Added state so the row is
            // inserted.
            var kol = new DataColumn(nazwaKolumnyNowy, typeof(bool));
            kol.DefaultValue = false;
            _detailWPFDataTable.Columns.Add(kol);
            foreach (DataRow dr in _detailWPFDataTable.Select("isnull(" + DBWrapper.NameFactory.uch_WPFPozycja.ID + ",'')=''"))
            {
                dr[nazwaKolumnyNowy] = true;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.ID] = System.Guid.NewGuid();
                dr[DBWrapper.NameFactory.uch_WPFPozycja.wpf_ID] = this.ID;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.wpfpw_ID] = dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID];

                // te wartości zerujemy tylko dla nowo dodanej pozycji.
                dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie07] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie06] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie05] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie04] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie03] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie02] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01] = 0;
                dr.AcceptChanges();
            }

            _detailWPFDataTable.ResumeEvents();

            // These template metadata columns control, per row, whether it is computed, verified,
            // read-only or required.
            _detailWPFDataTable.IsRowComputedColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            _detailWPFDataTable.IsVerifiedColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            _detailWPFDataTable.RowSpecialReadOnlyColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            _detailWPFDataTable.RowSpecialRequireColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wymagane;

            // The table gets its own DataSet, so UtworzTabeleRoznicowe can later add jg and a
            // relation to it through the table's DataSet.
            dataSet.Tables.Add(_detailWPFDataTable);
        }

        /// <summary>Pobiera ponownie pozycje WPF dla aktualnego zakresu lat</summary>
        public void PobierzPozycjePonownie()
        {
            // Handlers are detached while the field still points at the old table, because
            // PobierzPozycje replaces it. They are then attached to the new table, and Inicjuj
            // applies the compute settings and the AfterRecompute subscription again.
            ObslugaZdarzenDataTable(false);

            OstRokLimituWydatkow = Dokument.OstRokLimituWydatkowWPF;
            OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;

            PobierzPozycje();

            ObslugaZdarzenDataTable(true);
            Inicjuj();
        }

        /// <summary>
        /// Dostosowujemy kolumny do aktualnych dat
        /// </summary>
        public void DostosujPoZmianieLat()
        {
            // Forecast columns are adjusted in place without reloading, by comparing the stored
            // last debt year with the document's. Example: stored 2035 and document 2033 remove
            // 2035 and 2034; stored 2033 and document 2036 add 2034 to 2036 with default 0. Equal
            // years add nothing.
            string nazwapola;
            DataColumn kolumna;

            // usuniecie kolumn
            if (OstRokPrognozyDlugu > Dokument.OstRokPrognozyDluguWPF)
            {
                for (int i = OstRokPrognozyDlugu; i > Dokument.OstRokPrognozyDluguWPF; i--)
                {
                    nazwapola = NazwaKolumnyPrognoza(i);
                    if (_detailWPFDataTable.Columns.Contains(nazwapola))
                        _detailWPFDataTable.Columns.Remove(nazwapola);

                    nazwapola = NazwaKolumnyPoprzPrognoza(i);
                    if (_detailWPFDataTable.Columns.Contains(nazwapola))
                        _detailWPFDataTable.Columns.Remove(nazwapola);
                }
            }
            else // dodanie kolumn
            {
                // Removal skips columns that are already gone. Addition assumes that columns for
                // years after the stored last year do not exist yet.
                for (int i = OstRokPrognozyDlugu + 1; i <= Dokument.OstRokPrognozyDluguWPF; i++)
                {
                    nazwapola = NazwaKolumnyPrognoza(i);
                    kolumna = new DataColumn(nazwapola, typeof(decimal));
                    kolumna.DefaultValue = 0;
                    _detailWPFDataTable.Columns.Add(kolumna);

                    nazwapola = NazwaKolumnyPoprzPrognoza(i);
                    kolumna = new DataColumn(nazwapola, typeof(decimal));
                    kolumna.DefaultValue = 0;
                    _detailWPFDataTable.Columns.Add(kolumna);
                }
            }

            // The stored range and _OstRokTabeli are updated after the columns change, and
            // ComputedColumns is then reassigned from KolumnyWartosci.
            OstRokLimituWydatkow = Dokument.OstRokLimituWydatkowWPF;
            OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            _OstRokTabeli = Dokument.OstRokPrognozyDluguWPF;
            _detailWPFDataTable.ComputedColumns = KolumnyWartosci;
        }

        /// <summary>
        /// Odświeża wartości poprzednie na podstawie poprzedniego dokumentu.
        /// </summary>
        /// <returns>Zwraca true jeżeli nastąpiły zmiany</returns>
        public bool OdswiezWartosciPoprzednie(bool tylkoSprawdz, bool inicjujZalacznik)
        {
            // With tylkoSprawdz true, the method returns true at the first value that would change
            // and writes nothing. Otherwise it copies and returns whether anything changed.
            // typFormatkiWPF 1 marks a change project and selects the year-shift column list
            // below.
            bool ret = false;

            DataRowView drv;
            DataView dataView = new DataView(_detailWPFDataTable);
            dataView.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID;
            WPF poprzednik = null;
            string[] kolumnyWartosciDoSkopiowania, kolumnyPoprzWartosciDoSkopiowania;
            int typFormatkiWPF = 0;
            if (Dokument.CzyProjektZmianyWPF)
            {
                typFormatkiWPF = 1;
            }

            // An already loaded previous document is reused; otherwise loading is attempted, and
            // the previous attachment may still be null afterwards.
            if (Dokument.PoprzedniDokument != null || Dokument.ZaladujPoprzedniDokument(false))
            {
                //uaktualnij dane poprzednie
                poprzednik = (WPF)Dokument.PoprzedniDokument.WPF;
            }

            // przypadek najprostszy, kiedy nie ma poprzedniego WPF, bo nie ma poprzedniego dokumementu lub nie ma w nim zalacznika
            // wystarczy wyzerowac kolumny z poprzednia prognoza
            if (poprzednik == null)
            {
                // Without a previous attachment, all previous-value columns are zeroed.
                // MakeRowZeroed results are OR-ed, so ret tells whether any row changed; check
                // mode returns true at the first nonzero row.
                foreach (DataRow drKol in this.DetailDataTable.Rows)
                {
                    if (tylkoSprawdz)
                    {
                        if (drKol.IsRowZeroed(KolumnyPoprzWartosci))
                            continue;
                        else
                            return true;
                    }
                    else
                        ret |= drKol.MakeRowZeroed(KolumnyPoprzWartosci);
                }
                return ret;
            }

            // jeżeli wzorce się różnią, pobierz przejścia pomiędzy pozycjami wzorców
            DBWrapper.UchwalyWPF.DBWPFPrzejsciaWzorca inst = null;
            System.Data.DataView dvPrzejscia = null;
            // When the templates differ, each old position is mapped through a transition table
            // from wpfpw_ID_1 in the old template to wpfpw_ID_2 in the new one. The table is
            // sorted for Find, and old positions with no transition are skipped.
            if (poprzednik.WzorzecID != this.WzorzecID)
            {
                inst = new DBWrapper.UchwalyWPF.DBWPFPrzejsciaWzorca();
                dvPrzejscia = new DataView(inst.PodajTabelePrzejsc(poprzednik.WzorzecID, this.WzorzecID));
                dvPrzejscia.Sort = "wpfpw_ID_1";
            }

            if (inicjujZalacznik)
            {
                // Initialization always counts as a change and also takes over the previous
                // description.
                ret = true;
                this.Opis = poprzednik.Opis;
            }

            // Choice of source columns: a previous change project feeding a non-project gives its
            // previous values; otherwise a normal form copies current values, and a change-project
            // form uses the year-shift list. The targets are always this attachment's
            // previous-value columns, paired by index.
            if (Dokument.PoprzedniDokument.CzyProjektZmianyWPF && !Dokument.CzyToProjekt)
                kolumnyWartosciDoSkopiowania = this.KolumnyPoprzWartosci.Split(',');
            else if (typFormatkiWPF == 0)
                kolumnyWartosciDoSkopiowania = this.KolumnyWartosci.Split(',');
            else
                kolumnyWartosciDoSkopiowania = this.KolumnyWartosciPrzyZmienieRoku.Split(',');

            kolumnyPoprzWartosciDoSkopiowania = this.KolumnyPoprzWartosci.Split(',');

            /* uzupełnij wartości poprzednie wartościami z poprzedniego dokumentu
             */
            foreach (DataRow drPopr in poprzednik.DetailDataTable.Rows)
            {
                drv = null;
                if (dvPrzejscia != null)
                {
                    //sprobuj znalezc przejscie wzorca
                    var przejscie_index = dvPrzejscia.Find(drPopr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID]);
                    if (przejscie_index == -1) continue;
                    var przejscie_rowview = dvPrzejscia[przejscie_index];
                    if (przejscie_rowview == null) continue;

                    // drv is this attachment's row for the mapped template position; without
                    // mapping, it is the row with the same position ID.
                    drv = dataView[dataView.Find(przejscie_rowview["wpfpw_ID_2"])];
                }
                else
                {
                    drv = dataView[dataView.Find(drPopr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID])];
                }

                for (int i = 0; i < kolumnyWartosciDoSkopiowania.Length; i++)
                {
                    try
                    {
                        var kw = kolumnyWartosciDoSkopiowania[i];
                        var kwp = kolumnyPoprzWartosciDoSkopiowania[i];
                        // A source name of 0 marks a slot with nothing to copy. Values are
                        // compared as raw objects, so 0 and DBNull count as different. An
                        // ArgumentException from a column missing in either table, such as a year
                        // outside one range, is ignored for that pair.
                        if ((kw != "0") && (drPopr[kw].Equals(drv[kwp]) == false))
                        {
                            if (tylkoSprawdz == true)
                                return true;

                            ret = true;
                            drv[kwp] = drPopr[kw];
                        }
                    }
                    catch (ArgumentException) { }
                }

                //a) zeruj prognozy
                for (int j = poprzednik.OstRokPrognozyDlugu + 1; j <= this.OstRokPrognozyDlugu; j++)
                {
                    // Forecast years the predecessor does not cover get a zero previous forecast.
                    // Example: a predecessor up to 2034 and this attachment up to 2036 zero the
                    // previous forecasts of 2035 and 2036.
                    if (drv[NazwaKolumnyPoprzPrognoza(j)].ConvertObjectToDecimal() != 0)
                    {
                        if (tylkoSprawdz == true)
                            return true;

                        ret = true;
                        drv[NazwaKolumnyPoprzPrognoza(j)] = 0;
                    }
                }

                if (inicjujZalacznik)
                {
                    // For initialization, the row's value columns and previous-value columns are
                    // paired through CopyColumns right after the previous values were refreshed.
                    Common.Utils.CopyColumns(drv.Row, this.KolumnyWartosci, drv.Row, this.KolumnyPoprzWartosci);
                }
            }
            return ret;
        }

        /// <summary>
        /// Tworzenie tabeli różnicowej
        /// </summary>
        private void UtworzTabeleRoznicowe()
        {
            DataColumn kol;
            DataSet ds = DetailDataTable.DataSet;
            /** STRUKTURA TABELI JG
             * 
             * ID pozycji
             * int typ (1 - wartości poprzednie, 2 - roznica, 3 - wartości nowe)
             * znacznik wiersza zerowego
             * ...kolumny wartości
             * 
             */
            jg = new DataTable();
            kol = new DataColumn(DBWrapper.NameFactory.uch_WPFPozycja.ID, typeof(Guid));
            jg.Columns.Add(kol);

            kol = new DataColumn(NazwaKolumnyTyp, typeof(int));
            jg.Columns.Add(kol);

            kol = new DataColumn(NazwaKolumnyZerowy, typeof(string));
            jg.Columns.Add(kol);

            string[] kolumny = KolumnyWartosci.Split(',');
            foreach (string kolumna in kolumny)
            {
                jg.Columns.Add(new DataColumn(kolumna, typeof(decimal)));
            }

            // Rows are filled before the relation is added, so every jg ID already exists in the
            // detail table when the relation creates its constraints.
            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                AktualizujPozycjeRoznicowo(dr);
            }
            ds.Tables.Add(jg);
            // _pozycjaRoznicowoTable_RowChanged uses this relation, through GetParentRow, to find
            // the position edited through jg.
            ds.Relations.Add(NazwaRelacjiDoPozycjaRozn, _detailWPFDataTable.Columns[DBWrapper.NameFactory.uch_WPFPozycja.ID], jg.Columns[DBWrapper.NameFactory.uch_WPFPozycja.ID]);

            return;
        }

        /// <summary>
        /// Usuwanie tabeli różnicowej
        /// </summary>
        private void UsunTabeleRoznicowe()
        {
            DataSet ds = DetailDataTable.DataSet;

            // Only the relation is removed and jg emptied; the table itself stays in the DataSet.
            if (ds.Relations.Contains(NazwaRelacjiDoPozycjaRozn))
            {
                ds.Relations.Remove(NazwaRelacjiDoPozycjaRozn);
                jg.Clear();
            }
        }

        /// <summary>
        /// Modyfikacja zawartości tabeli z różnicami
        /// </summary>
        /// <param name="dr"></param>
        private void AktualizujPozycjeRoznicowo(DataRow dr)
        {
            // Unavailable positions get no rows in jg. Existing rows of each type are reused,
            // found by ID and type, so repeated calls update in place instead of adding
            // duplicates.
            if ((bool)dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Niedostepny])
                return;

            DataRow drPoprz, drNow, drRoz;
            DataRow[] rows;
            string[] kolumnyWartosciDoSkopiowania, kolumnyPoprzWartosciDoSkopiowania;
            kolumnyWartosciDoSkopiowania = KolumnyWartosci.Split(',');
            kolumnyPoprzWartosciDoSkopiowania = KolumnyPoprzWartosci.Split(',');

            if ((rows = jg.Select(DBWrapper.NameFactory.uch_WPFPozycja.ID + "='"
                + dr[DBWrapper.NameFactory.uch_WPFPozycja.ID].ToString()
                + "' and " + NazwaKolumnyTyp + "=1")).Length > 0)
            {
                drPoprz = rows[0];
            }
            else drPoprz = jg.NewRow();

            if ((rows = jg.Select(DBWrapper.NameFactory.uch_WPFPozycja.ID + "='"
                + dr[DBWrapper.NameFactory.uch_WPFPozycja.ID].ToString()
                + "' and " + NazwaKolumnyTyp + "=2")).Length > 0)
            {
                drRoz = rows[0];
            }
            else drRoz = jg.NewRow();

            if ((rows = jg.Select(
                DBWrapper.NameFactory.uch_WPFPozycja.ID + "='" +
                dr[DBWrapper.NameFactory.uch_WPFPozycja.ID].ToString() + "' and " + NazwaKolumnyTyp + "=3")).Length > 0)
            {
                drNow = rows[0];
            }
            else drNow = jg.NewRow();

            drPoprz.BeginEdit();
            drRoz.BeginEdit();
            drNow.BeginEdit();
            // All three rows take the position's ID, with type 1 for previous values, 2 for the
            // difference and 3 for current values.
            drRoz[DBWrapper.NameFactory.uch_WPFPozycja.ID] = drNow[DBWrapper.NameFactory.uch_WPFPozycja.ID] = drPoprz[DBWrapper.NameFactory.uch_WPFPozycja.ID] = dr[DBWrapper.NameFactory.uch_WPFPozycja.ID];
            drPoprz[NazwaKolumnyTyp] = 1;
            drRoz[NazwaKolumnyTyp] = 2;
            drNow[NazwaKolumnyTyp] = 3;
            // The difference is current minus previous. Example: current 120 and previous 100 give
            // 100 in type 1, 20 in type 2 and 120 in type 3. The decimal casts require both cells
            // to hold decimals.
            for (int idx = 0; idx < kolumnyWartosciDoSkopiowania.Length; idx++)
            {
                drPoprz[kolumnyWartosciDoSkopiowania[idx]] = dr[kolumnyPoprzWartosciDoSkopiowania[idx]];
                drRoz[kolumnyWartosciDoSkopiowania[idx]] = (decimal)dr[kolumnyWartosciDoSkopiowania[idx]] - (decimal)dr[kolumnyPoprzWartosciDoSkopiowania[idx]];
                drNow[kolumnyWartosciDoSkopiowania[idx]] = dr[kolumnyWartosciDoSkopiowania[idx]];
            }

            // The zero marker is "0" when every value column of that jg row is zero, otherwise
            // empty.
            drPoprz[NazwaKolumnyZerowy] = drPoprz.IsRowZeroed(kolumnyWartosciDoSkopiowania) ? "0" : "";
            drRoz[NazwaKolumnyZerowy] = drRoz.IsRowZeroed(kolumnyWartosciDoSkopiowania) ? "0" : "";
            drNow[NazwaKolumnyZerowy] = drNow.IsRowZeroed(kolumnyWartosciDoSkopiowania) ? "0" : "";

            drPoprz.EndEdit();
            drRoz.EndEdit();
            drNow.EndEdit();

            // New rows are attached only now. The difference row is left out for symbols 21a and
            // 22a from budget year 2012 on, and for symbol 16 before 2012.
            if (drPoprz.RowState == DataRowState.Detached)
                jg.Rows.Add(drPoprz);

            if (Dokument.RokBudzetowy >= 2012)
            {
                if (drRoz.RowState == DataRowState.Detached && dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "21a" && dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "22a")
                {
                    jg.Rows.Add(drRoz);
                }
            }
            else if (drRoz.RowState == DataRowState.Detached && dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "16")
            {
                jg.Rows.Add(drRoz);
            }

            if (drNow.RowState == DataRowState.Detached)
                jg.Rows.Add(drNow);

            // Accepting keeps jg rows Unchanged. A difference row that was never added is still
            // Detached and cannot be accepted, hence the check. The Commit action raised here is
            // ignored by the jg handler.
            drPoprz.AcceptChanges();
            if (drRoz.RowState != DataRowState.Detached)
                drRoz.AcceptChanges();
            drNow.AcceptChanges();
        }

        /// <summary>
        /// Przeliczanie wszystkich kolumn z wyłaczoną informacją zwrotną
        /// </summary>
        public void Przelicz()
        {
            // Handlers are detached during Recompute, so formula writes do not reach
            // _detailDataTable_RowChanged, which would start another Recompute for each changed
            // row. The jg handler is detached as well, so the jg refresh after recompute does not
            // write back.
            ObslugaZdarzenDataTable(false);
            _detailWPFDataTable.Recompute();
            ObslugaZdarzenDataTable(true);
        }

        /// <summary>
        /// Przed zapisem w detailDatatable sprawdzam poprawność
        /// </summary>
        /// <returns></returns>
        public override bool WeryfikujDane()
        {
            // ZapisBezWeryfikacji skips every check, including the base verification.
            if (Dokument.ZapisBezWeryfikacji) return true;

            //Załącznik jest możliwy do zapisu, czy nie będzie wymagał aktualizacji danych poprzednich?
            bool zalacznikMozliwyDoZapisu = base.WeryfikujDane();

            /* Jeżeli załącznik nie został zaimportowany z formatu XML, JEST DOKUMENTEM ZMIENIAJĄCYM
             * i ma status nie pozwalający na edycję, to sprawdź czy wartości poprzednie są aktualne. 
             */
            if ((Dokument.CzyDokumentZmieniajacy) && (Dokument.zaladowanyZXml == false) &&
                (Dokument.StatusManager.SprawdzAtrybut("ReadOnly") == true) &&
                (SubSystemFactory.Concrete is JstFactory) &&
                OdswiezWartosciPoprzednie(true, false))  // OdswiezWartosciPoprzednie(true...) tylko sprawdza, czy aktualizacja jest wymagana
            {
                // Reached only for an amending document not loaded from XML, with a ReadOnly
                // status, under JstFactory, when a check-only refresh finds stale previous values.
                // That refresh comes last in the && chain, so it runs only when all other
                // conditions hold.
                zalacznikMozliwyDoZapisu = false;
                throw new Uchwaly.VerificationException("Załącznika WPF nie można zapisać, gdyż ma nieaktualne poprzednie wartości a status nie pozwala na edycję", true);
            }

            return zalacznikMozliwyDoZapisu;
        }

        /// <summary>
        /// Zapisuje dane metodą klasy bazowej
        /// </summary>
        /// <returns></returns>
        public bool ZapiszDaneBase()
        {
            // Gives access to the base save without this class's header-row handling and event
            // suspension.
            return base.ZapiszDane();
        }

        public override bool ZapiszDane()
        {
            // Events stay suspended for the whole save and are resumed in finally, even when it
            // throws.
            bool wynik;
            try
            {
                _detailWPFDataTable.SuspendEvents();

                DBWrapper.UchwalyWPF.DBWPF dbw = new DBWrapper.UchwalyWPF.DBWPF();
                // A header row that is Modified but has no database record is accepted and then
                // marked Added, so the base save treats it as new.
                if (Row.RowState == DataRowState.Modified && dbw.CzyZalacznikIstnieje(ID) == false)
                {
                    Row.AcceptChanges();
                    Row.SetAdded();
                }

                wynik = base.ZapiszDane();
            }
            finally
            {
                _detailWPFDataTable.ResumeEvents();
            }
            return wynik;
        }

        /// <summary>
        /// Zapisuje detailDataTable do Schematu uch
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            //rozpocznij transakcję
            dbWrapper.BeginTransaction();

            try
            {
                // All writes happen in one transaction: the header through base.ZapiszDoBazy,
                // positions through DBWPFPozycja and per-year values through DBWPFPozycjaRok.
                DBWrapper.UchwalyWPF.DBWPFPozycja dbwpfpT = new DBWrapper.UchwalyWPF.DBWPFPozycja();
                DBWrapper.UchwalyWPF.DBWPFPozycjaRok dbwpfrT = new DBWrapper.UchwalyWPF.DBWPFPozycjaRok();

                // wiersze oznaczone jako nowe oznacz jako dodane
                foreach (DataRow dr in _detailWPFDataTable.Select("_nowy_<>0"))
                {
                    // _nowy_ rows were accepted at load time, so they look Unchanged. Clearing the
                    // flag, accepting and calling SetAdded makes UpdateTable insert them. The flag
                    // is cleared first, so the inserted row stores false.
                    dr[nazwaKolumnyNowy] = false;
                    dr.AcceptChanges();
                    dr.SetAdded();
                }

                if (this.DoUsuniecia == true)
                {
                    // Deletion path: the description is cleared and all values zeroed, the header
                    // and the zeroed positions are saved, the year rows are deleted, and
                    // UsunCalyZalacznik then removes the whole attachment. DoUsuniecia is reset
                    // before the header save.
                    Row[DBWrapper.NameFactory.uch_WPF.Opis] = "";

                    // wyzeruj wszystkie komorki
                    foreach (DataRow dr in _detailWPFDataTable.Rows)
                    {
                        dr.MakeRowZeroed(KolumnyWartosci);
                    }

                    this.DoUsuniecia = false;

                    // ogolne dane
                    base.ZapiszDoBazy();

                    // w detailu zachowane sa puste wiersze
                    dbwpfpT.UpdateTable(_detailWPFDataTable);

                    // usun dane lat
                    dbwpfrT.UsunLataDlaWPF(ID);

                    // usun caly zalacznik
                    DBWrapper.UchwalyWPF.DBWPF dbWpf = new DBWrapper.UchwalyWPF.DBWPF();
                    dbWpf.UsunCalyZalacznik(ID);
                }
                else
                {
                    // blokada zapisu zerowych prognoz, jeżeli w bazie zapisane są prognozy niezerowe
                    DataTable prognozaSuma = dbwpfrT.PodajSumeWartosci(this.ID);
                    // If the stored forecasts sum above zero but every forecast and
                    // previous-forecast cell in memory is zero, saving would replace stored
                    // figures with zeros. So it throws unless PozwolZapisacPoprawioneDane is set.
                    // Example: years 2024 and 2025 build four comparisons joined by three or.
                    if (prognozaSuma.Rows.Count > 0 &&
                        Common.Utils.ConvertObjectToDecimal(prognozaSuma.Rows[0]["wpfr_Prognoza"]) > 0)
                    {
                        DataView pozycjeWeWPF = new DataView(_detailWPFDataTable);
                        string filter = string.Empty;
                        for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokPrognozyDluguWPF; rok++)
                        {
                            filter += NazwaKolumnyPrognoza(rok) + " <> 0 or " + NazwaKolumnyPoprzPrognoza(rok) + " <> 0";
                            if (rok != Dokument.OstRokPrognozyDluguWPF)
                                filter += " or ";
                        }
                        pozycjeWeWPF.RowFilter = filter;
                        if (pozycjeWeWPF.Count == 0)
                        {
                            pozycjeWeWPF.RowFilter = string.Empty;
                            if (PozwolZapisacPoprawioneDane == false)
                            {
                                throw new Uchwaly.VerificationException("Załącznika WPF nie można zapisać ponieważ wszystkie wartości w latach progozy są zerowe. Zapis spowoduje uszkodzenie danych.", true);
                            }
                        }
                        pozycjeWeWPF.RowFilter = string.Empty;
                    }
                    // ogolne dane
                    base.ZapiszDoBazy();

                    // usun dane lat
                    dbwpfrT.UsunLataDlaWPF(ID);

                    // Year rows are replaced as a whole. All stored ones are deleted, the
                    // positions are updated, and a new row with a new ID is built for every
                    // position and every year from the budget year to the document's last debt
                    // year. Example: 40 positions over 12 years give 480 rows.
                    dbwpfpT.UpdateTable(_detailWPFDataTable);

                    DataTable pozrokTTemp = dbwpfrT.GetEmptyTable();

                    foreach (DataRow dr in _detailWPFDataTable.Rows)
                    {
                        for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokPrognozyDluguWPF; rok++)
                        {
                            DataRow drRok = pozrokTTemp.NewRow();
                            drRok[DBWrapper.NameFactory.uch_WPFPozycjaRok.ID] = System.Guid.NewGuid();
                            drRok[DBWrapper.NameFactory.uch_WPFPozycjaRok.wpfp_ID] = dr[DBWrapper.NameFactory.uch_WPFPozycja.ID];
                            drRok[DBWrapper.NameFactory.uch_WPFPozycjaRok.Rok] = rok;
                            drRok[DBWrapper.NameFactory.uch_WPFPozycjaRok.Prognoza] = dr[NazwaKolumnyPrognoza(rok)];
                            drRok[DBWrapper.NameFactory.uch_WPFPozycjaRok.PoprzPrognoza] = dr[NazwaKolumnyPoprzPrognoza(rok)];
                            pozrokTTemp.Rows.Add(drRok);
                        }
                    }
                    dbwpfrT.UpdateTable(pozrokTTemp);
                }

                // A failure anywhere above goes to RollbackTransaction with the exception, so the
                // header and position writes of this call are not committed.
                dbWrapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                dbWrapper.RollbackTransaction(ex);
            }

            return true;
        }

        /// <summary>
        /// Załącznik WPF nie ma wartości domyślnych.
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
        }

        /// <summary>
        /// Wykonawcza metoda po poprawnym imporcie z XML
        /// Inicjuje załącznik bez wyświetlania komunikatów.
        /// </summary>
        public override void WykonajPoImporcieZXml()
        {
            // Import from XML runs the form initialization silently, with no messages.
            InicjujDlaFormatki(true);
        }

        /// <summary>
        /// Włączanie/wyłączanie obsługi zdarzeń DataTable'i w klasie
        /// </summary>
        /// <param name="wlaczyc"></param>
        public void ObslugaZdarzenDataTable(bool wlaczyc)
        {
            // A new delegate on each call still detaches correctly, because delegate equality
            // compares target and method. Each true should follow a false, since two true calls in
            // a row subscribe twice and run the handler twice per change. The jg handler follows
            // the current PokazPozycjeRoznicowo value, so the flag changes only between a detach
            // and its attach, as the setter does.
            DataRowChangeEventHandler ev = new DataRowChangeEventHandler(_detailDataTable_RowChanged);

            if (wlaczyc)
            {
                _detailWPFDataTable.RowChanged += ev;

                // obsługa zdarzeń tabeli do wyświetlania zmian pomiędzy modyfikowaną a poprzednią
                if (PokazPozycjeRoznicowo)
                    jg.RowChanged += new DataRowChangeEventHandler(_pozycjaRoznicowoTable_RowChanged);
            }
            else
            {
                _detailWPFDataTable.RowChanged -= ev;

                // obsługa zdarzeń tabeli do wyświetlania zmian pomiędzy modyfikowaną a poprzednią
                if (PokazPozycjeRoznicowo)
                    jg.RowChanged -= new DataRowChangeEventHandler(_pozycjaRoznicowoTable_RowChanged);
            }
        }

        void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Rollbacks from RejectChanges are ignored, so discarding edits neither normalizes nor
            // recomputes.
            if (e.Action == DataRowAction.Rollback)
                return;

            // While CzyTrwaUstawianieBledu reports true for the table, the change is ignored.
            if (e.Row.Table != null && e.Row.Table.CzyTrwaUstawianieBledu())
                return;

            // puste wartości wykonań, planów, przewidywań i prognoz zamieniane są na zero
            ObslugaZdarzenDataTable(false);
            // Handlers are off while empty cells are replaced, so each write here does not
            // re-enter this method. Only columns whose names start with wpfp_Wykon, wpfp_Plan,
            // wpfp_Przewid or Prognoza turn DBNull into 0.
            foreach (DataColumn col in e.Row.Table.Columns)
            {
                if ((col.ColumnName.StartsWith("wpfp_Wykon") || col.ColumnName.StartsWith("wpfp_Plan")
                    || col.ColumnName.StartsWith("wpfp_Przewid") || col.ColumnName.StartsWith("Prognoza")) &&
                    e.Row[col.ColumnName] == DBNull.Value)
                {
                    e.Row[col.ColumnName] = 0;
                }
            }

            // Recompute runs only when the document allows recalculation and AutoPrzeliczanie is
            // on; SprawdzSekcjęProceduryNaprawczej turns it off while zeroing. The jg handler is
            // also detached here, so the jg refresh in AfterRecompute does not write back into the
            // detail table.
            if (Dokument != null && Dokument.PrzeliczajZalaczniki && AutoPrzeliczanie)
            {
                _detailWPFDataTable.Recompute();
            }

            ObslugaZdarzenDataTable(true);
        }

        /// <summary>
        /// Zmiany w tabeli z roznicami
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _pozycjaRoznicowoTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only Change actions are handled; Add and Commit are ignored. Type 1 rows, the
            // previous values, are never written back.
            if (e.Action != DataRowAction.Change)
                return;

            // zmiana w wierszu różnicy lub w wierszu nowych wartości
            if (e.Row[NazwaKolumnyTyp].Equals(2) || e.Row[NazwaKolumnyTyp].Equals(3))
            {
                // The edited jg row leads to its detail position through the relation.
                DataRow dr = e.Row.GetParentRow(NazwaRelacjiDoPozycjaRozn);

                var kolumnyWartosci = KolumnyWartosci.Split(',');
                var kolumnyPoprzWartosci = KolumnyPoprzWartosci.Split(',');
                bool zmiana = false;

                for (int i = 0; i < kolumnyWartosci.Length; i++)
                {
                    // Editing a difference row sets the current value to previous plus difference.
                    // Example: previous 100 with the difference edited to 30 gives 130. A cell
                    // already equal to current minus previous is left alone, so refreshing jg with
                    // consistent values writes nothing back.
                    if (e.Row[NazwaKolumnyTyp].Equals(2))
                    {
                        if (e.Row[kolumnyWartosci[i]].ConvertObjectToDecimal() !=
                            dr[kolumnyWartosci[i]].ConvertObjectToDecimal() - dr[kolumnyPoprzWartosci[i]].ConvertObjectToDecimal())
                        {
                            dr.BeginEdit();
                            zmiana = true;
                            dr[kolumnyWartosci[i]] = dr[kolumnyPoprzWartosci[i]].ConvertObjectToDecimal() +
                                e.Row[kolumnyWartosci[i]].ConvertObjectToDecimal();
                        }
                    }
                    else
                    {
                        // Editing a type 3 row copies the value directly into the position.
                        if (e.Row[kolumnyWartosci[i]].ConvertObjectToDecimal() !=
                            dr[kolumnyWartosci[i]].ConvertObjectToDecimal())
                        {
                            dr.BeginEdit();
                            zmiana = true;
                            dr[kolumnyWartosci[i]] = e.Row[kolumnyWartosci[i]].ConvertObjectToDecimal();
                        }
                    }
                }

                // EndEdit fires the detail RowChanged once for all changed columns, which
                // normalizes and recomputes; jg is then refreshed from AfterRecompute.
                if (zmiana)
                    dr.EndEdit();
            }
        }

        private void _detailDataTable_AfterRecompute(object sender, EventArgs e)
        {
            // w trybie odzyskiwania paczek nie przeliczamy
            if (Licencja.Instance.TrybOdzyskaniaPaczek) return;

            // Averages are rounded to the table precision, or to 4 when none is set.
            var precyzja = _detailWPFDataTable.DefaultPrecision == null ? 4 : (int)_detailWPFDataTable.DefaultPrecision;

            // nowe roczniki załaczników WPF
            if (Tag == "WPF2020_1" || Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
            {
                // WPF2020 and WPF2022 templates use the shared DetailWPFDataTable_AfterRecompute;
                // the branches below serve only older tags and budget years.
                DetailWPFDataTable_AfterRecompute();
            }
            else
            {
                if (Dokument.RokBudzetowy >= 2013)
                {
                    #region 2014
                    if (Tag == "WPF2013_3" || Tag == "WPF2013_4" || Tag == "WPF2014_1")
                    {
                        // For WPF2013_3, WPF2013_4 and WPF2014_1, position 8.2 is derived for each
                        // forecast year. The six source rows are looked up once, and a missing one
                        // throws ConstraintException.
                        DataRow drP82;	//8.2
                        DataRow drP1_1;
                        DataRow drP4_1;
                        DataRow drP4_2;
                        DataRow drP2_1;
                        DataRow drP212;

                        try
                        {
                            drP82 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.2'")[0];	//8.2
                            drP1_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1'")[0];
                            drP4_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.1'")[0];
                            drP4_2 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.2'")[0];
                            drP2_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1'")[0];
                            drP212 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1.2'")[0];
                        }
                        catch (Exception ex)
                        {
                            throw new ConstraintException("Brak pozycji 8.2, 1.1, 4.1, 4.2, 2.1 i 2.1.2 we wzorcu załącznika WPF", ex);
                        }

                        for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                        {
                            string slupek = NazwaKolumnyPrognoza(rok);
                            // Each year first clears its old error, so a cell flagged in an
                            // earlier recompute loses the flag once it computes.
                            drP82.SetColumnError(slupek, "");
                            try
                            {
                                // do 2015 roku pozycja 2.1 pomniejszana jest o pozycję 2.1.2
                                if (rok <= 2015)
                                {
                                    // 8.2 = 1.1 + 4.1 + 4.2 − (2.1 − 2.1.2) up to 2015, then 1.1 +
                                    // 4.1 + 4.2 − 2.1. Example: 1.1 = 1000, 4.1 = 50, 4.2 = 20,
                                    // 2.1 = 900 and 2.1.2 = 100 give 270 in 2015 and 170 in 2016.
                                    drP82[slupek] = Convert.ToDecimal(drP1_1[slupek]) +
                                     Convert.ToDecimal(drP4_1[slupek]) +
                                     Convert.ToDecimal(drP4_2[slupek]) -
                                     (Convert.ToDecimal(drP2_1[slupek]) - Convert.ToDecimal(drP212[slupek]));
                                }
                                else
                                {
                                    drP82[slupek] = Convert.ToDecimal(drP1_1[slupek]) +
                                        Convert.ToDecimal(drP4_1[slupek]) +
                                        Convert.ToDecimal(drP4_2[slupek]) -
                                        Convert.ToDecimal(drP2_1[slupek]);
                                }

                                #region 2014 dodanie 16
                                // Of the listed tags, only WPF2014_1 can reach this block under
                                // the tag condition above.
                                if (Tag == "WPF2014_1" || Tag == "WPF2020_1" || Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
                                {
                                    DataRow drP161;

                                    try
                                    {
                                        // A missing 16.1 throws inside the per-year try, so the
                                        // catch below handles it: that year's 8.2 is set to 0 and
                                        // flagged, and the exception does not leave the method.
                                        drP161 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16.1'")[0];
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new ConstraintException("Brak pozycji 16.1 we wzorcu załącznika WPF", ex);
                                    }

                                    // 16.1 keeps 8.2 only when it is negative and is 0 otherwise;
                                    // with the section hidden it is 0. Example: 8.2 = −30 gives
                                    // −30, and 8.2 = 45 gives 0.
                                    if (CzyWidocznaSekcjaStopniaNiezachowaniaRelacji == true)
                                    {
                                        if (Tag == "WPF2014_1" || Tag == "WPF2020_1" || Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
                                            drP161[slupek] = Convert.ToDecimal(drP82[slupek]) < 0 ? Convert.ToDecimal(drP82[slupek]) : 0;
                                    }
                                    else
                                        drP161[slupek] = 0;
                                }
                                #endregion
                            }
                            catch (Exception)
                            {
                                // Any failure, such as a cell that does not convert to decimal,
                                // zeroes 8.2 for that year and flags the cell instead of stopping
                                // the recompute.
                                drP82[slupek] = 0;
                                drP82.SetColumnError(slupek, "Błąd w obliczeniach!");
                            }
                        }

                        DataRow drP10, drP3;
                        try
                        {
                            drP10 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='10'")[0];
                            drP3 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='3'")[0];
                        }
                        catch (Exception ex)
                        {
                            throw new ConstraintException("Brak pozycji 3 i 10 we wzorcu załącznika WPF", ex);
                        }

                        for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                        {
                            string slupek = NazwaKolumnyPrognoza(rok);
                            drP10.SetColumnError(slupek, "");
                            try
                            {
                                // Position 10 takes position 3 when it is positive, else 0.
                                // Example: 3 = 7 gives 7, and 3 = −5 gives 0.
                                drP10[slupek] = 0;
                                if (Convert.ToDecimal(drP3[slupek]) > 0)
                                    drP10[slupek] = drP3[slupek];
                            }
                            catch (Exception)
                            {
                                drP10[slupek] = 0;
                                drP10.SetColumnError(slupek, "Błąd w obliczeniach!");
                            }
                        }
                    }
                    #endregion
                }

                // 2013_4 i 2014_1 - pozycje 9.4 - 9.7.1
                if (Dokument.RokBudzetowy >= 2013 && (Tag == "WPF2013_4" || Tag == "WPF2014_1"))
                {
                    // 9.6 and 9.6.1 are three-year averages of 9.5; 9.7 and 9.7.1 are 10000 times
                    // their gap to 9.4.
                    DataRow drP94, drP95, drP96, drP961, drP97, drP971;

                    try
                    {
                        drP96 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.6'")[0];
                        drP961 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.6.1'")[0];
                        drP94 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.4'")[0];
                        drP95 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.5'")[0];
                        drP97 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7'")[0];
                        drP971 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7.1'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 9.4, 9.5, 9.6, 9.6.1, 9.7, 9.7.1 we wzorcu załącznika WPF", ex);
                    }

                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);

                        drP96.SetColumnError(slupek, "");
                        drP97.SetColumnError(slupek, "");
                        drP961.SetColumnError(slupek, "");
                        drP971.SetColumnError(slupek, "");

                        try
                        {
                            // The three inputs slide with the year. Year n uses Wykonanie03,
                            // Wykonanie02 and Plan3Kwartal01; n+1 uses Wykonanie02, Plan3Kwartal01
                            // and forecast n; n+2 uses Plan3Kwartal01 and forecasts n and n+1;
                            // later years use the three previous forecasts. 9.6.1 uses
                            // PrzewidywaneWykonanie01 in place of Plan3Kwartal01 and equals 9.6
                            // from n+3 on. Example: 30, 60 and 90 average to 60.
                            if (rok == Dokument.RokBudzetowy)
                            {
                                drP96[slupek] = ((Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01])) / 3).Zaokraglij(precyzja);
                                drP961[slupek] = ((Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 1)
                            {
                                drP96[slupek] = ((Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP961[slupek] = ((Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 2)
                            {
                                drP96[slupek] = ((Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP961[slupek] = ((Convert.ToDecimal(drP95[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else
                            {
                                drP96[slupek] = ((Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 3)]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP95[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP961[slupek] = drP96[slupek];
                            }

                            // Example: 9.6 = 0.1523 and 9.4 = 0.1500 give 9.7 = 10000 × 0.0023 =
                            // 23.
                            drP97[slupek] = 10000 * (Convert.ToDecimal(drP96[slupek]) - Convert.ToDecimal(drP94[slupek]));
                            drP971[slupek] = 10000 * (Convert.ToDecimal(drP961[slupek]) - Convert.ToDecimal(drP94[slupek]));

                            // Under this branch's condition, only WPF2014_1 of these tags fills
                            // 16.2 and 16.3. A missing 16.2 or 16.3 throws inside the per-year try
                            // and ends in the catch below, which zeroes 9.6 to 9.7.1 for that
                            // year.
                            if (Tag == "WPF2014_1" || Tag == "WPF2020_1" || Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
                            {
                                DataRow drP162, drP163;

                                try
                                {
                                    drP162 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16.2'")[0];
                                    drP163 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16.3'")[0];
                                }
                                catch (Exception ex)
                                {
                                    throw new ConstraintException("Brak pozycji 16.2 lub 16.3 we wzorcu załącznika WPF", ex);
                                }

                                if (CzyWidocznaSekcjaStopniaNiezachowaniaRelacji == true)
                                {
                                    decimal roznica = Convert.ToDecimal(drP96[slupek]) - Convert.ToDecimal(drP94[slupek]);
                                    // Only a negative difference is written. Otherwise the cell
                                    // is set to 0.
                                    drP162[slupek] = roznica < 0 ? roznica : 0m;

                                    // 16.3 applies the same negative-only rule to 9.6.1 minus 9.4.
                                    decimal roznicaPrzewidywana = Convert.ToDecimal(drP961[slupek]) - Convert.ToDecimal(drP94[slupek]);
                                    drP163[slupek] = roznicaPrzewidywana < 0 ? roznicaPrzewidywana : 0m;
                                }
                                else
                                {
                                    drP162[slupek] = 0m;
                                    drP163[slupek] = 0m;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // A failure zeroes and flags all four results of that year together.
                            drP96[slupek] = 0;
                            drP96.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP961[slupek] = 0;
                            drP961.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP97[slupek] = 0;
                            drP97.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP971[slupek] = 0;
                            drP971.SetColumnError(slupek, "Błąd w obliczeniach!");
                        }
                    }
                }
                // 2013_2 i 2013_3 - pozycje 9.6 - 9.8.1
                else if (Dokument.RokBudzetowy >= 2013 && (Tag == "WPF2013_2" || Tag == "WPF2013_3"))
                {
                    // For WPF2013_2 and WPF2013_3, the same averaging sits one position later: 9.7
                    // and 9.7.1 average 9.6.1, and 9.8 and 9.8.1 are 10000 times their gap to 9.6.
                    DataRow drP97, drP971, drP96, drP961, drP98, drP981;

                    try
                    {
                        drP97 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7'")[0];
                        drP971 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7.1'")[0];
                        drP96 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.6'")[0];
                        drP961 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.6.1'")[0];
                        drP98 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.8'")[0];
                        drP981 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.8.1'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 9.6, 9.6.1, 9.7, 9.7.1, 9.8, 9.8.1 we wzorcu załącznika WPF", ex);
                    }

                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);

                        drP97.SetColumnError(slupek, "");
                        drP98.SetColumnError(slupek, "");
                        drP971.SetColumnError(slupek, "");
                        drP981.SetColumnError(slupek, "");

                        try
                        {
                            if (rok == Dokument.RokBudzetowy)
                            {
                                drP97[slupek] = ((Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01])) / 3).Zaokraglij(precyzja);
                                drP971[slupek] = ((Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 1)
                            {
                                drP97[slupek] = ((Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP971[slupek] = ((Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 2)
                            {
                                drP97[slupek] = ((Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP971[slupek] = ((Convert.ToDecimal(drP961[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else
                            {
                                drP97[slupek] = ((Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 3)]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP961[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP971[slupek] = drP97[slupek];
                            }

                            drP98[slupek] = 10000 * (Convert.ToDecimal(drP97[slupek]) - Convert.ToDecimal(drP96[slupek]));
                            drP981[slupek] = 10000 * (Convert.ToDecimal(drP971[slupek]) - Convert.ToDecimal(drP96[slupek]));
                        }
                        catch (Exception)
                        {
                            drP97[slupek] = 0;
                            drP97.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP971[slupek] = 0;
                            drP971.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP98[slupek] = 0;
                            drP98.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP981[slupek] = 0;
                            drP981.SetColumnError(slupek, "Błąd w obliczeniach!");
                        }
                    }
                }
                // 2013_1
                else if (Dokument.RokBudzetowy == 2013 && Tag == "WPF2013_1")
                {
                    // WPF2013_1 averages position 20 into 20a with Plan3Kwartal01 and into 20b
                    // with PrzewidywaneWykonanie01. 21a, 22a, 21b and 22b are then 10000 times the
                    // gap of 20a or 20b to 21 or 22; drP211 and drP221 hold symbols 21b and 22b.
                    DataRow drP20, drP20a, drP20b, drP21, drP21a, drP22, drP22a, drP211, drP221;

                    try
                    {
                        drP20a = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='20a'")[0];
                        drP20b = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='20b'")[0];
                        drP21 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='21'")[0];
                        drP22 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='22'")[0];
                        drP20 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='20'")[0];
                        drP21a = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='21a'")[0];
                        drP22a = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='22a'")[0];
                        drP211 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='21b'")[0];
                        drP221 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='22b'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 20,20a,20b,20,21,21a,21b,22,22a,22b we wzorcu załącznika WPF", ex);
                    }

                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);

                        drP20a.SetColumnError(slupek, "");
                        drP21a.SetColumnError(slupek, "");
                        drP22a.SetColumnError(slupek, "");
                        drP20b.SetColumnError(slupek, "");
                        drP211.SetColumnError(slupek, "");
                        drP221.SetColumnError(slupek, "");

                        try
                        {
                            if (rok == Dokument.RokBudzetowy)
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01])) / 3).Zaokraglij(precyzja);
                                drP20b[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 1)
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP20b[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 2)
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP20b[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 3)]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                                drP20b[slupek] = drP20a[slupek];
                            }

                            // Example: 20a = 0.12 and 21 = 0.10 give 21a = 10000 × 0.02 = 200.
                            drP21a[slupek] = 10000 * (Convert.ToDecimal(drP20a[slupek]) - Convert.ToDecimal(drP21[slupek]));
                            drP22a[slupek] = 10000 * (Convert.ToDecimal(drP20a[slupek]) - Convert.ToDecimal(drP22[slupek]));
                            drP211[slupek] = 10000 * (Convert.ToDecimal(drP20b[slupek]) - Convert.ToDecimal(drP21[slupek]));
                            drP221[slupek] = 10000 * (Convert.ToDecimal(drP20b[slupek]) - Convert.ToDecimal(drP22[slupek]));
                        }
                        catch (Exception)
                        {
                            drP20a[slupek] = 0;
                            drP20a.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP20b[slupek] = 0;
                            drP20b.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP21a[slupek] = 0;
                            drP21a.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP22a[slupek] = 0;
                            drP22a.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP211[slupek] = 0;
                            drP211.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP221[slupek] = 0;
                            drP221.SetColumnError(slupek, "Błąd w obliczeniach!");
                        }
                    }

                    // Position 16 takes position 28 when it is positive, else 0, for every
                    // forecast year.
                    DataRow drP16, drP28;
                    try
                    {
                        drP16 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16'")[0];
                        drP28 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='28'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 16 i 28 we wzorcu załącznika WPF", ex);
                    }

                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);
                        drP16.SetColumnError(slupek, "");
                        try
                        {
                            drP16[slupek] = 0;
                            if (Convert.ToDecimal(drP28[slupek]) > 0)
                                drP16[slupek] = drP28[slupek];
                        }
                        catch (Exception)
                        {
                            drP16[slupek] = 0;
                            drP16.SetColumnError(slupek, "Błąd w obliczeniach!");
                        }
                    }
                }
                // 2012
                else if (Dokument.RokBudzetowy == 2012)
                {
                    // Budget year 2012 computes only the planned average 20a and its gaps 21a and
                    // 22a, with no expected-execution variant.
                    DataRow drP20, drP20a, drP21, drP21a, drP22, drP22a;

                    try
                    {
                        drP20a = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='20a'")[0];
                        drP21 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='21'")[0];
                        drP22 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='22'")[0];
                        drP20 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='20'")[0];
                        drP21a = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='21a'")[0];
                        drP22a = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='22a'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 20,20a,20,21,21a,22,22a we wzorcu załącznika WPF", ex);
                    }

                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);

                        drP20a.SetColumnError(slupek, "");
                        drP21a.SetColumnError(slupek, "");
                        drP22a.SetColumnError(slupek, "");

                        try
                        {
                            if (rok == Dokument.RokBudzetowy)
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 1)
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 2)
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else
                            {
                                drP20a[slupek] = ((Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 3)]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP20[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }

                            drP21a[slupek] = 10000 * (Convert.ToDecimal(drP20a[slupek]) - Convert.ToDecimal(drP21[slupek]));
                            drP22a[slupek] = 10000 * (Convert.ToDecimal(drP20a[slupek]) - Convert.ToDecimal(drP22[slupek]));
                        }
                        catch (Exception)
                        {
                            drP20a[slupek] = 0;
                            drP20a.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP21a[slupek] = 0;
                            drP21a.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP22a[slupek] = 0;
                            drP22a.SetColumnError(slupek, "Błąd w obliczeniach!");
                        }
                    }

                    // Position 16 follows position 28 when it is positive, as for WPF2013_1.
                    DataRow drP16, drP28;
                    try
                    {
                        drP16 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16'")[0];
                        drP28 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='28'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 16 i 28 we wzorcu załącznika WPF", ex);
                    }

                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);
                        drP16.SetColumnError(slupek, "");
                        try
                        {
                            drP16[slupek] = 0;
                            if (Convert.ToDecimal(drP28[slupek]) > 0)
                                drP16[slupek] = drP28[slupek];
                        }
                        catch (Exception)
                        {
                            drP16[slupek] = 0;
                            drP16.SetColumnError(slupek, "Błąd w obliczeniach!");
                        }
                    }
                }
                // 2011
                else
                {
                    // Every remaining case, including budget years before 2012 and tags not
                    // matched above, averages 15c into 15a and sets 16 to 10000 × (15a − 15b).
                    DataRow drP151a, drP151b, drP151c, drP16;

                    try
                    {
                        drP151a = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='15a'")[0];
                        drP151b = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='15b'")[0];
                        drP151c = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='15c'")[0];
                        drP16 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 16,15a,15b,15c we wzorcu załącznika WPF", ex);
                    }

                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);

                        drP151a.SetColumnError(slupek, "");
                        drP16.SetColumnError(slupek, "");

                        try
                        {
                            if (rok == Dokument.RokBudzetowy)
                            {
                                drP151a[slupek] = ((Convert.ToDecimal(drP151c[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(drP151c[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP151c[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 1)
                            {
                                drP151a[slupek] = ((Convert.ToDecimal(drP151c[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(drP151c[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP151c[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else if (rok == Dokument.RokBudzetowy + 2)
                            {
                                drP151a[slupek] = ((Convert.ToDecimal(drP151c[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(drP151c[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP151c[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }
                            else
                            {
                                drP151a[slupek] = ((Convert.ToDecimal(drP151c[NazwaKolumnyPrognoza(rok - 3)]) + Convert.ToDecimal(drP151c[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(drP151c[NazwaKolumnyPrognoza(rok - 1)])) / 3).Zaokraglij(precyzja);
                            }

                            drP16[slupek] = 10000 * (Convert.ToDecimal(drP151a[slupek]) - Convert.ToDecimal(drP151b[slupek]));
                        }
                        catch (Exception)
                        {
                            drP151a[slupek] = 0;
                            drP151a.SetColumnError(slupek, "Błąd w obliczeniach!");
                            drP16[slupek] = 0;
                            drP16.SetColumnError(slupek, "Błąd w obliczeniach!");
                        }
                    }

                    // After the forecast years, the historical columns of 15a and 16 are set to 0,
                    // so these derived positions hold values only in forecast years.
                    drP151a[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03] = 0;
                    drP151a[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02] = 0;
                    drP151a[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
                    drP151a[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;

                    drP16[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03] = 0;
                    drP16[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02] = 0;
                    drP16[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
                    drP16[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
                }
            }

            #region jg
            // With the difference view on, jg is refreshed for every position after each
            // recompute, whichever template branch ran.
            if (PokazPozycjeRoznicowo)
            {
                foreach (DataRow dr in _detailWPFDataTable.Rows)
                {
                    AktualizujPozycjeRoznicowo(dr);
                }
            }
            #endregion
        }

        /// <summary>
        /// Sprawdza czy którakolwiek z pozycji Sekcji Procedury Naprawczej (wiersze 16 i 16.x) ma niezerową prognozę w latach Dokument.RokBudzetowy i OstRokPrognozyDlugu.
        /// Przy zeruj = true zeruje prognozy tych pozycji.
        /// </summary>
        /// <returns>true - jeżeli pozycje mają niezerową prognozę</returns>
        public bool SprawdzSekcjęProceduryNaprawczej(bool zeruj)
        {
            // Other tags have no repair-procedure section and return false. Select with IN returns
            // only the symbols present, so missing positions give fewer rows rather than an error.
            if (Tag == "WPF2014_1" || Tag == "WPF2020_1" || Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
            {
                if (zeruj)
                {
                    // wyłączenie przeliczania na czas modyfikacji
                    AutoPrzeliczanie = false;
                }
                DataRow[] drTablesDataRows;
                try
                {
                    drTablesDataRows = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + " in ('16','16.1','16.2','16.3')");
                }
                catch (Exception ex)
                {
                    throw new ConstraintException("Brak pozycji 16, 16.1, 16.2, 16.3 we wzorcu załącznika WPF", ex);
                }

                foreach (DataRow dr in drTablesDataRows)
                {
                    for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                    {
                        string slupek = NazwaKolumnyPrognoza(rok);
                        // In check mode, the first nonzero forecast returns true at once. In zero
                        // mode, every forecast cell of the section is cleared while
                        // AutoPrzeliczanie is off, so the writes do not recompute one by one, and
                        // the method returns false.
                        if (zeruj == false)
                        {
                            if (Convert.ToDecimal(dr[slupek]) != 0)
                                return true;
                        }
                        else
                        {
                            dr[slupek] = 0;
                        }
                    }
                }

                if (zeruj)
                {
                    // AutoPrzeliczanie is set back to true, whatever its value was before the
                    // call.
                    AutoPrzeliczanie = true;
                }
            }
            return false;
        }

        /// <summary>
        /// Generowanie xml, dla pojedynczego dokumentu.
        /// </summary>
        /// <param name="xml"></param>
        public override void PobierzXml(System.Xml.XmlWriter xml)
        {
            // The element name is the dictionary code of the attachment type, followed by Opis,
            // WzorzecID and the flattened table.
            xml.WriteStartElement(Administracja.SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(Typ).Kod.ToString()); //WPF

            xml.WriteElementString("Opis", Opis.ToString());
            xml.WriteElementString("WzorzecID", WzorzecID.ToString());

            DataTableSerializer dbser = new DataTableSerializer(this._detailWPFDataTable);
            dbser.TagTableName = "Pozycje";

            // _nowy_ and the error column are in-memory markers and are left out of the XML.
            if (_detailWPFDataTable.Columns.Contains(nazwaKolumnyNowy))
            {
                dbser.AddIgnoredColumn(nazwaKolumnyNowy);
            }

            if (_detailWPFDataTable.Columns.Contains(BestiaTableWrapper.ERROR_COLUMN_NAME))
            {
                dbser.AddIgnoredColumn(BestiaTableWrapper.ERROR_COLUMN_NAME);
            }

            dbser.FlatSerialize(xml);

            xml.WriteEndElement();
        }

        /// <summary>
        /// Wczytuje załącznik z XML
        /// </summary>
        /// <param name="xml"></param>
        public override void WczytajZXml(System.Xml.XmlReader xml)
        {
            // The table is emptied, and the attachment takes the document ID as its own ID and
            // PlanID before reading.
            _detailWPFDataTable.Clear();

            this.ID = Dokument.ID;
            this.PlanID = this.ID;

            while (xml.Read())
            {
                if (xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (xml.Name == "Opis") Opis = xml.ReadString();
                    // WzorzecID must be a valid GUID string, or the Guid constructor throws.
                    if (xml.Name == "WzorzecID") WzorzecID = new Guid(xml.ReadString());

                    if (xml.Name == "Tabela")
                    {
                        DataTableSerializer ser = new DataTableSerializer();
                        _detailWPFDataTable.SuspendEvents();
                        // After deserializing, null Wykonanie04 to Wykonanie07 cells are set to
                        // 0m, so later decimal reads of these columns find numbers.
                        ser.FlatDeserialize(xml, _detailWPFDataTable);

                        // normalizuj puste wykonania
                        foreach (DataRow dr in _detailWPFDataTable.Rows)
                        {
                            if (dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04] == DBNull.Value) dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04] = 0m;
                            if (dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05] == DBNull.Value) dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05] = 0m;
                            if (dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06] == DBNull.Value) dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06] = 0m;
                            if (dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07] == DBNull.Value) dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07] = 0m;
                        }

                        _detailWPFDataTable.ResumeEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Generowanie Xml z danych do pliku exportowego dla wszystkich załączników dekl.
        /// </summary>
        /// <param name="xml"></param>
        public override void Eksportuj(System.Xml.XmlWriter xml)
        {
            // Only visible positions are written, each with its Symbol attribute. Historical
            // values and forecasts equal to zero are left out, so absence stands for zero.
            // Importuj does not clear missing values, so such a zero leaves the target cell as it
            // was.
            xml.WriteStartElement("WPF");

            xml.WriteElementString("Opis", Opis);

            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                if ((bool)dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Ukryty] == false)
                {
                    xml.WriteStartElement("Pozycja");

                    xml.WriteAttributeString("Symbol", (string)dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol]);
                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07]) != 0)
                    {
                        xml.WriteElementString("Wykonanie07", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07])));
                    }

                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06]) != 0)
                    {
                        xml.WriteElementString("Wykonanie06", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06])));
                    }

                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05]) != 0)
                    {
                        xml.WriteElementString("Wykonanie05", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05])));
                    }

                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04]) != 0)
                    {
                        xml.WriteElementString("Wykonanie04", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04])));
                    }

                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]) != 0)
                    {
                        xml.WriteElementString("Wykonanie03", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03])));
                    }

                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]) != 0)
                    {
                        xml.WriteElementString("Wykonanie02", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02])));
                    }

                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01]) != 0)
                    {
                        xml.WriteElementString("Plan3Kwartal01", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01])));
                    }

                    if (Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) != 0)
                    {
                        xml.WriteElementString("PrzewidywaneWykonanie01", System.Xml.XmlConvert.ToString(Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01])));
                    }

                    // Forecasts are written as Prognoza elements with a Rok attribute, from the
                    // budget year to OstRokTabeli.
                    for (int j = Dokument.RokBudzetowy; j <= OstRokTabeli; j++)
                    {
                        if (Common.Utils.ConvertObjectToDecimal(dr[NazwaKolumnyPrognoza(j)]) != 0)
                        {
                            xml.WriteStartElement("Prognoza");
                            xml.WriteAttributeString("Rok", System.Xml.XmlConvert.ToString(j));
                            xml.WriteValue(Common.Utils.ConvertObjectToDecimal(dr[NazwaKolumnyPrognoza(j)]));
                            xml.WriteEndElement();
                        }
                    }

                    xml.WriteEndElement();
                }
            }
            xml.WriteEndElement();
        }

        /// <summary>
        /// Importuje dane załącznika z pliku XML
        /// </summary>
        /// <param name="xml"></param>
        public override void Importuj(System.Xml.XmlReader xml, Logger logger)
        {
            // xml.Skip already moves the reader past a skipped Pozycja. omijajOdczyt lets the loop
            // examine that next node without calling Read, which would move one node further.
            bool omijajOdczyt = false;

            DetailDataTable.SuspendEvents();

            int rok;
            DataRow dr = null;

            DataView dv = new DataView(_detailWPFDataTable);
            // Positions are found by Symbol through a sorted view. Every value element that
            // follows applies to the last matched Pozycja held in dr.
            dv.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol;

            while ((omijajOdczyt && !xml.EOF) || xml.Read())
            {
                omijajOdczyt = false;
                if (xml.Name == "Opis" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    Opis = xml.ReadString();
                }

                if (xml.Name == "Pozycja" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    DataRowView[] drvs = dv.FindRows(xml.GetAttribute("Symbol"));
                    // Unknown or hidden positions are skipped together with all their children.
                    if ((drvs.Length == 0) || ((bool)drvs[0].Row[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Ukryty]))
                    {
                        xml.Skip();
                        omijajOdczyt = true;
                        continue;
                    }
                    dr = drvs[0].Row;
                }

                if (xml.Name == "Wykonanie07" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "Wykonanie06" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "Wykonanie05" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "Wykonanie04" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "Wykonanie03" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "Wykonanie02" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "Plan3Kwartal01" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "PrzewidywaneWykonanie01" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    dr[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                }

                if (xml.Name == "Prognoza" && xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Forecast years outside the range from the budget year to OstRokTabeli are
                    // not written.
                    rok = System.Xml.XmlConvert.ToInt16(xml.GetAttribute("Rok"));
                    if (rok >= Dokument.RokBudzetowy && rok <= OstRokTabeli)
                    {
                        dr[NazwaKolumnyPrognoza(rok)] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());
                    }
                }
            }

            DetailDataTable.ResumeEvents();
            // Events resume, and the whole table is recomputed once after the import.
            Przelicz();
        }

        /// <summary>
        /// Wyzerowanie kolumn, które na danym etapie pracy z prezentacją nie powinny być wypełnione
        /// </summary>
        /// <param name="drv"></param>
        private void WyzerujNiedostepneKolumny(DataRowView drv)
        {
            // On a read-only document, nothing is zeroed.
            if (Dokument.ReadOnly)
            {
                return;
            }

            int rokBudzetowy = Dokument.RokBudzetowy;
            string[] kolumny = KolumnyWartosci.Split(',');

            // pozycja 7.2 we wzorcu WPF2020_3 - zerowane są tylko kolumny spoza prognozy
            bool vwpf2020_3_pozycja72 = drv[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() == "7.2" && Tag == "WPF2020_3";

            // Unavailable positions lose every value column.
            if (((bool)drv[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Niedostepny]))
            {
                for (int i = 0; i < kolumny.Length; i++)
                {
                    drv[kolumny[i]] = 0m;
                }
                return;
            }

            // The template's year-range marker decides which columns survive; the first test that
            // matches wins, and a row matching none keeps all its values. {<=n} zeroes forecasts
            // after the budget year.
            string zakres = drv[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].ToString();

            if (zakres.Contains("{<=n}"))
            {
                for (int rok = Dokument.RokBudzetowy; rok <= OstRokPrognozyDlugu; rok++)
                {
                    if (rok > Dokument.RokBudzetowy)
                        drv[NazwaKolumnyPrognoza(rok)] = decimal.Zero;
                }
                return;
            }

            // {n} keeps only the forecast of the budget year. Forecast column names are expected
            // to be Prognoza followed by a four-digit year, which is parsed for the comparison.
            if (zakres.Contains("{n}"))
            {
                for (int i = 0; i < kolumny.Length; i++)
                {
                    if ((kolumny[i].IndexOf("Prognoz") == -1) || (Convert.ToInt16(kolumny[i].Substring("Prognoza".Length, 4)) != rokBudzetowy))
                        drv[kolumny[i]] = 0m;
                }
                return;
            }
            else if (zakres.Contains("{=2020}"))
            {
                // {=2020} keeps only the 2020 forecast.
                for (int i = 0; i < kolumny.Length; i++)
                {
                    if ((kolumny[i].IndexOf("Prognoz") == -1) || (Convert.ToInt16(kolumny[i].Substring("Prognoza".Length, 4)) != 2020))
                        drv[kolumny[i]] = 0m;
                }
                return;
            }
            else if (vwpf2020_3_pozycja72)
            {
                // Position 7.2 of WPF2020_3 keeps all forecasts and loses every historical column.
                // It is tested after {n} and {=2020}, so those markers come first.
                for (int i = 0; i < kolumny.Length; i++)
                {
                    if ((kolumny[i].IndexOf("Prognoz") == -1))
                        drv[kolumny[i]] = 0m;
                }
                return;
            }
            else if (zakres.Contains("{>2019}"))
            {
                // {>2019}: indexes come from a list without Plan3Kwartal01, which borrows the
                // index of PrzewidywaneWykonanie01. With the order in the comment below, that
                // index is 6, Wykonanie02 is 5 and Wykonanie07 is 0. A column is zeroed when index
                // − 7 + (budget year − 2019) is negative. Example: budget year 2020 keeps index 6
                // and up and zeroes Wykonanie02 at −1 and older; 2021 also keeps Wykonanie02 at 0.
                var kolumnyLista = kolumny.ToList<string>();
                kolumnyLista.Remove(DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01);

                for (int i = 0; i < kolumny.Length; i++)
                {
                    var kolumna = kolumny[i];
                    var kolumnaIndeks = kolumnyLista.IndexOf(kolumna);

                    if (kolumna == DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01)
                    {
                        kolumnaIndeks = kolumnyLista.IndexOf(DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01);
                    }

                    // Columns that are not in the list are never zeroed by this rule.
                    if (kolumnaIndeks == -1) continue;

                    var offsetFinalny = kolumnaIndeks - 7 + (rokBudzetowy - 2019);
                    if (offsetFinalny < 0)
                        drv[kolumny[i]] = 0m;
                }

                /**
                 * tablica kolumny zawiera od lewej:
                 * * Wykonanie07, Wykonanie06, Wykonanie05, Wykonanie04,
                 * * Wykonanie03, Wykonanie02, Plan3Kwartal01, PrzewidywaneWykonanie01,
                 * * PrognozaXXXX
                 */

                return;
            }
        }

        /// <summary>
        /// Importuje załącznik z excela
        /// </summary>
        /// <param name="path"></param>
        public void ImportujZExcela(string path)
        {
            // The default import template and its pattern come from the database, with the file
            // path as parameter 0. The budget year, last year and the document's average choice
            // are passed to the import.
            var rokBudzetowy = Dokument.RokBudzetowy;
            var ostRok = OstRokTabeli;

            var dv = new DataView(_detailWPFDataTable);
            dv.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol;

            var szFactory = new DBWrapper.UchwalyWPF.DBWPFSzablonyImportuZalacznikaWPF();
            var szablonId = szFactory.PodajSzablonDomyslny();
            var wzorzecId = szFactory.PodajWzorzec();

            var import = new Model.UchwalyWPF.SzablonImportuZalacznikaWPF(szablonId, wzorzecId, false);

            import.UstawWartoscParametru(0, path);
            import.Importuj(true, true, rokBudzetowy, ostRok, Dokument.CzyDostepnyWyborSredniej);

            DataTable dataTable = import.ZaimportowaneDane;

            // A null import result leaves the table untouched.
            if (dataTable != null)
            {
                DetailDataTable.SuspendEvents();
                foreach (DataRow importedRow in dataTable.Rows)
                {
                    // Imported rows are matched by their L.p. value against Symbol. An L.p. with
                    // no matching position makes Find return -1, and the view indexer then throws.
                    DataRowView drWPF = dv[dv.Find(importedRow["L.p."])];

                    drWPF.BeginEdit();

                    // przy średniej siedmioletniej importowane są także starsze wykonania
                    if (Dokument.CzyWyborSredniejSiedmioletniej)
                    {
                        // Older executions 07 to 04 are taken only under the seven-year average,
                        // and only for columns the import produced.
                        if (dataTable.Columns.Contains("Wykonanie 07")) drWPF[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07] = importedRow["Wykonanie 07"];
                        if (dataTable.Columns.Contains("Wykonanie 06")) drWPF[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06] = importedRow["Wykonanie 06"];
                        if (dataTable.Columns.Contains("Wykonanie 05")) drWPF[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05] = importedRow["Wykonanie 05"];
                        if (dataTable.Columns.Contains("Wykonanie 04")) drWPF[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04] = importedRow["Wykonanie 04"];
                    }

                    drWPF[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03] = importedRow["Wykonanie 03"];
                    drWPF[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02] = importedRow["Wykonanie 02"];
                    drWPF[DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01] = importedRow["Plan 3 Kwartał 01"];
                    drWPF[DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = importedRow["Przewidywane Wykonanie 01"];

                    for (int i = rokBudzetowy; i <= OstRokPrognozyDlugu; i++)
                    {
                        try
                        {
                            // A forecast year with no imported column raises ArgumentException,
                            // which is ignored, so the cell keeps its value.
                            drWPF[NazwaKolumnyPrognoza(i)] = importedRow["Prognoza" + i];
                        }
                        catch (ArgumentException) { }
                    }

                    // Values this position must not hold for the document's year range are zeroed
                    // before the row edit ends.
                    WyzerujNiedostepneKolumny(drWPF);

                    drWPF.EndEdit();
                }

                DetailDataTable.ResumeEvents();
                // The table is recomputed once after all rows, with events resumed first.
                Przelicz();
            }
        }
    }
}
