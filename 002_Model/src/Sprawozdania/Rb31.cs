/*
 * Builds the Rb-31 report on the Rb3x base as eight detail tables: two position lists (income and
 * costs) and six summary tables of fixed rows identified by Kod and Symbol. Each table's place in
 * DetailDataSourceList is given by a DDSL_ constant. The constructor loads every table through a
 * DetailDataSource that shares the _sprParameters collection, rewriting its spr_czesc value before
 * each load, and hooks the row events only at the end. Each row handler unhooks all events, fills
 * derived columns, recomputes the computed summary rows, starts online verification and hooks the
 * events again. Data comes in from a DBF file or from XML and goes out as XML, and Usun deletes
 * every part through its database wrapper.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Data.Common;
using System.Windows.Forms;

using Velletec.Library.DbWrapper;

using Model.Common;
using Model.Administracja;

using DBWrapper;
using DBWrapper.Sprawozdania;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Sprawozdanie Rb-31 - Rachunek zysków i strat jednostki budżetowej
    /// </summary>
    public class Rb31 : Rb3x
    {
        /// <summary>
        /// Positions of the detail tables in DetailDataSourceList. The constructor adds the sources
        /// in exactly this order, so each constant indexes the table it names. A new table must be
        /// added in the constructor at the position its constant states, or every indexed access
        /// below reaches the wrong table.
        /// </summary>
        public const Int32 DDSL_PRZYCHODY_POZYCJE = 0;
        public const Int32 DDSL_PRZYCHODY_PODSUMOWANIE = 1;
        public const Int32 DDSL_KOSZTY_POZYCJE = 2;
        public const Int32 DDSL_KOSZTY_PODSUMOWANIE = 3;
        public const Int32 DDSL_ROZLICZENIE_WYNIKU = 4;
        public const Int32 DDSL_PODZIAL_ZYSKU = 5;
        public const Int32 DDSL_STAN = 6;
        public const Int32 DDSL_ROZLICZENIE = 7;

        /// <summary>
        /// Stored under the key "1" in the ExtendedProperties of the two position tables, so code
        /// that receives only a DataTable can tell which Rb-31 position list it holds.
        /// </summary>
        public const String KCSP_DDSL_PRZYCHODY_POZYCJE = "Rb-31pp";
        public const String KCSP_DDSL_KOSZTY_POZYCJE = "Rb-31pk";

        /// <summary>
        /// The dictionary view of gospodarstwaPomocnicze, read once in the constructor for the
        /// dictionary date StanSlownikaNaDzien and exposed read-only through
        /// GospodarstwaPomocnicze.
        /// </summary>
        private DataView _gospodarstwaPomocnicze;

        #region Propercje typu GET

        /// <summary>
        /// Looked up on every read, not cached: the GUID of the "rb31" entry in the
        /// obiektyPodlegajaceWeryfikacji dictionary, valid for StanSlownikaNaDzien.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get { return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb31"); }
        }

        /// <summary>
        /// Returns the view loaded in the constructor; it is not refreshed later, so a change of
        /// dictionary date after construction is not reflected here.
        /// </summary>
        public DataView GospodarstwaPomocnicze
        {
            get { return _gospodarstwaPomocnicze; }
        }
        #endregion
        /// <summary>
        /// Nowe sprawozdanie Rb-31 - Rachunek zysków i strat jednostki budzetowej
        /// </summary>
        public Rb31()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Opens the report with the given ID and a fresh SprawozdanieParameters, delegating to the
        /// full constructor.
        /// </summary>
        public Rb31(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// Obiekt sprawozdania Rb-31 
        /// </summary>
        /// <param name="id"></param>
        public Rb31(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Read after the base constructor has run, because StanSlownikaNaDzien, which picks
            // the dictionary version, comes from the base state.
            _gospodarstwaPomocnicze = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.gospodarstwaPomocnicze);
            // The report-type parameter stays in _sprParameters for every source created below, so
            // each detail query is made for Rb-31.
            _sprParameters.Add(new SimpleParameter("spr_typ", "Rb-31"));

            // A report without a stored type receives the GUID of the "Rb-31" entry in the
            // sprawozdania dictionary. This lookup calls GetInstance without a date, unlike the
            // other dictionary calls in this class.
            if (TypSpr == DBNull.Value)
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-31");

            // Needs the type GUID, which is why it runs only after the DBNull fallback above; the
            // unboxing cast would throw if TypSpr were still DBNull.
            DodajKreatory((Guid)TypSpr);

            #region part Dane o wierszach na gospodarstwach pomocniczych

            // The first source is built before any spr_czesc parameter exists, so only spr_typ and
            // whatever the passed parameters held are in the collection at this point.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31a1(), _sprParameters));

            // The table name is used as the key when the verifier registers these tables;
            // Weryfikator_PrzedPierwszaWeryfikacja appends "_PR" to it for the prior-year copy.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.TableName = "Rb-31_PrzychodyPozycje";
            // Tags the table with its part code so it can be recognised from the DataTable alone.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_PRZYCHODY_POZYCJE);
            // ID must accept null because new rows are inserted without one;
            // _detailDataTable0_RowChanged assigns a new GUID only after the Add has happened.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.ID].AllowDBNull = true;
            // New rows inherit this report's ID as spr_ID, which keeps them valid under the
            // relation that StworzRelacje creates from the report table.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.spr_ID].DefaultValue = ID;
            // par_ID and Paragraf may stay null because the DBF and XML imports leave par_ID empty
            // when a paragraph symbol cannot be resolved, and the handler then writes DBNull into
            // Paragraf.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.par_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.Paragraf].AllowDBNull = true;
            // With zero defaults, a row created with no amounts still sums cleanly in the
            // recalculation methods.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.W].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.N].DefaultValue = 0;
            #endregion

            #region part Dodatkowe podsumowanie wierszy na gospodarstwach pomocniczych

            // The part code is added as a new parameter once, here; every later section only
            // overwrites its Value.
            _sprParameters.Add(new SimpleParameter("spr_czesc", "Rb-31a2"));
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31a2(), _sprParameters, true));

            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-31_PrzychodyPodsumowanie";
            // Summary rows are located by Kod and Symbol in the recalculation, DBF import and XML
            // import code, so those columns, and the row description, are locked against editing.
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // Amount defaults, as for the position table.
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31a2.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31a2.W].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31a2.N].DefaultValue = 0;

            // Runs before the events are hooked at the end of the constructor, so these resets
            // fire no handler and trigger no recalculation or verification.
            foreach (DataRow dr in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                // A row flagged Nowy = 1 that has not been modified since loading has its amounts
                // forced to zero. Nowy must convert to an integer for every row. After these
                // assignments the row is Modified rather than Unchanged.
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb31a2.P] = 0;
                    dr[NameFactory.sb_Rb31a2.W] = 0;
                    dr[NameFactory.sb_Rb31a2.N] = 0;
                }
            }

            #endregion

            #region part Dane o wierszach na pozostałych jednostkach budżetowych

            // Cost positions are built at this point so that they land at index 2,
            // DDSL_KOSZTY_POZYCJE.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31b1(), _sprParameters));

            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.TableName = "Rb-31_KosztyPozycje";
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_KOSZTY_POZYCJE);
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.par_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.Paragraf].AllowDBNull = true;
            // The cost position table also accepts null financing ID and financing symbol, so a
            // record whose fourth PAR character cannot be resolved can still be stored.
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.fp_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.FinPar].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.W].DefaultValue = 0;
            // The third amount column of the cost tables is Z, where the income tables use N.
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.Z].DefaultValue = 0;

            #endregion

            #region part Dodatkowe podsumowanie wierszy na pozostałych jednostkach budżetowych

            // The same parameter object is reused: its value is set to the next part code before
            // each source is constructed, so each source is created while the parameter names its
            // own part.
            _sprParameters["spr_czesc"].Value = "Rb-31b2";
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31b2(), _sprParameters, true));

            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-31_KosztyPodsumowanie";
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31b2.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31b2.W].DefaultValue = 0;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31b2.Z].DefaultValue = 0;

            // The same reset of untouched new rows as for the income summary, applied to the P, W
            // and Z columns.
            foreach (DataRow dr in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb31b2.P] = 0;
                    dr[NameFactory.sb_Rb31b2.W] = 0;
                    dr[NameFactory.sb_Rb31b2.Z] = 0;
                }
            }

            #endregion

            #region part Rachunek wyniku

            // Switches the part code to Rb-31c before the result-settlement source is built at
            // index 4.
            _sprParameters["spr_czesc"].Value = "Rb-31c";
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31c(), _sprParameters, true));

            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.TableName = "Rb-31_RozliczenieWyniku";
            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // The result, profit-distribution, state and cash tables have two amount columns each,
            // so their reset loops and defaults touch only those two.
            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Columns[NameFactory.sb_Rb31c.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Columns[NameFactory.sb_Rb31c.W].DefaultValue = 0;

            foreach (DataRow dr in DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb31c.P] = 0;
                    dr[NameFactory.sb_Rb31c.W] = 0;
                }
            }

            #endregion

            #region part Podział zysku

            // Switches the part code to Rb-31d for the profit-distribution source at index 5.
            _sprParameters["spr_czesc"].Value = "Rb-31d";
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31d(), _sprParameters, true));

            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.TableName = "Rb-31_PodzialZysku";
            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Columns[NameFactory.sb_Rb31d.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Columns[NameFactory.sb_Rb31d.W].DefaultValue = 0;

            foreach (DataRow dr in DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb31d.P] = 0;
                    dr[NameFactory.sb_Rb31d.W] = 0;
                }
            }

            #endregion

            #region part Stan

            // Switches the part code to Rb-31e for the state source at index 6, whose amount
            // columns are P and O.
            _sprParameters["spr_czesc"].Value = "Rb-31e";
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31e(), _sprParameters, true));

            DetailDataSourceList[DDSL_STAN].DetailDataTable.TableName = "Rb-31_Stan";
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // P and O defaults for the state table; the W/070 row of this table is recomputed from
            // these columns by _przeliczPolaWyliczenioweDlaStanu.
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb31e.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb31e.O].DefaultValue = 0;

            foreach (DataRow dr in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb31e.P] = 0;
                    dr[NameFactory.sb_Rb31e.O] = 0;
                }
            }

            #endregion

            #region part Rozliczenie kasowe

            // Switches the part code to Rb-31f for the last source, index 7, DDSL_ROZLICZENIE.
            _sprParameters["spr_czesc"].Value = "Rb-31f";
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBRb31f(), _sprParameters, true));

            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.TableName = "Rb-31_Rozliczenie";
            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Columns[NameFactory.sb_Rb31f.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Columns[NameFactory.sb_Rb31f.O].DefaultValue = 0;

            foreach (DataRow dr in DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb31f.P] = 0;
                    dr[NameFactory.sb_Rb31f.O] = 0;
                }
            }

            #endregion


            // Hooked last, after all eight tables exist and after the resets above, because the
            // handlers index every table and recalculate across them.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda wypelniajaca danymi skladniki sprawozdania
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            // Stores the unit and classification on this report. SymbolID is set to the ID of the
            // "400" entry of gospodarstwaPomocnicze, and the section and chapter IDs come from the
            // unit row's jst_dz_ID and jst_roz_ID columns.
            JstId = jst_ID;
            SymbolID = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.gospodarstwaPomocnicze, "400").ID;
            DzialID = drJednostka["jst_dz_ID"];
            RozdzialID = drJednostka["jst_roz_ID"];

            // Saves with weak validation switched on for the save only, then restores normal
            // validation.
            WeakValidation = true;
            ZapiszDane();
            WeakValidation = false;

            // Reloads the saved report by its ID as a generic Sprawozdanie object, for the period
            // given by stanNa and the type taken from the parameters.
            Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
            // The helper made for the reloaded object sets its confirmation; that object is then
            // saved with weak validation too, so the confirmation is persisted after the data
            // saved above.
            SubSystemFactory.Concrete.MakeSprawozdanieHelper(spr).UstawPotwierdzenie();
            spr.WeakValidation = true;
            spr.ZapiszDane();
            spr.WeakValidation = false;
        }

        /// <summary>
        /// Clears the report to an empty state. Position rows are deleted, while summary rows are
        /// kept and only have their amounts set to zero, because the code elsewhere expects those
        /// fixed rows to exist. If the table events are hooked, each delete and assignment here
        /// runs the matching handler.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // wyzerowanie Pozycje
            for (Int32 i = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                // Walks backwards because Delete on a row that was never saved removes it from
                // Rows at once, shifting the later indices; counting down keeps every index that
                // is still to be visited valid.
                DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows[i].Delete();
            }

            // wyzerowanie PrzychodyPodsumowanie
            foreach (DataRow dr in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                // Only the amounts are cleared; Kod, Symbol and the note keep their values, so the
                // row layout survives for the next fill or import.
                dr[NameFactory.sb_Rb31a2.P] = 0;
                dr[NameFactory.sb_Rb31a2.W] = 0;
                dr[NameFactory.sb_Rb31a2.N] = 0;
            }

            // wyzerowanie KosztyPozycje
            for (Int32 i = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows[i].Delete();
            }
            // wyzerowanie KosztyPodsumowanie
            foreach (DataRow dr in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                // Cost summary amounts are zeroed the same way, including Z.
                dr[NameFactory.sb_Rb31b2.P] = 0;
                dr[NameFactory.sb_Rb31b2.W] = 0;
                dr[NameFactory.sb_Rb31b2.Z] = 0;
            }

            // wyzerowanie RozliczenieWyniku
            foreach (DataRow dr in DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Rows)
            {
                // The remaining summary tables keep their rows and have their two amount columns
                // zeroed.
                dr[NameFactory.sb_Rb31c.P] = 0;
                dr[NameFactory.sb_Rb31c.W] = 0;
            }

            // wyzerowanie PodzialZysku
            foreach (DataRow dr in DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb31d.P] = 0;
                dr[NameFactory.sb_Rb31d.W] = 0;
            }

            // wyzerowanie Stan
            foreach (DataRow dr in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb31e.P] = 0;
                dr[NameFactory.sb_Rb31e.O] = 0;
            }

            // wyzerowanie RozliczenieKasowe
            foreach (DataRow dr in DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb31f.P] = 0;
                dr[NameFactory.sb_Rb31f.O] = 0;
            }
        }

        /// <summary>
        /// Gives, for each table index, the columns that identify a row when rows of several
        /// reports are combined: paragraph and financing IDs for the position tables, and the
        /// row-definition ID sw_ID for each summary table.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList al = new ArrayList();

            switch (tableIndex)
            {
                case DDSL_PRZYCHODY_POZYCJE:
                    al.Add(NameFactory.sb_Rb31a1.par_ID);
                    al.Add(NameFactory.sb_Rb31a1.fp_ID);
                    break;

                // Summary rows are matched only by sw_ID, since each summary table holds one row
                // per defined line.
                case DDSL_PRZYCHODY_PODSUMOWANIE:
                    al.Add(NameFactory.sb_Rb31a2.sw_ID);
                    break;
                
                case DDSL_KOSZTY_POZYCJE:
                    al.Add(NameFactory.sb_Rb31b1.par_ID);
                    al.Add(NameFactory.sb_Rb31b1.fp_ID);
                    break;

                case DDSL_KOSZTY_PODSUMOWANIE:
                    al.Add(NameFactory.sb_Rb31b2.sw_ID);
                    break;
                
                case DDSL_ROZLICZENIE_WYNIKU:
                    al.Add(NameFactory.sb_Rb31c.sw_ID);
                    break;
                
                case DDSL_PODZIAL_ZYSKU:
                    al.Add(NameFactory.sb_Rb31d.sw_ID);
                    break;
                
                case DDSL_STAN:
                    al.Add(NameFactory.sb_Rb31e.sw_ID);
                    break;
                
                case DDSL_ROZLICZENIE:
                    al.Add(NameFactory.sb_Rb31f.sw_ID);
                    break;
            }

            // An index not listed above returns an empty list instead of throwing.
            return al;
        }

        /// <summary>
        /// Gives, for each table index, the amount columns that go with the key columns returned by
        /// AgrPodajListeKolumnGrupowanych. The same eight indices appear in both methods, and note
        /// columns are listed in neither.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList al = new ArrayList();

            switch (tableIndex)
            {
                case DDSL_PRZYCHODY_POZYCJE:
                    al.Add(NameFactory.sb_Rb31a1.P);
                    al.Add(NameFactory.sb_Rb31a1.W);
                    al.Add(NameFactory.sb_Rb31a1.N);
                    break;
                
                case DDSL_PRZYCHODY_PODSUMOWANIE:
                    al.Add(NameFactory.sb_Rb31a2.P);
                    al.Add(NameFactory.sb_Rb31a2.W);
                    al.Add(NameFactory.sb_Rb31a2.N);
                    break;
                
                case DDSL_KOSZTY_POZYCJE:
                    al.Add(NameFactory.sb_Rb31b1.P);
                    al.Add(NameFactory.sb_Rb31b1.W);
                    al.Add(NameFactory.sb_Rb31b1.Z);
                    break;
                
                case DDSL_KOSZTY_PODSUMOWANIE:
                    al.Add(NameFactory.sb_Rb31b2.P);
                    al.Add(NameFactory.sb_Rb31b2.W);
                    al.Add(NameFactory.sb_Rb31b2.Z);
                    break;
                
                // Tables 4 to 7 list two amount columns, matching their reset loops and XML
                // export.
                case DDSL_ROZLICZENIE_WYNIKU:
                    al.Add(NameFactory.sb_Rb31c.P);
                    al.Add(NameFactory.sb_Rb31c.W);
                    break;
                
                case DDSL_PODZIAL_ZYSKU:
                    al.Add(NameFactory.sb_Rb31d.P);
                    al.Add(NameFactory.sb_Rb31d.W);
                    break;
                
                case DDSL_STAN:
                    al.Add(NameFactory.sb_Rb31e.P);
                    al.Add(NameFactory.sb_Rb31e.O);
                    break;
                
                case DDSL_ROZLICZENIE:
                    al.Add(NameFactory.sb_Rb31f.P);
                    al.Add(NameFactory.sb_Rb31f.O);
                    break;
            }

            return al;
        }

        /// <summary>
        /// Subscribes the row handlers. Each RowChanged handler is matched to its table by DDSL
        /// index, so the numeric suffix of a handler name is the table index it serves.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            // Only the two position tables react to row deletion, because only they take
            // deletions, in WyzerujDaneSprawozdania and through the user; summary rows are kept
            // and edited in place.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
            DetailDataSourceList[DDSL_STAN].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable6_RowChanged);
            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable7_RowChanged);
        }

        /// <summary>
        /// Unsubscribes the same handlers. A new delegate built from the same instance method
        /// compares equal to the one added, so the -= removes the subscription made in
        /// PodepnijZdarzeniaTabel.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
            DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
            DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
            DetailDataSourceList[DDSL_STAN].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable6_RowChanged);
            DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable7_RowChanged);
        }

        #region Metody na zdarzeniach tabel

        /// <summary>
        /// Handles adds and edits of income positions: it gives new rows an ID, derives the
        /// paragraph and financing symbols from their IDs, recomputes the income summary H row and
        /// starts online verification.
        /// </summary>
        void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // All handlers are removed first, so the writes to this row and to the summary rows
            // below do not re-enter this or any other handler; they are added back at the end.
            UsunZdarzeniaTabel();

            // Other actions, such as Commit, Rollback or Delete, only unhook and rehook the events
            // without touching data.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // setDecimalFieldValueToDefault is applied to the row before any derived column is
                // filled.
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    // Only a newly added row receives an ID; an edited row keeps the one it has.
                    e.Row[NameFactory.sb_Rb31a1.ID] = Guid.NewGuid();
                }

                // Paragraf is a derived copy of the paragraph symbol for par_ID, taken from the
                // classification for the dictionary date. Clearing par_ID clears Paragraf, so the
                // two columns stay in step.
                if (e.Row[NameFactory.sb_Rb31a1.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb31a1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb31a1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb31a1.Paragraf] = DBNull.Value;

                // FinPar is derived from fp_ID the same way, through the financing classification.
                if (e.Row[NameFactory.sb_Rb31a1.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb31a1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb31a1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb31a1.FinPar] = DBNull.Value;

                // Both branches recompute the H row from all current rows. The added row is passed
                // only on Add, and the recalculation method does not read that argument, so its
                // result is the same either way.
                if (e.Action == DataRowAction.Add)
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(e.Row);
                else
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);

                // Verification runs only when online verification is switched on, and after the
                // summaries have been recomputed, so it sees the updated totals.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            // Always reached when no exception occurs, so every handler is active again for the
            // next change.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// After an income position is deleted, the H total is recomputed from the rows that
        /// remain.
        /// </summary>
        void _detailDataTable0_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            // Null is passed because no row is being added; the recalculation skips rows in the
            // Deleted state.
            _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Edits to income summary rows are handled here. Since the I/110 and K/100 rows feed the H
        /// total, any change to this table recomputes H.
        /// </summary>
        void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                // Recalculation runs with events unhooked, so writing to the H row does not call
                // this handler again.
                _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Handles adds and edits of cost positions. It mirrors _detailDataTable0_RowChanged for
        /// the cost tables and recomputes the cost summary N row.
        /// </summary>
        void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    // A new cost row receives its ID here, after the Add, which is why the ID
                    // column allows null.
                    e.Row[NameFactory.sb_Rb31b1.ID] = Guid.NewGuid();
                }

                if (e.Row[NameFactory.sb_Rb31b1.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb31b1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb31b1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb31b1.Paragraf] = DBNull.Value;

                if (e.Row[NameFactory.sb_Rb31b1.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb31b1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb31b1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb31b1.FinPar] = DBNull.Value;

                // Recomputes the N row of the cost summary; the argument is not used by that
                // method, so both branches give the same totals.
                if (e.Action == DataRowAction.Add)
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(e.Row);
                else
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// After a cost position is deleted, the N total is recomputed from the rows that remain.
        /// </summary>
        void _detailDataTable2_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Edits to cost summary rows recompute the N total, since I/100 and P/100 are part of it.
        /// </summary>
        void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Result-settlement rows have no computed row in this handler, so an edit only normalises
        /// the amounts and starts verification.
        /// </summary>
        void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Profit-distribution edits only normalise amounts and start verification; this handler
        /// does not recompute the T/100 row.
        /// </summary>
        void _detailDataTable5_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Edits to the state table recompute its W/070 row from rows 010, 020, 030 and 040.
        /// </summary>
        void _detailDataTable6_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                // Runs while events are unhooked, so writing W/070 does not call this handler a
                // second time.
                _przeliczPolaWyliczenioweDlaStanu();

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Cash-settlement edits only normalise amounts and start verification.
        /// </summary>
        void _detailDataTable7_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
                }
            }
            PodepnijZdarzeniaTabel();
        }

        #endregion

        #region Metody przeliczaja wartosci wyliczeniowe

        /// <summary>
        /// Recomputes the P and W columns of the income summary row with Kod H and no Symbol. The
        /// total is the sum over all live income positions plus the I/110 and K/100 summary rows.
        /// The N column is not recomputed here.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(DataRow dodanyWierszPozycjiPrzychodow)
        {
            // A read-only report is left as stored; no computed value is rewritten.
            if (DokumentReadOnly)
                return;

            decimal p;
            decimal w;

            //wyliczenie pol dla PrzychodyPodsumowanie
            p = 0;
            w = 0;

            foreach (DataRow dr in DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
            {
                // Deleted rows are skipped because their current values cannot be read and must
                // not count toward the total.
                if (dr.RowState != DataRowState.Deleted)
                {
                    p += _convertToDecimal(dr[NameFactory.sb_Rb31a1.P]);
                    w += _convertToDecimal(dr[NameFactory.sb_Rb31a1.W]);
                }
            }

            decimal p1, p4, w1, w4;

            p1 = 0;
            p4 = 0;
            w1 = 0;
            w4 = 0;

            // Every summary row is checked against both Kod/Symbol pairs; if a pair occurs more
            // than once, all its matching rows are added.
            foreach (DataRow dr in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
                {
                    p1 += _convertToDecimal(dr[NameFactory.sb_Rb31a2.P]);
                    w1 += _convertToDecimal(dr[NameFactory.sb_Rb31a2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    p4 += _convertToDecimal(dr[NameFactory.sb_Rb31a2.P]);
                    w4 += _convertToDecimal(dr[NameFactory.sb_Rb31a2.W]);
                }
            }

            // Select returns the rows matching Kod H with a null Symbol, and [0] takes the first;
            // the template must contain such a row or this indexing throws.
            DataRow drTemp = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(
                String.Format("{0} = 'H' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

            // Example: positions with P of 100 and 50, I/110 with P of 20 and K/100 with P of 5
            // give H a P of 100 + 50 + 20 + 5 = 175. W is summed the same way.
            drTemp[NameFactory.sb_Rb31a2.P] = p + p1 + p4;
            drTemp[NameFactory.sb_Rb31a2.W] = w + w1 + w4;
        }

        /// <summary>
        /// Recomputes the P and W columns of the cost summary row with Kod N and no Symbol. The
        /// total is the sum over live cost positions plus the I/100 and P/100 rows of the cost
        /// summary. Z is not recomputed.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(DataRow dodanyWierszPozycjiKosztow)
        {
            if (DokumentReadOnly)
                return;

            decimal p;
            decimal w;

            //wyliczenie pol dla KosztyPodsumowanie
            p = 0;
            w = 0;
            foreach (DataRow dr in DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    p += _convertToDecimal(dr[NameFactory.sb_Rb31b1.P]);
                    w += _convertToDecimal(dr[NameFactory.sb_Rb31b1.W]);
                }
            }
            decimal p1, p2, w1, w2;
            p1 = 0;
            p2 = 0;
            w1 = 0;
            w2 = 0;
            foreach (DataRow dr in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                // In the cost summary, the added rows are I/100 and P/100, unlike I/110 and K/100
                // in the income summary.
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    p1 += _convertToDecimal(dr[NameFactory.sb_Rb31b2.P]);
                    w1 += _convertToDecimal(dr[NameFactory.sb_Rb31b2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    p2 += _convertToDecimal(dr[NameFactory.sb_Rb31b2.P]);
                    w2 += _convertToDecimal(dr[NameFactory.sb_Rb31b2.W]);
                }
            }

            // The target row with Kod N and a null Symbol must exist, otherwise the [0] index
            // throws.
            DataRow drTemp = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(
                String.Format("{0} = 'N' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

            // Example: positions with W of 300 and 200, I/100 with W of 40 and P/100 with W of 10
            // give N a W of 550.
            drTemp[NameFactory.sb_Rb31b2.P] = p + p1 + p2;
            drTemp[NameFactory.sb_Rb31b2.W] = w + w1 + w2;
        }

        /// <summary>
        /// Copies into the W column of the profit-distribution row T/100 the sum of W over the
        /// result-settlement rows with Kod R and Symbol 100. P is not touched.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodzialuZysku()
        {
            if (DokumentReadOnly)
                return;

            decimal w = 0;

            foreach (DataRow dr in DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "R" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    w += _convertToDecimal(dr[NameFactory.sb_Rb31c.W]);
                }
            }

            // The target row is selected by both Kod and Symbol here, T and '100', and must exist
            // for the [0] index.
            DataRow drTemp = DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Select(
                String.Format("{0} = 'T' AND {1} = '100'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

            drTemp[NameFactory.sb_Rb31d.W] = w;
        }

        /// <summary>
        /// Recomputes the state row W/070 as rows 010 plus 020 plus 030 minus 040, separately for
        /// the P and O columns. Rows 021, 022 and the later symbols are not part of this total.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaStanu()
        {
            if (DokumentReadOnly)
                return;

            decimal p0, p1, p2, p3;
            decimal o0, o1, o2, o3;

            p0 = 0;
            p1 = 0;
            p2 = 0;
            p3 = 0;
            o0 = 0;
            o1 = 0;
            o2 = 0;
            o3 = 0;

            foreach (DataRow dr in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "010")
                {
                    p0 += _convertToDecimal(dr[NameFactory.sb_Rb31e.P]);
                    o0 += _convertToDecimal(dr[NameFactory.sb_Rb31e.O]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "020")
                {
                    p1 += _convertToDecimal(dr[NameFactory.sb_Rb31e.P]);
                    o1 += _convertToDecimal(dr[NameFactory.sb_Rb31e.O]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "030")
                {
                    p2 += _convertToDecimal(dr[NameFactory.sb_Rb31e.P]);
                    o2 += _convertToDecimal(dr[NameFactory.sb_Rb31e.O]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "040")
                {
                    p3 += _convertToDecimal(dr[NameFactory.sb_Rb31e.P]);
                    o3 += _convertToDecimal(dr[NameFactory.sb_Rb31e.O]);
                }
            }

            // Symbols are compared as three-character strings, so the row must be stored as '070'
            // with its leading zero.
            DataRow drTemp = DetailDataSourceList[DDSL_STAN].DetailDataTable.Select(
                String.Format("{0} = 'W' AND {1} = '070'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

            // Example: P values of 1000 for 010, 200 for 020, 50 for 030 and 300 for 040 give 1000
            // + 200 + 50 - 300 = 950 for W/070.
            drTemp[NameFactory.sb_Rb31e.P] = p0 + p1 + p2 - p3;
            drTemp[NameFactory.sb_Rb31e.O] = o0 + o1 + o2 - o3;
        }

        #endregion

        /// <summary>
        /// Puts the report table and every detail table into SprDataSet and links each detail table
        /// to the report by its spr_ID column. The tables must be in the DataSet before the
        /// relations are added.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                // Runs the base setup first, then adds this report's own tables and relations.
                base.StworzRelacje();

                // dodaj tabele do DataSetu
                SprDataSet.Tables.Add(_sourceDataTable);
                // Adds the tables in DetailDataSourceList order, the same order as the DDSL
                // constants.
                foreach (DBWrapper.Sprawozdania.DetailDataSource item in DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(item.DetailDataTable);
                }

                // utworz relacje tabel szczegolowych
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31a1.spr_ID]);
                // Each relation is built from the report's ID column to one detail table's spr_ID.
                // Relations.Add(parent, child) also creates constraints by default, so every
                // detail row's spr_ID must match a report row; the spr_ID default set in the
                // constructor ensures this.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31a2.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb31b1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb31b2.spr_ID]);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Columns[NameFactory.sb_Rb31c.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Columns[NameFactory.sb_Rb31d.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb31e.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                                         DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Columns[NameFactory.sb_Rb31f.spr_ID]);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        /// <summary>
        /// Usuwa sprawozdanie o podanym ID
        /// </summary>
        /// <param name="id"></param>
        public static void Usun(Guid id)
        {
            // stworzenie argumentu do zdarzenia 
            DomainObjectChangedEventArgs e = new DomainObjectChangedEventArgs();
            // The event carries a plain Rb3x built from the ID rather than a full Rb31, together
            // with the ID and the deleted action.
            e.ModifiedObject = new Rb3x(id);
            e.ID = id;
            e.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            // usuniecie
            DBRb31a1 p = new DBRb31a1();
            DBRb31a2 wp = new DBRb31a2();
            DBRb31b1 k = new DBRb31b1();
            DBRb31b2 wk = new DBRb31b2();
            DBRb31c rw = new DBRb31c();
            DBRb31d pz = new DBRb31d();
            DBRb31e st = new DBRb31e();
            DBRb31f rak = new DBRb31f();
            // All eight part wrappers go to a single delete call with the report ID, so the parts
            // and the report header are removed together by DBSprawozdanie.Usun.
            new DBWrapper.Sprawozdania.DBSprawozdanie().Usun(id, new AbstractMSSQLWrapper[] { p, wp, k, wk, rw, pz, st, rak });
            // The change event is raised only after the delete call has returned.
            Sprawozdanie.OnDatabaseChangedStatic(e);
        }

        /// <summary>
        /// Accepts a DBF file whose name starts with G; the directory is not inspected.
        /// </summary>
        public override void SprawdzNazwePlikuDBF(String fn, String dir)
        {
            // The first character is upper-cased before the comparison, so "g" also passes. An
            // empty name throws IndexOutOfRangeException at fn[0] before the check.
            if (fn[0].ToString().ToUpper() != "G") throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-31 powinien rozpoczynać się literą 'G'.");
        }

        /// <summary>
        /// Checks that the DBF table has the PAR, R1, R4 and R5 columns that
        /// ImportujSprawozdanieDBF reads.
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, String filename, String dir)
        {
            String temp = String.Empty;

            // Each missing column overwrites temp, so the message names only the last missing one
            // in the order PAR, R1, R4, R5. For example, a file lacking PAR and R4 reports R4.
            if (!dt.Columns.Contains("PAR")) temp = "PAR";
            if (!dt.Columns.Contains("R1")) temp = "R1";
            if (!dt.Columns.Contains("R4")) temp = "R4";
            if (!dt.Columns.Contains("R5")) temp = "R5";
            if (temp != String.Empty)
            {
                temp = "Plik nie posiada pola " + temp + ".";
                throw new ExceptionBlednaStrukturaPlikuDBF(temp);
            }
        }

        /// <summary>
        /// Reads the DBF rows for this report's section and chapter. Records with KOD G or M become
        /// new income or cost positions, and records with other codes add their amounts to fixed
        /// summary rows. Existing values are added to, not replaced, so the report should be zeroed
        /// first.
        /// </summary>
        public override void ImportujSprawozdanieDBF(DataTable dt, String filename, String dir)
        {
            DataView drv = new DataView(dt);
            // Keeps only records whose DZIAL and ROZDZIAL match the symbols of this report's
            // DzialID and RozdzialID; both IDs must hold GUIDs for the casts to succeed.
            drv.RowFilter = "DZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)DzialID) + "' AND ROZDZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)RozdzialID) + "'";
            // A file that has rows but none for this chapter only produces a warning and imports
            // nothing. An empty file passes this check and simply runs the loop zero times.
            if (dt.Rows.Count > 0 && drv.Count <= 0)
            {
                String msg = "We wskazanym pliku nie ma danych dla rozdziału " + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)RozdzialID) + ".";
                onDomainDialog(msg, DomainDialog.MessageType.warning);
                return;
            }

            DataTable tempTable;

            tempTable = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
            // The progress maximum is the number of filtered records.
            onProgressStart("Import pozycji sprawozdania", drv.Count, true);
            Int32 i = 0;

            // PowtarzajKlasyfikacje is switched off for the duration of the loop and set back to
            // its saved value after it.
            Boolean originalPowtarzajKlasyfikacje = PowtarzajKlasyfikacje;
            PowtarzajKlasyfikacje = false;
            foreach (DataRowView drv2 in drv)
            {
                tempTable = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                // A fresh row is created for each record, but it is added to the table only when
                // KOD is G; otherwise it is discarded.
                DataRow dr = tempTable.NewRow();

                // KOD G marks an income position. PAR carries the three-character paragraph
                // symbol, optionally followed by a financing character in the fourth position.
                if (drv2["KOD"].ToString() == "G")
                {
                    if (drv2["PAR"].ToString().Length >= 3)
                    {
                        tempTable = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                        // The paragraph is looked up as a dochodowy paragraph; an unknown symbol
                        // leaves par_ID null.
                        Object par = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv2["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.dochodowy);
                        if (par == null) dr[NameFactory.sb_Rb31a1.par_ID] = DBNull.Value;
                        else dr[NameFactory.sb_Rb31a1.par_ID] = par;
                    }
                    if (drv2["PAR"].ToString().Length >= 4)
                    {
                        tempTable = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                        // The fourth PAR character is looked up as a dochodow financing symbol; if
                        // it is not found, fp_ID stays null.
                        Object fin = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv2["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (fin == null) fin = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv2["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (fin == null) dr[NameFactory.sb_Rb31a1.fp_ID] = DBNull.Value;
                        else dr[NameFactory.sb_Rb31a1.fp_ID] = fin;
                    }
                    // The DBF amount columns map as follows: R1 to P, R4 to W and R5 to N.
                    dr[NameFactory.sb_Rb31a1.P] = _convertToDecimal(drv2["R1"]);
                    dr[NameFactory.sb_Rb31a1.W] = _convertToDecimal(drv2["R4"]);
                    dr[NameFactory.sb_Rb31a1.N] = _convertToDecimal(drv2["R5"]);
                    // Adding the row fires _detailDataTable0_RowChanged while events are hooked,
                    // which sets the ID and symbols and recomputes the H row.
                    tempTable.Rows.Add(dr);
                    onProgressChanged(i++);
                }

                DataTable dtPodsumowaniePrzychody;
                DataRow drPodsumowanie;

                dtPodsumowaniePrzychody = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable;

                // Summary records are matched on both KOD and the full PAR string, and their
                // amounts are added to the matching template row. Two records I/110 with R1 of 10
                // and 15 raise that row's P by 25.
                if (drv2["KOD"].ToString() == "I" && drv2["PAR"].ToString() == "110")
                {
                    // The filter uses the column names sw_Kod and sw_Symbol directly, and [0]
                    // needs the row to exist in the template.
                    drPodsumowanie = dtPodsumowaniePrzychody.Select("sw_Kod = 'I' and sw_Symbol = '110'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31a2.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31a2.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.W]) + _convertToDecimal(drv2["R4"]);
                    drPodsumowanie[NameFactory.sb_Rb31a2.N] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.N]) + _convertToDecimal(drv2["R5"]);
                }

                if (drv2["KOD"].ToString() == "K" && drv2["PAR"].ToString() == "100")
                { 
                    drPodsumowanie = dtPodsumowaniePrzychody.Select("sw_Kod = 'K' and sw_Symbol = '100'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31a2.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31a2.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.W]) + _convertToDecimal(drv2["R4"]);
                    drPodsumowanie[NameFactory.sb_Rb31a2.N] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.N]) + _convertToDecimal(drv2["R5"]);
                }

                // Any record with KOD H is added to the H row regardless of PAR. While events are
                // hooked, a later G record triggers a recalculation that replaces H with the
                // computed total.
                if (drv2["KOD"].ToString() == "H")
                {
                    drPodsumowanie = dtPodsumowaniePrzychody.Select("sw_Kod = 'H' and sw_Symbol is NULL ")[0];
                    drPodsumowanie[NameFactory.sb_Rb31a2.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31a2.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.W]) + _convertToDecimal(drv2["R4"]);
                    drPodsumowanie[NameFactory.sb_Rb31a2.N] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31a2.N]) + _convertToDecimal(drv2["R5"]);
                }

                // A second fresh row is prepared for the cost table; it is kept only when KOD is
                // M.
                tempTable = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                dr = tempTable.NewRow();
                // KOD M marks a cost position, read like the G case but against the cost
                // classifications.
                if (drv2["KOD"].ToString() == "M")
                {
                    if (drv2["PAR"].ToString().Length >= 3)
                    {
                        tempTable = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                        Object par = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv2["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.wydatkowy);
                        // A symbol that is not a wydatkowy paragraph is tried as rozchodowy before
                        // par_ID is left null.
                        if (par == null) par = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv2["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.rozchodowy);
                        if (par == null) dr[NameFactory.sb_Rb31b1.par_ID] = DBNull.Value;
                        else dr[NameFactory.sb_Rb31b1.par_ID] = par;
                    }
                    if (drv2["PAR"].ToString().Length >= 4)
                    {
                        tempTable = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                        Object fin = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv2["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (fin == null) fin = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv2["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (fin == null) dr[NameFactory.sb_Rb31b1.fp_ID] = DBNull.Value;
                        else dr[NameFactory.sb_Rb31b1.fp_ID] = fin;
                    }
                    // For costs, R1 maps to P, R4 to W and R5 to Z.
                    dr[NameFactory.sb_Rb31b1.P] = _convertToDecimal(drv2["R1"]);
                    dr[NameFactory.sb_Rb31b1.W] = _convertToDecimal(drv2["R4"]);
                    dr[NameFactory.sb_Rb31b1.Z] = _convertToDecimal(drv2["R5"]);
                    tempTable.Rows.Add(dr);
                    onProgressChanged(i++);
                }

                DataTable dtPodsumowanieKoszty;

                dtPodsumowanieKoszty = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable;

                // Cost summary records I/100 and P/100 are added to their template rows; I/110 in
                // the income branch above is a different record.
                if (drv2["KOD"].ToString() == "I" && drv2["PAR"].ToString() == "100")
                { 
                    drPodsumowanie = dtPodsumowanieKoszty.Select("sw_Kod = 'I' and sw_Symbol = '100'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31b2.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31b2.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.W]) + _convertToDecimal(drv2["R4"]);
                    drPodsumowanie[NameFactory.sb_Rb31b2.Z] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.Z]) + _convertToDecimal(drv2["R5"]);
                }

                if (drv2["KOD"].ToString() == "P" && drv2["PAR"].ToString() == "100")
                { 
                    drPodsumowanie = dtPodsumowanieKoszty.Select("sw_Kod = 'P' and sw_Symbol = '100' ")[0];
                    drPodsumowanie[NameFactory.sb_Rb31b2.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31b2.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.W]) + _convertToDecimal(drv2["R4"]);
                    drPodsumowanie[NameFactory.sb_Rb31b2.Z] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.Z]) + _convertToDecimal(drv2["R5"]);
                }

                // Any KOD N record is added to the N row regardless of PAR, in the same way as H
                // for income.
                if (drv2["KOD"].ToString() == "N")
                {
                    drPodsumowanie = dtPodsumowanieKoszty.Select("sw_Kod = 'N' and sw_Symbol is NULL")[0];
                    drPodsumowanie[NameFactory.sb_Rb31b2.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31b2.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.W]) + _convertToDecimal(drv2["R4"]);
                    drPodsumowanie[NameFactory.sb_Rb31b2.Z] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31b2.Z]) + _convertToDecimal(drv2["R5"]);
                }

                DataTable dtRozliczenieWyniku;

                dtRozliczenieWyniku = DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable;

                // Result-settlement records with codes S, Q and R add R1 to P and R4 to W; R5 is
                // not read for this table.
                if (drv2["KOD"].ToString() == "S" && drv2["PAR"].ToString() == "100")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'S' and sw_Symbol = '100'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }

                if (drv2["KOD"].ToString() == "Q" && drv2["PAR"].ToString() == "110")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'Q' and sw_Symbol = '110'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }           
                if (drv2["KOD"].ToString() == "Q" && drv2["PAR"].ToString() == "111")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'Q' and sw_Symbol = '111'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }                
                if (drv2["KOD"].ToString() == "Q" && drv2["PAR"].ToString() == "120")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'Q' and sw_Symbol = '120'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }               
                if (drv2["KOD"].ToString() == "R" && drv2["PAR"].ToString() == "200")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'R' and sw_Symbol = '200'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }               
                if (drv2["KOD"].ToString() == "R" && drv2["PAR"].ToString() == "210")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'R' and sw_Symbol = '210'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }               
                if (drv2["KOD"].ToString() == "R" && drv2["PAR"].ToString() == "100")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'R' and sw_Symbol = '100'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }               
                if (drv2["KOD"].ToString() == "R" && drv2["PAR"].ToString() == "110")
                {
                    drPodsumowanie = dtRozliczenieWyniku.Select("sw_Kod = 'R' and sw_Symbol = '110'")[0];
                    drPodsumowanie[NameFactory.sb_Rb31c.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.P]) + _convertToDecimal(drv2["R1"]);
                    drPodsumowanie[NameFactory.sb_Rb31c.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31c.W]) + _convertToDecimal(drv2["R4"]);
                }

                DataTable dtPodzialZysku;

                dtPodzialZysku = DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable;

                // Profit-distribution records with KOD T are routed by their exact PAR symbol; a
                // PAR not listed here is ignored.
                if (drv2["KOD"].ToString() == "T")
                {
                    if (drv2["PAR"].ToString() == "100")
                    {
                        drPodsumowanie = dtPodzialZysku.Select("sw_Kod = 'T' and sw_Symbol = '100'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31d.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31d.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.W]) + _convertToDecimal(drv2["R4"]);
                    }
                    if (drv2["PAR"].ToString() == "200")
                    {
                        drPodsumowanie = dtPodzialZysku.Select("sw_Kod = 'T' and sw_Symbol = '200'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31d.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31d.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.W]) + _convertToDecimal(drv2["R4"]);
                    }                
                    if (drv2["PAR"].ToString() == "120")
                    {
                        drPodsumowanie = dtPodzialZysku.Select("sw_Kod = 'T' and sw_Symbol = '120'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31d.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31d.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.W]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "130")
                    {
                        drPodsumowanie = dtPodzialZysku.Select("sw_Kod = 'T' and sw_Symbol = '130'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31d.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31d.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.W]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "140")
                    {
                        drPodsumowanie = dtPodzialZysku.Select("sw_Kod = 'T' and sw_Symbol = '140'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31d.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31d.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.W]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "210")
                    {
                        drPodsumowanie = dtPodzialZysku.Select("sw_Kod = 'T' and sw_Symbol = '210'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31d.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31d.W] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31d.W]) + _convertToDecimal(drv2["R4"]);
                    }
                }

                DataTable dtStan;

                dtStan = DetailDataSourceList[DDSL_STAN].DetailDataTable;

                // State records with KOD W are routed by their three-character PAR. The symbol
                // must include its leading zero, so "10" would not match '010'.
                if (drv2["KOD"].ToString() == "W")
                {
                    if (drv2["PAR"].ToString() == "010")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '010'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }
                    if (drv2["PAR"].ToString() == "020")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '020'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                
                    if (drv2["PAR"].ToString() == "021")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '021'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "022")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '022'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "030")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '030'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }
                    // Both 040 and 050 records are added to the single 040 row, which is the row
                    // subtracted in the W/070 recalculation.
                    if (drv2["PAR"].ToString() == "040" || drv2["PAR"].ToString() == "050")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '040'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    // A 070 record is added to the W/070 row directly; the state-table handler
                    // does not fire on this path, so the row keeps the imported value.
                    if (drv2["PAR"].ToString() == "070")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '070'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }
                    if (drv2["PAR"].ToString() == "080")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '080'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "081")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '081'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "090")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '090'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "091")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '091'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "092")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '092'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "093")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '093'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }                    
                    if (drv2["PAR"].ToString() == "094")
                    {
                        drPodsumowanie = dtStan.Select("sw_Kod = 'W' and sw_Symbol = '094'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31e.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31e.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31e.O]) + _convertToDecimal(drv2["R4"]);
                    }
                }

                DataTable dtRozliczenie;

                dtRozliczenie = DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable;

                // Cash-settlement records with KOD Z go to rows 100, 101 or 102; other symbols are
                // skipped.
                if (drv2["KOD"].ToString() == "Z")
                {
                    if (drv2["PAR"].ToString() == "100")
                    {
                        drPodsumowanie = dtRozliczenie.Select("sw_Kod = 'Z' and sw_Symbol = '100'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31f.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31f.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31f.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31f.O]) + _convertToDecimal(drv2["R4"]);
                    }
                    if (drv2["PAR"].ToString() == "101")
                    {
                        drPodsumowanie = dtRozliczenie.Select("sw_Kod = 'Z' and sw_Symbol = '101'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31f.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31f.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31f.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31f.O]) + _convertToDecimal(drv2["R4"]);
                    }
                    if (drv2["PAR"].ToString() == "102")
                    {
                        drPodsumowanie = dtRozliczenie.Select("sw_Kod = 'Z' and sw_Symbol = '102'")[0];
                        drPodsumowanie[NameFactory.sb_Rb31f.P] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31f.P]) + _convertToDecimal(drv2["R1"]);
                        drPodsumowanie[NameFactory.sb_Rb31f.O] = _convertToDecimal(drPodsumowanie[NameFactory.sb_Rb31f.O]) + _convertToDecimal(drv2["R4"]);
                    }
                }

                // Progress is reported once per record, in addition to the report made for each G
                // or M record.
                onProgressChanged(i = i + 1);
            }

            // Restored only after the whole loop has run.
            PowtarzajKlasyfikacje = originalPowtarzajKlasyfikacje;
            onProgressStop();
        }

        /// <summary>
        /// Before the first verification, registers with the verifier the tables of related
        /// reports: the Rb-31 of the fourth quarter of the previous year, and the Rb-27s and Rb-28s
        /// for this unit and period. A report that cannot be found is skipped.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // The earlier Rb-31 is searched for the same unit, household symbol, section and
            // chapter as this one.
            Object id = Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien, (Guid)JstConstId, "Rb-31", Okres.PodajIVKwartalPoprzedniegoRoku(), SymbolID, DzialID, RozdzialID);
            // A non-GUID result means no such report exists, and nothing is registered for it.
            if (id is Guid)
            {
                Rb31 rb31 = new Rb31((Guid)id);
                foreach (DBWrapper.Sprawozdania.DetailDataSource ddsl in rb31.DetailDataSourceList)
                {
                    // The "_PR" suffix keeps the previous year's tables apart from this report's
                    // tables, which share the same names.
                    this._weryfikator.RejestrujTabele(ddsl.DetailDataTable, ddsl.DetailDataTable.TableName + "_PR");
                }
            }
            // The related reports are searched for the current period, and their tables are
            // registered under their own names.
            id = PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", Okres);
            if (id is Guid)
            {
                Rb27s rb27 = new Rb27s((Guid)id);
                foreach (DBWrapper.Sprawozdania.DetailDataSource ddsl in rb27.DetailDataSourceList)
                {
                    this._weryfikator.RejestrujTabele(ddsl.DetailDataTable, ddsl.DetailDataTable.TableName);
                }
            }
            id = PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", Okres);
            if (id is Guid)
            {
                Rb28s rb28 = new Rb28s((Guid)id);
                foreach (DBWrapper.Sprawozdania.DetailDataSource ddsl in rb28.DetailDataSourceList)
                {
                    this._weryfikator.RejestrujTabele(ddsl.DetailDataTable, ddsl.DetailDataTable.TableName);
                }
            }

            Rb31 inst = new Rb31(this.ID);
        }

        /// <summary>
        /// Uzupelnia xml o konkretne sprawozdanie
        /// </summary>
        /// <param name="xml"></param>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // Writes one Rb-31 element: the signature ID, the header and then one child element
            // per non-empty table, in table-index order.
            xml.WriteStartElement("Rb-31");

            // The ID used for the signature is written before the header and the data sections.
            AddXmlIdForSignature(xml);

            EksportXMLNaglowekSprawozdania(xml);

            // Each position table writes every row, amounts included, under a Pozycja element.
            if (DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPozycje");
                foreach (DataRow dr in DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    // The financing symbol is written as P4, which is the element name
                    // ImportXMLSprawozdania reads back into fp_ID.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31a1.Paragraf], "Paragraf", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31a1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31a1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31a1.W], "W");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31a1.N], "N");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31a1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPodsumowanie");
                foreach (DataRow dr in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    // A summary row is written only if one of its amounts is a non-zero decimal or
                    // its note is a non-empty string, so untouched template rows are left out.
                    if (
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31a2.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31a2.W]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31a2.N]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb31a2.UwagaJST])
                       )
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31a2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31a2.W], "W");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31a2.N], "N");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31a2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                // The section element is closed even if the filter skipped all its rows, so a
                // table of all-zero rows yields an empty section.
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPozycje");
                foreach (DataRow dr in DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31b1.Paragraf], "Paragraf", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31b1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31b1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31b1.W], "W");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31b1.Z], "Z");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31b1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPodsumowanie");
                foreach (DataRow dr in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    if (
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31b2.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31b2.W]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31b2.Z]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb31b2.UwagaJST])
                       )
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31b2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31b2.W], "W");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31b2.Z], "Z");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31b2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // The result and profit-distribution sections carry the P and W amounts only.
            if (DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("RozliczenieWyniku");
                foreach (DataRow dr in DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Rows)
                {
                    if (
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31c.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31c.W]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb31c.UwagaJST])
                       )
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31c.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31c.W], "W");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31c.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PodzialZysku");
                foreach (DataRow dr in DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Rows)
                {
                    if (
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31d.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31d.W]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb31d.UwagaJST])
                       )
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31d.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31d.W], "W");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31d.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // The state and cash sections carry P and O instead of W.
            if (DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Stan");
                foreach (DataRow dr in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
                {
                    if (
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31e.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31e.O]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb31e.UwagaJST])
                       )
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31e.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31e.O], "O");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31e.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("RozliczenieKasowe");
                foreach (DataRow dr in DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Rows)
                {
                    if (
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31f.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb31f.O]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb31f.UwagaJST])
                       )
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31f.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb31f.O], "O");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb31f.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // Closes the Rb-31 element; the writer is returned so the caller can continue writing.
            xml.WriteEndElement();

            return xml;
        }

        /// <summary>
        /// Reads the sections written by EksportXMLKonkretnegoSprawozdania. Position sections add
        /// new rows, and summary sections update the existing template rows found by Kod and
        /// Symbol. Any exception is logged and rethrown as ImportXMLException; rows imported before
        /// it stay in the tables.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, Boolean rozszerzoneRaportowanie, Boolean trybDodawania = false)
        {
            try
            {
                // A missing section is skipped, so partial files import only what they contain.
                if (xml["PrzychodyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody pozycje.");
                    foreach (XmlNode positionNode in xml["PrzychodyPozycje"].ChildNodes)
                    {
                        // An element with no children carries no data and is skipped.
                        if (positionNode.FirstChild != null)
                        {
                            // The log reads Paragraf and P4 through their indexer; an element
                            // without them would fail here.
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Paragraf"].InnerText, positionNode["P4"].InnerText));

                            // Each XML position becomes a new row. Child elements with no value
                            // are skipped, so their columns keep their defaults.
                            DataRow row = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode childNode in positionNode.ChildNodes)
                            {
                                if (childNode.FirstChild != null)
                                    switch (childNode.Name)
                                    {
                                        // The symbol is first looked up as a dochodowy paragraph
                                        // and then as przychodowy; if neither matches, only a
                                        // warning is logged and par_ID stays null.
                                        case "Paragraf":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy) != null) row[NameFactory.sb_Rb31a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy);
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy) != null)
                                                row[NameFactory.sb_Rb31a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy);
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol paragrafu {0}.", childNode.FirstChild.Value));
                                            break;
                                        // An unknown financing symbol logs a warning and leaves
                                        // fp_ID null.
                                        case "P4":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow) != null) row[NameFactory.sb_Rb31a1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow);
                                            else logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", childNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            // XmlConvert reads invariant-culture numbers such as
                                            // "1234.50"; a value it cannot parse throws and ends
                                            // the whole import through the catch block.
                                            row[NameFactory.sb_Rb31a1.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;
                                        case "W":
                                            row[NameFactory.sb_Rb31a1.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;
                                        case "N":
                                            row[NameFactory.sb_Rb31a1.N] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            // HasChildNodes is already true whenever FirstChild is
                                            // non-null, so the note is copied as text.
                                            if (childNode.HasChildNodes) row[NameFactory.sb_Rb31a1.UwagaJST] = childNode.FirstChild.Value.ToString();
                                            break;
                                        default:
                                            break;
                                    }
                            }
                            // Adding the row fires the income-position handler while events are
                            // hooked, which assigns an ID, fills the symbols and recomputes H.
                            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Add(row);
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Paragraf"].InnerText, positionNode["P4"].InnerText));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja przychody pozycje zaimportowana.");
                }
                if (xml["PrzychodyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody podsumowanie.");
                    foreach (XmlNode positionNode in xml["PrzychodyPodsumowanie"].ChildNodes)
                    {
                        if (positionNode.FirstChild != null)
                        {
                            DataRow row;

                            // An empty Symbol selects the row whose Symbol is null, such as H;
                            // otherwise Kod and Symbol must both match.
                            if (positionNode["Symbol"].InnerText != String.Empty)
                            {
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                                // FirstOrDefault returns null instead of throwing when no template
                                // row matches, which leads to the error branch below.
                                row = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol, positionNode["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", positionNode["Kod"].FirstChild.Value));
                                row = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }

                            // Only existing rows are updated; an unmatched Kod/Symbol is logged as
                            // an error and the import carries on with the next element.
                            if (row != null)
                            {
                                foreach (XmlNode childNode in positionNode.ChildNodes)
                                {
                                    if (childNode.FirstChild != null)
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                row[NameFactory.sb_Rb31a2.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                row[NameFactory.sb_Rb31a2.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                 break;
                                            case "N":
                                                row[NameFactory.sb_Rb31a2.N] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (childNode.HasChildNodes) row[NameFactory.sb_Rb30a2.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (positionNode["Symbol"].InnerText != String.Empty)
                                    {
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                                    }
                                    else
                                    {
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", positionNode["Kod"].FirstChild.Value));
                                    }
                                }

                            }
                            else
                            {
                                if (positionNode["Symbol"].InnerText != String.Empty)
                                {
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", positionNode["Kod"].FirstChild.Value));
                                }
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja przychody podsumowanie zaimportowana.");
                }

                // Cost positions are imported like income positions, with Z in place of N and the
                // cost classifications.
                if (xml["KosztyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty pozycje.");
                    foreach (XmlNode positionNode in xml["KosztyPozycje"].ChildNodes)
                    {
                        if (positionNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Paragraf"].InnerText, positionNode["P4"].InnerText));

                            DataRow row = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode childNode in positionNode.ChildNodes)
                            {
                                if (childNode.FirstChild != null)
                                    switch (childNode.Name)
                                    {
                                        case "Paragraf":
                                            // Cost paragraphs are tried as wydatkowy and then
                                            // rozchodowy, matching the DBF import.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy) != null) row[NameFactory.sb_Rb31b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy);
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                                row[NameFactory.sb_Rb31b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy);
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol paragrafu {0}.", childNode.FirstChild.Value));
                                            break;
                                        case "P4":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow) != null) row[NameFactory.sb_Rb31b1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow);
                                            else logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", childNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            row[NameFactory.sb_Rb31b1.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;
                                        case "W":
                                            row[NameFactory.sb_Rb31b1.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;
                                        case "Z":
                                            row[NameFactory.sb_Rb31b1.Z] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (childNode.HasChildNodes) row[NameFactory.sb_Rb31b1.UwagaJST] = childNode.FirstChild.Value.ToString();
                                            break;
                                        default:
                                            break;
                                    }
                            }
                            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Add(row);
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Paragraf"].InnerText, positionNode["P4"].InnerText));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty pozycje zaimportowana.");
                }
                if (xml["KosztyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty podsumowanie.");
                    foreach (XmlNode positionNode in xml["KosztyPodsumowanie"].ChildNodes)
                    {
                        if (positionNode.FirstChild != null)
                        {
                            DataRow row;

                            // An empty Symbol in the cost summary selects the null-Symbol row,
                            // such as N.
                            if (positionNode["Symbol"].InnerText != String.Empty)
                            {
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                                row = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol, positionNode["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", positionNode["Kod"].FirstChild.Value));
                                row = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }

                            if (row != null)
                            {
                                foreach (XmlNode childNode in positionNode.ChildNodes)
                                {
                                    if (childNode.FirstChild != null)
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                row[NameFactory.sb_Rb31b2.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                row[NameFactory.sb_Rb31b2.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "Z":
                                                row[NameFactory.sb_Rb31b2.Z] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (childNode.HasChildNodes) row[NameFactory.sb_Rb31b2.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (positionNode["Symbol"].InnerText != String.Empty)
                                    {
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                                    }
                                    else
                                    {
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", positionNode["Kod"].FirstChild.Value));
                                    }
                                }

                            }
                            else
                            {
                                if (positionNode["Symbol"].InnerText != String.Empty)
                                {
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", positionNode["Kod"].FirstChild.Value));
                                }
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty podsumowanie zaimportowana.");
                }

                // Result, profit-distribution, state and cash rows always carry a Symbol, so these
                // sections match on Kod and Symbol only and have no null-Symbol branch.
                if (xml["RozliczenieWyniku"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji rozliczenie wyniku.");
                    foreach (XmlNode positionNode in xml["RozliczenieWyniku"].ChildNodes)
                    {
                        if (positionNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));

                            DataRow row = DetailDataSourceList[DDSL_ROZLICZENIE_WYNIKU].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol, positionNode["Symbol"].FirstChild.Value)).FirstOrDefault();

                            if (row != null)
                            {
                                foreach (XmlNode childNode in positionNode.ChildNodes)
                                {
                                    if (childNode.FirstChild != null)
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                row[NameFactory.sb_Rb31c.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                row[NameFactory.sb_Rb31c.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (childNode.HasChildNodes) row[NameFactory.sb_Rb31c.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                }
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                            }
                            else logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja rozliczenie wyniku zaimportowana.");
                }

                if (xml["PodzialZysku"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji podział zysku.");
                    foreach (XmlNode positionNode in xml["PodzialZysku"].ChildNodes)
                    {
                        if (positionNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));

                            DataRow row = DetailDataSourceList[DDSL_PODZIAL_ZYSKU].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol, positionNode["Symbol"].FirstChild.Value)).FirstOrDefault();

                            if (row != null)
                            {
                                foreach (XmlNode childNode in positionNode.ChildNodes)
                                {
                                    if (childNode.FirstChild != null)
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                row[NameFactory.sb_Rb31d.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                row[NameFactory.sb_Rb31d.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (childNode.HasChildNodes) row[NameFactory.sb_Rb31d.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                }
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                            }
                            else logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja podział zysku zaimportowana.");
                }

                // State rows take P and O; writing them fires the state-table handler while events
                // are hooked, which recomputes W/070.
                if (xml["Stan"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji stan.");
                    foreach (XmlNode positionNode in xml["Stan"].ChildNodes)
                    {
                        if (positionNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));

                            DataRow row = DetailDataSourceList[DDSL_STAN].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol, positionNode["Symbol"].FirstChild.Value)).FirstOrDefault();

                            if (row != null)
                            {
                                foreach (XmlNode childNode in positionNode.ChildNodes)
                                {
                                    if (childNode.FirstChild != null)
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                row[NameFactory.sb_Rb31e.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "O":
                                                row[NameFactory.sb_Rb31e.O] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (childNode.HasChildNodes) row[NameFactory.sb_Rb31e.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                }
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                            }
                            else logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja stan zaimportowana.");
                }

                // Cash-settlement rows are matched and updated the same way as the state section.
                if (xml["RozliczenieKasowe"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji rozliczenie kasowe.");
                    foreach (XmlNode positionNode in xml["RozliczenieKasowe"].ChildNodes)
                    {
                        if (positionNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));

                            DataRow row = DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, positionNode["Kod"].FirstChild.Value, NameFactory.ad_SprawozdanieWiersz.Symbol, positionNode["Symbol"].FirstChild.Value)).FirstOrDefault();

                            if (row != null)
                            {
                                foreach (XmlNode childNode in positionNode.ChildNodes)
                                {
                                    if (childNode.FirstChild != null)
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                row[NameFactory.sb_Rb31f.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "O":
                                                row[NameFactory.sb_Rb31f.O] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (childNode.HasChildNodes) row[NameFactory.sb_Rb31f.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                }
                                if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                            }
                            else logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", positionNode["Kod"].FirstChild.Value, positionNode["Symbol"].FirstChild.Value));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja rozliczenie kasowe zaimportowana.");
                }
            }
            catch (Exception ex)
            {
                // The original message goes to the log; the exception thrown to the caller carries
                // a fixed message only.
                logger.LogEvent(LogEventType.error, String.Format("Wystąpił problem w trakcie importu sprawozdania. ({0})", ex.Message));
                throw new ImportXMLException("Wystąpił problem w trakcie importu sprawozdania.");
            }
        }
    }
}
