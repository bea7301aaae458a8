/*
 * Models an Rb-34 report as an Rb3x subclass with five detail tables: income positions, income
 * summary, cost positions, cost summary and state. The constructor creates them in the order fixed
 * by the DDSL_ constants. Row events keep the computed summary rows current, recomputing H and
 * L190 on the income side and N and S190 on the cost side, and each handler detaches all handlers
 * while it writes. ImportujSprawozdanieDBF and ImportXMLSprawozdania fill the same tables, and
 * EksportXMLKonkretnegoSprawozdania writes them out as XML. StworzRelacje links every table to the
 * report row by spr_ID, and the static Usun deletes a report together with its five detail tables.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml;
using Model.Administracja;
using Model.Common;
using DBWrapper;
using DBWrapper.Sprawozdania;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Rb3x subclass whose detail tables are reached through the DDSL_ constants. The handlers,
    /// recompute methods, importers and export all index DetailDataSourceList with them, so the
    /// five tables must stay in constructor order.
    /// </summary>
    public class Rb34 : Rb3x
    {
        /// <summary>
        /// Index of the income positions table in DetailDataSourceList. The value is correct only
        /// because this table is the first one added in the constructor. The other four constants
        /// follow the order of the Add calls in the same way.
        /// </summary>
        public const int DDSL_PRZYCHODY_POZYCJE = 0;
        public const int DDSL_PRZYCHODY_PODSUMOWANIE = 1;
        public const int DDSL_KOSZTY_POZYCJE = 2;
        public const int DDSL_KOSZTY_PODSUMOWANIE = 3;
        /// <summary>
        /// Index of the state table, the fifth and last source added. Its amounts are held in P and
        /// K, not P and W.
        /// </summary>
        public const int DDSL_STAN = 4;

        /// <summary>
        /// Stored under extended property key "1" of the income positions table in the constructor.
        /// The constant below is stored the same way on the cost positions table.
        /// </summary>
        public const string KCSP_DDSL_PRZYCHODY_POZYCJE = "Rb-34pp";
        public const string KCSP_DDSL_KOSZTY_POZYCJE = "Rb-34pk";
        /// <summary>
        /// Dictionary view loaded once in the constructor for the dictionary state at
        /// StanSlownikaNaDzien. It is exposed read-only through RachunkiDochodowWlasnych.
        /// </summary>
        private DataView _rachunkiDochodowWlasnych;

        /// <summary>
        /// Looked up on every read, with nothing cached. The dictionary instance for
        /// StanSlownikaNaDzien is asked for the GUID of item "rb34" in the
        /// objects-subject-to-verification dictionary.
        /// </summary>
        public override System.Guid TypObiektuDoWeryfikacjiID
        {
            get { return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb34"); }
        }

        public DataView RachunkiDochodowWlasnych
        {
            get { return _rachunkiDochodowWlasnych; }
        }

        /// <summary>
        /// Creates an Rb-34 with a fresh GUID and default parameters by chaining through the two
        /// constructors below.
        /// </summary>
        public Rb34()
            : this(System.Guid.NewGuid())
        {
        }

        public Rb34(System.Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// Main constructor. After the base constructor, it loads the dictionary view, settles the
        /// report type and builds the five detail sources in DDSL_ order. It then configures their
        /// columns, zeroes new summary rows and attaches the row event handlers last.
        /// </summary>
        public Rb34(System.Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // StanSlownikaNaDzien is usable here because the base constructor has already run.
            _rachunkiDochodowWlasnych = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.rachunkiDochodowWlanych);

            // The single _sprParameters collection is passed to every detail source below. Its
            // spr_czesc entry is changed between the summary blocks, so these blocks must keep
            // their order.
            _sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_typ", "Rb-34"));
            // When TypSpr is still DBNull, it takes the GUID of the "Rb-34" item from the reports
            // dictionary. This lookup uses GetInstance() without a date. DodajKreatory then
            // receives the value cast to Guid.
            if (TypSpr == System.DBNull.Value)
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34");
            //metoda szukająca w kreatorze funkcji wyliczeniowych dla sprawozdania i dla wiersza nieobecnych kodów
            DodajKreatory((System.Guid)TypSpr);
            // First Add, so this source lands at DDSL_PRZYCHODY_POZYCJE (0).
            DetailDataSourceList.Add(new DetailDataSource(new DBRb34a1(), _sprParameters));
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.TableName = "Rb-34_PrzychodyPozycje"; //dla walidacji noweJednostki
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_PRZYCHODY_POZYCJE);
            // ID may be null so a row can exist before _detailDataTable0_RowChanged gives it a new
            // GUID on Add.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34a1.ID].AllowDBNull = true;
            // New rows default spr_ID to this report's ID. That ties them to the report row
            // through the relation built in StworzRelacje.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34a1.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34a1.par_ID].AllowDBNull = true;
            // Paragraf holds the symbol derived from par_ID by the RowChanged handler, which
            // writes DBNull when par_ID is empty, so both columns accept nulls.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34a1.Paragraf].AllowDBNull = true;
            // Rows added without amounts start at 0 in P and W, so they enter the sums in
            // _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow as numbers.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34a1.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34a1.W].DefaultValue = 0;

            // spr_czesc is added here with "Rb-34a2". Later it is only reassigned, first to
            // "Rb-34b2" and then to "Rb-34c".
            _sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_czesc", "Rb-34a2"));
            DetailDataSourceList.Add(new DetailDataSource(new DBRb34a2(), _sprParameters, true));
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-34_PrzychodyPodsumowanie"; //dla walidacji noweJednostki
            // Kod, Symbol and Opis identify a fixed summary line and are locked. The recompute
            // methods and both importers find summary rows by Kod and Symbol, so changing them
            // would break those lookups.
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb34a2.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb34a2.W].DefaultValue = 0;
            //Ustawienie incj wndtości dla nowej wersji wiersza
            foreach (DataRow row in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
                if (System.Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    // Rows flagged Nowy = 1 that are still Unchanged get explicit zeros. Assigning
                    // to an Unchanged row moves it to Modified, so the zeros go out with the next
                    // save. The handlers are not attached yet, so no recompute runs here.
                    row[NameFactory.sb_Rb34a2.P] = 0;
                    row[NameFactory.sb_Rb34a2.W] = 0;
                }

            // Third source, DDSL_KOSZTY_POZYCJE (2), configured like the income positions.
            DetailDataSourceList.Add(new DetailDataSource(new DBRb34b1(), _sprParameters));
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.TableName = "Rb-34_KosztyPozycje"; //dla walidacji noweJednostki
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_KOSZTY_POZYCJE);
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.par_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.Paragraf].AllowDBNull = true;
            // fp_ID and FinPar are nullable here because _detailDataTable2_RowChanged writes
            // DBNull to FinPar whenever fp_ID is empty.
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.fp_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.FinPar].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.W].DefaultValue = 0;

            // Reassigned rather than added, because spr_czesc is already in the collection from
            // the income summary block.
            _sprParameters["spr_czesc"].Value = "Rb-34b2";
            DetailDataSourceList.Add(new DetailDataSource(new DBRb34b2(), _sprParameters, true));
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-34_KosztyPodsumowanie"; //dla walidacji noweJednostki
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb34b2.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb34b2.W].DefaultValue = 0;
            //Ustawienie incj wndtości dla nowej wersji wiersza
            foreach (DataRow row in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
                if (System.Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[NameFactory.sb_Rb34b2.P] = 0;
                    row[NameFactory.sb_Rb34b2.W] = 0;
                }

            // Last reassignment of spr_czesc. This source becomes DDSL_STAN (4).
            _sprParameters["spr_czesc"].Value = "Rb-34c";
            DetailDataSourceList.Add(new DetailDataSource(new DBRb34c(), _sprParameters, true));
            DetailDataSourceList[DDSL_STAN].DetailDataTable.TableName = "Rb-34_Stan"; //dla walidacji noweJednostki
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb34c.P].DefaultValue = 0;
            // The state table's second amount column is K, and AgrPodajListeKolumnAgregowanych and
            // the export use K for this table too.
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb34c.K].DefaultValue = 0;
            //Ustawienie incj wndtości dla nowej wersji wiersza
            foreach (DataRow row in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
                if (System.Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    // Same zeroing of new, unchanged rows as in the two summary tables, applied to
                    // P and K.
                    row[NameFactory.sb_Rb34c.P] = 0;
                    row[NameFactory.sb_Rb34c.K] = 0;
                }
            // Attached only after all five tables exist and the zeroing loops are done.
            // PodepnijZdarzeniaTabel indexes all five tables, and attaching earlier would also run
            // recomputes during setup.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Sets the unit, symbol, department and chapter fields, then saves this report with weak
        /// validation. Next it loads the report returned by _dzialajNaSprawozdaniu for this ID and
        /// the type in sp, sets its confirmation through the helper from SubSystemFactory, and
        /// saves that report with weak validation as well.
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(System.DateTime stanNa, System.Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            this.JstId = jst_ID;
            // SymbolID is the ID of item "500" in the dictionary that also feeds
            // RachunkiDochodowWlasnych, read for StanSlownikaNaDzien.
            this.SymbolID = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.rachunkiDochodowWlanych, "500").ID;
            // Department and chapter IDs come from the jst_dz_ID and jst_roz_ID columns of the
            // unit row. ImportujSprawozdanieDBF later casts them to Guid to filter the DBF rows.
            this.DzialID = drJednostka["jst_dz_ID"];
            this.RozdzialID = drJednostka["jst_roz_ID"];

            // WeakValidation is on only for this save and is reset right after ZapiszDane returns.
            WeakValidation = true;
            ZapiszDane();
            WeakValidation = false;

            //dziedziczenie potwierdzenia
            Sprawozdanie parentSPr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (System.Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
            SubSystemFactory.Concrete.MakeSprawozdanieHelper(parentSPr).UstawPotwierdzenie();

            //zapis sprawozdania rodzica
            parentSPr.WeakValidation = true;
            // Saved after UstawPotwierdzenie so the confirmation set through the helper is stored,
            // again with weak validation.
            parentSPr.ZapiszDane();
            parentSPr.WeakValidation = false;
        }

      /// <summary>
      /// Clears the report by deleting every income and cost position and zeroing the amounts of
      /// all summary and state rows. While handlers are attached, each deletion and assignment
      /// fires the row events. H, L190, N and S190 are recomputed along the way and end at zero,
      /// because the positions are gone and K150 and P150 are zeroed too.
      /// </summary>
      public override void WyzerujDaneSprawozdania()
        {

            // Runs backwards because Delete on a row in Added state removes it from Rows at once,
            // which would shift the indexes of a forward loop. Rows loaded from the database stay
            // in Rows as Deleted until saved.
            for (int i = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows[i].Delete();
            }
            // Summary rows are kept and only their P and W are zeroed, because they are fixed
            // lines identified by Kod and Symbol.
            foreach (DataRow row in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                row[NameFactory.sb_Rb34a2.P] = 0;
                row[NameFactory.sb_Rb34a2.W] = 0;

            }
            for (int i = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows[i].Delete();
            }
            foreach (DataRow row in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                row[NameFactory.sb_Rb34b2.P] = 0;
                row[NameFactory.sb_Rb34b2.W] = 0;
            }
            // State rows are zeroed in P and K. Their handler does no recompute, so these writes
            // can only start verification.
            foreach (DataRow row in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
            {
                row[NameFactory.sb_Rb34c.P] = 0;
                row[NameFactory.sb_Rb34c.K] = 0;
            }



        }

        /// <summary>
        /// Grouping columns used for aggregation, chosen by table index. Positions tables group by
        /// par_ID and fp_ID, and summary and state tables by sw_ID. An index outside 0 to 4 yields
        /// an empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList columns = new ArrayList();
            switch (tableIndex)
            {
                case DDSL_PRZYCHODY_POZYCJE:
                    columns.Add(NameFactory.sb_Rb34a1.par_ID);
                    columns.Add(NameFactory.sb_Rb34a1.fp_ID);
                    break;
                case DDSL_PRZYCHODY_PODSUMOWANIE:
                    columns.Add(NameFactory.sb_Rb34a2.sw_ID);
                    break;
                case DDSL_KOSZTY_POZYCJE:
                    columns.Add(NameFactory.sb_Rb34b1.par_ID);
                    columns.Add(NameFactory.sb_Rb34b1.fp_ID);
                    break;
                case DDSL_KOSZTY_PODSUMOWANIE:
                    columns.Add(NameFactory.sb_Rb34b2.sw_ID);
                    break;
                case DDSL_STAN:
                    columns.Add(NameFactory.sb_Rb34c.sw_ID);
                    break;
            }
            return columns;
        }

        /// <summary>
        /// Columns summed by aggregation for the table at tableIndex: P and W, or P and K for the
        /// state table. Any other index yields an empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList columns = new ArrayList();
            switch (tableIndex)
            {
                case DDSL_PRZYCHODY_POZYCJE:
                    columns.Add(NameFactory.sb_Rb34a1.P);
                    columns.Add(NameFactory.sb_Rb34a1.W);
                    break;
                case DDSL_PRZYCHODY_PODSUMOWANIE:
                    columns.Add(NameFactory.sb_Rb34a2.P);
                    columns.Add(NameFactory.sb_Rb34a2.W);
                    break;
                case DDSL_KOSZTY_POZYCJE:
                    columns.Add(NameFactory.sb_Rb34b1.P);
                    columns.Add(NameFactory.sb_Rb34b1.W);
                    break;
                case DDSL_KOSZTY_PODSUMOWANIE:
                    columns.Add(NameFactory.sb_Rb34b2.P);
                    columns.Add(NameFactory.sb_Rb34b2.W);
                    break;
                case DDSL_STAN:
                    columns.Add(NameFactory.sb_Rb34c.P);
                    columns.Add(NameFactory.sb_Rb34c.K);
                    break;
            }
            return columns;
        }

        /// <summary>
        /// Subscribes the handlers. Positions tables get RowChanged and RowDeleted, while the
        /// summary and state tables get RowChanged only. Each call adds another subscription, so
        /// calls must alternate with UsunZdarzeniaTabel, as the handlers do. Two calls in a row
        /// would subscribe each handler twice.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowChanged += _detailDataTable0_RowChanged;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowDeleted += _detailDataTable0_RowDeleted;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.RowChanged += _detailDataTable1_RowChanged;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowChanged += _detailDataTable2_RowChanged;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowDeleted += _detailDataTable2_RowDeleted;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.RowChanged += _detailDataTable3_RowChanged;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.RowChanged += _detailDataTable4_RowChanged;
        }

        /// <summary>
        /// Unsubscribes exactly what PodepnijZdarzeniaTabel subscribed. Each handler calls it
        /// first, so its own writes to these tables do not raise the events again and recurse.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowChanged -= _detailDataTable0_RowChanged;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowDeleted -= _detailDataTable0_RowDeleted;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.RowChanged -= _detailDataTable1_RowChanged;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowChanged -= _detailDataTable2_RowChanged;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.RowDeleted -= _detailDataTable2_RowDeleted;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.RowChanged -= _detailDataTable3_RowChanged;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.RowChanged -= _detailDataTable4_RowChanged;
        }

        /// <summary>
        /// Handles added or changed income positions. It applies defaults, gives new rows an ID,
        /// refreshes Paragraf and FinPar from par_ID and fp_ID, recomputes H and L190, and starts
        /// online verification when enabled. Other actions, such as Commit or Rollback, only detach
        /// and reattach the handlers.
        /// </summary>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb34a1.ID] = System.Guid.NewGuid();
                // Paragraf mirrors par_ID: a set par_ID gives the symbol from Klasyfikacja for
                // StanSlownikaNaDzien, and an empty one clears it. FinPar follows fp_ID the same
                // way below. These are the values exported as Paragraf and P4.
                if (e.Row[NameFactory.sb_Rb34a1.par_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb34a1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((System.Guid)e.Row[NameFactory.sb_Rb34a1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb34a1.Paragraf] = System.DBNull.Value;
                if (e.Row[NameFactory.sb_Rb34a1.fp_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb34a1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((System.Guid)e.Row[NameFactory.sb_Rb34a1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb34a1.FinPar] = System.DBNull.Value;
                // Both branches lead to a full recompute of H and L190 over all non-deleted
                // positions.
                if (e.Action == DataRowAction.Add)
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(e.Row);
                else
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);

                // Verification starts only when Weryfikator.WeryfikacjaOnline is set.
                if (Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            // Reattached on every path through the handler, restoring the subscriptions removed at
            // the top.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Recomputes the totals after an income position is deleted. The deleted row is skipped in
        /// the sum because its RowState is Deleted.
        /// </summary>
        private void _detailDataTable0_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Any added or changed income summary row triggers the recompute, because K150 feeds L190.
        /// Values typed directly into H or L190 are therefore replaced by the recomputed totals
        /// unless the document is read-only.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null); 
                if (Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Cost positions handler with the same ID, Paragraf and FinPar handling as
        /// _detailDataTable0_RowChanged, followed by a recompute of N and S190.
        /// </summary>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb34b1.ID] = System.Guid.NewGuid();
                if (e.Row[NameFactory.sb_Rb34b1.par_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb34b1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((System.Guid)e.Row[NameFactory.sb_Rb34b1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb34b1.Paragraf] = System.DBNull.Value;
                if (e.Row[NameFactory.sb_Rb34b1.fp_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb34b1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((System.Guid)e.Row[NameFactory.sb_Rb34b1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb34b1.FinPar] = System.DBNull.Value;
                if (e.Action == DataRowAction.Add)
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(e.Row);
                else
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);

                if (Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Recomputes N and S190 once a cost position has been deleted.
        /// </summary>
        private void _detailDataTable2_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Cost summary handler. A change to P150 flows into S190, and edits to N or S190 are
        /// overwritten by the recompute unless the document is read-only.
        /// </summary>
        private void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                if (Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// State rows have no computed lines, so a change only applies defaults and may start
        /// online verification.
        /// </summary>
        private void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                if (Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Recomputes the income summary. H gets the sums of P and W over all non-deleted
        /// positions, and L190 gets those sums plus the K/150 row. Example: positions with P 100
        /// and 50, a deleted row with P 30 and K/150 with P 20 give H.P = 150 and L190.P = 170. An
        /// H row with null Symbol and an L/190 row must exist, because [0] on an empty Select
        /// result throws IndexOutOfRangeException.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(DataRow dodanyWierszPozycjiPrzychodow)
        {
            // Read-only documents keep their stored totals, and no row is touched.
            if (this.DokumentReadOnly)
                return;

            decimal sumaP = 0, sumaW = 0;
            foreach (DataRow row in DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    sumaP += _convertToDecimal(row[NameFactory.sb_Rb34a1.P]);
                    sumaW += _convertToDecimal(row[NameFactory.sb_Rb34a1.W]);
                }
            }
            decimal sumaSekcjaK150_P = 0, sumaSekcjaK150_W = 0;
            // Every row matching K and 150 is added up, so a second K/150 line would also count in
            // L190.
            foreach (DataRow row in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (row[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "150")
                {
                    sumaSekcjaK150_P += _convertToDecimal(row[NameFactory.sb_Rb34a2.P]);
                    sumaSekcjaK150_W += _convertToDecimal(row[NameFactory.sb_Rb34a2.W]);
                }
            }
            // H is the row with Kod 'H' and no Symbol, and it receives the plain position sums.
            DataRow drH = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0} = 'H' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            drH[NameFactory.sb_Rb34a2.P] = sumaP;
            drH[NameFactory.sb_Rb34a2.W] = sumaW;

            DataRow drL190 = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0} = 'L' AND {1} = '190'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            drL190[NameFactory.sb_Rb34a2.P] =  sumaP + sumaSekcjaK150_P;
            drL190[NameFactory.sb_Rb34a2.W] =  sumaW + sumaSekcjaK150_W;
        }
        /// <summary>
        /// Cost side of the same calculation. N gets the position sums, and S190 gets those sums
        /// plus the P/150 row. Example: positions with W 40 and 60 and P/150 with W 5 give N.W =
        /// 100 and S190.W = 105. The N row with null Symbol and the S/190 row must exist for the
        /// [0] lookups.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(DataRow dodanyWierszPozycjiKosztow)
        {
            if (this.DokumentReadOnly)
                return;
            
            decimal sumaP = 0, sumaW = 0;
            foreach (DataRow row in DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    sumaP += _convertToDecimal(row[NameFactory.sb_Rb34b1.P]);
                    sumaW += _convertToDecimal(row[NameFactory.sb_Rb34b1.W]);
                }
            }
            decimal sumaSekcjaP150_P = 0, sumaSekcjaP150_W = 0;
            foreach (DataRow row in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (row[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "150")
                {
                    sumaSekcjaP150_P += _convertToDecimal(row[NameFactory.sb_Rb34b2.P]);
                    sumaSekcjaP150_W += _convertToDecimal(row[NameFactory.sb_Rb34b2.W]);
                }
            }
            DataRow drN = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0} = 'N' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            drN[NameFactory.sb_Rb34b2.P] = sumaP;
            drN[NameFactory.sb_Rb34b2.W] = sumaW;
           
            DataRow drS190 = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0} = 'S' AND {1} = '190'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            drS190[NameFactory.sb_Rb34b2.P] = sumaP + sumaSekcjaP150_P;
            drS190[NameFactory.sb_Rb34b2.W] = sumaW + sumaSekcjaP150_W;

        }
     
        /// <summary>
        /// Builds the report DataSet. The base setup runs first, then the report table and the five
        /// detail tables go into SprDataSet, and each detail table's spr_ID is related to the
        /// report ID. Adding a relation by two columns also creates constraints by default, so
        /// detail rows need a spr_ID present in the report table. The constructor's spr_ID default
        /// supplies one.
        /// </summary>
        protected override void StworzRelacje()
        {
            
            try
            {
                base.StworzRelacje();

                // A DataTable can belong to only one DataSet, so adding a table already held by
                // another DataSet throws ArgumentException.
                SprDataSet.Tables.Add(_sourceDataTable);
                foreach (DetailDataSource ddsl in DetailDataSourceList)
                    SprDataSet.Tables.Add(ddsl.DetailDataTable);

                // The relations pick tables by DDSL_ index and so depend on the constructor order.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34a1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb34a2.spr_ID]);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb34b1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb34b2.spr_ID]);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb34c.spr_ID]);

                
                
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes the report with the given ID from the database together with its five detail
        /// tables, then raises the static database-changed event. It hides the inherited Usun, so
        /// the call must go through Rb34 to pass the Rb-34 detail wrappers. The event is raised
        /// only after DBSprawozdanie.Usun returns.
        /// </summary>
        public static new void Usun(System.Guid id)
        {
            DomainObjectChangedEventArgs eventArgs = new DomainObjectChangedEventArgs();
            // The event carries a new Rb3x built from the ID, not an Rb34 instance.
            eventArgs.ModifiedObject = new Rb3x(id);
            eventArgs.ID = id;
            eventArgs.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBRb34a1 sb_rb34a1 = new DBRb34a1();
            DBRb34a2 sb_rb34a2 = new DBRb34a2();
            DBRb34b1 sb_rb34b1 = new DBRb34b1();
            DBRb34b2 sb_rb34b2 = new DBRb34b2();
            DBRb34c sb_rb34c = new DBRb34c();

            // The five wrappers correspond to the five detail tables of this report type.
            new DBSprawozdanie().Usun(id, new Velletec.Library.DbWrapper.AbstractMSSQLWrapper[] { sb_rb34a1, sb_rb34a2, sb_rb34b1, sb_rb34b2, sb_rb34c });
            Sprawozdanie.OnDatabaseChangedStatic(eventArgs);
        }

        /// <summary>
        /// Accepts any file name whose first character, upper-cased, is M, and throws
        /// ExceptionBlednaNazwaPlikuDBF otherwise. An empty name makes fn[0] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public override void SprawdzNazwePlikuDBF(string fn, string dir)
        {
            if (fn[0].ToString().ToUpper() != "M")
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-34 powinien rozpoczynać się literą 'M'.");
        }

        /// <summary>
        /// Requires the PAR, R1 and R4 columns. Each check overwrites lF, so only the last missing
        /// column is named: with PAR and R4 both missing, the message mentions R4 only.
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, string filename, string dir)
        {
            string lF = string.Empty;

            if (dt.Columns.Contains("PAR") == false) lF = "PAR";
            if (dt.Columns.Contains("R1") == false) lF = "R1";
            if (dt.Columns.Contains("R4") == false) lF = "R4";

            if (lF != string.Empty)
            {
                lF = "Plik nie posiada pola " + lF + ".";
                throw new ExceptionBlednaStrukturaPlikuDBF(lF);
            }
        }

        /// <summary>
        /// Imports DBF rows for this report's department and chapter, dispatched by KOD. G adds an
        /// income position and M a cost position. H, K/150 and L/190 add to income summary lines,
        /// and N, P/150 and S/190 to cost summary lines. W with PAR 020, 040, 021 or 022 adds to
        /// the state table. R1 goes to P, and R4 goes to W, or to K in the state table.
        /// </summary>
        public override void ImportujSprawozdanieDBF(DataTable dt, string filename, string dir)
        {
            DataView dv = new DataView(dt);

            // Matches DZIAL and ROZDZIAL as text against the symbols of DzialID and RozdzialID.
            // Both must hold Guids for the casts, and UzupelnijDaneSprawozdania sets them from the
            // unit row.
            dv.RowFilter = "DZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolDzialu((System.Guid)DzialID) +
                           "' AND ROZDZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((System.Guid)RozdzialID) + "'";

            // A non-empty file with no rows for this chapter gives a warning and stops the import.
            // An empty file passes this check and imports nothing.
            if (dt.Rows.Count > 0 && dv.Count <= 0)
            {
                string str = "We wskazanym pliku nie ma danych dla rozdziału " + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((System.Guid)RozdzialID) + ".";
                onDomainDialog(str, DomainDialog.MessageType.warning);
                return;
            }

            DataTable _dataTablePrzychodyPozycje = this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;

            // The progress maximum is dv.Count, the number of filtered rows.
            AbstractDomainClass.onProgressStart("Import pozycji sprawozdania", dv.Count, true);

            int rowCount = 0;
            // PowtarzajKlasyfikacje is saved, switched off for the loop and restored after it.
            bool lTmpPowtarzajKlasyfikacje = this.PowtarzajKlasyfikacje;
            this.PowtarzajKlasyfikacje = lTmpPowtarzajKlasyfikacje;
            PowtarzajKlasyfikacje = false;
            foreach (DataRowView row in dv)
            {
                // A fresh income row is created for every file row but added to the table only
                // when KOD is G.
                DataRow dataRow = _dataTablePrzychodyPozycje.NewRow();
                //dla wiersza G, czyli sumy przychodow
                if (row["KOD"].ToString() == "G")
                {
                    //---ustawienie dla pozycji paragraf
                    if (row["PAR"].ToString().Length >= 3)
                    {
                        _dataTablePrzychodyPozycje = this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                        // The first three characters of PAR are looked up as an income paragraph.
                        // For PAR "ABCD", the paragraph symbol is "ABC" and the financing symbol
                        // below is "D". A null lookup result stores DBNull in par_ID.
                        object lObj = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(row["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.dochodowy);
                        if (lObj == null)
                            dataRow[NameFactory.sb_Rb34a1.par_ID] = DBNull.Value;
                        else
                            dataRow[NameFactory.sb_Rb34a1.par_ID] = lObj;
                    }
                    //--ustawienie danych dla pozycji finansowanie
                    if (row["PAR"].ToString().Length >= 4)
                    {
                        _dataTablePrzychodyPozycje = this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                        // The fourth character of PAR is looked up as an income financing symbol,
                        // and a null result stores DBNull in fp_ID.
                        object lObj = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(row["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (lObj == null)
                            lObj = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(row["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (lObj == null)
                            dataRow[NameFactory.sb_Rb34a1.fp_ID] = DBNull.Value;
                        else
                            dataRow[NameFactory.sb_Rb34a1.fp_ID] = lObj;
                    }
                    dataRow[NameFactory.sb_Rb34a1.P] = _convertToDecimal(row["R1"]);
                    dataRow[NameFactory.sb_Rb34a1.W] = _convertToDecimal(row["R4"]);
                    // Adding the row fires _detailDataTable0_RowChanged while handlers are
                    // attached. That sets ID, Paragraf and FinPar and recomputes H and L190.
                    _dataTablePrzychodyPozycje.Rows.Add(dataRow);

                    // This post-increment plus the pre-increment at the end of the loop advance
                    // the counter twice for a G row. A first row with G reports 0 and then 2,
                    // leaving rowCount at 2.
                    AbstractDomainClass.onProgressChanged(rowCount++);  //DOMAIN Dialogi
                }
                DataTable _dataTablePrzychodyPodsumowanie = this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable;
                //Podsumownaie sekcji przychodow-----H
                DataRow drPodsumRow;
                if (row["KOD"].ToString() == "H")
                {
                    // Summary rows are found by the literal column names sw_Kod and sw_Symbol, and
                    // file values are added to what the row already holds. While handlers are
                    // attached, each assignment fires _detailDataTable1_RowChanged. Its recompute
                    // overwrites H and L190 from the positions unless the document is read-only,
                    // while K/150 keeps the accumulated value and feeds L190.
                    drPodsumRow = _dataTablePrzychodyPodsumowanie.Select("sw_Kod = 'H' and sw_Symbol is NULL ")[0];
                    drPodsumRow[NameFactory.sb_Rb34a2.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34a2.P]) + _convertToDecimal(row["R1"]);
                    drPodsumRow[NameFactory.sb_Rb34a2.W] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34a2.W]) + _convertToDecimal(row["R4"]);
                }
                //Podsumownaie sekcji przychodow----K150
                if (row["KOD"].ToString() == "K" && row["PAR"].ToString() == "150")
                {
                    // PAR must equal "150" exactly, and the K/150 line must exist or [0] throws.
                    drPodsumRow = _dataTablePrzychodyPodsumowanie.Select("sw_Kod = 'K' and sw_Symbol = '150'")[0];
                    drPodsumRow[NameFactory.sb_Rb34a2.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34a2.P]) + _convertToDecimal(row["R1"]);
                    drPodsumRow[NameFactory.sb_Rb34a2.W] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34a2.W]) + _convertToDecimal(row["R4"]);
                }
                //Podsumownaie sekcji przychodow------L190
                if (row["KOD"].ToString() == "L" && row["PAR"].ToString() == "190")
                {
                    drPodsumRow = _dataTablePrzychodyPodsumowanie.Select("sw_Kod = 'L' and sw_Symbol = '190'")[0];
                    drPodsumRow[NameFactory.sb_Rb34a2.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34a2.P]) + _convertToDecimal(row["R1"]);
                    drPodsumRow[NameFactory.sb_Rb34a2.W] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34a2.W]) + _convertToDecimal(row["R4"]);
                }

                //----dla wiersza M
                DataTable _dataTableKosztyPozycje = this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;

                // A fresh cost row, added to the table only when KOD is M.
                dataRow = _dataTableKosztyPozycje.NewRow();
                //dla wiersza M, czyli sumy kosztow
                if (row["KOD"].ToString() == "M")
                {
                    //---ustawienie dla pozycji paragraf
                    if (row["PAR"].ToString().Length >= 3)
                    {
                        _dataTableKosztyPozycje = this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                        // Same split of PAR as for G rows, looked up as an expense paragraph and
                        // expense financing.
                        object lObj = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(row["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.wydatkowy);
                        if (lObj == null)
                            dataRow[NameFactory.sb_Rb34b1.par_ID] = DBNull.Value;
                        else
                            dataRow[NameFactory.sb_Rb34b1.par_ID] = lObj;
                    }
                    //--ustawienie danych dla pozycji finansowanie
                    if (row["PAR"].ToString().Length >= 4)
                    {
                        _dataTableKosztyPozycje = this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                        object lObj = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(row["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (lObj == null)
                            lObj = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(row["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (lObj == null)
                            dataRow[NameFactory.sb_Rb34b1.fp_ID] = DBNull.Value;
                        else
                            dataRow[NameFactory.sb_Rb34b1.fp_ID] = lObj;
                    }
                    dataRow[NameFactory.sb_Rb34b1.P] = _convertToDecimal(row["R1"]);
                    dataRow[NameFactory.sb_Rb34b1.W] = _convertToDecimal(row["R4"]);
                    // Adding fires _detailDataTable2_RowChanged, which sets ID and symbols and
                    // recomputes N and S190.
                    _dataTableKosztyPozycje.Rows.Add(dataRow);

                   
                    AbstractDomainClass.onProgressChanged(rowCount++);  //DOMAIN Dialogi

                }
                DataTable _dataTableKosztyPodsumowanie = this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable;
                //Podsumownaie sekcji Koszty-----N
                if (row["KOD"].ToString() == "N")
                {
                    // Cost summary lines accumulate the same way. N and S190 are then overwritten
                    // by the recompute in _detailDataTable3_RowChanged, while P/150 keeps its
                    // imported sum.
                    drPodsumRow = _dataTableKosztyPodsumowanie.Select("sw_Kod = 'N' and sw_Symbol is NULL ")[0];
                    drPodsumRow[NameFactory.sb_Rb34b2.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34b2.P]) + _convertToDecimal(row["R1"]);
                    drPodsumRow[NameFactory.sb_Rb34b2.W] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34b2.W]) + _convertToDecimal(row["R4"]);
                }

                //Podsumownaie sekcji Koszty ----P150
                if (row["KOD"].ToString() == "P" && row["PAR"].ToString() == "150")
                {
                    drPodsumRow = _dataTableKosztyPodsumowanie.Select("sw_Kod = 'P' and sw_Symbol = '150'")[0];
                    drPodsumRow[NameFactory.sb_Rb34b2.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34b2.P]) + _convertToDecimal(row["R1"]);
                    drPodsumRow[NameFactory.sb_Rb34b2.W] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34b2.W]) + _convertToDecimal(row["R4"]);
                }
                //Podsumownaie sekcji Koszty------S190
                if (row["KOD"].ToString() == "S" && row["PAR"].ToString() == "190")
                {
                    drPodsumRow = _dataTableKosztyPodsumowanie.Select("sw_Kod = 'S' and sw_Symbol = '190'")[0];
                    drPodsumRow[NameFactory.sb_Rb34b2.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34b2.P]) + _convertToDecimal(row["R1"]);
                    drPodsumRow[NameFactory.sb_Rb34b2.W] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34b2.W]) + _convertToDecimal(row["R4"]);
                }
                //---stan
                DataTable _dataTableStan = this.DetailDataSourceList[DDSL_STAN].DetailDataTable;
                //sekcja I_samodzielne (WYDATKI)
                if (row["KOD"].ToString() == "W")
                {
                    // Each of the four PAR values goes to the W row with the same Symbol, adding
                    // R1 to P and R4 to K. Other PAR values under W are ignored.
                    if (row["PAR"].ToString() == "020")
                    {
                        drPodsumRow = _dataTableStan.Select("sw_Kod = 'W' and sw_Symbol = '020'")[0];
                        drPodsumRow[NameFactory.sb_Rb34c.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.P]) + _convertToDecimal(row["R1"]);
                        drPodsumRow[NameFactory.sb_Rb34c.K] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.K]) + _convertToDecimal(row["R4"]);
                    }
                    if (row["PAR"].ToString() == "040")
                    {
                        drPodsumRow = _dataTableStan.Select("sw_Kod = 'W' and sw_Symbol = '040'")[0];
                        drPodsumRow[NameFactory.sb_Rb34c.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.P]) + _convertToDecimal(row["R1"]);
                        drPodsumRow[NameFactory.sb_Rb34c.K] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.K]) + _convertToDecimal(row["R4"]);
                    }
                    if (row["PAR"].ToString() == "021")
                    {
                        drPodsumRow = _dataTableStan.Select("sw_Kod = 'W' and sw_Symbol = '021'")[0];
                        drPodsumRow[NameFactory.sb_Rb34c.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.P]) + _convertToDecimal(row["R1"]);
                        drPodsumRow[NameFactory.sb_Rb34c.K] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.K]) + _convertToDecimal(row["R4"]);
                    }
                    if (row["PAR"].ToString() == "022")
                    {
                        drPodsumRow = _dataTableStan.Select("sw_Kod = 'W' and sw_Symbol = '022'")[0];
                        drPodsumRow[NameFactory.sb_Rb34c.P] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.P]) + _convertToDecimal(row["R1"]);
                        drPodsumRow[NameFactory.sb_Rb34c.K] = _convertToDecimal(drPodsumRow[NameFactory.sb_Rb34c.K]) + _convertToDecimal(row["R4"]);
                    }
                }
                // Called for every file row after dispatch, and G and M rows have already reported
                // once above.
                AbstractDomainClass.onProgressChanged(++rowCount);  //DOMAIN Dialogi
            }
            PowtarzajKlasyfikacje = lTmpPowtarzajKlasyfikacje;
            // Progress stops only after the flag has been restored.
            AbstractDomainClass.onProgressStop();  //DOMAIN Dialogi
        }

        /// <summary>
        /// Writes the Rb-34 element: the signature ID, the header, then one element per non-empty
        /// table. Every position row is written. Summary and state rows are written only when
        /// ObjectIsDecimalAndNotZero accepts an amount or ObjectIsStringAndNotEmpty accepts the
        /// comment, so all-zero lines are left out. Element names match those read by
        /// ImportXMLSprawozdania.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-34");
            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);


            #region przychody-pozycje

            // The PrzychodyPozycje element is omitted entirely when the table has no rows.
            if (DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPozycje");
                foreach (DataRow row in DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34a1.Paragraf], "Paragraf", true);
                    // FinPar is written under the name P4, which the XML importer reads back into
                    // fp_ID.
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34a1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34a1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34a1.W], "W");
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34a1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();

            }
            #endregion
            #region przychody-podsumowanie
            if (DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPodsumowanie");
                foreach (DataRow row in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    // Summary rows are fixed lines, so only those with a nonzero amount or a
                    // comment are exported. Kod and Symbol let the importer find the same line
                    // again.
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_Rb34a2.P])
                        || ObjectIsDecimalAndNotZero(row[NameFactory.sb_Rb34a2.W])
                        || ObjectIsStringAndNotEmpty(row[NameFactory.sb_Rb34a2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34a2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34a2.W], "W");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34a2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            #endregion
            #region koszty-pozycje
            if (DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPozycje");
                foreach (DataRow row in DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34b1.Paragraf], "Paragraf", true);
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34b1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34b1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34b1.W], "W");
                    EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34b1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            #endregion
            #region koszty-podsumowanie
           
            if (DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPodsumowanie");
                foreach (DataRow row in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_Rb34b2.P])
                        || ObjectIsDecimalAndNotZero(row[NameFactory.sb_Rb34b2.W])
                        || ObjectIsStringAndNotEmpty(row[NameFactory.sb_Rb34b2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34b2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34b2.W], "W");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34b2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            #endregion
            #region stan
           
            if (DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Stan");
                foreach (DataRow row in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
                {
                   
                    // State rows are filtered on P, K and the comment, and written with K in place
                    // of W.
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_Rb34c.P]) || ObjectIsDecimalAndNotZero(row[NameFactory.sb_Rb34c.K]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_Rb34c.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34c.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_Rb34c.K], "K");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_Rb34c.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            #endregion
            // Closes the Rb-34 element, and the same writer is returned to the caller.
            xml.WriteEndElement();

           

            return xml;
        }

        #region ImportXMLSprawozdania
        /// <summary>
        /// Imports XML in the layout written by EksportXMLKonkretnegoSprawozdania. Position
        /// sections add new rows, while summary and state sections only update existing lines found
        /// by Kod and Symbol. Any exception is logged and replaced by ImportXMLException.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            try
            {
                #region przychody-pozycje
                // A missing section is skipped without a log entry.
                if (xml["PrzychodyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody pozycje.");

                    foreach (XmlNode node in xml["PrzychodyPozycje"].ChildNodes)
                    {
                        // Nodes without children are skipped.
                        if (node.FirstChild != null)
                        {
                            // With extended reporting, node["Paragraf"] and node["P4"] are read
                            // for the log. If either element is absent, the indexer returns null
                            // and the resulting exception ends the import through the catch below.
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Paragraf"].InnerText, node["P4"].InnerText));

                            DataRow dataRow = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode childNode in node.ChildNodes)
                                if (childNode.FirstChild != null)
                                {
                                    switch (childNode.Name)
                                    {
                                        case "Paragraf":
                                            // The symbol is tried first as TypParagrafu.dochodowy,
                                            // then as TypParagrafu.przychodowy.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy) != null)
                                                dataRow[NameFactory.sb_Rb34a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy);
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy) != null)
                                                dataRow[NameFactory.sb_Rb34a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy);
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol paragrafu {0}.", childNode.FirstChild.Value));
                                                // continue moves to the next child element, not the
                                                // next node, so the row is still added without
                                                // par_ID. The same holds for an unknown P4 below.
                                                continue;
                                            }
                                            break;

                                        case "P4":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow) != null)
                                                dataRow[NameFactory.sb_Rb34a1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow);
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", childNode.FirstChild.Value));
                                                continue;
                                            }
                                            break;

                                        case "P":
                                            // XmlConvert.ToDecimal parses culture-independently
                                            // with a dot as separator. An unparsable value throws
                                            // and aborts the import through the catch.
                                            dataRow[NameFactory.sb_Rb34a1.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;

                                        case "W":
                                            dataRow[NameFactory.sb_Rb34a1.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;

                                        case "Uwagi":
                                            if (childNode.HasChildNodes)
                                                dataRow[NameFactory.sb_Rb34a1.UwagaJST] = childNode.FirstChild.Value.ToString();
                                            break;
                                    }
                                }
                            // Adding fires _detailDataTable0_RowChanged while handlers are
                            // attached, which assigns ID, Paragraf and FinPar and recomputes H and
                            // L190.
                            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Add(dataRow);

                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Paragraf"].InnerText, node["P4"].InnerText));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja przychody pozycje zaimportowana.");
                }
                #endregion
                #region przychody-podsumowanie
                // Summary lines are updated in place, so the row count of this table never changes
                // here.
                if (xml["PrzychodyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody podsumowanie.");

                    foreach (XmlNode node in xml["PrzychodyPodsumowanie"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            DataRow selectedRow;
                            // An empty Symbol selects the line whose Symbol is null, such as H.
                            // Otherwise both Kod and Symbol must match.
                            if (node["Symbol"].InnerText != String.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                // Single quotes are doubled so the values stay valid string
                                // literals inside the Select filter.
                                selectedRow = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value.Replace("'", "''"), NameFactory.ad_SprawozdanieWiersz.Symbol, node["Symbol"].FirstChild.Value.Replace("'", "''"))).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", node["Kod"].FirstChild.Value));
                                selectedRow = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value.Replace("'", "''"), NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }
                            // A line that does not exist is logged as an error and skipped, and no
                            // summary row is created.
                            if (selectedRow != null)
                            {
                                foreach (XmlNode childNode in node.ChildNodes)
                                    if (childNode.FirstChild != null)
                                    {
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                // Each assignment fires _detailDataTable1_RowChanged
                                                // while handlers are attached. Imported H and L190
                                                // values are replaced by recomputed totals unless
                                                // the document is read-only, while K/150 keeps its
                                                // imported value.
                                                selectedRow[NameFactory.sb_Rb34a2.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;

                                            case "W":
                                                selectedRow[NameFactory.sb_Rb34a2.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;

                                            case "Uwagi":
                                                if (childNode.HasChildNodes)
                                                    selectedRow[NameFactory.sb_Rb34a2.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                        }
                                    }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (node["Symbol"].InnerText != String.Empty)
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", node["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (node["Symbol"].InnerText != String.Empty)
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", node["Kod"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja przychody podsumowanie zaimportowana.");
                }
                #endregion
                #region koszty-pozycje
                // Cost positions are handled like income positions, with paragraphs tried as
                // TypParagrafu.wydatkowy then rozchodowy, and financing looked up as
                // Finansowanie.wydatkow.
                if (xml["KosztyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty pozycje.");

                    foreach (XmlNode node in xml["KosztyPozycje"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Paragraf"].InnerText, node["P4"].InnerText));

                            DataRow dataRow = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode childNode in node.ChildNodes)
                                if (childNode.FirstChild != null)
                                {
                                    switch (childNode.Name)
                                    {

                                        case "Paragraf":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy) != null)
                                                dataRow[NameFactory.sb_Rb34b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy);
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                                dataRow[NameFactory.sb_Rb34b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(childNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy);
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol paragrafu {0}.", childNode.FirstChild.Value));
                                                continue;
                                            }
                                            break;

                                        case "P4":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow) != null)
                                                dataRow[NameFactory.sb_Rb34b1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(childNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow);
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", childNode.FirstChild.Value));
                                                continue;
                                            }
                                            break;

                                        case "P":
                                            dataRow[NameFactory.sb_Rb34b1.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;

                                        case "W":
                                            dataRow[NameFactory.sb_Rb34b1.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                            break;

                                        case "Uwagi":
                                            if (childNode.HasChildNodes)
                                                dataRow[NameFactory.sb_Rb34b1.UwagaJST] = childNode.FirstChild.Value.ToString();
                                            break;
                                    }
                                }
                            // Adding fires _detailDataTable2_RowChanged, which sets ID, Paragraf
                            // and FinPar and recomputes N and S190.
                            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Add(dataRow);

                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Paragraf"].InnerText, node["P4"].InnerText));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty pozycje zaimportowana.");
                }
                #endregion
                #region koszty-podsumowanie
                // Cost summary lines are matched and updated like the income summary. N and S190
                // end up recomputed, and the imported P/150 feeds S190.
                if (xml["KosztyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty podsumowanie.");

                    foreach (XmlNode node in xml["KosztyPodsumowanie"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            DataRow selectedRow;
                            if (node["Symbol"].InnerText != String.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                selectedRow = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value.Replace("'", "''"), NameFactory.ad_SprawozdanieWiersz.Symbol, node["Symbol"].FirstChild.Value.Replace("'", "''"))).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", node["Kod"].FirstChild.Value));
                                selectedRow = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(String.Format("{0}='{1}' AND {2} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value.Replace("'", "''"), NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }
                            if (selectedRow != null)
                            {
                                foreach (XmlNode childNode in node.ChildNodes)
                                    if (childNode.FirstChild != null)
                                    {
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                selectedRow[NameFactory.sb_Rb34b2.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;

                                            case "W":
                                                selectedRow[NameFactory.sb_Rb34b2.W] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;

                                            case "Uwagi":
                                                if (childNode.HasChildNodes)
                                                    selectedRow[NameFactory.sb_Rb34b2.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                        }
                                    }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (node["Symbol"].InnerText != String.Empty)
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", node["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (node["Symbol"].InnerText != String.Empty)
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", node["Kod"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty podsumowanie zaimportowana.");
                }
                #endregion
                #region stan
                if (xml["Stan"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji stan.");

                    foreach (XmlNode node in xml["Stan"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                            // State lines are matched strictly by Kod and Symbol, with no branch
                            // for a null Symbol. An empty or missing Symbol element leaves nothing
                            // to read here, and the exception ends the import through the catch.
                            DataRow selectedRow = DetailDataSourceList[DDSL_STAN].DetailDataTable.Select(String.Format("{0}='{1}' AND {2}='{3}'", NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value.Replace("'", "''"), NameFactory.ad_SprawozdanieWiersz.Symbol, node["Symbol"].FirstChild.Value.Replace("'", "''"))).FirstOrDefault();
                            if (selectedRow != null)
                            {
                                foreach (XmlNode childNode in node.ChildNodes)
                                    if (childNode.FirstChild != null)
                                    {
                                        switch (childNode.Name)
                                        {
                                            case "P":
                                                selectedRow[NameFactory.sb_Rb34c.P] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;

                                            // K is the second amount of state rows, matching the
                                            // export.
                                            case "K":
                                                selectedRow[NameFactory.sb_Rb34c.K] = XmlConvert.ToDecimal(childNode.FirstChild.Value);
                                                break;

                                            case "Uwagi":
                                                if (childNode.HasChildNodes)
                                                    selectedRow[NameFactory.sb_Rb34c.UwagaJST] = childNode.FirstChild.Value.ToString();
                                                break;
                                        }
                                    }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                            }
                            else
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja stan zaimportowana.");
                }
                #endregion
            }
            catch (Exception Exception)
            {
                // Only the original message reaches the log, and the thrown ImportXMLException
                // carries a fixed text. Rows imported before the failure stay in the tables,
                // because nothing here removes them.
                logger.LogEvent(LogEventType.error, String.Format("Wystąpił problem w trakcie importu sprawozdania. ({0})", Exception.Message));
                throw new ImportXMLException("Wystąpił problem w trakcie importu sprawozdania.");
            }
        }
        #endregion
    }
}
