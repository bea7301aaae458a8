/*
 * Models the Rb-50W report as an Rb50x that carries two extra detail tables, part A and part B,
 * whose rows hold expense amounts keyed by classification ids. The constructor builds both tables.
 * It wires RowChanged handlers that generate row ids and fill the symbol columns from the
 * classification dictionary. It also derives the group-detail flag DostepneGrupyParagrafow from
 * the database. Validation, saving, aggregation key lists and XML import change their behaviour
 * through CzyObslugaGrup, which is true for report years from 2020. Import loads the Pozycje
 * section into the base table, where it may also build group-level rows, and loads
 * WydatkiA/WydatkiB into the part tables. Export writes the part tables back under those same
 * element names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Rb-50W report: adds two expense detail tables (parts A and B) to the base Rb50x data and
    /// makes group-level detail depend on the report year.
    /// </summary>
    public class Rb50w : Rb50x
    {
        /// <summary>
        /// Indexes into DetailDataSourceList. The constructor appends part A and then part B with
        /// Add, so these values hold only if the list holds exactly one data source before those
        /// calls.
        /// </summary>
        public const int DDSL_WYDATKI_CZESC_A = 1,
                         DDSL_WYDATKI_CZESC_B = 2;

        /// <summary>
        /// Stored under extended property key "1" of the matching detail table, so code reading the
        /// table can tell which part it holds.
        /// </summary>
        public const string KCSP_DDSL_WYDATKI_CZESC_A = "Rb-50wa",
                            KCSP_DDSL_WYDATKI_CZESC_B = "Rb-50wb";

        #region properties
        /// <summary>
        /// Editing rows needs ItemsAllowEdit, and once group handling applies the group-detail flag
        /// must also be chosen.
        /// </summary>
        public bool CzyDozwolonaEdycjaPozycji
        {
            get
            {
                if (CzyObslugaGrup)
                {
                    // DBNull here means the detail level was never set. In that case rows stay
                    // locked even when ItemsAllowEdit is true.
                    return ItemsAllowEdit && !(this.DostepneGrupyParagrafow == System.DBNull.Value);
                }
                return ItemsAllowEdit;
            }
        }
        /// <summary>
        /// Group handling depends only on the period year. For example, Rok 2019 gives false and
        /// Rok 2020 gives true.
        /// </summary>
        public override bool CzyObslugaGrup
        {
            get
            {
                // Convert.ToInt16 throws if Rok is not numeric or is outside the Int16 range.
                if(Convert.ToInt16(Okres.Rok) >= 2020)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returned as a boxed bool. It is true only when the report is not read-only and Wersja
        /// casts to 0.
        /// </summary>
        public override object DostepneGrupyParagrafowEnabled
        {
            get { return !ReadOnly && (int)Wersja == 0; }
        }
        /// <summary>
        /// Looks up the "rb50w" entry of the verification-object dictionary, as that dictionary
        /// stood on StanSlownikaNaDzien.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                return Administracja.SlownikHelper
                                    .GetInstance(StanSlownikaNaDzien)
                                    .PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb50w");
            }
        }

        /// <summary>
        /// Decides whether the report takes part in Trezor sending: JO reports never do, and
        /// reports with a parsed year before 2015 do not.
        /// </summary>
        public override bool WysylkaTrezor
        {
            get
            {
                if (this.CzySprawozdanieJo)
                {
                    return false;
                }

                int year;
                // If Rok does not parse as an int, this check is skipped and the report counts as
                // sendable. For example, Rok 2014 gives false and Rok 2015 gives true.
                if (int.TryParse(this.Okres.Rok.ToString(), out year) == true && year < 2015)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Unlike TypObiektuDoWeryfikacjiID, this reads the dictionary without a reference date.
        /// The entry "Rb-50W" must exist, or dereferencing Tag throws.
        /// </summary>
        public override string KodDokumentuTrezor
        {
            get { return Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.sprawozdania, "Rb-50W").Tag.ToString(); }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Each parameterless instance gets a fresh Guid, so it starts as a new report.
        /// </summary>
        public Rb50w() : this(Guid.NewGuid()) { }

        public Rb50w( Guid id )
            : this(id, new SprawozdanieParameters()) { }

        /// <summary>
        /// Main constructor. The base sets up the report, then this body fills the Rb-50W defaults
        /// and builds the two part tables. Later steps cast TypSpr to Guid, so it must be set
        /// before them.
        /// </summary>
        public Rb50w( Guid id, SprawozdanieParameters sp )
            : base(id, sp)
        {
            // An Okres_ID given in the parameters overrides the period that the base constructor
            // loaded.
            if (sp.Okres_ID != null)
            {
                OkresId = sp.Okres_ID;
            }

            // Only a missing report type gets the dictionary's "Rb-50W" entry. A type loaded from
            // storage is kept.
            if (TypSpr == System.DBNull.Value)
            {
                TypSpr = Administracja.SlownikHelper.GetInstance().
                    PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.sprawozdania, "Rb-50W");
            }

            //zaciagniecie parametrow
            if (IsNew)
            {
                // Only new reports compute the group-detail flag from the database. Existing
                // reports keep their stored value, which may be DBNull.
                DostepneGrupyParagrafow = PodajCzyDostepneGrupyParagrafow();
            }
            // Needs a Guid in TypSpr, which the default above supplies when nothing was loaded.
            DodajKreatory((Guid)TypSpr);

            // The display name is the dictionary Kod of the report type, read at
            // StanSlownikaNaDzien.
            NazwaSprawozdania = (string)Administracja.SlownikHelper.
                GetInstance(StanSlownikaNaDzien).
                PodajPozycjeSlownika((Guid)TypSpr).Kod;

            // Restricts the paragraph and financing choices to the expense variants, which match
            // the expense classification used throughout this report.
            Paragrafy = ParagrafyWydatkowe;
            Finansowanie = FinansowanieWydatkowe;

            // Loads the expense groups defined by regulation for this JST, using the
            // budget-classification state at the report's reference date.
            _grupyWydatkowe = Administracja.Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej())
                .PodajGrupy(StanNaDzienSlownikaKlasyfikacjiBudzetowej(),
                    Administracja.Klasyfikacja.TypParagrafu.wydatkowy,
                    Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia,
                    JstConstId);

            #region InicjalizacjaSzczegolowychTabelDanych
            // Part A data source. It lands at index DDSL_WYDATKI_CZESC_A only because it is the
            // first Add after the base entry.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(
                (new DBWrapper.Sprawozdania.DBRb50wa()), _sprParameters));
            // The table name is set here so the table can be told apart once it joins SprDataSet
            // in StworzRelacje.
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.TableName = "Rb-50_WydatkiA";
            // Tags the table with its part code, which is read back through extended property key
            // "1".
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_WYDATKI_CZESC_A);
            // Subscribed here for the life of the instance. PodepnijZdarzeniaTabel and
            // UsunZdarzeniaTabel add and remove the same handler later.
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.RowChanged
                += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);

            //Inicjalizacja indeksow kolumn
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.ID]
                .AllowDBNull = true;
            // New part A rows default to this report's ID. This gives them the parent key that the
            // relation added in StworzRelacje expects. ID, the symbol columns and gp_ID allow
            // DBNull because the RowChanged handler fills ID and the symbols only after the row is
            // added.
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.spr_ID]
                .DefaultValue = ID;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.dz_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.Dzial]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.roz_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.Rozdzial]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.par_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.Paragraf]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.FinPar]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.fp_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.gp_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.Grupa]
                .AllowDBNull = true;
            // The amount starts at 0 so that a new row never holds DBNull in W before the import
            // or the user sets it.
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.W]
                .DefaultValue = 0;

            // Part B data source, set up the same way as part A but using the Rb50wb column names
            // and its own RowChanged handler.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(
                (new DBWrapper.Sprawozdania.DBRb50wb()), _sprParameters));
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.TableName = "Rb-50_WydatkiB";
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_WYDATKI_CZESC_B);
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.RowChanged
                += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);

            //Inicjalizacja indeksow kolumn
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.spr_ID]
                .DefaultValue = ID;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.dz_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.Dzial]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.roz_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.Rozdzial]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.par_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.Paragraf]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.FinPar]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.fp_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.gp_ID]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.Grupa]
                .AllowDBNull = true;
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.W]
                .DefaultValue = 0;

            #endregion
        }
        #endregion

        #region Protected
        /// <summary>
        /// Picks the units for a unit-level report. From 2023 the choice is by a fixed list of JST
        /// type codes; for earlier years it is by the JO receiver type.
        /// </summary>
        protected override DataView PodajZaznaczoneJednostki_SprawozdanieJednostkowe()
        {
            if (Convert.ToInt16(this.Okres.Rok) >= 2023)
            {
                // Collects the dictionary IDs of the JST type entries "G", "M", "P", "W", "Z" and
                // "JB". Each entry must exist, or reading .ID throws.
                System.Collections.ArrayList typyj = new System.Collections.ArrayList();
                typyj.Add(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika
                       (Administracja.SlownikHelper.Kod.typyJst, "G").ID);
                typyj.Add(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika
                       (Administracja.SlownikHelper.Kod.typyJst, "M").ID);
                typyj.Add(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika
                       (Administracja.SlownikHelper.Kod.typyJst, "P").ID);
                typyj.Add(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika
                       (Administracja.SlownikHelper.Kod.typyJst, "W").ID);
                typyj.Add(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika
                       (Administracja.SlownikHelper.Kod.typyJst, "Z").ID);
                typyj.Add(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika
                       (Administracja.SlownikHelper.Kod.typyJst, "JB").ID);
                // Passes the collected type IDs together with the constant 4L to the selector.
                return Administracja.jstSelector.GetInstance().PodajZaznaczone(4L, typyj);
            }
            else
            {
                // Before 2023, selection goes by the dictionary's "JO" receiver-type Guid.
                object TypyOdbiorcowJO = Administracja.SlownikHelper.GetInstance()
                     .PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyOdbiorcow, "JO");
                if (Convert.ToInt16(this.Okres.Rok) >= 2023)
                {
                    TypyOdbiorcowJO = null;
                }
                return Administracja.jstSelector.GetInstance().PodajZaznaczoneWedlugTypuOdbiorcy
                    (4L, TypyOdbiorcowJO);
            }
        }

        /// <summary>
        /// Asks the database for the "Rb-50w" detail setting of one JST in a given year. Exactly
        /// one result comes back as a boxed bool. Zero or several results give null, so callers
        /// must handle three states.
        /// </summary>
        public static object PodajSzczegolowoscWDanymRoku(Guid jst_ConstID, int rok)
        {
            List<object> lista = new global::DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuJST(jst_ConstID, Convert.ToInt16(rok), "Rb-50w");

            // The cast unboxes the single item, so it must really be a bool, or an
            // InvalidCastException follows.
            if (lista.Count == 1)
                return (bool)lista[0];

            return null;
        }

        /// <summary>
        /// Same three-state result as PodajSzczegolowoscWDanymRoku, but the query is keyed by year
        /// and report ID through the SOLTENOR variant, still using the "Rb-50w" key.
        /// </summary>
        public static object PodajSzczegolowoscRb28sWDanymRokuSOLTENOR(int rok, Guid spr_ID)
        {
            
            List<object> lista = new global::DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt16(rok), spr_ID, "Rb-50w");

            if (lista.Count == 1)
                return (bool)lista[0];

            return null;
        }

        /// <summary>
        /// Gives the report's group-detail flag: a boxed bool when the database has exactly one
        /// answer, otherwise DBNull.Value. DBNull is used rather than null because the rest of the
        /// class compares DostepneGrupyParagrafow against DBNull.
        /// </summary>
        protected override object PodajCzyDostepneGrupyParagrafow()
        {
            // Without a period the year is unknown, so the flag stays unset.
            if (Okres == null) return System.DBNull.Value;

            if (Convert.ToInt16(this.Okres.Rok) >= 2020)
            {
                List<object> lista = new global::DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt16(this.Okres.Rok), ID, "Rb-50w");

                // Falls back to the Rb-28s setting for the same year and report when nothing is
                // stored for Rb-50w. A second lookup is not made when the first returns several
                // rows.
                if(lista.Count == 0) 
                    lista = new global::DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt16(this.Okres.Rok), ID, "Rb-28s");

                // Two or more matches are ambiguous and fall through to DBNull, as do years before
                // 2020.
                if (lista.Count == 1)
                    return (bool)lista[0];
            }
            return System.DBNull.Value;
        }
        #endregion

        #region Weryfikacja
        /// <summary>
        /// Runs all checks and reports success. The error list is cleared first so results from an
        /// earlier run do not linger.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            base.WeryfikujDane();
            // The detail-level check runs only when the base checks passed, so the user sees base
            // errors first.
            if (ErrorList.Count == 0)
            {
                WeryfikujSzczegolowosc();
            }
            // The status checks run whatever the earlier outcome was, so their errors join the
            // list before it is reported.
            WeryfikujStatusy(false);

            // Any error raises the list-changed event and shows an error message before returning
            // false, which stops saving.
            if (ErrorList.Count > 0)
            {
                this.onErrorListChanged(this, new Common.ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", Model.Common.DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds an error tied to the DostepneGrupyParagrafow property when group handling applies
        /// but no detail level was chosen. Weak validation skips this check.
        /// </summary>
        void WeryfikujSzczegolowosc()
        {
            if (!this.WeakValidation && this.CzyObslugaGrup && this.DostepneGrupyParagrafow == System.DBNull.Value)
            {
                string msg = "Należy wybrać szczegółowość!";
                ErrorList.Add(new Common.Error(msg, Model.Common.ErrorTypes.Error, "DostepneGrupyParagrafow"));
            }
        }
        #endregion Weryfikacja
        #region ObslugaBazy
        /// <summary>
        /// Saves the report. When the flag asks for it, first makes the detail level uniform across
        /// the Rb-28s/Rb-50w reports returned for the licence's ConstID and the period year.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            // If unifying fails, the method returns false before the base save runs, so nothing of
            // this report is written.
            if (CzyUstalJednolitaSzczegolowoscPrzyZapisie)
            {
                if (!this.UstawJednolitaSzczegolowosc((List<object>)new global::DBWrapper.Sprawozdania.DBSprawozdanie()
                    .PodajListeRb28sRb50wDoUjednolicenia(Common.Licencja.Instance.ConstID, Convert.ToInt16(this.Okres.Rok))))
                    return false;
            }
            // The base save result is passed through.
            if (!base.ZapiszDoBazy())
                return false;

            return true;
        }
        #endregion
        #region Xml
        /// <summary>
        /// Adds the group-detail flag to the XML header after the base fields. The element is left
        /// out when the flag is DBNull.
        /// </summary>
        protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            xml = base.EksportXMLNaglowekSprawozdaniaEkstraInfo(xml);
            if (this.DostepneGrupyParagrafow != System.DBNull.Value)
            {
                // bool.ToString gives "True" or "False", so lowering the case yields "true" or
                // "false".
                xml.WriteElementString("DostepneGrupyParagrafow", this.DostepneGrupyParagrafow.ToString().ToLower());
            }
            return xml;
        }
        #endregion

        #region Zdarzenia
        /// <summary>
        /// Runs the base preparation, then builds a fresh Rb50w from this report's ID.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            base.Weryfikator_PrzedPierwszaWeryfikacja(sender, e);
            //natychmiastowa refleksja.
            Rb50w temp = new Rb50w(this.ID);
        }
        /// <summary>
        /// Keeps the derived columns of a part A row in step with its ids. It works with RowChanged
        /// events fired by user edits and by rows added during import.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The handler writes to e.Row. Without removing itself first, each write on a changed
            // row could raise RowChanged again and re-enter this method. It is re-attached at the
            // end.
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.RowChanged -=
                new DataRowChangeEventHandler(_detailDataTable1_RowChanged);

            // Delete, commit and rollback events need no derived values, so only Add and Change
            // are handled.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                this.setDecimalFieldValueToDefault(e.Row);

                // Only added rows get a new Guid. This is why the ID column allows DBNull, and why
                // imported rows need no ID of their own.
                if (e.Action == DataRowAction.Add)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.ID] = Guid.NewGuid();
                }
                // Each id column is turned into its classification symbol at StanSlownikaNaDzien.
                // A cleared id clears the symbol too, so a symbol never outlives its id.
                if (e.Row[DBWrapper.NameFactory.sb_Rb50wa.dz_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Dzial] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolDzialu((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wa.dz_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Dzial] = DBNull.Value;
                }

                if (e.Row[DBWrapper.NameFactory.sb_Rb50wa.roz_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Rozdzial] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolRozdzialu((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wa.roz_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Rozdzial] = DBNull.Value;
                }

                if (e.Row[DBWrapper.NameFactory.sb_Rb50wa.par_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Paragraf] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolParagrafu((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wa.par_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Paragraf] = DBNull.Value;
                }

                if (e.Row[DBWrapper.NameFactory.sb_Rb50wa.fp_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.FinPar] = 
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolFinansowania((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wa.fp_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.FinPar] = DBNull.Value;
                }

                // The group symbol is resolved as an expense group of the regulation type,
                // matching the groups loaded in the constructor.
                if (e.Row[DBWrapper.NameFactory.sb_Rb50wa.gp_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Grupa] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolGrupy(Administracja.Klasyfikacja.TypParagrafu.wydatkowy,
                                                Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia,
                                                    (Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wa.gp_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wa.Grupa] = DBNull.Value;
                }

                // With classification repetition on, the next new row starts with this row's
                // section, chapter, paragraph and financing ids as column defaults. The group id
                // is not carried over.
                if (this.PowtarzajKlasyfikacje)
                {
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.dz_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wa.dz_ID];
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.roz_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wa.roz_ID];
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.par_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wa.par_ID];
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.fp_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wa.fp_ID];
                }
                else
                {
                    // With repetition off, the defaults go back to DBNull so that new rows start
                    // empty.
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.dz_ID].DefaultValue
                        = DBNull.Value;
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.roz_ID].DefaultValue
                        = DBNull.Value;
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.par_ID].DefaultValue
                        = DBNull.Value;
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.fp_ID].DefaultValue
                        = DBNull.Value;
                }

                // Online verification restarts after every handled Add or Change.
                if (this.Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        this.Weryfikator.BeginWeryfikuj();
            }
            // Re-attaches the handler that was removed at the start.
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.RowChanged +=
                new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }

        /// <summary>
        /// Part B counterpart of _detailDataTable1_RowChanged. It uses the Rb50wb columns and the
        /// part B table, with the same steps and rules.
        /// </summary>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.RowChanged -=
                new DataRowChangeEventHandler(_detailDataTable2_RowChanged);

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                this.setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.ID] = Guid.NewGuid();
                }
                if (e.Row[DBWrapper.NameFactory.sb_Rb50wb.dz_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Dzial] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolDzialu((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wb.dz_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Dzial] = DBNull.Value;
                }

                if (e.Row[DBWrapper.NameFactory.sb_Rb50wb.roz_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Rozdzial] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolRozdzialu((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wb.roz_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Rozdzial] = DBNull.Value;
                }

                if (e.Row[DBWrapper.NameFactory.sb_Rb50wb.par_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Paragraf] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolParagrafu((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wb.par_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Paragraf] = DBNull.Value;
                }

                if (e.Row[DBWrapper.NameFactory.sb_Rb50wb.fp_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.FinPar] = 
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolFinansowania((Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wb.fp_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.FinPar] = DBNull.Value;
                }

                if (e.Row[DBWrapper.NameFactory.sb_Rb50wb.gp_ID] != DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Grupa] =
                        Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien)
                            .PodajSymbolGrupy(Administracja.Klasyfikacja.TypParagrafu.wydatkowy,
                                                Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia,
                                                    (Guid) e.Row[DBWrapper.NameFactory.sb_Rb50wb.gp_ID]);
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.sb_Rb50wb.Grupa] = DBNull.Value;
                }

                if (this.PowtarzajKlasyfikacje)
                {
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.dz_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wb.dz_ID];
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.roz_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wb.roz_ID];
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.par_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wb.par_ID];
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.fp_ID].DefaultValue
                        = e.Row[DBWrapper.NameFactory.sb_Rb50wb.fp_ID];
                }
                else
                {
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.dz_ID].DefaultValue
                        = DBNull.Value;
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.roz_ID].DefaultValue
                        = DBNull.Value;
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.par_ID].DefaultValue
                        = DBNull.Value;
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.fp_ID].DefaultValue
                        = DBNull.Value;
                }

                if (this.Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        this.Weryfikator.BeginWeryfikuj();
            }
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.RowChanged +=
                new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
        }
        #endregion Zdarzenia

        /// <summary>
        /// Clears the base report data, then deletes every row of both part tables.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            base.WyzerujDaneSprawozdania();

            // Goes from the last row to the first. Delete on a row that was only added removes it
            // from Rows, which shifts later indexes, and walking backwards keeps the remaining
            // indexes valid.
            for (int i = DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Rows[i].Delete();
            }
            for (int i = DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Rows[i].Delete();
            }
        }

        #region Agregacja

        /// <summary>
        /// Gives the columns that identify a row logically in each table. In the base table the
        /// group symbol joins the key only when group handling applies. The part tables never
        /// include it. An unknown index gives an empty list.
        /// </summary>
        protected override System.Collections.ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            if (tableIndex == DDSL_DZIALY)
            {
                if (CzyObslugaGrup)
                {
                    return new System.Collections.ArrayList(
                        new string[]{
                            DBWrapper.NameFactory.sb_Rb50.Dzial
                            ,DBWrapper.NameFactory.sb_Rb50.Rozdzial
                            , DBWrapper.NameFactory.sb_Rb50.Paragraf
                            , DBWrapper.NameFactory.sb_Rb50.FinPar
                            ,DBWrapper.NameFactory.sb_Rb50.Grupa
                    });
                }
                else
                {
                    return new System.Collections.ArrayList(
                        new string[]{
                                DBWrapper.NameFactory.sb_Rb50.Dzial
                                ,DBWrapper.NameFactory.sb_Rb50.Rozdzial
                                , DBWrapper.NameFactory.sb_Rb50.Paragraf
                                , DBWrapper.NameFactory.sb_Rb50.FinPar
                        });
                }
            }

            else if (tableIndex == DDSL_WYDATKI_CZESC_A)
            {
                System.Collections.ArrayList kolumny = new System.Collections.ArrayList();

                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.Dzial);
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.Rozdzial);
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.Paragraf);
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.FinPar);

                return kolumny;
            }
            else if (tableIndex == DDSL_WYDATKI_CZESC_B)
            {
                System.Collections.ArrayList kolumny = new System.Collections.ArrayList();

                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.Dzial);
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.Rozdzial);
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.Paragraf);
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.FinPar);

                return kolumny;
            }
            return new System.Collections.ArrayList();
        }

        /// <summary>
        /// Gives the id columns used for grouping in aggregation. Under group handling gp_ID sits
        /// between roz_ID and par_ID. Without it the base table uses the base list and the part
        /// tables leave gp_ID out. An unknown index gives an empty list.
        /// </summary>
        protected override System.Collections.ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            System.Collections.ArrayList kolumny = new System.Collections.ArrayList();

            if (CzyObslugaGrup)
            {
                if (tableIndex == DDSL_DZIALY)
                {
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50.dz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50.roz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50.gp_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50.par_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50.fp_ID);
                }
                if (tableIndex == DDSL_WYDATKI_CZESC_A)
                {
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.dz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.roz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.gp_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.par_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.fp_ID);
                }
                if (tableIndex == DDSL_WYDATKI_CZESC_B)
                {
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.dz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.roz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.gp_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.par_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.fp_ID);
                }
            }
            else
            {
                // Without group handling, the base table's grouping comes from Rb50x unchanged.
                if (tableIndex == DDSL_DZIALY)
                {
                    return base.AgrPodajListeKolumnGrupowanych(DDSL_DZIALY);
                }
                if (tableIndex == DDSL_WYDATKI_CZESC_A)
                {
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.dz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.roz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.par_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.fp_ID);
                }
                if (tableIndex == DDSL_WYDATKI_CZESC_B)
                {
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.dz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.roz_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.par_ID);
                    kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.fp_ID);
                }
            }

            return kolumny;
        }

        /// <summary>
        /// Gives the summed columns: the base list for the base table, only W for each part table,
        /// and an empty list otherwise.
        /// </summary>
        protected override System.Collections.ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            System.Collections.ArrayList kolumny = new System.Collections.ArrayList();

            if (tableIndex == DDSL_DZIALY)
            {
                return base.AgrPodajListeKolumnAgregowanych(tableIndex);
            }
            if (tableIndex == DDSL_WYDATKI_CZESC_A)
            {
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wa.W);
            }
            if (tableIndex == DDSL_WYDATKI_CZESC_B)
            {
                kolumny.Add(DBWrapper.NameFactory.sb_Rb50wb.W);
            }
            return kolumny;
        }

        #endregion

        /// <summary>
        /// Attaches the part table handlers after the base ones. The constructor already subscribed
        /// them, so calling this without a prior UsunZdarzeniaTabel adds them a second time.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            base.PodepnijZdarzeniaTabel();
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.RowChanged +=
                new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.RowChanged +=
                new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
        }

        /// <summary>
        /// Detaches the part handlers after the base handlers, for example so rows can change
        /// without derived columns being recomputed.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            base.UsunZdarzeniaTabel();
            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.RowChanged -=
                new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.RowChanged -=
                new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
        }

        /// <summary>
        /// Puts both part tables into SprDataSet and links each to the report row through spr_ID.
        /// The constructor's default spr_ID keeps new child rows matching their parent.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                // The base call must come first, because the relations below use _sourceDataTable
                // columns that the base prepares.
                base.StworzRelacje();

                //tabela detail data paragrafyA
                SprDataSet.Tables.Add(DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable);
                //relacja Sprawozdanie - RB50wa
                SprDataSet.Relations.Add(_sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wa.spr_ID]);

                //tabela detail data paragrafyB
                SprDataSet.Tables.Add(DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable);
                //relacja Sprawozdanie - RB50wb
                SprDataSet.Relations.Add(_sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb50wb.spr_ID]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region static
        /// <summary>
        /// Deletes a stored report by ID. The report is loaded first so the change event can carry
        /// the object. The event runs only after the database delete.
        /// </summary>
        public static void Usun(Guid id)
        {
            //natychmiastowa refleksja.
            Rb50w rb50w = new Rb50w(id);
            //deklaracja logiki, ktora wykona sie na koncu zmiany bazy.
            Common.DomainObjectChangedEventArgs logicArgs = new Model.Common.DomainObjectChangedEventArgs();
            // The event arguments are filled before deleting, while the loaded instance still
            // matches the stored data.
            logicArgs.ModifiedObject = rb50w;
            logicArgs.ID = id;
            logicArgs.Type = Model.Common.DomainObjectChangedEventArgs.ActionType.deleted;
            DBWrapper.Sprawozdania.DBRb50x dbRb50x = new DBWrapper.Sprawozdania.DBRb50x();
            DBWrapper.Sprawozdania.DBRb50wa dbRb50wa = new DBWrapper.Sprawozdania.DBRb50wa();
            DBWrapper.Sprawozdania.DBRb50wb dbRb50wb = new DBWrapper.Sprawozdania.DBRb50wb();
            // The base, part A and part B wrappers are passed together, so one delete call covers
            // the report and all its detail rows.
            new DBWrapper.Sprawozdania.DBSprawozdanie().Usun(id, dbRb50x, dbRb50wa, dbRb50wb);

            //wykonanie logiki.
            Sprawozdanie.OnDatabaseChangedStatic(logicArgs);
        }
        #endregion
        /// <summary>
        /// Writes the whole Rb-50W element. The order is signature id, header, aggregations, base
        /// content, then parts A and B.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // This element stays open until the final WriteEndElement, so everything written in
            // between nests inside it.
            xml.WriteStartElement("Rb-50W");
            this.AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);
            EksportXMLAgregacje(xml);
            base.EksportXMLKonkretnegoSprawozdania(xml);

            #region Wydatki_czesc_A

            // An empty part writes no WydatkiA element at all, which import handles by skipping
            // the section.
            if (DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("WydatkiA");
                foreach (DataRow dr in DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Rows)
                {
                    // Each row becomes a Pozycja. FinPar is written as "P4", the same element name
                    // import reads back. The last flag is true for the classification fields and
                    // false only for Uwagi.
                    xml.WriteStartElement("Pozycja");
                    //dzial
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wa.Dzial],
                        "Dzial", true);
                    //rozdzial
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wa.Rozdzial],
                        "Rozdzial", true);
                    //paragraf
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wa.Paragraf],
                        "Paragraf", true);
                    //fin_par
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wa.FinPar], "P4",
                        true);
                    //wyk
                    this.EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wa.W], "W");

                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wa.UwagaJST], "Uwagi",
                        false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            #endregion

            #region Wydatki_czesc_B

            // Part B is written the same way as part A, under WydatkiB, and is left out when the
            // table is empty.
            if (DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("WydatkiB");
                foreach (DataRow dr in DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    //dzial
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wb.Dzial],
                        "Dzial", true);
                    //rozdzial
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wb.Rozdzial],
                        "Rozdzial", true);
                    //paragraf
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wb.Paragraf],
                        "Paragraf", true);
                    //fin_par
                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wb.FinPar], "P4",
                        true);
                    //wyk
                    this.EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wb.W], "W");

                    this.EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_Rb50wb.UwagaJST], "Uwagi",
                        false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            #endregion

            // Closes the Rb-50W element opened at the start.
            xml.WriteEndElement();//Rb-50w
            return xml;
        }
        
        /// <summary>
        /// Builds a row filter condition for one id column. A missing id matches an empty column.
        /// </summary>
        private static string WarunekFiltra(string kolumna, object wartosc)
        {
            // For example, ("par_ID", null) gives "par_ID is null", and a Guid value g gives
            // "par_ID='g'".
            if (wartosc == null || wartosc == DBNull.Value)
                return kolumna + " is null";
            return kolumna + "='" + wartosc + "'";
        }

        /// <summary>
        /// Loads report data from XML. Pozycje goes into the base table, and WydatkiA and WydatkiB
        /// go into the part tables. In append mode, rows that match an existing key add their
        /// amounts to that row instead of creating a new one.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Common.Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Turned off so that the part table handlers reset the classification defaults for
            // each added row instead of copying them from the row just imported.
            this.PowtarzajKlasyfikacje = false;

            // Aggregations are imported first, with the final argument false.
            this.ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);
            // powtorzenie marks a row that matched an existing one in append mode. It is reset for
            // each entry.
            bool powtorzenie = false;
            // grupowania records whether the file already carries group codes. It controls whether
            // group-level rows are built below.
            bool grupowania = false;

            //Agregacja
            DataView bufAgregvw = new DataView(DetailDataSourceList[DDSL_DZIALY].DetailDataTable);

            #region Pozycje

            // A file without Pozycje leaves the base table untouched.
            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(Common.LogEventType.info, "Import sekcji pozycje.");

                // Pre-scan: grupowania becomes true as soon as any non-empty entry has a non-empty
                // Grupa child, and the scan stops there.
                foreach (XmlNode parentChild in xml["Pozycje"].ChildNodes)
                {
                    //Wpisy, jeżeli został odznaczony obowiązek w sekcji Naglowek - nie są w ogóle brane pod uwagę
                    if (parentChild.FirstChild != null)
                    {
                        foreach (XmlNode child in parentChild.ChildNodes)
                        {
                            if (child.FirstChild != null && child.Name == "Grupa")
                            {
                                grupowania = true;
                            }
                        }
                        if(grupowania == true)
                        {
                            break;
                        }
                    }
                }

                // Main pass over Pozycje. Empty entries are skipped.
                foreach (XmlNode parentChild in xml["Pozycje"].ChildNodes)
                {
                    //Wpisy, jeżeli został odznaczony obowiązek w sekcji Naglowek - nie są w ogóle brane pod uwagę
                    if (parentChild.FirstChild != null)
                    {
                        powtorzenie = false;
                        // With extended reporting on, each entry must have Dzial and Rozdzial
                        // elements with text, or building the log line throws. Paragraf, P4 and
                        // Grupa are checked before they are read.
                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(Common.LogEventType.info, "Import wiersza " +
                                parentChild["Dzial"].FirstChild.Value + " " +
                                parentChild["Rozdzial"].FirstChild.Value + " " +
                                    (parentChild["Paragraf"] != null && parentChild["Paragraf"].FirstChild != null ? parentChild["Paragraf"].FirstChild.Value : "") + " " +
                                    (parentChild["P4"] != null && parentChild["P4"].FirstChild != null ? parentChild["P4"].FirstChild.Value : "") + " " +
                                    (parentChild["Grupa"] != null && parentChild["Grupa"].FirstChild != null ? parentChild["Grupa"].FirstChild.Value : "") + ".");
                        
                        // Resolves the XML codes into classification Guids. Paragraph lookup
                        // accepts the expense and the outflow types, and financing uses the
                        // expense variant.
                        object dz_id = xmlPodajGuidDzialu(parentChild, logger);
                        object roz_id = xmlPodajGuidRozdzialu(parentChild, logger);
                        object gp_id = xmlPodajGuidGrupy(parentChild, logger, Administracja.Klasyfikacja.TypParagrafu.wydatkowy, Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia);
                        object par_id = xmlPodajGuidParagrafu(parentChild, logger, Administracja.Klasyfikacja.TypParagrafu.wydatkowy, Administracja.Klasyfikacja.TypParagrafu.rozchodowy);
                        object fp_id = xmlPodajGuidFinansowania(parentChild, logger, Administracja.Klasyfikacja.Finansowanie.wydatkow);

                        // Built but not yet added. Whether it gets added depends on the amounts
                        // and on append-mode matching below.
                        DataRow dr_spr = DetailDataSourceList[DDSL_DZIALY].DetailDataTable.NewRow();
                        DataRow dr_powt = null;

                        
                        dr_spr[DBWrapper.NameFactory.sb_Rb50.dz_ID] = dz_id;
                        dr_spr[DBWrapper.NameFactory.sb_Rb50.roz_ID] = roz_id;
                        // Lookups that return null are stored as DBNull, since a DataRow column
                        // does not accept null.
                        dr_spr[DBWrapper.NameFactory.sb_Rb50.gp_ID] = gp_id ?? (object)DBNull.Value;
                        dr_spr[DBWrapper.NameFactory.sb_Rb50.par_ID] = par_id ?? (object)DBNull.Value;
                        dr_spr[DBWrapper.NameFactory.sb_Rb50.fp_ID] = fp_id ?? (object)DBNull.Value;

                        // A group-level row is prepared only when group handling applies and the
                        // detail flag is explicitly true. A DBNull or false flag skips it.
                        if (CzyObslugaGrup && DostepneGrupyParagrafow != System.DBNull.Value && Convert.ToBoolean(DostepneGrupyParagrafow) == true)
                        {
                            dr_powt = DetailDataSourceList[DDSL_DZIALY].DetailDataTable.NewRow();
                        }


                        // The group row keeps section, chapter and group and leaves paragraph and
                        // financing empty. That makes it the group total that the filter below
                        // looks for.
                        if (dr_powt != null)
                        {
                            dr_powt[DBWrapper.NameFactory.sb_Rb50.dz_ID] = dz_id;
                            dr_powt[DBWrapper.NameFactory.sb_Rb50.roz_ID] = roz_id;
                            dr_powt[DBWrapper.NameFactory.sb_Rb50.gp_ID] = gp_id ?? (object)DBNull.Value;
                        }

                        // Append mode looks for an existing row with the same five ids.
                        // WarunekFiltra turns missing group, paragraph or financing ids into "is
                        // null" tests.
                        if (trybDodawania)
                        {
                            //wyszukanie wiersza o podanych kluczach w tabeli danych
                            string rowFilter = string.Format("{0}='{1}' and {2}='{3}' and {4}"
                                + "  and {5} and {6}"
                                , DBWrapper.NameFactory.sb_Rb50.dz_ID, dz_id
                                , DBWrapper.NameFactory.sb_Rb50.roz_ID, roz_id
                                , WarunekFiltra(DBWrapper.NameFactory.sb_Rb50.gp_ID, gp_id)
                                , WarunekFiltra(DBWrapper.NameFactory.sb_Rb50.par_ID, par_id)
                                , WarunekFiltra(DBWrapper.NameFactory.sb_Rb50.fp_ID, fp_id)
                                );
                            DataRow[] drs = DetailDataSourceList[DDSL_DZIALY].DetailDataTable.Select(rowFilter);

                            // When several rows match, the first is reused and no new row will be
                            // added.
                            if (drs.Length > 0)
                            {
                                powtorzenie = true;
                                dr_spr = drs[0];
                            }
                        }

                        //wartości
                        foreach (XmlNode child in parentChild.ChildNodes)
                        {
                            if (child.FirstChild != null)
                            {
                                // Only P, W and Uwagi are read here. The id elements were handled
                                // above, and other children are ignored.
                                switch (child.Name)
                                {
                                    case "P":
                                        // The value is added to what the row already holds, so a
                                        // matched row in append mode gets the sum. For example,
                                        // 100.00 stored plus 25.50 from XML gives 125.50.
                                        dr_spr[DBWrapper.NameFactory.sb_Rb50.P] =
                                            Convert.ToDecimal(dr_spr[DBWrapper.NameFactory.sb_Rb50.P].ToString()) +
                                            System.Xml.XmlConvert.ToDecimal(child.FirstChild.Value);
                                        break;
                                    case "W":
                                        dr_spr[DBWrapper.NameFactory.sb_Rb50.W] = Convert.ToDecimal(dr_spr[DBWrapper.NameFactory.sb_Rb50.W].ToString()) +
                                            System.Xml.XmlConvert.ToDecimal(child.FirstChild.Value);
                                        break;
                                    case "Uwagi":
                                        if (child.HasChildNodes)
                                        {
                                            // Remarks are appended after a newline, so a matched
                                            // row keeps its earlier remarks.
                                            dr_spr[DBWrapper.NameFactory.sb_Rb50.UwagaJST] = dr_spr[DBWrapper.NameFactory.sb_Rb50.UwagaJST].ToString() + "\n" + child.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }

                        // When UstawGuidGrupy returns true and a group row is prepared, that row
                        // takes the group id now held in dr_spr.
                        if (UstawGuidGrupy(dr_spr, DBWrapper.NameFactory.sb_Rb50.gp_ID, DBWrapper.NameFactory.sb_Rb50.par_ID, DBWrapper.NameFactory.sb_Rb50.fp_ID) && dr_powt != null)
                        {
                            dr_powt[DBWrapper.NameFactory.sb_Rb50.gp_ID] = dr_spr[DBWrapper.NameFactory.sb_Rb50.gp_ID];
                        }

                        //jeżeli w Rb50w już jest
                        if (dr_powt != null && grupowania == false && Convert.ToDouble(dr_spr[DBWrapper.NameFactory.sb_Rb50.P]) > 0 && (dr_spr[DBWrapper.NameFactory.sb_Rb50.gp_ID]) != DBNull.Value)
                        {
                            // Runs when the file has no group codes, P is positive and a group id
                            // is known. It finds the group total row with the same section,
                            // chapter and group and empty paragraph and financing.
                            string filter = DBWrapper.NameFactory.sb_Rb50.dz_ID + "='" + dr_spr[DBWrapper.NameFactory.sb_Rb50.dz_ID]?.ToString() + "' and " +
                                DBWrapper.NameFactory.sb_Rb50.roz_ID + "='" + dr_spr[DBWrapper.NameFactory.sb_Rb50.roz_ID]?.ToString() + "' and " +
                                DBWrapper.NameFactory.sb_Rb50.gp_ID + " = '" + dr_spr[DBWrapper.NameFactory.sb_Rb50.gp_ID]?.ToString() + "' and " +
                                DBWrapper.NameFactory.sb_Rb50.par_ID + " is null and " +
                                DBWrapper.NameFactory.sb_Rb50.fp_ID + " is null ";

                            //wiersz
                            bufAgregvw.RowFilter = filter;

                            // An existing total gets this row's P added to it. Otherwise the
                            // prepared group row is added with this P. For example, rows of one
                            // group with P 100 and then 50 leave a total of 150.
                            if (bufAgregvw.Count > 0)
                            {
                                bufAgregvw[0][DBWrapper.NameFactory.sb_Rb50.P] =
                                     Convert.ToDouble(bufAgregvw[0][DBWrapper.NameFactory.sb_Rb50.P]) +
                                     Convert.ToDouble(dr_spr[DBWrapper.NameFactory.sb_Rb50.P]);
                            }
                            else //jezeli nie ma to dodac
                            {
                                dr_powt[DBWrapper.NameFactory.sb_Rb50.P] = dr_spr[DBWrapper.NameFactory.sb_Rb50.P];
                                //wpisanie wiersza
                                DetailDataSourceList[DDSL_DZIALY].DetailDataTable.Rows.Add(dr_powt);
                            }
                            // The detail row's P is set to 0 once it is moved to the group total,
                            // so the plan is counted only once.
                            dr_spr[DBWrapper.NameFactory.sb_Rb50.P] = 0;
                        }


                        //dodanie wiersza
                        string[] kolumnyKwot = { DBWrapper.NameFactory.sb_Rb50.P, DBWrapper.NameFactory.sb_Rb50.W };
                        // A new row is added only when P and W are not both zero. A row whose P
                        // moved to the group total and whose W is 0 is therefore dropped. A
                        // matched row is already in the table.
                        if (!Common.Utils.IsRowZeroed(dr_spr, kolumnyKwot) && !powtorzenie)
                        {
                                DetailDataSourceList[DDSL_DZIALY].DetailDataTable.Rows.Add(dr_spr);
                        }

                        // Success is logged with the same fields, and the same rule on Dzial and
                        // Rozdzial applies.
                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(Common.LogEventType.success, "Wiersz " +
                                    parentChild["Dzial"].FirstChild.Value + " " +
                                    parentChild["Rozdzial"].FirstChild.Value + " " +
                                    (parentChild["Paragraf"] != null && parentChild["Paragraf"].FirstChild != null ? parentChild["Paragraf"].FirstChild.Value : "") + " " +
                                    (parentChild["P4"] != null && parentChild["P4"].FirstChild != null ? parentChild["P4"].FirstChild.Value : "") + " " +
                                    (parentChild["Grupa"] != null && parentChild["Grupa"].FirstChild != null ? parentChild["Grupa"].FirstChild.Value : "") + " zaimportowany.");
                    }
                }
                logger.LogEvent(Common.LogEventType.success, "Sekcja pozycje zaimportowana.");
            }

            #endregion

            #region WydatkiA

            // Part A import.
            if (xml["WydatkiA"] != null)
            {
                // Part A import follows the Pozycje steps, but without P, group rows, or dropping
                // zeroed rows.
                logger.LogEvent(Common.LogEventType.info, "Import sekcji wydatki część A.");

                // Entries without children are skipped.
                foreach (XmlNode parentChild in xml["WydatkiA"].ChildNodes)
                {
                    //Wpisy, jeżeli został odznaczony obowiązek w sekcji Naglowek - nie są w ogóle brane pod uwagę
                    if (parentChild.FirstChild != null)
                    {
                        powtorzenie = false;
                        // Extended logging here reads Paragraf and P4 through InnerText, so both
                        // elements must exist along with Dzial and Rozdzial text.
                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(Common.LogEventType.info, "Import wiersza " +
                                parentChild["Dzial"].FirstChild.Value + " " +
                                parentChild["Rozdzial"].FirstChild.Value + " " +
                                parentChild["Paragraf"].InnerText + " " +
                                parentChild["P4"].InnerText + ".");

                        // No group id is read from the XML for part A. Only section, chapter,
                        // paragraph and financing are resolved.
                        object dz_id = xmlPodajGuidDzialu(parentChild, logger);
                        object roz_id = xmlPodajGuidRozdzialu(parentChild, logger);
                        object par_id = xmlPodajGuidParagrafu(parentChild, logger,
                            Administracja.Klasyfikacja.TypParagrafu.wydatkowy,
                            Administracja.Klasyfikacja.TypParagrafu.rozchodowy);
                        object fp_id = xmlPodajGuidFinansowania(parentChild, logger, Administracja.Klasyfikacja.Finansowanie.wydatkow);
                        // The row ID is left empty. The RowChanged handler assigns a Guid when the
                        // row is added.
                        DataRow dr_spr_wa = DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.NewRow();

                        dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.dz_ID] = dz_id;
                        dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.roz_ID] = roz_id;
                        dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.par_ID] = par_id ?? DBNull.Value;
                        dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.fp_ID] = fp_id ?? DBNull.Value;

                        // Append-mode key is section, chapter, paragraph and financing. A missing
                        // paragraph or financing id matches rows where that column is empty.
                        if (trybDodawania)
                        {
                            //wyszukanie wiersza o podanych kluczach w tabeli danych
                            string rowFilter = string.Format("{0}='{1}' and {2}='{3}' and {4} and {5}"
                                , DBWrapper.NameFactory.sb_Rb50wa.dz_ID, dz_id
                                , DBWrapper.NameFactory.sb_Rb50wa.roz_ID, roz_id
                                , WarunekFiltra(DBWrapper.NameFactory.sb_Rb50wa.par_ID, par_id)
                                , WarunekFiltra(DBWrapper.NameFactory.sb_Rb50wa.fp_ID, fp_id)
                                );
                            DataRow[] drs = DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Select(rowFilter);
                            if (drs.Length > 0)
                            {
                                powtorzenie = true;
                                dr_spr_wa = drs[0];
                            }
                        }

                        //wartości
                        foreach (XmlNode child in parentChild.ChildNodes)
                        {
                            if (child.FirstChild != null)
                            {
                                switch (child.Name)
                                {
                                    // W accumulates in the same way as in Pozycje, so a matched
                                    // row gets the sum.
                                    case "W":
                                        dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.W] =
                                            Convert.ToDecimal(dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.W].ToString()) +
                                            System.Xml.XmlConvert.ToDecimal(child.FirstChild.Value);
                                        break;
                                    case "Uwagi":
                                        if (child.HasChildNodes)
                                        {
                                            dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.UwagaJST] = dr_spr_wa[DBWrapper.NameFactory.sb_Rb50wa.UwagaJST].ToString() + "\n" + child.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }

                        // The return value is ignored here, because part rows have no separate
                        // group row to update.
                        UstawGuidGrupy(dr_spr_wa, DBWrapper.NameFactory.sb_Rb50wa.gp_ID, DBWrapper.NameFactory.sb_Rb50wa.par_ID, DBWrapper.NameFactory.sb_Rb50wa.fp_ID);

                        // Unlike Pozycje, a new part A row is added even when W is zero.
                        if (!powtorzenie)
                        {
                            DetailDataSourceList[DDSL_WYDATKI_CZESC_A].DetailDataTable.Rows.Add(dr_spr_wa);
                        }

                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(Common.LogEventType.success, "Wiersz " +
                                parentChild["Dzial"].FirstChild.Value + " " +
                                parentChild["Rozdzial"].FirstChild.Value + " " +
                                parentChild["Paragraf"].InnerText + " " +
                                parentChild["P4"].InnerText + " zaimportowany.");
                    }
                }

                logger.LogEvent(Common.LogEventType.success, "Sekcja wydatki część A zaimportowana.");
            }

            #endregion

            #region WydatkiB

            // Part B import repeats the part A steps on the part B table and its Rb50wb columns.
            if (xml["WydatkiB"] != null)
            {
                logger.LogEvent(Common.LogEventType.info, "Import sekcji wydatki część B.");

                // Entries without children are skipped.
                foreach (XmlNode parentChild in xml["WydatkiB"].ChildNodes)
                {
                    //Wpisy, jeżeli został odznaczony obowiązek w sekcji Naglowek - nie są w ogóle brane pod uwagę
                    if (parentChild.FirstChild != null)
                    {
                        powtorzenie = false;
                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(Common.LogEventType.info, "Import wiersza " +
                                parentChild["Dzial"].FirstChild.Value + " " +
                                parentChild["Rozdzial"].FirstChild.Value + " " +
                                parentChild["Paragraf"].InnerText + " " +
                                parentChild["P4"].InnerText + ".");

                        object dz_id = xmlPodajGuidDzialu(parentChild, logger);
                        object roz_id = xmlPodajGuidRozdzialu(parentChild, logger);
                        object par_id = xmlPodajGuidParagrafu(parentChild, logger,
                            Administracja.Klasyfikacja.TypParagrafu.wydatkowy,
                            Administracja.Klasyfikacja.TypParagrafu.rozchodowy);
                        object fp_id = xmlPodajGuidFinansowania(parentChild, logger, Administracja.Klasyfikacja.Finansowanie.wydatkow);
                        DataRow dr_spr_wb = DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.NewRow();

                        dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.dz_ID] = dz_id;
                        dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.roz_ID] = roz_id;
                        dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.par_ID] = par_id ?? DBNull.Value;
                        dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.fp_ID] = fp_id ?? DBNull.Value;

                        // Append-mode matching uses the same four ids as part A.
                        if (trybDodawania)
                        {
                            //wyszukanie wiersza o podanych kluczach w tabeli danych
                            string rowFilter = string.Format("{0}='{1}' and {2}='{3}' and {4} and {5}"
                                , DBWrapper.NameFactory.sb_Rb50wb.dz_ID, dz_id
                                , DBWrapper.NameFactory.sb_Rb50wb.roz_ID, roz_id
                                , WarunekFiltra(DBWrapper.NameFactory.sb_Rb50wb.par_ID, par_id)
                                , WarunekFiltra(DBWrapper.NameFactory.sb_Rb50wb.fp_ID, fp_id)
                                );
                            DataRow[] drs = DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Select(rowFilter);
                            if (drs.Length > 0)
                            {
                                powtorzenie = true;
                                dr_spr_wb = drs[0];

                            }
                        }

                        //wartości
                        foreach (XmlNode child in parentChild.ChildNodes)
                        {
                            if (child.FirstChild != null)
                            {
                                switch (child.Name)
                                {
                                    case "W":
                                        dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.W] =
                                            Convert.ToDecimal(dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.W].ToString()) +
                                            System.Xml.XmlConvert.ToDecimal(child.FirstChild.Value);
                                        break;
                                    case "Uwagi":
                                        if (child.HasChildNodes)
                                        {
                                            dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.UwagaJST] = dr_spr_wb[DBWrapper.NameFactory.sb_Rb50wb.UwagaJST].ToString() + "\n" + child.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }

                        // The group id is set the same way as for part A, and the return value is
                        // again ignored.
                        UstawGuidGrupy(dr_spr_wb, DBWrapper.NameFactory.sb_Rb50wb.gp_ID, DBWrapper.NameFactory.sb_Rb50wb.par_ID, DBWrapper.NameFactory.sb_Rb50wb.fp_ID);

                        // A new part B row is added whatever its amount, and a matched row already
                        // sits in the table.
                        if (!powtorzenie)
                        {
                            DetailDataSourceList[DDSL_WYDATKI_CZESC_B].DetailDataTable.Rows.Add(dr_spr_wb);
                        }

                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(Common.LogEventType.success, "Wiersz " +
                                parentChild["Dzial"].FirstChild.Value + " " +
                                parentChild["Rozdzial"].FirstChild.Value + " " +
                                parentChild["Paragraf"].InnerText + " " +
                                parentChild["P4"].InnerText + " zaimportowany.");
                    }
                }

                logger.LogEvent(Common.LogEventType.success, "Sekcja wydatki część B zaimportowana.");
            }

            #endregion
        }    
    }
}
