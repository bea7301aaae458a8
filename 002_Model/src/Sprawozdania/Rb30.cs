/*
 * Models the Rb-30 report as seven detail tables tied to one report header row. Two of them are
 * editable position lists, one for revenues and one for costs. The other five hold fixed rows that
 * are identified by Kod and Symbol. The constructor loads each table through its own DB wrapper,
 * sets column defaults, zeroes untouched new rows and then attaches the row-event handlers. After
 * that, edits to most tables recompute derived summary cells. Each handler detaches every handler
 * while it writes and reattaches them at the end, so its own writes do not re-enter. Data comes in
 * through DBF import, XML import or direct edits and leaves through XML export, and all of these
 * address the tables by the DDSL_ indices.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Model.Administracja;
using DBWrapper.Sprawozdania;
using Model.Common;
using System.Xml;
using DBWrapper;

namespace Model.Sprawozdania
{
    /// <summary>
	/// W kolejnosci wyliczenia: [DS]Przychociw.pozycje, [DS]Przychociw.podsumowanie, [DS]Kosztyop.pozycje, [DS]Kosztyop.podsumowanie, [DS]Stan, [DS]Finansowanie, [DS]Rozliczenie
	/// </summary>
	public class Rb30 :  Rb3x
	{
        /// <summary>
        /// Id pod którym kolejna podreferencja [DetailDataSourceList] znajduje sie w kolekcji [DetailDataSourceList]
        /// </summary>
        public const int DDSL_PRZYCHODY_POZYCJE = 0;
        /// <summary>
        /// The DDSL_ values are positions in DetailDataSourceList and follow the order of the Add
        /// calls in the constructor. The switch cases in the Agr methods and the numbered handler
        /// names use the same positions, so reordering the constructor shifts all of them at once.
        /// </summary>
        public const int DDSL_PRZYCHODY_PODSUMOWANIE = 1;
        public const int DDSL_KOSZTY_POZYCJE = 2;
        public const int DDSL_KOSZTY_PODSUMOWANIE = 3;
        public const int DDSL_STAN = 4;
        public const int DDSL_FINANSOWANIE = 5;
        public const int DDSL_ROZLICZENIE = 6;

        /// <summary>
        /// These tags are attached under extended-property key "1" to the two position tables only.
        /// The fixed-row tables get no such tag.
        /// </summary>
        public const string KCSP_DDSL_PRZYCHODY_POZYCJE = "Rb-30pp";
        public const string KCSP_DDSL_KOSZTY_POZYCJE = "Rb-30pk";

        #region Pola
        /// <summary>
        /// Kolekcja zakladow budzetowych
        /// </summary>
        private DataView _zakladyBudzetowe;
        #endregion
        

        /// <summary>
        /// The GUID is looked up on every read, not cached. It is the dictionary entry "rb30" in
        /// the obiektyPodlegajaceWeryfikacji dictionary, as of StanSlownikaNaDzien.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb30");
            }
        }


        #region Zmienne
        /// <summary>
        /// Returns the view that the constructor stored in _zakladyBudzetowe. In the code shown,
        /// nothing assigns the field after construction.
        /// </summary>
        public DataView ZakladyBudzetowe
		{
			get
			{
				return _zakladyBudzetowe;
			}
		}
		#endregion


		#region Konstruktory/destruktor
		/// <summary>
		/// A new random GUID becomes the report ID. The main constructor later writes it as the
		/// default spr_ID of both position tables.
		/// </summary>
		public Rb30() : this(Guid.NewGuid()) { }

        /// <summary>
        /// Chains to the main constructor with a fresh, default SprawozdanieParameters.
        /// </summary>
        public Rb30(Guid id) : this(id, new SprawozdanieParameters()) { }

        public Rb30(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
		{
			// Taken once, as of StanSlownikaNaDzien. It is kept in _zakladyBudzetowe for the
			// ZakladyBudzetowe property.
			_zakladyBudzetowe = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.zakladyBudzetowe);

			// spr_typ goes into the shared _sprParameters list, which is handed to every
			// DetailDataSource created below. It keeps the value "Rb-30" for all seven tables.
			_sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_typ", "Rb-30"));

		    // A report that has no type yet gets the GUID of the "Rb-30" entry from the
		    // sprawozdania dictionary. This lookup calls GetInstance() with no dictionary date.
		    if (TypSpr == DBNull.Value)
		    {
		        TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30");
		    }

		    // The cast needs TypSpr to hold a Guid at this point. The branch above sees to that
		    // when TypSpr was DBNull.
		    DodajKreatory((Guid) TypSpr);

			// Revenue positions use the two-argument DetailDataSource form and are created before
			// spr_czesc enters the parameter list. The fixed-row tables below pass true as a third
			// argument.
			DetailDataSourceList.Add(new DetailDataSource(new DBRb30a1(),  _sprParameters));
			DetailDataSourceList[0].DetailDataTable.TableName = "Rb-30_PrzychodyPozycje";
			DetailDataSourceList[0].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_PRZYCHODY_POZYCJE);
			// ID, par_ID and Paragraf accept null so that a row can be added before it has a key
			// or a classification. The RowChanged handler then assigns a new ID on Add and derives
			// Paragraf from par_ID.
			DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30a1.ID].AllowDBNull = true;
			// The default spr_ID ties every new position row to this report. It matches the
			// header-to-detail relation that StworzRelacje builds on spr_ID.
			DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30a1.spr_ID].DefaultValue = this.ID;
			DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30a1.par_ID].AllowDBNull = true;
			DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30a1.Paragraf].AllowDBNull = true;
			// New revenue position rows start with 0 in P and N. This table's W column gets no
			// default here.
			DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30a1.P].DefaultValue = 0;
			DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30a1.N].DefaultValue = 0;

			// spr_czesc is added once here. Afterwards only its Value is changed before each
			// following source is built, so each fixed-row source is created while the list holds
			// its own part code: Rb-30a2, Rb-30b2, Rb-30c, Rb-30d1 and Rb-30d2.
			_sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_czesc", "Rb-30a2"));
			DetailDataSourceList.Add(new DetailDataSource(new DBRb30a2(),  _sprParameters, true));
			DetailDataSourceList[1].DetailDataTable.TableName = "Rb-30_PrzychodyPodsumowanie";
			// Kod, Symbol and Opis label the fixed rows. Keeping them read-only means the
			// Kod/Symbol lookups in the recalculation, in the DBF import and in the XML import
			// keep finding the same rows.
			DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
			DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
			DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
			DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb30a2.P].DefaultValue = 0;
			DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb30a2.W].DefaultValue = 0;
			DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb30a2.N].DefaultValue = 0;

            // A row flagged Nowy = 1 that is still Unchanged gets P, W and N set to 0. Assigning
            // any value moves a DataRow from Unchanged to Modified, so these rows count as changed
            // afterwards. The handlers are not attached yet, so these writes start no
            // recalculation.
            foreach (DataRow r in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_Rb30a2.P] = 0;
                    r[NameFactory.sb_Rb30a2.W] = 0;
                    r[NameFactory.sb_Rb30a2.N] = 0;
                }
            }


			// Cost positions follow the revenue positions. Here fp_ID and FinPar may also be null,
			// and Z takes the place of N as the third amount.
			DetailDataSourceList.Add(new DetailDataSource(new DBRb30b1(),  _sprParameters));
			DetailDataSourceList[2].DetailDataTable.TableName = "Rb-30_KosztyPozycje";
			DetailDataSourceList[2].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_KOSZTY_POZYCJE);
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.ID].AllowDBNull = true;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.spr_ID].DefaultValue = this.ID;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.par_ID].AllowDBNull = true;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.Paragraf].AllowDBNull = true;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.fp_ID].AllowDBNull = true;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.FinPar].AllowDBNull = true;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.P].DefaultValue = 0;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.W].DefaultValue = 0;
			DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.Z].DefaultValue = 0;
			
			// From here on the same spr_czesc entry is reused, and only its Value is switched
			// before each source is created.
			_sprParameters["spr_czesc"].Value = "Rb-30b2";
			DetailDataSourceList.Add(new DetailDataSource(new DBRb30b2(),  _sprParameters, true));
			DetailDataSourceList[3].DetailDataTable.TableName = "Rb-30_KosztyPodsumowanie";
			DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
			DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
			DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
			DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb30b2.P].DefaultValue = 0;
			DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb30b2.W].DefaultValue = 0;
			DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb30b2.Z].DefaultValue = 0;

            // Applies the same reset to the cost summary rows, over P, W and Z, for rows still
            // flagged Nowy and Unchanged.
            foreach (DataRow r in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_Rb30b2.P] = 0;
                    r[NameFactory.sb_Rb30b2.W] = 0;
                    r[NameFactory.sb_Rb30b2.Z] = 0;
                }
            }
			
			// The Stan table has two amount columns, P and K. Its W/070 row is derived by
			// _przeliczPolaWyliczenioweDlaStanu.
			_sprParameters["spr_czesc"].Value = "Rb-30c";
			DetailDataSourceList.Add(new DetailDataSource(new DBRb30c(),  _sprParameters, true));
			DetailDataSourceList[4].DetailDataTable.TableName = "Rb-30_Stan";
			DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
			DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
			DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
			DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_Rb30c.P].DefaultValue = 0;
			DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_Rb30c.K].DefaultValue = 0;

            // Applies the same Nowy reset to Stan, clearing P and K.
            foreach (DataRow r in DetailDataSourceList[4].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_Rb30c.P] = 0;
                    r[NameFactory.sb_Rb30c.K] = 0;
                }
            }
			
			// The Finansowanie rows carry P and W. No derived cells are computed for this table.
			_sprParameters["spr_czesc"].Value = "Rb-30d1";
			DetailDataSourceList.Add(new DetailDataSource(new DBRb30d1(),  _sprParameters, true));
			DetailDataSourceList[5].DetailDataTable.TableName = "Rb-30_Finansowanie";
			DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
			DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
			DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
			DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.sb_Rb30d1.P].DefaultValue = 0;
			DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.sb_Rb30d1.W].DefaultValue = 0;

            // Applies the same Nowy reset to Finansowanie, clearing P and W.
            foreach (DataRow r in DetailDataSourceList[5].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_Rb30d1.P] = 0;
                    r[NameFactory.sb_Rb30d1.W] = 0;
                }
            }
			
			// The Rozliczenie rows carry P and O. The XML export writes this table under the
			// section name RozliczenieKasowe.
			_sprParameters["spr_czesc"].Value = "Rb-30d2";
			DetailDataSourceList.Add(new DetailDataSource(new DBRb30d2(),  _sprParameters, true));
			DetailDataSourceList[6].DetailDataTable.TableName = "Rb-30_Rozliczenie";
			DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
			DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
			DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
			DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.sb_Rb30d2.P].DefaultValue = 0;
			DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.sb_Rb30d2.O].DefaultValue = 0;

            // Applies the same Nowy reset to Rozliczenie, clearing P and O.
            foreach (DataRow r in DetailDataSourceList[6].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_Rb30d2.P] = 0;
                    r[NameFactory.sb_Rb30d2.O] = 0;
                }
            }

			// Handlers are attached last because PodepnijZdarzeniaTabel indexes entries 0 through
			// 6, so all seven tables must exist first. Attaching them only here also keeps the
			// resets above from starting recalculations.
			PodepnijZdarzeniaTabel();
		}


        #endregion


        #region Funkcje/Procedury

        /// <summary>
        /// Metoda uzupełnia dane sprawozdania. Niedozwolone jest rzucanie wyjątków z tej metody.
        /// </summary>
        /// <param name="stanNa">Rok sprawozdawczy podany w metadanych sprawozdania.</param>
        /// <param name="jst_ID">ID jednostki, dla której uzupełniane są dane.</param>
        /// <param name="sp">Parametry sprawozdania.</param>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            // The header fields are filled from the unit row. The symbol is the zakladyBudzetowe
            // entry "100", and dział and rozdział come from the jst_dz_ID and jst_roz_ID columns
            // of drJednostka.
            JstId = jst_ID;
            SymbolID = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zakladyBudzetowe, "100").ID;
            DzialID = drJednostka["jst_dz_ID"];
            RozdzialID = drJednostka["jst_roz_ID"];
            // WeakValidation is raised only for this save and lowered right after, so later saves
            // validate as usual. The save comes before the lookup by ID below.
            WeakValidation = true;
            ZapiszDane();
            WeakValidation = false;

            // The report saved just above is fetched again by ID with the action Podaj, typed by
            // sp.TypSprawozdania_slo_ID. That value must hold a Guid for the cast.
            Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);

            // The factory chooses the helper for this report. UstawPotwierdzenie then acts on the
            // fetched Sprawozdanie, which is saved again under the same raise-save-lower pattern
            // of WeakValidation.
            AbstractSprawozdanieHelper sh = SubSystemFactory.Concrete.MakeSprawozdanieHelper(spr);
            sh.UstawPotwierdzenie();

            spr.WeakValidation = true;
            spr.ZapiszDane();
            spr.WeakValidation = false;
        }

        /// <summary>
        /// Empties both position tables and zeroes every amount in the five fixed-row tables,
        /// keeping the fixed rows themselves because lookups elsewhere need them. The handlers stay
        /// attached, so each Delete and each zeroed cell runs the matching handler.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // The loop counts down because Delete on a row that was only added, and never saved,
            // removes it from Rows at once and shifts the later indices. Rows that were already
            // saved stay in Rows, marked Deleted.
            for (int i = DetailDataSourceList[0].DetailDataTable.Rows.Count - 1; i >= 0;i-- )
            {
                DetailDataSourceList[0].DetailDataTable.Rows[i].Delete();
            }

            // Summary rows are zeroed rather than deleted, so the Select(...)[0] lookups in the
            // recalculation and import still find them. Each write fires the table-1 handler,
            // which recomputes H, K/110 W and L/190 from the current values.
            foreach (DataRow r in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                r[NameFactory.sb_Rb30a2.P] = 0;
                r[NameFactory.sb_Rb30a2.W] = 0;
                r[NameFactory.sb_Rb30a2.N] = 0;
            }//foreach                        

			// The same backward delete is used for cost positions. Each Delete fires the table-2
			// RowDeleted handler, which recomputes the cost summary.
			for (int i = DetailDataSourceList[2].DetailDataTable.Rows.Count - 1; i >= 0;i-- )
			{
				DetailDataSourceList[2].DetailDataTable.Rows[i].Delete();
			}//for i

			foreach (DataRow r in DetailDataSourceList[3].DetailDataTable.Rows)
			{
				r[NameFactory.sb_Rb30b2.P] = 0;
				r[NameFactory.sb_Rb30b2.W] = 0;
				r[NameFactory.sb_Rb30b2.Z] = 0;
			}//foreach

			// Stan is zeroed after both summary tables. Its handler recomputes W/070 and then both
			// summaries, so K/110 W and P/130 W end up reflecting the zeroed W/070.
			foreach (DataRow r in DetailDataSourceList[4].DetailDataTable.Rows)
			{
				r[NameFactory.sb_Rb30c.P] = 0;
				r[NameFactory.sb_Rb30c.K] = 0;
			}//foreach

			// Zeroing Finansowanie only runs verification through its handler. Zeroing Rozliczenie
			// below reruns the cost-summary recalculation once more.
			foreach (DataRow r in DetailDataSourceList[5].DetailDataTable.Rows)
			{
				r[NameFactory.sb_Rb30d1.P] = 0;
				r[NameFactory.sb_Rb30d1.W] = 0;
			}//foreach

			foreach (DataRow r in DetailDataSourceList[6].DetailDataTable.Rows)
			{
				r[NameFactory.sb_Rb30d2.P] = 0;
				r[NameFactory.sb_Rb30d2.O] = 0;
			}//foreach
		}//WyzerujDane


		/// <summary>
		/// Tells the base aggregation which columns identify a row in each table. Position tables
		/// group by paragraph and financing IDs, and fixed-row tables group by their sw_ID row key.
		/// An index outside 0 to 6 yields an empty list.
		/// </summary>
		protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
		{
			ArrayList result = new ArrayList();
			switch(tableIndex)
			{
				case 0:
					result.Add(NameFactory.sb_Rb30a1.par_ID);
					result.Add(NameFactory.sb_Rb30a1.fp_ID);
					break;

				case 1:
					result.Add(NameFactory.sb_Rb30a2.sw_ID);
					break;

				case 2:
					result.Add(NameFactory.sb_Rb30b1.par_ID);
					result.Add(NameFactory.sb_Rb30b1.fp_ID);
					break;

				case 3:
					result.Add(NameFactory.sb_Rb30b2.sw_ID);
					break;

				case 4:
					result.Add(NameFactory.sb_Rb30c.sw_ID);
					break;

				case 5:
					result.Add(NameFactory.sb_Rb30d1.sw_ID);
					break;

				case 6:
					result.Add(NameFactory.sb_Rb30d2.sw_ID);
					break;
			}
			return result;
		}//AgrPodajListeKolumnGrupowanych



		/// <summary>
		/// Lists the amount columns that the base aggregation works on in each table, matched to
		/// the grouping list by the same index. For example, index 4 (Stan) gives P and K, and
		/// index 6 (Rozliczenie) gives P and O.
		/// </summary>
		protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
		{
			ArrayList result = new ArrayList();
			switch(tableIndex)
			{
				case 0:
					result.Add(NameFactory.sb_Rb30a1.P);
					result.Add(NameFactory.sb_Rb30a1.W);
					result.Add(NameFactory.sb_Rb30a1.N);
					break;

				case 1:
					result.Add(NameFactory.sb_Rb30a2.P);
					result.Add(NameFactory.sb_Rb30a2.W);
					result.Add(NameFactory.sb_Rb30a2.N);
					break;

				case 2:
					result.Add(NameFactory.sb_Rb30b1.P);
					result.Add(NameFactory.sb_Rb30b1.W);
					result.Add(NameFactory.sb_Rb30b1.Z);
					break;

				case 3:
					result.Add(NameFactory.sb_Rb30b2.P);
					result.Add(NameFactory.sb_Rb30b2.W);
					result.Add(NameFactory.sb_Rb30b2.Z);
					break;

				case 4:
					result.Add(NameFactory.sb_Rb30c.P);
					result.Add(NameFactory.sb_Rb30c.K);
					break;

				case 5:
					result.Add(NameFactory.sb_Rb30d1.P);
					result.Add(NameFactory.sb_Rb30d1.W);
					break;

				case 6:
					result.Add(NameFactory.sb_Rb30d2.P);
					result.Add(NameFactory.sb_Rb30d2.O);
					break;
			}
			return result;
		}//AgrPodajListeKolumnAgregowanych
		#region function PodepnijZdarzeniaTabel
        /// <summary>
        /// Adds RowChanged for all seven tables and RowDeleted only for the two position tables,
        /// which are the tables WyzerujDaneSprawozdania deletes rows from. Calling this twice
        /// without UsunZdarzeniaTabel in between would subscribe every handler twice, and each
        /// would then run twice per event.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
			DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
			DetailDataSourceList[0].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
			DetailDataSourceList[1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
			DetailDataSourceList[2].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
			DetailDataSourceList[2].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
			DetailDataSourceList[3].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
			DetailDataSourceList[4].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
			DetailDataSourceList[5].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
			DetailDataSourceList[6].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable6_RowChanged);
		}//PodepnijZdarzeniaTabel
		#endregion


		#region function UsunZdarzeniaTabel
        /// <summary>
        /// Removes the same nine subscriptions. Removing a delegate that is not subscribed has no
        /// effect on a .NET event, so calling this while already detached changes nothing.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
			DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
			DetailDataSourceList[0].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
			DetailDataSourceList[1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
			DetailDataSourceList[2].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
			DetailDataSourceList[2].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
			DetailDataSourceList[3].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
			DetailDataSourceList[4].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
			DetailDataSourceList[5].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
			DetailDataSourceList[6].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable6_RowChanged);
		}//UsunZdarzeniaTabel
		#endregion


		#region function _detailDataTable0_RowChanged
		/// <summary>
		/// Reacts to inserts and edits on revenue positions by filling key and symbol columns and
		/// refreshing the revenue summary. Other actions, such as Commit or Rollback, skip straight
		/// to reattaching.
		/// </summary>
		private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// Every handler is detached first because this method writes into the same row and
			// into the summary table. With handlers attached, those writes would raise RowChanged
			// again and recurse.
			UsunZdarzeniaTabel();
			if(e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
                setDecimalFieldValueToDefault(e.Row);

				if(e.Action == DataRowAction.Add)
				{
					// A new row gets its key here, which is why the constructor lets ID be null.
					e.Row[NameFactory.sb_Rb30a1.ID] = Guid.NewGuid();
				}
                // Paragraf holds the paragraph symbol for par_ID, as of StanSlownikaNaDzien, and
                // clearing par_ID clears it. The XML export writes Paragraf rather than par_ID, so
                // this keeps exported symbols in step with the chosen GUID.
                if (e.Row[NameFactory.sb_Rb30a1.par_ID] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_Rb30a1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).
                        PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb30a1.par_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb30a1.Paragraf] = DBNull.Value;
                }
				// FinPar is handled the same way from fp_ID and is exported as the P4 element.
				if(e.Row[NameFactory.sb_Rb30a1.fp_ID] != DBNull.Value)
				{
					e.Row[NameFactory.sb_Rb30a1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).
                        PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb30a1.fp_ID]);
				}
				else
				{
					e.Row[NameFactory.sb_Rb30a1.FinPar] = DBNull.Value;
				}
                // On Add the new row is passed and otherwise null. The recalculation reads every
                // non-deleted row of table 0 either way.
                if (e.Action == DataRowAction.Add)
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(e.Row);
                }
                else
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
                }
                // Online verification starts only after the derived values have been written, so
                // the verifier sees the updated sums.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
			}
			// Reattached on every path, including actions that skip the block above.
			PodepnijZdarzeniaTabel();
		}//_detailDataTable0_RowChanged
		#endregion


		#region function _detailDataTable0_RowDeleted
		/// <summary>
		/// The recalculation skips rows in the Deleted state, so the deleted position stops
		/// counting toward H and L/190 at once.
		/// </summary>
		private void _detailDataTable0_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			this._przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
			PodepnijZdarzeniaTabel();
		}//_detailDataTable0_RowDeleted
		#endregion


		#region function _detailDataTable1_RowChanged
		/// <summary>
		/// An edit to a revenue summary row recomputes the derived cells of the same table. Because
		/// the handlers are detached, the writes to H, K/110 and L/190 do not call back into this
		/// method.
		/// </summary>
		private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			if(e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
				setDecimalFieldValueToDefault(e.Row);
				this._przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
                if (Weryfikator.WeryfikacjaOnline) {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) { 
                        Weryfikator.BeginWeryfikuj();
                    }
                } 
			}
			PodepnijZdarzeniaTabel();
		}//_detailDataTable1_RowChanged 
		#endregion


		#region function _detailDataTable2_RowChanged 
		/// <summary>
		/// Does for cost positions what the table-0 handler does for revenue positions. It assigns
		/// an ID on Add, derives Paragraf and FinPar, refreshes the cost summary and triggers
		/// online verification.
		/// </summary>
		private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			if(e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
				setDecimalFieldValueToDefault(e.Row);
                if (e.Action == DataRowAction.Add)
                {
                    e.Row[NameFactory.sb_Rb30b1.ID] = Guid.NewGuid();
                }

                if (e.Row[NameFactory.sb_Rb30b1.par_ID] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_Rb30b1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb30b1.par_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb30b1.Paragraf] = DBNull.Value;
                }
                if (e.Row[NameFactory.sb_Rb30b1.fp_ID] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_Rb30b1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb30b1.fp_ID]);
                }
                else
                {
                    e.Row[NameFactory.sb_Rb30b1.FinPar] = DBNull.Value;
                }
                if (e.Action == DataRowAction.Add)
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(e.Row);
                }
                else
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                }
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) { 
                        Weryfikator.BeginWeryfikuj();
                    }
                } 

            }
            PodepnijZdarzeniaTabel();
        }//_detailDataTable2_RowChanged 
        #endregion


		#region function _detailDataTable2_RowDeleted 
		/// <summary>
		/// The deleted cost row is in the Deleted state, so the cost-summary loop skips it and N
		/// and S/190 drop its amounts.
		/// </summary>
		private void _detailDataTable2_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			this._przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
			PodepnijZdarzeniaTabel();
		}//_detailDataTable2_RowDeleted 
		#endregion


		#region function _detailDataTable3_RowChanged
		/// <summary>
		/// An edit to a cost summary row recomputes N, P/130 W and S/190 in the same table while
		/// the handlers are detached.
		/// </summary>
		private void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			if(e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
				setDecimalFieldValueToDefault(e.Row);
				this._przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                if (Weryfikator.WeryfikacjaOnline) {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) {
                        Weryfikator.BeginWeryfikuj();
                    }
                } 
			}
			PodepnijZdarzeniaTabel();
		}//_detailDataTable3_RowChanged
		#endregion


		#region function _detailDataTable4_RowChanged
		/// <summary>
		/// Stan feeds both summaries. W/070 is rebuilt first from W/010, W/020, W/030 and W/040,
		/// and only then are the revenue and cost summaries recomputed, because they copy W/070 P
		/// and K. In the reverse order they would copy the previous W/070.
		/// </summary>
		private void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			if(e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
				setDecimalFieldValueToDefault(e.Row);
				this._przeliczPolaWyliczenioweDlaStanu();
				this._przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
				this._przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                if (Weryfikator.WeryfikacjaOnline) {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) {
                        Weryfikator.BeginWeryfikuj();
                    }
                } 
			}
			PodepnijZdarzeniaTabel();
		}//_detailDataTable4_RowChanged
		#endregion


		#region function _detailDataTable5_RowChanged
		/// <summary>
		/// Finansowanie has no derived cells, so an edit only normalises the row and, when enabled,
		/// starts online verification.
		/// </summary>
		private void _detailDataTable5_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			if(e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
				setDecimalFieldValueToDefault(e.Row);
                if (Weryfikator.WeryfikacjaOnline) {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) {
                        Weryfikator.BeginWeryfikuj();
                    }
                } 
			}
			PodepnijZdarzeniaTabel();
		}//_detailDataTable5_RowChanged
		#endregion


		#region function _detailDataTable6_RowChanged
		/// <summary>
		/// An edit in Rozliczenie reruns the cost-summary recalculation, which reads the cost
		/// positions, the cost summary and Stan.
		/// </summary>
		private void _detailDataTable6_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			UsunZdarzeniaTabel();
			if(e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
				setDecimalFieldValueToDefault(e.Row);
				this._przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                if (Weryfikator.WeryfikacjaOnline) {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add) {
                        Weryfikator.BeginWeryfikuj();
                    }
                } 
			}
			PodepnijZdarzeniaTabel();
		}//_detailDataTable6_RowChanged
		#endregion

        #region function _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow
		/// <summary>
		/// Rebuilds the derived revenue-summary cells. The inputs are P and W of every non-deleted
		/// revenue position, the I/110 and K/100 rows, K/110 P, and Stan W/070 P. The outputs are H
		/// P and W, K/110 W, and L/190 P and W. A read-only document is left as it is.
		/// </summary>
		private void _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(DataRow dodanyWierszPozycjiPrzychodow)
		{
			if (DokumentReadOnly)
			return;

            decimal sumaP = 0;
            decimal sumaW = 0;
            // Rows marked Deleted stay in Rows until changes are accepted, and reading their
            // current values throws DeletedRowInaccessibleException, so the loop skips them.
            foreach (DataRow r in DetailDataSourceList[0].DetailDataTable.Rows) {
                if (r.RowState != DataRowState.Deleted) {
                    sumaP += _convertToDecimal(r[NameFactory.sb_Rb30a1.P]);
                    sumaW += _convertToDecimal(r[NameFactory.sb_Rb30a1.W]);
                }//if 
            }//foreach

			// Stan W/070 P becomes the value for K/110 W and part of L/190 W. Matching rows are
			// added together, and the value is 0 when none match.
			decimal RJEK_070P = 0;
			foreach(DataRow r in DetailDataSourceList[4].DetailDataTable.Rows)
			{
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "070"  )
				{
					RJEK_070P += _convertToDecimal(r[NameFactory.sb_Rb30c.P]);
				}
			}

            //podsumowanie przychodów
			decimal A1_110P = 0;
			decimal A1_110W = 0;
			decimal E2_100P = 0;
			decimal E2_100W = 0;
			decimal J_110P = 0;
			// Each pair of Kod and Symbol adds the P and W of its matching rows; for K/110 only P
			// is collected. A condition with no matching row leaves its total at 0.
			foreach(DataRow r in DetailDataSourceList[1].DetailDataTable.Rows)
			{
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
				{
					A1_110P += _convertToDecimal(r[NameFactory.sb_Rb30a2.P]);
					A1_110W += _convertToDecimal(r[NameFactory.sb_Rb30a2.W]);
				}
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
				{
					E2_100P += _convertToDecimal(r[NameFactory.sb_Rb30a2.P]);
					E2_100W += _convertToDecimal(r[NameFactory.sb_Rb30a2.W]);
				}
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
				{
					J_110P += _convertToDecimal(r[NameFactory.sb_Rb30a2.P]);
				}
			}
            // H, the row with a null Symbol, is the sum of the positions, I/110 and K/100. For
            // example, positions with P of 300 and 200, I/110 P of 40 and K/100 P of 10 give H P =
            // 550. Select(...)[0] needs that row to exist and throws IndexOutOfRangeException if
            // it does not.
            DataRow drH = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'H' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
			drH[NameFactory.sb_Rb30a2.P] = sumaP + A1_110P + E2_100P;
			drH[NameFactory.sb_Rb30a2.W] = sumaW + A1_110W + E2_100W;

            // K/110 W is overwritten with Stan W/070 P on every recalculation, so a value typed
            // into that cell is replaced at the next edit of positions, revenue summary or Stan.
            DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'K' AND {1} = '110'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0][NameFactory.sb_Rb30a2.W] = RJEK_070P;
			
            // L/190 is H plus K/110. P uses the K/110 P summed above, and W uses RJEK_070P, which
            // is the value just written into K/110 W. Continuing the example, K/110 P of 5 gives
            // L/190 P = 300 + 200 + 40 + 10 + 5 = 555.
            DataRow drL = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'L' AND {1} = '190'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
			drL[NameFactory.sb_Rb30a2.P] = sumaP + A1_110P + E2_100P + J_110P;
			drL[NameFactory.sb_Rb30a2.W] = sumaW + A1_110W + E2_100W + RJEK_070P;
		}//_przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow
		#endregion


		#region function _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow
		/// <summary>
		/// Rebuilds the derived cost-summary cells. The inputs are P and W of the non-deleted cost
		/// positions, J/100, I/100, P/100, P/110 and P/120 (P and W), P/130 P, and Stan W/070 K.
		/// The outputs are N P and W, P/130 W, and S/190 P and W. A read-only document is left as
		/// it is.
		/// </summary>
		private void _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(DataRow dodanyWierszPozycjiKosztow)
		{
			if (DokumentReadOnly)
			return;

			decimal sumaP = 0;
			decimal sumaW = 0;
            foreach (DataRow r in DetailDataSourceList[2].DetailDataTable.Rows) {
                if (r.RowState != DataRowState.Deleted) {
                    sumaP += _convertToDecimal(r[NameFactory.sb_Rb30b1.P]);
                    sumaW += _convertToDecimal(r[NameFactory.sb_Rb30b1.W]);
                }//if 
            }//foreach

			// The cost side takes Stan W/070 K, not P, as the value for P/130 W and S/190 W.
			decimal RJEK_070W = 0;
			foreach(DataRow r in DetailDataSourceList[4].DetailDataTable.Rows)
			{
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "070"  )
				{
					RJEK_070W += _convertToDecimal(r[NameFactory.sb_Rb30c.K]);
				}
			}

            //podsumowanie koszty
			decimal E2_100P = 0;
			decimal E2_100W = 0;
			decimal G_100P = 0;
			decimal G_100W = 0;
			decimal H_100P = 0;
			decimal H_100W = 0;
			decimal H_110P = 0;
			decimal H_110W = 0;
			decimal H_120P = 0;
			decimal H_120W = 0;
			decimal H_130P = 0;
			// Rows with matching Kod and Symbol add their P and W into the totals; for P/130 only
			// P is collected, because its W comes from Stan.
			foreach(DataRow r in DetailDataSourceList[3].DetailDataTable.Rows)
			{
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "J" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
				{
					E2_100P += _convertToDecimal(r[NameFactory.sb_Rb30b2.P]);
					E2_100W += _convertToDecimal(r[NameFactory.sb_Rb30b2.W]);
				}
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
				{
					G_100P += _convertToDecimal(r[NameFactory.sb_Rb30b2.P]);
					G_100W += _convertToDecimal(r[NameFactory.sb_Rb30b2.W]);
				}
                if (r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    H_100P += _convertToDecimal(r[NameFactory.sb_Rb30b2.P]);
                    H_100W += _convertToDecimal(r[NameFactory.sb_Rb30b2.W]);
                }//if
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
				{
					H_110P += _convertToDecimal(r[NameFactory.sb_Rb30b2.P]);
					H_110W += _convertToDecimal(r[NameFactory.sb_Rb30b2.W]);
				}
                if (r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "120")
                {
                    H_120P += _convertToDecimal(r[NameFactory.sb_Rb30b2.P]);
                    H_120W += _convertToDecimal(r[NameFactory.sb_Rb30b2.W]);
                }//if
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "130")
				{
					H_130P += _convertToDecimal(r[NameFactory.sb_Rb30b2.P]);
				}
			}

            // N, the row with a null Symbol, is the positions plus J/100, I/100 and P/100. For
            // example, positions P of 1000, J/100 P of 50, I/100 P of 20 and P/100 P of 30 give N
            // P = 1100. The N row must exist, or the [0] index throws.
            DataRow drN = DetailDataSourceList[3].DetailDataTable.Select(string.Format("{0} = 'N' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
			drN[NameFactory.sb_Rb30b2.P] = sumaP + E2_100P + G_100P + H_100P;
			drN[NameFactory.sb_Rb30b2.W] = sumaW + E2_100W + G_100W + H_100W;

            // P/130 W is overwritten with Stan W/070 K on every recalculation, so a value entered
            // there does not survive the next edit of positions, cost summary, Stan or
            // Rozliczenie.
            DetailDataSourceList[3].DetailDataTable.Select(string.Format("{0} = 'P' AND {1} = '130'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0][NameFactory.sb_Rb30b2.W] = RJEK_070W;

            DataRow drS = DetailDataSourceList[3].DetailDataTable.Select(string.Format("{0} = 'S' AND {1} = '190'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // S/190 is N's parts plus P/110, P/120 and P/130. P uses P/130 P from the loop, and W
            // uses RJEK_070W, the value just written into P/130 W. Continuing the example with
            // P/110 P of 5, P/120 P of 5 and P/130 P of 10 gives S/190 P = 1120.
            drS[NameFactory.sb_Rb30b2.P] = sumaP + E2_100P + G_100P + H_100P + H_110P + H_120P + H_130P;
            drS[NameFactory.sb_Rb30b2.W] = sumaW + E2_100W + G_100W + H_100W + H_110W + H_120W + RJEK_070W;
		}//_przeliczPolaWyliczenioweDlaPodsumowaniaKosztow
		#endregion


		#region function _przeliczPolaWyliczenioweDlaStanu
		/// <summary>
		/// Recomputes only the W/070 row of Stan. For example, W/010 P of 100, W/020 P of 50, W/030
		/// P of 20 and W/040 P of 30 give W/070 P = 100 + 50 + 20 - 30 = 140, and K follows the
		/// same formula. Rows such as W/021, W/041 or W/080 are not read here.
		/// </summary>
		private void _przeliczPolaWyliczenioweDlaStanu()
		{
			if (DokumentReadOnly)
			return;

			decimal RJEK_010P = 0;
			decimal RJEK_010K = 0;
			decimal RJEK_020P = 0;
			decimal RJEK_020K = 0;
			decimal RJEK_030P = 0;
			decimal RJEK_030K = 0;
			decimal RJEK_040_060P = 0;
			decimal RJEK_040_060K = 0;
			// Only W rows with Symbol 010, 020, 030 and 040 feed the sums. Duplicate rows with the
			// same code are added together.
			foreach(DataRow r in DetailDataSourceList[4].DetailDataTable.Rows)
			{
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "010"  )
				{
					RJEK_010P += _convertToDecimal(r[NameFactory.sb_Rb30c.P]);
					RJEK_010K += _convertToDecimal(r[NameFactory.sb_Rb30c.K]);
				}
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "020"  )
				{
					RJEK_020P += _convertToDecimal(r[NameFactory.sb_Rb30c.P]);
					RJEK_020K += _convertToDecimal(r[NameFactory.sb_Rb30c.K]);
				}
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "030"  )
				{
					RJEK_030P += _convertToDecimal(r[NameFactory.sb_Rb30c.P]);
					RJEK_030K += _convertToDecimal(r[NameFactory.sb_Rb30c.K]);
				}
				if(r[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && r[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "040"  )
				{
					RJEK_040_060P += _convertToDecimal(r[NameFactory.sb_Rb30c.P]);
					RJEK_040_060K += _convertToDecimal(r[NameFactory.sb_Rb30c.K]);
				}
			}

            // W/070 must exist in Stan, or the [0] index throws. Both of its amount columns are
            // overwritten each time.
            DataRow drRJEK_070 = DetailDataSourceList[4].DetailDataTable.Select(string.Format("{0} = 'W' AND {1} = '070'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
			drRJEK_070[NameFactory.sb_Rb30c.P] = RJEK_010P + RJEK_020P + RJEK_030P - RJEK_040_060P;
			drRJEK_070[NameFactory.sb_Rb30c.K] = RJEK_010K + RJEK_020K + RJEK_030K - RJEK_040_060K;
		}//_przeliczPolaWyliczenioweDlaStanu
		#endregion

		#endregion



		#region function StworzRelacje
		/// <summary>
		/// Puts the header table and the seven detail tables into SprDataSet and relates the header
		/// ID to each detail's spr_ID. Tables are added before relations because
		/// DataSet.Relations.Add needs both columns' tables in that DataSet. A DataTable can belong
		/// to only one DataSet, so a second call would throw on Tables.Add.
		/// </summary>
		protected override void StworzRelacje()
		{
			try
			{
				base.StworzRelacje();

				SprDataSet.Tables.Add(_sourceDataTable);

				// Detail tables are added in DetailDataSourceList order, the same order the
				// relations below use by index.
				foreach(DetailDataSource detailDataSource in DetailDataSourceList)
				{
					SprDataSet.Tables.Add(detailDataSource.DetailDataTable);
				}//foreach

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30a1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb30a2.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30b1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb30b2.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_Rb30c.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.sb_Rb30d1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.sb_Rb30d2.spr_ID]);
			}
			catch(Exception e)
			{
				throw e;
			}
		}//StworzRelacje
		#endregion

		/// <summary>
		/// Deletes a stored Rb-30 by ID without loading it. DBSprawozdanie.Usun receives one
		/// wrapper per detail table, listed in DetailDataSourceList order. The change event is
		/// raised only after that call returns, so an exception from the delete means no event is
		/// raised.
		/// </summary>
		public static void Usun(Guid id)
		{
			DomainObjectChangedEventArgs domainObjectChangedEventArgs = new DomainObjectChangedEventArgs();
			// The event's modified object is a base Rb3x built from the ID, not an Rb30.
			domainObjectChangedEventArgs.ModifiedObject = new Rb3x(id);
			domainObjectChangedEventArgs.ID = id;
			domainObjectChangedEventArgs.Type = DomainObjectChangedEventArgs.ActionType.deleted;

			DBRb30a1 Rb30a1DBWrapper = new DBRb30a1();
			DBRb30a2 Rb30a2DBWrapper = new DBRb30a2();
			DBRb30b1 Rb30b1DBWrapper = new DBRb30b1();
			DBRb30b2 Rb30b2DBWrapper = new DBRb30b2();
			DBRb30c Rb30cDBWrapper = new DBRb30c();
			DBRb30d1 Rb30d1DBWrapper = new DBRb30d1();
			DBRb30d2 Rb30d2DBWrapper = new DBRb30d2();

			DBSprawozdanie sprDBW = new DBSprawozdanie();
			sprDBW.Usun(id, Rb30a1DBWrapper, Rb30a2DBWrapper, Rb30b1DBWrapper, Rb30b2DBWrapper, Rb30cDBWrapper, Rb30d1DBWrapper, Rb30d2DBWrapper);

            Sprawozdanie.OnDatabaseChangedStatic(domainObjectChangedEventArgs);
        }//Usun
		

		/// <summary>
		/// Checks only the first character of the file name, ignoring case. "b01.dbf" and "B01.DBF"
		/// pass, while "A01.DBF" throws ExceptionBlednaNazwaPlikuDBF with the message shown.
		/// </summary>
		public override void SprawdzNazwePlikuDBF(string fn, string dir)
		{
			if (fn[0].ToString().ToUpper() != "B")
				throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-30 powinien rozpoczynać się literą 'B'.");
			return;
		}//SprawdzNazwePlikuDBF


		/// <summary>
		/// Requires the columns PAR, R1, R4 and R5. Each missing column overwrites error, so when
		/// several are missing the message names the last one checked. For example, a table lacking
		/// both PAR and R4 is reported as lacking R4.
		/// </summary>
		public override void SprawdzStrukturePlikuDBF(DataTable dt, string filename, string dir)
		{			
			string error = string.Empty;
			if (!dt.Columns.Contains("PAR")) error = "PAR";
			if (!dt.Columns.Contains("R1")) error = "R1";
			if (!dt.Columns.Contains("R4")) error = "R4";
			if (!dt.Columns.Contains("R5")) error = "R5";

			if (error != String.Empty)
			{
				error = "Plik nie posiada pola " + error + ".";
				throw new ExceptionBlednaStrukturaPlikuDBF(error);
			}//if

			return;
		}//SprawdzStrukturePlikuDBF


		/// <summary>
		/// Copies DBF rows into the seven detail tables. Rows are first narrowed to the report's
		/// dział and rozdział, and then KOD, or KOD with PAR, picks the target. KOD G adds a
		/// revenue position, KOD M adds a cost position, and the other recognised pairs add R1, R4
		/// and R5 onto existing fixed rows. Because amounts are added to what is already there,
		/// importing the same file twice doubles the fixed-row values and duplicates the positions.
		/// </summary>
		public override void ImportujSprawozdanieDBF(DataTable dt, string filename, string dir)
		{
			DataView dvSourceDataTable = new DataView(dt);
			// The filter compares DZIAL and ROZDZIAL text with the symbols of this report's
			// DzialID and RozdzialID, taken from GetInstance() with no date. Both IDs must hold
			// Guids for the casts.
			dvSourceDataTable.RowFilter = "DZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)this.DzialID)
                + "' AND ROZDZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)this.RozdzialID) + "'";

            // A file that has rows, but none for this rozdział, only raises a warning dialog and
            // returns before any progress is started. An empty file goes on, starts progress with
            // a count of 0 and stops it again.
            if (dt.Rows.Count > 0 && dvSourceDataTable.Count <= 0)
            {
                string komunikat = "We wskazanym pliku nie ma danych dla rozdziału " + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)this.RozdzialID) + ".";
                this.onDomainDialog(komunikat, DomainDialog.MessageType.warning);
                return;
            }

            DataTable dtDest = this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;

            // The progress total is the number of filtered rows. The counter i is advanced once
            // per row at the end of the loop.
            onProgressStart("Import pozycji sprawozdania", dvSourceDataTable.Count, true);
            int i = 0;
            if (dvSourceDataTable.Count > 0)
			{
				// PowtarzajKlasyfikacje is switched off while rows are added and set back from
				// pom0 after the loop.
				bool pom0 = this.PowtarzajKlasyfikacje;
				this.PowtarzajKlasyfikacje = false;

                foreach (DataRowView r in dvSourceDataTable)
                {
                    //Przychody - pozycje
                    DataRow dr = dtDest.NewRow();

                    // A new row is created from the revenue table for every source row, but it is
                    // added only when KOD is G. Otherwise it is left detached and never enters the
                    // table.
                    if (r["KOD"].ToString() == "G")
                    {
                        // The first three PAR characters are the paragraph symbol, looked up as a
                        // dochodowy paragraph; for example, PAR "1234" looks up "123". An unknown
                        // symbol stores DBNull in par_ID, and a PAR shorter than three characters
                        // leaves par_ID unset.
                        if (r["PAR"].ToString().Length >= 3)
                        {
                            dtDest = this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                            object par_id = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(r["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.dochodowy);
                            if (par_id == null)
                            {
                                dr[NameFactory.sb_Rb30a1.par_ID] = DBNull.Value;
                            }
                            else
                            {
                                dr[NameFactory.sb_Rb30a1.par_ID] = par_id;
                            }
                        }
                        // The fourth character is the financing symbol. "1234" looks up "4" among
                        // the dochodow financing entries, and a null result stores DBNull in
                        // fp_ID.
                        if (r["PAR"].ToString().Length >= 4)
                        {
                            dtDest = this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                            object fp_id = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(r["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                            if (fp_id == null)
                            {
                                fp_id = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(r["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                            }
                            if (fp_id == null)
                            {
                                dr[NameFactory.sb_Rb30a1.fp_ID] = DBNull.Value;
                            }
                            else
                            {
                                dr[NameFactory.sb_Rb30a1.fp_ID] = fp_id;
                            }
                        }

                        // R1, R4 and R5 go into P, W and N. Adding the row fires the table-0
                        // handler while handlers are attached; it assigns ID, fills Paragraf and
                        // FinPar and recomputes the revenue summary.
                        dr[NameFactory.sb_Rb30a1.P] = this._convertToDecimal(r["R1"]);
                        dr[NameFactory.sb_Rb30a1.W] = this._convertToDecimal(r["R4"]);
                        dr[NameFactory.sb_Rb30a1.N] = this._convertToDecimal(r["R5"]);
                        dtDest.Rows.Add(dr);
                        // Reports the current counter, which is advanced only at the end of the
                        // loop.
                        onProgressChanged(i);
                    }

                    //Przychody - podsumowanie
                    DataTable dtDest1 = this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable;
                    DataRow drDest1;

                    // Each match adds to the existing cell. With I/110 P at 0, a file row with R1
                    // of 12.50 makes it 12.50, and a second such row with R1 of 7.50 makes it 20.
                    // While handlers are attached, each write also fires the revenue-summary
                    // handler.
                    if (r["KOD"].ToString() == "I" && r["PAR"].ToString() == "110")
                    {
                        // Select(...)[0] needs the matching row to exist. The filter names the
                        // columns sw_Kod and sw_Symbol directly rather than through NameFactory.
                        drDest1 = dtDest1.Select("sw_Kod = 'I' and sw_Symbol = '110'")[0];
                        drDest1[NameFactory.sb_Rb30a2.P] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.P]) + this._convertToDecimal(r["R1"]);
                        drDest1[NameFactory.sb_Rb30a2.W] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.W]) + this._convertToDecimal(r["R4"]);
                        drDest1[NameFactory.sb_Rb30a2.N] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.N]) + this._convertToDecimal(r["R5"]);
                    }
                    if (r["KOD"].ToString() == "K" && r["PAR"].ToString() == "100")
                    {
                        drDest1 = dtDest1.Select("sw_Kod = 'K' and sw_Symbol = '100'")[0];
                        drDest1[NameFactory.sb_Rb30a2.P] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.P]) + this._convertToDecimal(r["R1"]);
                        drDest1[NameFactory.sb_Rb30a2.W] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.W]) + this._convertToDecimal(r["R4"]);
                        drDest1[NameFactory.sb_Rb30a2.N] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.N]) + this._convertToDecimal(r["R5"]);
                    }
                    // KOD H matches on Kod alone, whatever PAR holds, and targets the H row whose
                    // Symbol is null. Its N keeps the imported sum, but the summary handler
                    // rewrites H P and W from their parts.
                    if (r["KOD"].ToString() == "H")
                    {
                        drDest1 = dtDest1.Select("sw_Kod = 'H' and sw_Symbol is NULL ")[0];
                        drDest1[NameFactory.sb_Rb30a2.P] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.P]) + this._convertToDecimal(r["R1"]);
                        drDest1[NameFactory.sb_Rb30a2.W] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.W]) + this._convertToDecimal(r["R4"]);
                        drDest1[NameFactory.sb_Rb30a2.N] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.N]) + this._convertToDecimal(r["R5"]);
                    }
                    // The amounts imported into K/110 W are replaced at once by the handler with
                    // Stan W/070 P. K/110 P and N keep what was added.
                    if (r["KOD"].ToString() == "K" && r["PAR"].ToString() == "110")
                    {
                        drDest1 = dtDest1.Select("sw_Kod = 'K' and sw_Symbol = '110'")[0];
                        drDest1[NameFactory.sb_Rb30a2.P] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.P]) + this._convertToDecimal(r["R1"]);
                        drDest1[NameFactory.sb_Rb30a2.W] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.W]) + this._convertToDecimal(r["R4"]);
                        drDest1[NameFactory.sb_Rb30a2.N] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.N]) + this._convertToDecimal(r["R5"]);
                    }
                    // L/190 P and W are recomputed by the handler after every write, so only the
                    // imported N remains as added.
                    if (r["KOD"].ToString() == "L" && r["PAR"].ToString() == "190")
                    {
                        drDest1 = dtDest1.Select("sw_Kod = 'L' and sw_Symbol = '190'")[0];
                        drDest1[NameFactory.sb_Rb30a2.P] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.P]) + this._convertToDecimal(r["R1"]);
                        drDest1[NameFactory.sb_Rb30a2.W] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.W]) + this._convertToDecimal(r["R4"]);
                        drDest1[NameFactory.sb_Rb30a2.N] = this._convertToDecimal(drDest1[NameFactory.sb_Rb30a2.N]) + this._convertToDecimal(r["R5"]);
                    }

                    //Koszty - pozycje
                    DataTable dtDest2 = this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                    // The dr variable is reused for a cost row. A KOD other than M leaves that row
                    // detached.
                    dr = dtDest2.NewRow();
                    if (r["KOD"].ToString() == "M")
                    {
                        if (r["PAR"].ToString().Length >= 3)
                        {
                            dtDest2 = this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                            // Cost paragraphs are looked up as wydatkowy and financing as
                            // wydatkow. Otherwise the rules of the G branch apply: three
                            // characters for the paragraph and the fourth for the financing.
                            object par_id = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(r["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.wydatkowy);
                            if (par_id == null)
                            {
                                dr[NameFactory.sb_Rb30b1.par_ID] = DBNull.Value;
                            }
                            else
                            {
                                dr[NameFactory.sb_Rb30b1.par_ID] = par_id;
                            }
                        }

                        if (r["PAR"].ToString().Length >= 4)
                        {
                            dtDest2 = this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                            object fp_id = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(r["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                            if (fp_id == null)
                            {
                                fp_id = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(r["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                            }
                            if (fp_id == null)
                            {
                                dr[NameFactory.sb_Rb30b1.fp_ID] = DBNull.Value;
                            }
                            else
                            {
                                dr[NameFactory.sb_Rb30b1.fp_ID] = fp_id;
                            }
                        }

                        // On the cost side R5 goes into Z. Adding the row fires the table-2
                        // handler, which assigns ID and symbols and recomputes N, P/130 W and
                        // S/190.
                        dr[NameFactory.sb_Rb30b1.P] = this._convertToDecimal(r["R1"]);
                        dr[NameFactory.sb_Rb30b1.W] = this._convertToDecimal(r["R4"]);
                        dr[NameFactory.sb_Rb30b1.Z] = this._convertToDecimal(r["R5"]);
                        dtDest2.Rows.Add(dr);
                        onProgressChanged(i);
                    }

                    //Koszty - podsumowanie
                    DataTable dtDest3 = this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable;
                    DataRow drDest3;
                    // Cost-summary cells accumulate in the same way. With handlers attached, each
                    // write recomputes N P and W, P/130 W and S/190 P and W, so imported values in
                    // those cells do not stay as added.
                    if (r["KOD"].ToString() == "J" && r["PAR"].ToString() == "100")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'J' and sw_Symbol = '100'")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }
                    if (r["KOD"].ToString() == "I" && r["PAR"].ToString() == "100")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'I' and sw_Symbol = '100'")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }
                    if (r["KOD"].ToString() == "P" && r["PAR"].ToString() == "100")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'P' and sw_Symbol = '100' ")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }
                    // KOD N matches on Kod alone and targets the N row whose Symbol is null. Its Z
                    // keeps the imported sum.
                    if (r["KOD"].ToString() == "N")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'N' and sw_Symbol is NULL")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }
                    if (r["KOD"].ToString() == "P" && r["PAR"].ToString() == "110")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'P' and sw_Symbol = '110'")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }
                    if (r["KOD"].ToString() == "P" && r["PAR"].ToString() == "120")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'P' and sw_Symbol = '120'")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }
                    if (r["KOD"].ToString() == "P" && r["PAR"].ToString() == "130")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'P' and sw_Symbol = '130' ")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }
                    if (r["KOD"].ToString() == "S" && r["PAR"].ToString() == "190")
                    {
                        drDest3 = dtDest3.Select("sw_Kod = 'S' and sw_Symbol = '190' ")[0];
                        drDest3[NameFactory.sb_Rb30b2.P] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.P]) + this._convertToDecimal(r["R1"]);
                        drDest3[NameFactory.sb_Rb30b2.W] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.W]) + this._convertToDecimal(r["R4"]);
                        drDest3[NameFactory.sb_Rb30b2.Z] = this._convertToDecimal(drDest3[NameFactory.sb_Rb30b2.Z]) + this._convertToDecimal(r["R5"]);
                    }

                    //Stan
                    DataTable dtDest4 = this.DetailDataSourceList[DDSL_STAN].DetailDataTable;
                    DataRow drDest;
                    // Stan takes R1 into P and R4 into K, and R5 is not read for these rows. Each
                    // write fires the Stan handler, which recomputes W/070 and then both
                    // summaries.
                    if (r["KOD"].ToString() == "W")
                    {
                        if (r["PAR"].ToString() == "010")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '010'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "020")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '020'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "021")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '021'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "022")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '022'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "030")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '030'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        // Two PAR codes feed one row here: 040 and 050 both add to W/040, and
                        // likewise 041 and 051, 042 and 052, and 043 and 053. For example, R1 of
                        // 10 on PAR 040 and R1 of 5 on PAR 050 add 15 to W/040 P.
                        if (r["PAR"].ToString() == "040" || r["PAR"].ToString() == "050")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '040'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "041" || r["PAR"].ToString() == "051")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '041'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "042" || r["PAR"].ToString() == "052")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '042'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "043" || r["PAR"].ToString() == "053")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '043'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        // While handlers are attached, writing W/070 fires the Stan handler, which
                        // at once recomputes W/070 from W/010, W/020, W/030 and W/040. The
                        // imported sum is therefore replaced.
                        if (r["PAR"].ToString() == "070")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '070'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "080")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '080'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "081")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '081'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "090")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '090'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "091")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '091'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "092")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '092'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "093")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '093'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "094")
                        {
                            drDest = dtDest4.Select("sw_Kod = 'W' and sw_Symbol = '094'")[0];
                            drDest[NameFactory.sb_Rb30c.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30c.K] = this._convertToDecimal(drDest[NameFactory.sb_Rb30c.K]) + this._convertToDecimal(r["R4"]);
                        }
                    }

                    //Finansowanie
                    DataTable dtDest5 = this.DetailDataSourceList[DDSL_FINANSOWANIE].DetailDataTable;
                    // Finansowanie takes R1 into P and R4 into W, only for KOD U and the listed
                    // PAR codes. Its handler does no recalculation, so these sums stay as
                    // imported.
                    if (r["KOD"].ToString() == "U")
                    {
                        if (r["PAR"].ToString() == "100")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '100'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "200")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '200'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "201")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '201'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "202")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '202'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "203")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '203'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "204")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '204'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "300")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '300'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "301")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '301'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "302")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '302'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "303")
                        {
                            drDest = dtDest5.Select("sw_Kod = 'U' and sw_Symbol = '303'")[0];
                            drDest[NameFactory.sb_Rb30d1.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d1.W] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d1.W]) + this._convertToDecimal(r["R4"]);
                        }
                    }

                    //Rozliczenie
                    DataTable dtDest6 = this.DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable;
                    // Rozliczenie takes R1 into P and R4 into O for KOD Z with PAR 100, 101 or
                    // 102. Each write also reruns the cost-summary recalculation through the
                    // table-6 handler.
                    if (r["KOD"].ToString() == "Z")
                    {
                        if (r["PAR"].ToString() == "100")
                        {
                            drDest = dtDest6.Select("sw_Kod = 'Z' and sw_Symbol = '100'")[0];
                            drDest[NameFactory.sb_Rb30d2.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d2.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d2.O] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d2.O]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "101")
                        {
                            drDest = dtDest6.Select("sw_Kod = 'Z' and sw_Symbol = '101'")[0];
                            drDest[NameFactory.sb_Rb30d2.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d2.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d2.O] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d2.O]) + this._convertToDecimal(r["R4"]);
                        }
                        if (r["PAR"].ToString() == "102")
                        {
                            drDest = dtDest6.Select("sw_Kod = 'Z' and sw_Symbol = '102'")[0];
                            drDest[NameFactory.sb_Rb30d2.P] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d2.P]) + this._convertToDecimal(r["R1"]);
                            drDest[NameFactory.sb_Rb30d2.O] = this._convertToDecimal(drDest[NameFactory.sb_Rb30d2.O]) + this._convertToDecimal(r["R4"]);
                        }
                    }

                    // The counter moves on once per source row, so the progress value stays within
                    // the count given to onProgressStart.
                    onProgressChanged(++i);
                }

                // Restores the PowtarzajKlasyfikacje value saved before the loop.
                this.PowtarzajKlasyfikacje = pom0;
            }
            // Progress is stopped whether or not the filtered view had rows.
            onProgressStop();
		}//ImportujSprawozdanieDBF	

        /// <summary>
        /// Wykonuje operacje potrzebne do zainicjalizowania weryfiaktora
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Looks for an Rb-30 with the same JST, symbol, dział and rozdział for the period
            // given by Okres.PodajIVKwartalPoprzedniegoRoku(). If a Guid comes back, that report
            // is loaded and each of its tables is registered under its table name plus "_PR",
            // which keeps the names distinct from this report's own tables.
            object pom0 = Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien, (Guid)JstConstId, "Rb-30", Okres.PodajIVKwartalPoprzedniegoRoku(),
                SymbolID, DzialID, RozdzialID, null, null, null, null, null);
            if (pom0 is Guid)
            {
                // Loading that report builds a full Rb30, so its constructor runs the same table
                // setup and handler attachment on its own tables.
                Rb30 pr = new Rb30((Guid)pom0);
                foreach (DetailDataSource item in pr.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(item.DetailDataTable, item.DetailDataTable.TableName + "_PR");
                }
            }

            // Rb-27s and Rb-28s for this report's period are registered under their own table
            // names. A lookup that returns anything other than a Guid registers nothing.
            // JstConstId must hold a Guid for the cast.
            pom0 = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", this.Okres);
            if (pom0 is Guid)
            {
                Rb27s sp = new Rb27s((Guid)pom0);
                foreach (DetailDataSource item in sp.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(item.DetailDataTable, item.DetailDataTable.TableName);
                }
            }

            pom0 = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", this.Okres);
            if (pom0 is Guid)
            {
                Rb28s sp = new Rb28s((Guid)pom0);
                foreach (DetailDataSource item in sp.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(item.DetailDataTable, item.DetailDataTable.TableName);
                }
            }

            Rb30 as30 = new Rb30(this.ID);
        }//Weryfikator_PrzedPierwszaWeryfikacja

        /// <summary>
        /// Writes the Rb-30 element with signature ID, header and up to seven sections. The section
        /// and child names match the ones ImportXMLSprawozdania looks up by name, so renaming one
        /// side breaks the round trip.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-30");
			AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);

            // Rows.Count includes rows marked Deleted, so the section element is written whenever
            // the table holds any row. Deleted rows are then skipped one by one, because reading
            // them would throw.
            if (this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPozycje");
                foreach (DataRow r in this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    xml.WriteStartElement("Pozycja");
                    // The cached symbols Paragraf and FinPar are written, FinPar under the name
                    // P4, rather than the GUIDs. The import maps them back to GUIDs through
                    // Klasyfikacja.
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30a1.Paragraf], "Paragraf", true);
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30a1.FinPar], "P4", true);
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30a1.P], "P");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30a1.W], "W");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30a1.N], "N");
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30a1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            if (this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPodsumowanie");
                foreach (DataRow r in this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    // A fixed row is written only if some amount is non-zero or a remark is
                    // present. For example, a row with P, W and N all 0 and no remark is left out.
                    // On import such rows are not touched and keep their current values.
                    if (this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30a2.P]) ||
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30a2.W]) ||
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30a2.N]) ||
                        this.ObjectIsStringAndNotEmpty(r[NameFactory.sb_Rb30a2.UwagaJST])
                        )
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30a2.P], "P");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30a2.W], "W");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30a2.N], "N");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30a2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // Cost positions are exported like revenue positions, with Z as the third amount.
            if (this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPozycje");
                foreach (DataRow r in this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    xml.WriteStartElement("Pozycja");
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30b1.Paragraf], "Paragraf", true);
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30b1.FinPar], "P4", true);
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30b1.P], "P");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30b1.W], "W");
                    this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30b1.Z], "Z");
                    this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30b1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            // Cost summary rows use the same rule, written only when P, W or Z is non-zero or a
            // remark is present.
            if (this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPodsumowanie");
                foreach (DataRow r in this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    if (this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30b2.P]) ||
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30b2.W]) ||
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30b2.Z]) ||
                        this.ObjectIsStringAndNotEmpty(r[NameFactory.sb_Rb30b2.UwagaJST])
                        )
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30b2.P], "P");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30b2.W], "W");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30b2.Z], "Z");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30b2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // Stan, Finansowanie and RozliczenieKasowe use the same rule over their own two amount
            // columns: P and K, P and W, and P and O.
            if (this.DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Stan");
                foreach (DataRow r in this.DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
                {
                    if (
					    this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30c.P]) ||
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30c.K]) ||
                        this.ObjectIsStringAndNotEmpty(r[NameFactory.sb_Rb30c.UwagaJST])
                    )
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30c.P], "P");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30c.K], "K");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30c.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            if (this.DetailDataSourceList[DDSL_FINANSOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Finansowanie");
                foreach (DataRow r in this.DetailDataSourceList[DDSL_FINANSOWANIE].DetailDataTable.Rows)
                {
                    if (
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30d1.P]) ||
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30d1.W]) ||
                        this.ObjectIsStringAndNotEmpty(r[NameFactory.sb_Rb30d1.UwagaJST])
                        )
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30d1.P], "P");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30d1.W], "W");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30d1.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            if (this.DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("RozliczenieKasowe");
                foreach (DataRow r in this.DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable.Rows)
                {
                    if (
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30d2.P]) ||
                        this.ObjectIsDecimalAndNotZero(r[NameFactory.sb_Rb30d2.O]) ||
                        this.ObjectIsStringAndNotEmpty(r[NameFactory.sb_Rb30d2.UwagaJST])
                        )
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30d2.P], "P");
                        this.EksportXMLElementuTypuDecimal(ref xml, r[NameFactory.sb_Rb30d2.O], "O");
                        this.EksportXMLElementuTypuString(ref xml, r[NameFactory.sb_Rb30d2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

			// Closes the Rb-30 element and returns the same writer that was passed in.
			xml.WriteEndElement();
            return xml;
        }

        /// <summary>
        /// Reads the seven sections by element name and skips any that are absent. Position
        /// sections add new rows, while fixed-row sections update rows located by Kod and Symbol
        /// and never create them. Any exception is logged with its message and rethrown as
        /// ImportXMLException. Rows imported before the failure stay in the tables.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            try
            {
                // The XmlNode indexer returns the first child element with that name, or null,
                // which is how a missing section is detected.
                if (xml["PrzychodyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody pozycje.");
                    foreach (XmlNode r in xml["PrzychodyPozycje"].ChildNodes)
                    {
                        // Skips empty elements.
                        if (r.FirstChild != null)
                        {
                            // Extended logging reads the Paragraf and P4 elements by name. If a
                            // Pozycja lacks either one, r[...] is null and the access throws,
                            // which ends the import through the catch.
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", r["Paragraf"].InnerText, r["P4"].InnerText));
                            }
                            // One new row per non-empty Pozycja. Child elements with no content
                            // are ignored, so their columns keep the constructor defaults.
                            DataRow dr = this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode c in r.ChildNodes)
                            {
                                if (c.FirstChild != null)
                                {
                                    switch (c.Name)
                                    {
                                        case "Paragraf":
                                            // The symbol is tried first as a dochodowy paragraph
                                            // and then as a przychodowy one, and the matching
                                            // lookup is repeated to fetch the value. If neither
                                            // matches, a warning is logged and par_ID stays null,
                                            // which the column allows.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy) != null)
                                            {
                                                dr[NameFactory.sb_Rb30a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy);
                                            }
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy) != null)
                                            {
                                                dr[NameFactory.sb_Rb30a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy);
                                            }
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", c.FirstChild.Value));
                                            }
                                            break;
                                        case "P4":
                                            // Financing is looked up only among the dochodow
                                            // entries. An unknown symbol logs a warning and leaves
                                            // fp_ID unset.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(c.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow) != null)
                                            {
                                                dr[NameFactory.sb_Rb30a1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(c.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow);
                                            }
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", c.FirstChild.Value));
                                            }
                                            break;
                                        case "P":
                                            // XmlConvert.ToDecimal parses with XML rules: "123.45"
                                            // is accepted, while "123,45" throws FormatException,
                                            // which aborts the import through the catch.
                                            dr[NameFactory.sb_Rb30a1.P] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                            break;
                                        case "W":
                                            dr[NameFactory.sb_Rb30a1.W] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                            break;
                                        case "N":
                                            dr[NameFactory.sb_Rb30a1.N] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (c.HasChildNodes)
                                            {
                                                dr[NameFactory.sb_Rb30a1.UwagaJST] = c.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            // Adding the row fires the table-0 handler while handlers are
                            // attached. It gives the row its ID and its Paragraf and FinPar
                            // symbols and recomputes the revenue summary.
                            this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Add(dr);
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", r["Paragraf"].InnerText, r["P4"].InnerText));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja przychody pozycje zaimportowana.");
                }

                if (xml["PrzychodyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody podsumowanie.");
                    foreach (XmlNode r in xml["PrzychodyPodsumowanie"].ChildNodes)
                    {
                        if (r.FirstChild != null)
                        {
                            DataRow dr;
                            // Summary rows are matched, not created. A non-empty Symbol selects by
                            // Kod and Symbol, and an empty one selects the row whose Symbol is
                            // null, such as H. The Symbol element must be present, or r["Symbol"]
                            // is null and the access throws.
                            if (r["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                }
                                // The Kod and Symbol text go inside quotes in the filter.
                                // FirstOrDefault gives null when no row matches, which leads to
                                // the error branch below.
                                dr = this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable
                                    .Select(string.Format("{0}='{1}' AND {2}='{3}'", 
                                    NameFactory.ad_SprawozdanieWiersz.Kod, 
                                    r["Kod"].FirstChild.Value, 
                                    NameFactory.ad_SprawozdanieWiersz.Symbol, 
                                    r["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", r["Kod"].FirstChild.Value));
                                }
                                dr = this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable
                                    .Select(string.Format("{0}='{1}' AND {2} IS NULL", 
                                    NameFactory.ad_SprawozdanieWiersz.Kod, 
                                    r["Kod"].FirstChild.Value, 
                                    NameFactory.ad_SprawozdanieWiersz.Symbol
                                    )).FirstOrDefault();
                            }
                            // Only the columns present in the XML change, and absent ones keep
                            // their values. The writes fire the summary handler, so H P and W,
                            // K/110 W and L/190 are recomputed from their parts.
                            if (dr != null)
                            {
                                foreach (XmlNode c in r.ChildNodes)
                                {
                                    if (c.FirstChild != null)
                                    {
                                        switch (c.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30a2.P] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "W":
                                                dr[NameFactory.sb_Rb30a2.W] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "N":
                                                dr[NameFactory.sb_Rb30a2.N] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (c.HasChildNodes)
                                                {
                                                    dr[NameFactory.sb_Rb30a2.UwagaJST] = c.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (r["Symbol"].InnerText != string.Empty)
                                    {
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                    }
                                    else
                                    {
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", r["Kod"].FirstChild.Value));
                                    }
                                }
                            }
                            else
                            {
                                // A row with no match is logged as an error, and the loop goes on
                                // with the next element.
                                if (r["Symbol"].InnerText != string.Empty)
                                {
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", r["Kod"].FirstChild.Value));
                                }
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja przychody podsumowanie zaimportowana.");
                }

                // Cost positions are imported like revenue positions. Paragraphs are tried as
                // wydatkowy and then rozchodowy, financing is looked up among the wydatkow
                // entries, and Z is the third amount.
                if (xml["KosztyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty pozycje.");
                    foreach (XmlNode r in xml["KosztyPozycje"].ChildNodes)
                    {
                        if (r.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", r["Paragraf"].InnerText, r["P4"].InnerText));
                            }
                            DataRow dr = this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode c in r.ChildNodes)
                            {
                                if (c.FirstChild != null)
                                {
                                    switch (c.Name)
                                    {
                                        case "Paragraf":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy) != null)
                                            {
                                                dr[NameFactory.sb_Rb30b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy);
                                            }
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                            {
                                                dr[NameFactory.sb_Rb30b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(c.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy);
                                            }
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", c.FirstChild.Value));
                                            }
                                            break;
                                        case "P4":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(c.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow) != null)
                                            {
                                                dr[NameFactory.sb_Rb30b1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(c.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow);
                                            }
                                            else
                                            {
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", c.FirstChild.Value));
                                            }
                                            break;
                                        case "P":
                                            dr[NameFactory.sb_Rb30b1.P] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                            break;
                                        case "W":
                                            dr[NameFactory.sb_Rb30b1.W] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                            break;
                                        case "Z":
                                            dr[NameFactory.sb_Rb30b1.Z] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (c.HasChildNodes)
                                            {
                                                dr[NameFactory.sb_Rb30b1.UwagaJST] = c.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            // Adding the row fires the table-2 handler, which assigns ID and
                            // symbols and recomputes the cost summary.
                            this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Add(dr);
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", r["Paragraf"].InnerText, r["P4"].InnerText));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty pozycje zaimportowana.");
                }

                // Cost summary rows are matched by Kod and Symbol, or with a null Symbol for the N
                // row. Writes recompute N, P/130 W and S/190, replacing imported values in those
                // cells.
                if (xml["KosztyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty podsumowanie.");
                    foreach (XmlNode r in xml["KosztyPodsumowanie"].ChildNodes)
                    {
                        if (r.FirstChild != null)
                        {
                            DataRow dr;
                            if (r["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                }
                                dr = this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable
                                    .Select(string.Format("{0}='{1}' AND {2}='{3}'", 
                                    NameFactory.ad_SprawozdanieWiersz.Kod, 
                                    r["Kod"].FirstChild.Value, 
                                    NameFactory.ad_SprawozdanieWiersz.Symbol, 
                                    r["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", r["Kod"].FirstChild.Value));
                                }
                                dr = this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable
                                    .Select(string.Format("{0}='{1}' AND {2} IS NULL", 
                                    NameFactory.ad_SprawozdanieWiersz.Kod, 
                                    r["Kod"].FirstChild.Value, 
                                    NameFactory.ad_SprawozdanieWiersz.Symbol
                                    )).FirstOrDefault();
                            }
                            if (dr != null)
                            {
                                foreach (XmlNode c in r.ChildNodes)
                                {
                                    if (c.FirstChild != null)
                                    {
                                        switch (c.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30b2.P] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "W":
                                                dr[NameFactory.sb_Rb30b2.W] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "Z":
                                                dr[NameFactory.sb_Rb30b2.Z] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (c.HasChildNodes)
                                                {
                                                    dr[NameFactory.sb_Rb30b2.UwagaJST] = c.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (r["Symbol"].InnerText != string.Empty)
                                    {
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                    }
                                    else
                                    {
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", r["Kod"].FirstChild.Value));
                                    }
                                }
                            }
                            else
                            {
                                if (r["Symbol"].InnerText != string.Empty)
                                {
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", r["Kod"].FirstChild.Value));
                                }
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty podsumowanie zaimportowana.");
                }

                // Stan rows are matched by Kod and Symbol together, with no branch for a null
                // Symbol, so both elements must have text or FirstChild.Value throws. Each write
                // fires the Stan handler, which recomputes W/070 and both summaries.
                if (xml["Stan"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji stan.");
                    foreach (XmlNode r in xml["Stan"].ChildNodes)
                    {
                        if (r.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                            }
                            DataRow dr = this.DetailDataSourceList[DDSL_STAN].DetailDataTable
                                    .Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                    NameFactory.ad_SprawozdanieWiersz.Kod,
                                    r["Kod"].FirstChild.Value,
                                    NameFactory.ad_SprawozdanieWiersz.Symbol,
                                    r["Symbol"].FirstChild.Value)).FirstOrDefault();
                            if (dr != null)
                            {
                                foreach (XmlNode c in r.ChildNodes)
                                {
                                    if (c.FirstChild != null)
                                    {
                                        switch (c.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30c.P] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "K":
                                                dr[NameFactory.sb_Rb30c.K] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (c.HasChildNodes)
                                                {
                                                    dr[NameFactory.sb_Rb30c.UwagaJST] = c.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja stan zaimportowana.");
                }

                // Finansowanie rows are matched the same way. Their handler does no recalculation,
                // so imported P and W stay as read.
                if (xml["Finansowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji finansowanie.");
                    foreach (XmlNode r in xml["Finansowanie"].ChildNodes)
                    {
                        if (r.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                            }
                            DataRow dr = this.DetailDataSourceList[DDSL_FINANSOWANIE].DetailDataTable
                                    .Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                    NameFactory.ad_SprawozdanieWiersz.Kod,
                                    r["Kod"].FirstChild.Value,
                                    NameFactory.ad_SprawozdanieWiersz.Symbol,
                                    r["Symbol"].FirstChild.Value)).FirstOrDefault();
                            if (dr != null)
                            {
                                foreach (XmlNode c in r.ChildNodes)
                                {
                                    if (c.FirstChild != null)
                                    {
                                        switch (c.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30d1.P] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "W":
                                                dr[NameFactory.sb_Rb30d1.W] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (c.HasChildNodes)
                                                {
                                                    dr[NameFactory.sb_Rb30d1.UwagaJST] = c.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja finansowanie zaimportowana.");
                }

                // The section name RozliczenieKasowe is the one the export writes for the
                // Rozliczenie table. Each write reruns the cost-summary recalculation through the
                // table-6 handler.
                if (xml["RozliczenieKasowe"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji rozliczenie kasowe.");
                    foreach (XmlNode r in xml["RozliczenieKasowe"].ChildNodes)
                    {
                        if (r.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                            }
                            DataRow dr = this.DetailDataSourceList[DDSL_ROZLICZENIE].DetailDataTable
                                    .Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                    NameFactory.ad_SprawozdanieWiersz.Kod,
                                    r["Kod"].FirstChild.Value,
                                    NameFactory.ad_SprawozdanieWiersz.Symbol,
                                    r["Symbol"].FirstChild.Value)).FirstOrDefault();
                            if (dr != null)
                            {
                                foreach (XmlNode c in r.ChildNodes)
                                {
                                    if (c.FirstChild != null)
                                    {
                                        switch (c.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30d2.P] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "O":
                                                dr[NameFactory.sb_Rb30d2.O] = XmlConvert.ToDecimal(c.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (c.HasChildNodes)
                                                {
                                                    dr[NameFactory.sb_Rb30d2.UwagaJST] = c.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", r["Kod"].FirstChild.Value, r["Symbol"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja rozliczenie kasowe zaimportowana.");
                }
            }
            catch (Exception ex)
            {
                // The original message goes only to the log. The rethrown ImportXMLException
                // carries a fixed text and does not wrap the caught exception.
                logger.LogEvent(LogEventType.error, string.Format("Wystąpił problem w trakcie importu sprawozdania. ({0})", ex.Message));
                throw new ImportXMLException("Wystąpił problem w trakcie importu sprawozdania.");
            }

        }


    }
}
