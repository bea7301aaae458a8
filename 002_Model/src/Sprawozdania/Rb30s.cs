/*
 * Models the RB-30S report as seven detail tables held in DetailDataSourceList: income positions,
 * income summary, cost positions, cost summary, state, financing and cash settlement, at indexes 0
 * to 6 that match the DDSL constants. The constructor builds each table in that order and sets its
 * column nullability, defaults and read-only flags, and only then hooks the RowChanged and
 * RowDeleted handlers. Those handlers detach every handler and fill symbol columns from
 * classification IDs. They then recompute the derived summary rows from the position and state
 * tables, start online verification when it is enabled, and reattach. Further overrides supply
 * key, grouping and aggregation column lists per table index, reset rows, link the tables into the
 * report DataSet, delete a stored report, register related reports' tables for verification, and
 * write or read the report as XML.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml;
using Model.Administracja;
using Model.Common;
using Model.Dictionaries;
using Model.Uzytkownicy;
using DBWrapper;
using Velletec.Library.DbWrapper;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Security.Cryptography.Xml;
namespace Model.Sprawozdania
{
    ///<summary>
    /// RB-30S
    /// </summary>
    public class Rb30s : Rb3x
    {
        ///<summary>
        /// Indeks detail data source dla tabeli RbPrzychody
        /// </summary>
        public const int DDSL_PRZYCHODY_POZYCJE = 0;
        /// <summary>
        /// Indeks detail data source dla tabeli RbPrzychodySuma
        /// </summary>
        public const int DDSL_PRZYCHODY_PODSUMOWANIE = 1;
        /// <summary>
        /// Indeks detail data source dla tabeli RbKoszty
        /// </summary>
        public const int DDSL_KOSZTY_POZYCJE = 2;
        /// <summary>
        /// Indeks detail data source dla tabeli RbKosztySuma
        /// </summary>
        public const int DDSL_KOSZTY_PODSUMOWANIE = 3;
        /// <summary>
        /// Indeks detail data source dla tabeli RbStan
        /// </summary>
        public const int DDSL_STAN = 4;
        /// <summary>
        /// Indeks detail data source dla tabeli RbFinansowanie
        /// </summary>
        public const int DDSL_FINANSOWANIE = 5;
        /// <summary>
        /// Indeks detail data source dla tabeli RbRozliczenieKasowe
        /// </summary>
        public const int DDSL_ROZLICZENIE = 6;
        /// <summary>
        /// Klucz konwersji sprawozdania dla tabeli RbPrzychodyPozycje
        /// </summary>
        public const string KCSP_DDSL_PRZYCHODY_POZYCJE = "Rb-30spp";
        /// <summary>
        /// Klucz konwersji sprawozdania dla tabeli RbKosztyPozycje
        /// </summary>
        public const string KCSP_DDSL_KOSZTY_POZYCJE = "Rb-30spk";

        #region Zmienne
        /// <summary>
        /// Dictionary view of budget establishments, loaded once in the constructor at the
        /// dictionary state date and exposed read-only through ZakladyBudzetowe.
        /// </summary>
        private DataView _zakladyBudzetowe;
        /// <summary>
        /// Expenditure paragraph groups of the system type from the regulation for JstConstId,
        /// filled once in the constructor from the budget classification state date; it is null
        /// until the constructor reaches that step.
        /// </summary>
        protected DataView _grupyWydatkowe = null;
        #endregion

        #region Assosiative Containers

        /// <summary>
        /// Exposes the group view built in the constructor; cost-position group IDs are turned into
        /// symbols in the handler through the same paragraph and group types.
        /// </summary>
        public DataView GrupyWydatkowe  
        {
            get 
            {
                return _grupyWydatkowe;
            }
        }

        #endregion

        /// <summary>
        /// True when the dictionary attribute of this report type has the bit of value 2 set;
        /// TypSpr must already hold a Guid, or the cast throws. For example an attribute of 3 gives
        /// 3 &amp; 2 = 2, so true, while 1 gives 0, so false. When true, the header carries dział,
        /// rozdział and symbol, groups are not derived and imported positions drop their Dzial and
        /// Rozdzial elements.
        /// </summary>
        public override bool CzyObslugaDzialRozdzialSymbol
        {
            get
            {
                return ((SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajAtrybutPozycjiSlownika((Guid)TypSpr) & 2) > 0);
            }
        }

        /// <summary>
        /// Inverse of CzyObslugaDzialRozdzialSymbol; the XML import reads it to decide whether to
        /// derive a paragraph group (gp_ID) for each imported cost position.
        /// </summary>
        public bool CzyDostepneGrupyParagrafow
        {
            get
            {
                return !CzyObslugaDzialRozdzialSymbol;
            }
        }

        /// <summary>
        /// Also the inverse of CzyObslugaDzialRozdzialSymbol; when false, Dzial and Rozdzial
        /// elements of imported positions are skipped, so dz_ID and roz_ID stay empty in those
        /// rows.
        /// </summary>
        public bool CzyDostepneDzialRozdzialWPozycjach
        {
            get
            {
                return !CzyObslugaDzialRozdzialSymbol;
            }
        }

        /// <summary>
        /// Looks up, in the dictionary of objects subject to verification, the entry coded rb30s at
        /// the dictionary state date; the lookup runs again on every access.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb30s");
            }
        }

        /// <summary>
        /// Read-only access to the establishment view; the private field is assigned only in the
        /// constructor, so the reference does not change afterwards.
        /// </summary>
        public DataView ZakladyBudzetowe
        {
            get
            {
                return _zakladyBudzetowe;
            }
        }

        #region Konstruktory

        /// <summary>
        /// Creates a new report with a fresh Guid and default parameters by chaining to the two
        /// constructors below.
        /// </summary>
        public Rb30s()
            : this((Guid)Guid.NewGuid())
        {
        }

        /// <summary>
        /// Chains with a new, empty parameter object so the full constructor always receives one.
        /// </summary>
        public Rb30s(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// Order of work matters here: the type and its creators are set first, then the seven
        /// detail sources are added in DDSL index order, and the handlers are hooked last, so none
        /// of the column or row setup below starts recalculation or verification.
        /// </summary>
        public Rb30s(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Read at StanSlownikaNaDzien as it stands once the base constructor has run.
            _zakladyBudzetowe = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.zakladyBudzetowe);

            // spr_typ is added to the shared parameter collection that every detail source below
            // is given.
            _sprParameters.Add(new SimpleParameter("spr_typ", "Rb-30s"));
            // A report loaded with a stored type keeps it; only when TypSpr is DBNull is it set to
            // the dictionary entry Rb-30s, which the Guid casts further down and in
            // CzyObslugaDzialRozdzialSymbol need.
            if (this.TypSpr == System.DBNull.Value)
                this.TypSpr = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30s");

            // Creators are registered for the type Guid, which at this point is no longer DBNull.
            this.DodajKreatory((Guid)this.TypSpr);

            // Both the classification instance and the group query use the budget classification
            // state date rather than StanSlownikaNaDzien.
            _grupyWydatkowe = Model.Administracja.Klasyfikacja.GetInstance(this.StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGrupy(
                            this.StanNaDzienSlownikaKlasyfikacjiBudzetowej(), Model.Administracja.Klasyfikacja.TypParagrafu.wydatkowy,
                            Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, JstConstId );
            #region RBPrzychodyPozycje
            //tabela Rb-30sa1
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb30sa1(), _sprParameters));
            // Index 0 is the income positions table; when another RB-30S is registered for
            // verification as the previous-year copy, this name gets _PR appended.
            this.DetailDataSourceList[0].DetailDataTable.TableName = "Rb-30s_PrzychodyPozycje";
            // Extended property 1 carries the conversion key of this table; only the two position
            // tables receive one.
            this.DetailDataSourceList[0].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_PRZYCHODY_POZYCJE);
            //----------------------------------------
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.ID].AllowDBNull = true;
            // ID may be null at first because the RowChanged handler assigns a new Guid when the
            // row is added; spr_ID defaults to this report's ID so new rows point to it and
            // satisfy the relation made in StworzRelacje.
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.spr_ID].DefaultValue = this.ID;
            // Classification IDs and their symbol columns may be empty; the handler rebuilds each
            // symbol from its ID, and a DBNull ID gives a DBNull symbol.
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.dz_ID].AllowDBNull = true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.Dzial].AllowDBNull = true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.roz_ID].AllowDBNull = true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.Rozdzial].AllowDBNull = true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.par_ID].AllowDBNull = true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.Paragraf].AllowDBNull = true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.fp_ID].AllowDBNull = true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.FinPar].AllowDBNull = true;
            // Amount columns default to 0 so a new row sums as zero in the summary recalculation.
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.P].DefaultValue = 0;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.W].DefaultValue = 0;
            #endregion
            #region RBPrzychodySuma
            //tabela Rb-30sa2
            _sprParameters.Add(new SimpleParameter("spr_czesc", "Rb-30sa2"));
            // spr_czesc was added just before this source with the part name Rb-30sa2; each later
            // summary-type source is created after the same parameter is set to its own part name,
            // so these blocks must keep their order. The extra true argument is passed only to
            // these template sources.
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb30sa2(), _sprParameters, true));
            this.DetailDataSourceList[1].DetailDataTable.TableName = "Rb-30s_PrzychodyPodsumowanie";
            // Kod, Symbol and Opis are read-only because the recalculation and the import find
            // summary rows by Kod and Symbol, so these rows act as a fixed template.
            this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb30sa2.P].DefaultValue = 0;
            this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb30sa2.W].DefaultValue = 0;
            // Rows with Nowy equal to 1 that are still Unchanged get their amounts set to 0, which
            // marks them Modified. No handler is attached yet, so these writes start no
            // recalculation.
            foreach (DataRow dr in this.DetailDataSourceList[1].DetailDataTable.Rows)
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb30sa2.P] = 0;
                    dr[NameFactory.sb_Rb30sa2.W] = 0;
                }
            #endregion
            #region RBKosztyPozycje
            //tabela Rb-30sb1
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb30sb1(), _sprParameters));
            // Index 2 is the cost positions table, with its own conversion key in extended
            // property 1.
            this.DetailDataSourceList[2].DetailDataTable.TableName = "Rb-30s_KosztyPozycje";
            this.DetailDataSourceList[2].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_KOSZTY_POZYCJE);

            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.ID].AllowDBNull = true;
            // spr_ID defaults to this.ID, as in the income positions table, so new cost rows
            // belong to this report.
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.spr_ID].DefaultValue = this.ID;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.dz_ID].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.Dzial].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.roz_ID].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.Rozdzial].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.par_ID].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.Paragraf].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.fp_ID].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.FinPar].AllowDBNull = true;
            // Cost positions also carry a paragraph group; its symbol column may be empty like the
            // other classification symbols.
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.Grupa].AllowDBNull = true;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.P].DefaultValue = 0;
            this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.W].DefaultValue = 0;
            #endregion
            #region RBKosztySuma
            //tabela Rb-30sb2
            _sprParameters["spr_czesc"].Value = "Rb-30sb2";
            // spr_czesc is overwritten here rather than added again, since it was added once
            // before the Rb-30sa2 source.
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb30sb2(), _sprParameters, true));
            this.DetailDataSourceList[3].DetailDataTable.TableName = "Rb-30s_KosztyPodsumowanie";
            this.DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            this.DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            this.DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            this.DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb30sb2.P].DefaultValue = 0;
            this.DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb30sb2.W].DefaultValue = 0;
            // Same zeroing of Nowy rows as for the income summary, again before any handler is
            // attached.
            foreach (DataRow dr in this.DetailDataSourceList[3].DetailDataTable.Rows)
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb30sb2.P] = 0;
                    dr[NameFactory.sb_Rb30sb2.W] = 0;
                }
            #endregion
            #region RBStan
            //tabela Rb-30sc
            _sprParameters["spr_czesc"].Value = "Rb-30sc";
            // Index 4 is the state table; its amounts are P and K rather than P and W, and its row
            // W/070 is derived from rows 010 to 040.
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb30sc(), _sprParameters, true));
            this.DetailDataSourceList[4].DetailDataTable.TableName = "Rb-30s_Stan";
            this.DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            this.DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            this.DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            this.DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_Rb30sc.P].DefaultValue = 0;
            this.DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_Rb30sc.K].DefaultValue = 0;
            foreach (DataRow dr in this.DetailDataSourceList[4].DetailDataTable.Rows)
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb30sc.P] = 0;
                    dr[NameFactory.sb_Rb30sc.K] = 0;
                }
            #endregion
            #region RbFinansowanie
            //tabela Rb-30sd1
            _sprParameters["spr_czesc"].Value = "Rb-30sd1";
            // Index 5 is financing; its rows feed no derived value in this class, only
            // verification.
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb30sd1(), _sprParameters, true));
            this.DetailDataSourceList[5].DetailDataTable.TableName = "Rb-30s_Finansowanie";
            this.DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            this.DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            this.DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            this.DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.sb_Rb30sd1.P].DefaultValue = 0;
            this.DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.sb_Rb30sd1.W].DefaultValue = 0;
            foreach (DataRow dr in this.DetailDataSourceList[5].DetailDataTable.Rows)
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb30sd1.P] = 0;
                    dr[NameFactory.sb_Rb30sd1.W] = 0;
                }
            #endregion
            #region RBRozliczenieKasowe
            //tabela Rb-30sd2
            _sprParameters["spr_czesc"].Value = "Rb-30sd2";
            // Index 6 is cash settlement, with amounts P and O.
            this.DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb30sd2(), _sprParameters, true));
            this.DetailDataSourceList[6].DetailDataTable.TableName = "Rb-30s_Rozliczenie";
            this.DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            this.DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            this.DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            this.DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.sb_Rb30sd2.P].DefaultValue = 0;
            this.DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.sb_Rb30sd2.O].DefaultValue = 0;

            foreach (DataRow dr in this.DetailDataSourceList[6].DetailDataTable.Rows)
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb30sd2.P] = 0;
                    dr[NameFactory.sb_Rb30sd2.O] = 0;
                }

            #endregion

            // Hooked only after all seven tables exist; the summary handlers read table 4, so
            // hooking earlier could reach an index not yet added and throw.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Returns null unless both the paragraph and the financing ID hold values, so imported
        /// cost rows with an unknown paragraph or P4 get no group. Both values must be boxed Guids,
        /// or the casts throw.
        /// </summary>
        public Object PodajGuidGrupy(object par_ID, object fp_ID)
        {
            if (par_ID != null && par_ID != System.DBNull.Value && fp_ID != null && fp_ID != System.DBNull.Value)
                return PodajGuidGrupy((Guid)par_ID, (Guid)fp_ID);
            else
                return null;
        }

        /// <summary>
        /// Finds the group for a paragraph and financing pair within the group kind coded
        /// SystemowaRozporzadzenie; the classification's result is returned as object.
        /// </summary>
        public Object PodajGuidGrupy(Guid par_id, Guid fp_ID)
        {
            return Model.Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidGrupy(
                 SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.rodzajeGrupParagrafow, "SystemowaRozporzadzenie"),
                par_id, fp_ID);
        }

        #endregion



        /// <summary>
        /// Uzupelnia danymi dokument RB-30s
        /// </summary>
        /// <param name="stanNa">obiekt typu DateTime mowiacy o randze dokumentu
        /// dla jednostek typu OJ potrzebny do ustalenia stanu jednostek podrzadnych!</param>
        /// <param name="jst_ID">identyfikator jednostki dla ktorej jest uzupelniany dokument</param>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false )
        {
            // Fills the report for one unit: a reporting-unit filter, header classification in
            // dział/rozdział mode, a weak-validation save, and then a second save of the same
            // record through the generic report helper after its confirmation is set.
            JstId = jst_ID; 

            // A unit that is CzyJO but lacks the reporting-unit attribute returns at once, so
            // JstId is the only change and nothing is saved.
            if (Jednostka.CzyJO )
            {
                if (!Jednostka.CzyPosiadaAtrybutJednostkaSprawozdawacza)
                {
                    return;
                }
            }
            // In header-classification mode the symbol is the budget-establishment entry coded
            // 100, and dział and rozdział come from the unit row's jst_dz_ID and jst_roz_ID, so
            // drJednostka must carry both columns.
            if (this.CzyObslugaDzialRozdzialSymbol)
            {
                this.SymbolID = (object)SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zakladyBudzetowe, "100").ID;
                this.DzialID = drJednostka["jst_dz_ID"];
                this.RozdzialID = drJednostka["jst_roz_ID"];
            }

            // Weak validation is on only for this save and is switched off right after it.
            WeakValidation = true;  
            this.ZapiszDane();
            WeakValidation = false;
            
            // The record is written first and then fetched again by this.ID as a generic report of
            // the type in sp, which must hold a Guid in TypSprawozdania_slo_ID.
            Sprawozdanie sprawozdanieRb = Model.Sprawozdania.Sprawozdanie._dzialajNaSprawozdaniu(stanNa, this.ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
            // The helper wraps the fetched report, and that report, not this object, is saved
            // after UstawPotwierdzenie, again under weak validation.
            AbstractSprawozdanieHelper sprawozdanieHelper = SubSystemFactory.Concrete.MakeSprawozdanieHelper(sprawozdanieRb);
            sprawozdanieHelper.UstawPotwierdzenie();
            sprawozdanieRb.WeakValidation = true;
            sprawozdanieRb.ZapiszDane();
            sprawozdanieRb.WeakValidation = false;
        }


        /// <summary>
        /// Position tables lose all rows, while the five template tables keep their rows with
        /// amounts set to 0. While the handlers are attached, each assignment raises RowChanged, so
        /// the derived rows are recomputed as the loops run.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // The base reset runs before the detail tables are cleared.
            base.WyzerujDaneSprawozdania();

            #region RbPrzychodyPozycje
            // Walks backwards because Delete on an Added row removes it from Rows, which would
            // shift later indexes in a forward loop; stored rows stay in the table marked Deleted.
            for (int i = this.DetailDataSourceList[0].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                this.DetailDataSourceList[0].DetailDataTable.Rows[i].Delete();
            #endregion
            #region RbPrzychodySuma
            // Template rows are kept because the recalculation and the import find them by Kod and
            // Symbol.
            foreach (DataRow dr in this.DetailDataSourceList[1].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb30sa2.P] = 0;
                dr[NameFactory.sb_Rb30sa2.W] = 0;
            }
            #endregion
            #region RbKosztyPozycje
            // Same backward deletion for cost positions.
            for (int i = this.DetailDataSourceList[2].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                this.DetailDataSourceList[2].DetailDataTable.Rows[i].Delete();
            #endregion
            #region RbKosztySuma
            foreach (DataRow dr in this.DetailDataSourceList[3].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb30sb2.P] = 0;
                dr[NameFactory.sb_Rb30sb2.W] = 0;
            }
            #endregion
            #region RbStan
            foreach (DataRow dr in this.DetailDataSourceList[4].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb30sc.P] = 0;
                dr[NameFactory.sb_Rb30sc.K] = 0;
            }
            #endregion
            #region RbFinansowanie
            foreach (DataRow dr in this.DetailDataSourceList[5].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb30sd1.P] = 0;
                dr[NameFactory.sb_Rb30sd1.W] = 0;
            }
            #endregion
            #region RbRozliczenieKasowe
            foreach (DataRow dr in this.DetailDataSourceList[6].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb30sd2.P] = 0;
                dr[NameFactory.sb_Rb30sd2.O] = 0;
            }
            #endregion
        }

        /// <summary>
        /// Zwraca liste nazw kolumn wchodzacych w sklad klucza logicznego rekordu(kolumna -dz_ID,roz_ID, par_ID, fp_ID nie wchodza
        /// w sklad klucza logicznego do testow!!!)
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            // Positions are keyed by their symbol columns, template tables by Kod and Symbol; an
            // index outside 0 to 6 falls through the switch and yields an empty list.
            ArrayList al = new ArrayList();

            switch (tableIndex)
            {
                //tabela RbPrzychodyPozycje
                case (DDSL_PRZYCHODY_POZYCJE):
                    al.Add(NameFactory.sb_Rb30sa1.Dzial);
                    al.Add(NameFactory.sb_Rb30sa1.Rozdzial);
                    al.Add(NameFactory.sb_Rb30sa1.Paragraf);
                    al.Add(NameFactory.sb_Rb30sa1.FinPar);
                    break;
                //tabela RbPrzychodySuma
                case (DDSL_PRZYCHODY_PODSUMOWANIE):
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Kod);
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                //tabela RbKosztyPozycje
                case (DDSL_KOSZTY_POZYCJE):
                    al.Add(NameFactory.sb_Rb30sb1.Dzial);
                    al.Add(NameFactory.sb_Rb30sb1.Rozdzial);
                    al.Add(NameFactory.sb_Rb30sb1.Paragraf);
                    al.Add(NameFactory.sb_Rb30sb1.FinPar);
                    // Only cost positions add the group symbol, so two cost rows with equal dział,
                    // rozdział, paragraph and P4 but different groups count as distinct.
                    al.Add(NameFactory.sb_Rb30sb1.Grupa);
                    break;
                //tabela RbKosztySuma
                case (DDSL_KOSZTY_PODSUMOWANIE):
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Kod);
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                //tabela RbStan
                case (DDSL_STAN):
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Kod);
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                //tabela RbFinansowanie
                case (DDSL_FINANSOWANIE):
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Kod);
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                //tabela RbRozliczenieKasowe
                case (DDSL_ROZLICZENIE):
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Kod);
                    al.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
            }
            return al;
        }

        /// <summary>
        /// Zwraca liste nazw kolumn wedlug ktorych dokonujemy grupowania(te same wartosci w sumie)
        /// tego co drukujemy-sumowanie dla kolumn.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            // Unlike the logical key, grouping uses ID columns: dz_ID, roz_ID, par_ID and fp_ID
            // for positions, plus gp_ID for costs, and sw_ID for the template tables. An unknown
            // index returns an empty list.
            ArrayList al = new ArrayList();
            switch (tableIndex)
            {
                //tabela RbPrzychodyPozycje
                case (DDSL_PRZYCHODY_POZYCJE):
                    al.Add(NameFactory.sb_Rb30sa1.dz_ID);
                    al.Add(NameFactory.sb_Rb30sa1.roz_ID);
                    al.Add(NameFactory.sb_Rb30sa1.par_ID);
                    al.Add(NameFactory.sb_Rb30sa1.fp_ID);
                    break;
                //tabela RbPrzychodySuma
                case (DDSL_PRZYCHODY_PODSUMOWANIE):
                    al.Add(NameFactory.sb_Rb30sa2.sw_ID);
                    break;
                //tabela RbKosztyPozycje
                case (DDSL_KOSZTY_POZYCJE):
                    al.Add(NameFactory.sb_Rb30sb1.dz_ID);
                    al.Add(NameFactory.sb_Rb30sb1.roz_ID);
                    al.Add(NameFactory.sb_Rb30sb1.par_ID);
                    al.Add(NameFactory.sb_Rb30sb1.fp_ID);
                    al.Add(NameFactory.sb_Rb30sb1.gp_ID);
                    break;
                //tabela RbKosztySuma
                case (DDSL_KOSZTY_PODSUMOWANIE):
                    al.Add(NameFactory.sb_Rb30sb2.sw_ID);
                    break;
                //tabela RbStan
                case (DDSL_STAN):
                    al.Add(NameFactory.sb_Rb30sc.sw_ID);
                    break;
                //tabela RbFinansowanie
                case (DDSL_FINANSOWANIE):
                    al.Add(NameFactory.sb_Rb30sd1.sw_ID);
                    break;
                //tabela RbRozliczenieKasowe
                case (DDSL_ROZLICZENIE):
                    al.Add(NameFactory.sb_Rb30sd2.sw_ID);
                    break;
            }
            return al;
        }

        /// <summary>
        /// Zwraca liste nazw kolumn o liczbowej postaci ktore sumujemy
        /// nazwy kolumn te maja byc poprzedzone nazwa tabeli tzn. rozkaz select powinien wygladac tak:
        /// SELECT SUM(RtPrzychody.#nazwa kolumny) FROM ... itd   itd
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            // Lists the summed amount columns per table: P and W for most tables, P and K for
            // state, P and O for cash settlement; an unknown index gives an empty list.
            ArrayList al = new ArrayList();

            switch (tableIndex)
            {
                //tabela RbPrzychodyPozycje
                case (DDSL_PRZYCHODY_POZYCJE):
                    al.Add(NameFactory.sb_Rb30sa1.P);
                    al.Add(NameFactory.sb_Rb30sa1.W);
                    break;
                //tabela RbPrzychodySuma
                case (DDSL_PRZYCHODY_PODSUMOWANIE):
                    al.Add(NameFactory.sb_Rb30sa2.P);
                    al.Add(NameFactory.sb_Rb30sa2.W);
                    break;
                //tabela RbKosztyPozycje
                case (DDSL_KOSZTY_POZYCJE):
                    al.Add(NameFactory.sb_Rb30sb1.P);
                    al.Add(NameFactory.sb_Rb30sb1.W);
                    break;
                //tabela RbKosztySuma
                case (DDSL_KOSZTY_PODSUMOWANIE):
                    al.Add(NameFactory.sb_Rb30sb2.P);
                    al.Add(NameFactory.sb_Rb30sb2.W);
                    break;
                //tabela RbStan
                case (DDSL_STAN):
                    al.Add(NameFactory.sb_Rb30sc.P);
                    al.Add(NameFactory.sb_Rb30sc.K);
                    break;
                //tabela RbFinansowanie
                case (DDSL_FINANSOWANIE):
                    al.Add(NameFactory.sb_Rb30sd1.P);
                    al.Add(NameFactory.sb_Rb30sd1.W);
                    break;
                //tabela RbRozliczenieKasowe
                case (DDSL_ROZLICZENIE):
                    al.Add(NameFactory.sb_Rb30sd2.P);
                    al.Add(NameFactory.sb_Rb30sd2.O);
                    break;
            }

            return al;
        }

        /// <summary>
        /// All seven tables get RowChanged handlers, and only the two position tables also get
        /// RowDeleted, matching the tables whose rows this class deletes. Must stay paired with
        /// UsunZdarzeniaTabel; hooking twice without unhooking runs each handler twice per change.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            //tabela RbPrzychodyPozycje
            this.DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            this.DetailDataSourceList[0].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
            //tabela RbPrzychodySuma
            this.DetailDataSourceList[1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            //tabela RbKosztyPozycje
            this.DetailDataSourceList[2].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            this.DetailDataSourceList[2].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
            //tabela RbKosztySuma
            this.DetailDataSourceList[3].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
            //tabela RbStan
            this.DetailDataSourceList[4].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
            //tabela RbFinansowanie
            this.DetailDataSourceList[5].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
            //tabela RbRozliczenieKasowe
            this.DetailDataSourceList[6].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable6_RowChanged);

        }

        /// <summary>
        /// Removing with a new delegate works because delegate equality compares target and method,
        /// so each line undoes one earlier subscription.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            //tabela RbPrzychodyPozycje
            this.DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            this.DetailDataSourceList[0].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
            //tabela RbPrzychodySuma
            this.DetailDataSourceList[1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            //tabela RbKosztyPozycje
            this.DetailDataSourceList[2].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            this.DetailDataSourceList[2].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
            //tabela RbKosztySuma
            this.DetailDataSourceList[3].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
            //tabela RbStan
            this.DetailDataSourceList[4].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
            //tabela RbFinansowanie
            this.DetailDataSourceList[5].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
            //tabela RbRozliczenieKasowe
            this.DetailDataSourceList[6].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable6_RowChanged);
        }

        /// <summary>
        /// Handles added or changed income positions: detaches all handlers so its own writes do
        /// not re-enter, fills the symbol columns, updates column defaults, recomputes the income
        /// summary and starts verification, then reattaches.
        /// </summary>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Detaching every table, not just this one, also keeps the summary-table handler quiet
            // while the recalculation writes rows in table 1.
            UsunZdarzeniaTabel();
            //Tabela Rb-30sa1
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // Work is done for Add and Change only; other actions such as Commit or Rollback
                // go straight to the reattach.
                setDecimalFieldValueToDefault(e.Row);
                // A new Guid is assigned only on Add, since ID may be null when the row enters the
                // table.
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb30sa1.ID] = Guid.NewGuid();

                // Each symbol is rebuilt from its ID on every change, so editing an ID updates the
                // symbol and clearing it blanks the symbol.
                if (e.Row[NameFactory.sb_Rb30sa1.dz_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sa1.Dzial] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[NameFactory.sb_Rb30sa1.dz_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sa1.Dzial] = System.DBNull.Value;

                if (e.Row[NameFactory.sb_Rb30sa1.roz_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sa1.Rozdzial] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[NameFactory.sb_Rb30sa1.roz_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sa1.Rozdzial] = System.DBNull.Value;

                if (e.Row[NameFactory.sb_Rb30sa1.par_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sa1.Paragraf] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb30sa1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sa1.Paragraf] = System.DBNull.Value;

                if (e.Row[NameFactory.sb_Rb30sa1.fp_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sa1.FinPar] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb30sa1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sa1.FinPar] = System.DBNull.Value;

                // With PowtarzajKlasyfikacje on, the next new row starts with this row's four
                // classification IDs as column defaults; with it off, the defaults are reset to
                // DBNull. The import switches it off, so imported rows do not inherit
                // classification from the row before.
                if (PowtarzajKlasyfikacje)
                {
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.dz_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sa1.dz_ID];
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.roz_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sa1.roz_ID];
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.par_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sa1.par_ID];
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.fp_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sa1.fp_ID];
                }
                else
                {
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.dz_ID].DefaultValue = System.DBNull.Value;
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.roz_ID].DefaultValue = System.DBNull.Value;
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.par_ID].DefaultValue = System.DBNull.Value;
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.fp_ID].DefaultValue = System.DBNull.Value;
                }

                // The add branch passes the new row and the change branch passes null; the
                // recalculation sums all non-deleted positions in both cases.
                if (e.Action == DataRowAction.Add)
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(e.Row);
                else
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);

                // Verification starts only when online verification is switched on.
                if (Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            // Reattached on every path, so later edits are seen again.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// After an income position is deleted, totals are rebuilt without it, since the
        /// recalculation skips rows in Deleted state.
        /// </summary>
        private void _detailDataTable0_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Edits to the income summary rerun the income recalculation, which overwrites H, K/110 W
        /// and L/190, so values typed into those cells do not survive.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            //Tabela Rb-30sa2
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
        /// Cost-position counterpart of the income handler, with an extra group column: gp_ID is
        /// turned into a group symbol for expenditure paragraphs of the system type from the
        /// regulation.
        /// </summary>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            //Tabela Rb-30sb1
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb30sb1.ID] = Guid.NewGuid();

                if (e.Row[NameFactory.sb_Rb30sb1.dz_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sb1.Dzial] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[NameFactory.sb_Rb30sb1.dz_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sb1.Dzial] = System.DBNull.Value;

                if (e.Row[NameFactory.sb_Rb30sb1.roz_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sb1.Rozdzial] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[NameFactory.sb_Rb30sb1.roz_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sb1.Rozdzial] = System.DBNull.Value;

                if (e.Row[NameFactory.sb_Rb30sb1.par_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sb1.Paragraf] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb30sb1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sb1.Paragraf] = System.DBNull.Value;

                if (e.Row[NameFactory.sb_Rb30sb1.fp_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sb1.FinPar] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb30sb1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sb1.FinPar] = System.DBNull.Value;

                // The group symbol uses the same paragraph and group types as the GrupyWydatkowe
                // view built in the constructor.
                if (e.Row[NameFactory.sb_Rb30sb1.gp_ID] != System.DBNull.Value)
                    e.Row[NameFactory.sb_Rb30sb1.Grupa] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolGrupy(Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia,
                        (Guid)e.Row[NameFactory.sb_Rb30sb1.gp_ID]);
                else
                    e.Row[NameFactory.sb_Rb30sb1.Grupa] = System.DBNull.Value;

                // Only the four classification IDs are copied into column defaults; this handler
                // sets no gp_ID default.
                if (PowtarzajKlasyfikacje)
                {
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.dz_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sb1.dz_ID];
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.roz_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sb1.roz_ID];
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.par_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sb1.par_ID];
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.fp_ID].DefaultValue = e.Row[NameFactory.sb_Rb30sb1.fp_ID];
                }
                else
                {
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.dz_ID].DefaultValue = System.DBNull.Value;
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.roz_ID].DefaultValue = System.DBNull.Value;
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.par_ID].DefaultValue = System.DBNull.Value;
                    this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.fp_ID].DefaultValue = System.DBNull.Value;
                }

                // Cost totals are rebuilt the same way for both actions.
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

        private void _detailDataTable2_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Edits to the cost summary rerun the cost recalculation, which rewrites N, P/130 W and
        /// S/190.
        /// </summary>
        private void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            //Tabela Rb-30sb2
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
        /// State edits run three steps in a fixed order: first W/070 is rebuilt from rows 010 to
        /// 040, then the income and cost totals, which read W/070 P and K. Swapping the order would
        /// leave the totals one edit behind.
        /// </summary>
        private void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            //Tabela Rb-30sc
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaStanu();
                _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
                _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);

                if (Weryfikator.WeryfikacjaOnline)
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        Weryfikator.BeginWeryfikuj();
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Financing edits feed no derived row, so only the decimal defaults and verification run.
        /// </summary>
        private void _detailDataTable5_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            //Tabela Rb-30sd1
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
        /// Cash-settlement edits rerun the cost-total recalculation before verification.
        /// </summary>
        private void _detailDataTable6_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            //Tabela Rb-30sd2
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
        /// Rebuilds the derived income-summary rows. Amounts are read through _convertToDecimal and
        /// written into rows found by Kod and Symbol; those template rows must exist, because
        /// Select(...)[0] throws on an empty result. A read-only document is left as it is.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(DataRow dodanyWierszPozycjiPrzychodow)
        {
            if (this.DokumentReadOnly)
                return;

            #region Pola wyliczeniowe dla dochodów.
            // P and W are the sums over non-deleted income positions.
            decimal P = 0;
            decimal W = 0;

            foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a Deleted row through its
                // current version throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    P += _convertToDecimal(dr[NameFactory.sb_Rb30sa1.P]);
                    W += _convertToDecimal(dr[NameFactory.sb_Rb30sa1.W]);
                }
            }

            // Z8 is the P amount of state row W/070, kept current by
            // _przeliczPolaWyliczenioweDlaStanu.
            decimal Z8 = 0;

            foreach (DataRow dr in this.DetailDataSourceList[4].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "070")
                {
                    Z8 += _convertToDecimal(dr[NameFactory.sb_Rb30sc.P]);
                }
            }

            // Rows I/110, K/100 and K/110 are summed from the income summary; only P is taken from
            // K/110, because its W is overwritten with Z8 below.
            decimal I110P = 0;
            decimal I110W = 0;
            decimal K100P = 0;
            decimal K100W = 0;
            decimal K110P = 0;
            foreach (DataRow dr in this.DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
                {
                    I110P += _convertToDecimal(dr[NameFactory.sb_Rb30sa2.P]);
                    I110W += _convertToDecimal(dr[NameFactory.sb_Rb30sa2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    K100P += _convertToDecimal(dr[NameFactory.sb_Rb30sa2.P]);
                    K100W += _convertToDecimal(dr[NameFactory.sb_Rb30sa2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
                {
                    K110P += _convertToDecimal(dr[NameFactory.sb_Rb30sa2.P]);
                }
            }
            // H, whose Symbol is null, gets positions plus I/110 plus K/100. Example: positions P
            // 1000, I/110 P 200 and K/100 P 50 give H P = 1250.
            DataRow drLP2 = this.DetailDataSourceList[1].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + " = 'H' AND " +
                NameFactory.ad_SprawozdanieWiersz.Symbol + " IS NULL")[0];
            drLP2[NameFactory.sb_Rb30sa2.P] = P + I110P + K100P;
            drLP2[NameFactory.sb_Rb30sa2.W] = W + I110W + K100W;

            // K/110 W is not kept as entered: it is set to the state value Z8 on every run.
            this.DetailDataSourceList[1].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + " = 'K' AND " +
                NameFactory.ad_SprawozdanieWiersz.Symbol + " = '110'")[0][NameFactory.sb_Rb30sa2.W] = Z8;

            // L/190 adds K/110 to H: with the example above and K/110 P 30, L/190 P = 1280. On the
            // W side K/110 is replaced by Z8 directly, so L/190 W = W + I110W + K100W + Z8.
            DataRow drLP3 = this.DetailDataSourceList[1].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + " = 'L' AND " +
                NameFactory.ad_SprawozdanieWiersz.Symbol + " = '190'")[0];
            drLP3[NameFactory.sb_Rb30sa2.P] = P + I110P + K100P + K110P;
            drLP3[NameFactory.sb_Rb30sa2.W] = W + I110W + K100W + Z8;
            #endregion
        }

        /// <summary>
        /// Same pattern for costs on tables 2 and 3, with Z9 taken from state; a read-only document
        /// is left unchanged, and the template rows N, P/130 and S/190 must exist.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(DataRow dodanyWierszPozycjiKosztow)
        {
            if (this.DokumentReadOnly)
                return;

            #region Pola wyliczeniowe dla kosztów.
            decimal P = 0;
            decimal W = 0;

            // Deleted cost positions are skipped for the same reason as in the income totals.
            foreach (DataRow dr in this.DetailDataSourceList[2].DetailDataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    P += _convertToDecimal(dr[NameFactory.sb_Rb30sb1.P]);
                    W += _convertToDecimal(dr[NameFactory.sb_Rb30sb1.W]);
                }
            }
            // Z9 is the K amount of state row W/070, where the income side uses P.
            decimal Z9 = 0;
            foreach (DataRow dr in this.DetailDataSourceList[4].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "070")
                {
                    Z9 += _convertToDecimal(dr[NameFactory.sb_Rb30sc.K]);
                }
            }

            // Collects J/100, I/100 and P/100 to P/130; for P/130 only P is read, since its W is
            // replaced by Z9 below.
            decimal J100P = 0;
            decimal J100W = 0;
            decimal I100P = 0;
            decimal I100W = 0;
            decimal P100P = 0;
            decimal P100W = 0;
            decimal P110P = 0;
            decimal P110W = 0;
            decimal P120P = 0;
            decimal P120W = 0;
            decimal P130P = 0;
            foreach (DataRow dr in this.DetailDataSourceList[3].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "J" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    J100P += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.P]);
                    J100W += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    I100P += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.P]);
                    I100W += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    P100P += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.P]);
                    P100W += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
                {
                    P110P += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.P]);
                    P110W += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "120")
                {
                    P120P += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.P]);
                    P120W += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.W]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "130")
                {
                    P130P += _convertToDecimal(dr[NameFactory.sb_Rb30sb2.P]);
                }
            }


            // N, whose Symbol is null, equals positions + J/100 + I/100 + P/100. Example:
            // positions P 500, J/100 P 40, I/100 P 10 and P/100 P 0 give N P = 550.
            DataRow drLP4 = this.DetailDataSourceList[3].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + " = 'N' AND " +
                NameFactory.ad_SprawozdanieWiersz.Symbol + " IS NULL")[0];
            drLP4[NameFactory.sb_Rb30sb2.P] = P + J100P + I100P + P100P;
            drLP4[NameFactory.sb_Rb30sb2.W] = W + J100W + I100W + P100W;

            // P/130 W is overwritten with Z9 on every run.
            this.DetailDataSourceList[3].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + " = 'P' AND " +
               NameFactory.ad_SprawozdanieWiersz.Symbol + " = '130'")[0][NameFactory.sb_Rb30sb2.W] = Z9;

            // S/190 extends N by P/110, P/120 and P/130: with N P 550 and P 5, 5 and 20 in those
            // rows, S/190 P = 580. The W side uses Z9 in place of P/130.
            DataRow drLP10 = this.DetailDataSourceList[3].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + " = 'S' AND " +
                NameFactory.ad_SprawozdanieWiersz.Symbol + " = '190'")[0];
            drLP10[NameFactory.sb_Rb30sb2.P] = P + J100P + I100P + P100P + P110P + P120P + P130P;
            drLP10[NameFactory.sb_Rb30sb2.W] = W + J100W + I100W + P100W + P110W + P120W + Z9;
            #endregion
        }

        /// <summary>
        /// Derives state row W/070 in both P and K as 010 + 020 + 030 − 040; a read-only document
        /// is left unchanged.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaStanu()
        {
            if (this.DokumentReadOnly)
                return;

            // Symbols are compared as text, so the rows must carry 010 to 040 exactly, with their
            // leading zeros.
            decimal Z1P = 0;
            decimal Z1K = 0;
            decimal Z2P = 0;
            decimal Z2K = 0;
            decimal Z3P = 0;
            decimal Z3K = 0;
            decimal Z4P = 0;
            decimal Z4K = 0;

            foreach (DataRow dr in this.DetailDataSourceList[4].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "010")
                {
                    Z1P += _convertToDecimal(dr[NameFactory.sb_Rb30sc.P]);
                    Z1K += _convertToDecimal(dr[NameFactory.sb_Rb30sc.K]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "020")
                {
                    Z2P += _convertToDecimal(dr[NameFactory.sb_Rb30sc.P]);
                    Z2K += _convertToDecimal(dr[NameFactory.sb_Rb30sc.K]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "030")
                {
                    Z3P += _convertToDecimal(dr[NameFactory.sb_Rb30sc.P]);
                    Z3K += _convertToDecimal(dr[NameFactory.sb_Rb30sc.K]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "040")
                {
                    Z4P += _convertToDecimal(dr[NameFactory.sb_Rb30sc.P]);
                    Z4K += _convertToDecimal(dr[NameFactory.sb_Rb30sc.K]);
                }
            }

            // Example: P values 100, 50 and 30 in 010 to 030 and 20 in 040 give W/070 P = 160. The
            // row must exist, or Select(...)[0] throws.
            DataRow drZ7 = this.DetailDataSourceList[4].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + " = 'W' AND " +
                NameFactory.ad_SprawozdanieWiersz.Symbol + " = '070'")[0];
            drZ7[NameFactory.sb_Rb30sc.P] = Z1P + Z2P + Z3P - Z4P;
            drZ7[NameFactory.sb_Rb30sc.K] = Z1K + Z2K + Z3K - Z4K;
        }

        /// <summary>
        /// Metoda odpowiedzialna za stworzenie relacji.
        /// </summary>
        protected override void StworzRelacje()
        {
            // Adds the source table and all seven detail tables to SprDataSet, then relates
            // sb_Sprawozdanie.ID to each spr_ID. A DataTable can belong to only one DataSet, so
            // this must run once per set of tables. Each relation also adds a constraint, so a
            // detail row whose spr_ID has no parent row is rejected.
            try
            {
                // Base relations are made before the tables are added here.
                base.StworzRelacje();
                this.SprDataSet.Tables.Add(this._sourceDataTable);
                foreach (DBWrapper.Sprawozdania.DetailDataSource ds in this.DetailDataSourceList)
                {
                    this.SprDataSet.Tables.Add(ds.DetailDataTable);
                }

                //tabela Rb-30sa1
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb30sa1.spr_ID]);
                //tabela Rb-30sa2
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb30sa2.spr_ID]);
                //tabela Rb-30sb1
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb30sb1.spr_ID]);
                //tabela Rb-30sb2
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb30sb2.spr_ID]);
                //tabela Rb-30sc
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_Rb30sc.spr_ID]);
                //tabela Rb-30sd1
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.sb_Rb30sd1.spr_ID]);
                //tabela Rb-30sd2
                this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], this.DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.sb_Rb30sd2.spr_ID]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Statyczne metody operujace na bazie danych

        /// <summary>
        /// Static delete: removes the report with the given ID through the database wrapper, then
        /// raises the static change event. The event carries a bare Rb3x built from the ID, not an
        /// Rb30s.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs eventArgs = new DomainObjectChangedEventArgs();
            eventArgs.ModifiedObject = new Rb3x(id);
            eventArgs.ID = id;
            eventArgs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            DBWrapper.Sprawozdania.DBRb30sa1 RbPrzD = new DBWrapper.Sprawozdania.DBRb30sa1();
            DBWrapper.Sprawozdania.DBRb30sa2 RbPrzS = new DBWrapper.Sprawozdania.DBRb30sa2();
            DBWrapper.Sprawozdania.DBRb30sb1 RbKosztyPoz = new DBWrapper.Sprawozdania.DBRb30sb1();
            DBWrapper.Sprawozdania.DBRb30sb2 RbKosztyS = new DBWrapper.Sprawozdania.DBRb30sb2();
            DBWrapper.Sprawozdania.DBRb30sc RbStan = new DBWrapper.Sprawozdania.DBRb30sc();
            DBWrapper.Sprawozdania.DBRb30sd1 RbFin = new DBWrapper.Sprawozdania.DBRb30sd1();
            DBWrapper.Sprawozdania.DBRb30sd2 RbRozKas = new DBWrapper.Sprawozdania.DBRb30sd2();

            // All seven detail wrappers are passed to the header delete in DDSL order.
            new DBWrapper.Sprawozdania.DBSprawozdanie().Usun(id, RbPrzD, RbPrzS, RbKosztyPoz, RbKosztyS, RbStan, RbFin, RbRozKas);
            // Raised only after the delete call returns; if it throws, no event is sent.
            OnDatabaseChangedStatic(eventArgs);
        }

        #endregion 

        #region Weryfikacja online i konwersja
        /// <summary>
        /// Before the first verification, registers tables of related reports with the verifier:
        /// the previous year's fourth-quarter RB-30S under names with _PR appended, and the current
        /// period's Rb-27s and Rb-28s under their own names.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)  
        {
                object ID = null;
                // The previous-year report is looked up by header dział, rozdział and symbol for
                // years up to OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU, and by the Jednostkowe flag
                // for years after 2022. A year above the constant but not above 2022 leaves ID
                // null, so no previous-year tables are registered. Okres.Rok must convert to
                // Int16.
                if (Convert.ToInt16(this.Okres.Rok) <= OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU)
                    ID = Sprawozdanie.PodajIDSprawozdania(this.StanSlownikaNaDzien, (Guid)this.JstConstId, "Rb-30s", this.Okres.PodajIVKwartalPoprzedniegoRoku(), this.SymbolID, this.DzialID, this.RozdzialID);
                else if ( Convert.ToInt16 ( Okres.Rok ) > 2022 )
                   ID = Sprawozdanie.PodajIDSprawozdania(this.StanSlownikaNaDzien, (Guid)this.JstConstId, "Rb-30s", this.Okres.PodajIVKwartalPoprzedniegoRoku(), JednostkaSprawozdawcza: this.Jednostkowe);
                // The Guid type test covers both a null and a DBNull result.
                if (ID is Guid)
                {
                    // A full Rb30s is constructed for the previous report, so its tables go
                    // through the same constructor setup as this one.
                    Rb30s rrb = new Rb30s((Guid)ID);
                    foreach (DBWrapper.Sprawozdania.DetailDataSource ds in rrb.DetailDataSourceList)
                    {
                        // The _PR suffix gives these tables names that differ from the Rb-30s_
                        // names of a current RB-30S table.
                        _weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName + "_PR");
                    }
                }
                // ID is reused: it now holds the Rb-27s report of the same unit and period, if one
                // exists.
                ID = this.PodajIDSprawozdania((Guid)this.JstConstId, "Rb-27s", this.Okres, Jednostkowe);
                if (ID is Guid)
                {
                    Rb27s rb27s = new Rb27s((Guid)ID);
                    foreach (DBWrapper.Sprawozdania.DetailDataSource ds in rb27s.DetailDataSourceList)
                    {
                        // Rb-27s and Rb-28s tables are registered under their own table names,
                        // without a suffix.
                        _weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName);
                    }
                }
                ID = this.PodajIDSprawozdania((Guid)this.JstConstId, "Rb-28s", this.Okres, Jednostkowe);
                if (ID is Guid)
                {
                    Rb28s rb28sBiezacy = new Rb28s((Guid)ID);
                    foreach (DBWrapper.Sprawozdania.DetailDataSource ds in rb28sBiezacy.DetailDataSourceList)
                    {
                        _weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName);
                    }
                }
                Rb30 r27s = new Rb30(this.ID);
        }
        #endregion 

        #region Eksport i Import XML

        /// <summary>
        /// Writes one Rb-30s element: signature ID, header and aggregations from the base, then one
        /// section per non-empty table in DDSL order. Position sections write every row; template
        /// sections skip rows whose amounts are both zero and whose note is empty.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-30s");

            this.AddXmlIdForSignature(xml);

            // Header and aggregations are written before the sections, and the import likewise
            // starts with ImportXMLAgregacje.
            this.EksportXMLNaglowekSprawozdania(xml);
            this.EksportXMLAgregacje(xml);

            //zapis znacznika RbPrzychodyPozycje
            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                // Only tables with rows get a section element, so an empty table leaves its
                // section out, and the import then skips it.
                xml.WriteStartElement("PrzychodyPozycje");
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    // Dzial and Rozdzial are left out when null, while Paragraf and P4 are written
                    // for every position, so the import can build its label from them.
                    if (dr[NameFactory.sb_Rb30sa1.Dzial] != DBNull.Value)
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sa1.Dzial], "Dzial", true);
                    if (dr[NameFactory.sb_Rb30sa1.Rozdzial] != DBNull.Value)
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sa1.Rozdzial], "Rozdzial", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sa1.Paragraf], "Paragraf", true);
                    // FinPar is written under the element name P4, which the import maps back to
                    // fp_ID.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sa1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sa1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sa1.W], "W");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sa1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            //zapis znacznika RbPrzychodySuma
            if (DetailDataSourceList[1].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPodsumowanie");
                foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    // A row is written only if P or W is a nonzero decimal or the note is
                    // non-empty; for example P 0, W 0 and an empty note give no Pozycja, while P 0
                    // and W 5 give one.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sa2.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sa2.W]) || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb30sa2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sa2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sa2.W], "W");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sa2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            //zapis znacznika RbKosztyPozycje
            if (DetailDataSourceList[2].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPozycje");
                //Znacznik zawiera kilka pozycji
                foreach (DataRow dr in DetailDataSourceList[2].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    if (dr[NameFactory.sb_Rb30sb1.Dzial] != DBNull.Value)
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sb1.Dzial], "Dzial", true);
                    if (dr[NameFactory.sb_Rb30sb1.Rozdzial] != DBNull.Value)
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sb1.Rozdzial], "Rozdzial", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sb1.Paragraf], "Paragraf", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sb1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sb1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sb1.W], "W");
                    // The group symbol is not exported; when groups are enabled, the import
                    // derives it again from paragraph and P4.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sb1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();   //Koniec znacznika Pozycja
                }
                xml.WriteEndElement();
            }
            //zapis znacznika RbKosztySuma
            if (DetailDataSourceList[3].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPodsumowanie");
                foreach (DataRow dr in DetailDataSourceList[3].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sb2.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sb2.W]) || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb30sb2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sb2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sb2.W], "W");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sb2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            //zapis znacznika RbStan
            if (DetailDataSourceList[4].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Stan");
                foreach (DataRow dr in DetailDataSourceList[4].DetailDataTable.Rows)
                {
                    // State rows use P and K; a derived W/070 of zero is skipped like any other
                    // zero row.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sc.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sc.K]) || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb30sc.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sc.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sc.K], "K");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sc.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            //zapis znacznika RbFinansowanie
            if (this.DetailDataSourceList[5].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Finansowanie");
                foreach (DataRow dr in this.DetailDataSourceList[5].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sd1.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sd1.W]) || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb30sd1.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sd1.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sd1.W], "W");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sd1.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            //zapis znacznika RbRozliczenieKasowe
            if (this.DetailDataSourceList[6].DetailDataTable.Rows.Count > 0)
            {
                // Cash settlement uses P and O as its amount elements.
                xml.WriteStartElement("RozliczenieKasowe");
                foreach (DataRow dr in this.DetailDataSourceList[6].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sd2.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb30sd2.O]) || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb30sd2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sd2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb30sd2.O], "O");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb30sd2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // Closes the Rb-30s element opened at the start; the same writer is returned.
            xml.WriteEndElement();

            return xml;
        }



        /// <summary>
        /// Reads the sections written by EksportXMLKonkretnegoSprawozdania. Position sections add
        /// new rows, while template sections only update existing rows found by Kod and Symbol. Any
        /// exception is logged and rethrown as ImportXMLException, and rows already added or
        /// changed stay in the tables.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Header aggregations are read before any section.
            ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie);
            // Switching repetition off makes the position handlers reset classification defaults
            // to DBNull, so an element missing from one Pozycja is not filled from the row before.
            // It stays off after the import.
            this.PowtarzajKlasyfikacje = false;
            try
            {
                //Import PrzychodyPozycje
                if (xml["PrzychodyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody pozycje.");
                    foreach (XmlNode nodePozycja in xml["PrzychodyPozycje"].ChildNodes)
                    {
                        // A Pozycja with no child node is skipped without logging.
                        if (nodePozycja.FirstChild != null)
                        {
                            // The label is for logging only. Paragraf and P4 are required here: if
                            // either element is missing, reading its InnerText throws and the
                            // whole import stops through the catch below.
                            string pozycja = (nodePozycja["Dzial"] != null ? nodePozycja["Dzial"].FirstChild.Value : string.Empty) + " " +
                                (nodePozycja["Rozdzial"] != null ? nodePozycja["Rozdzial"].FirstChild.Value : string.Empty) + " " +
                                nodePozycja["Paragraf"].InnerText + " " + nodePozycja["P4"].InnerText;
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, "Import wiersza " + pozycja + ".");
                            // NewRow applies the column defaults, so amounts start at 0 and spr_ID
                            // at this report's ID before the XML values are set.
                            DataRow dr = this.DetailDataSourceList[0].DetailDataTable.NewRow();
                            foreach (XmlNode nodeKomorka in nodePozycja.ChildNodes)
                            {
                                // Empty elements are ignored, so their columns keep the NewRow
                                // defaults.
                                if (nodeKomorka.FirstChild != null)
                                {
                                    switch (nodeKomorka.Name)
                                    {
                                        // Dział and rozdział are read only when positions may
                                        // carry them; otherwise the element is dropped without a
                                        // message.
                                        case "Dzial":
                                            //RB-30s
                                            if (!this.CzyDostepneDzialRozdzialWPozycjach)
                                                break;
                                            // An unknown symbol logs a warning and leaves dz_ID
                                            // empty, and the row is still added.
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidDzialu(nodeKomorka.FirstChild.Value) != null)
                                                dr[NameFactory.sb_Rb30sa1.dz_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidDzialu(nodeKomorka.FirstChild.Value);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol działu {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        case "Rozdzial":
                                            //RB-30s
                                            if (!this.CzyDostepneDzialRozdzialWPozycjach)
                                                break;
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidRozdzialu(nodeKomorka.FirstChild.Value) != null)
                                                dr[NameFactory.sb_Rb30sa1.roz_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidRozdzialu(nodeKomorka.FirstChild.Value);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol rozdziału {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        case "Paragraf":
                                            // A paragraph symbol is tried first as
                                            // TypParagrafu.dochodowy and then as przychodowy; only
                                            // when both fail is a warning logged and par_ID left
                                            // empty.
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy) != null)
                                                dr[NameFactory.sb_Rb30sa1.par_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy);
                                            else if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy) != null)
                                                dr[NameFactory.sb_Rb30sa1.par_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        case "P4":
                                            // P4 is resolved as financing of dochodow; an unknown
                                            // symbol leaves fp_ID empty with a warning.
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(nodeKomorka.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow) != null)
                                                dr[NameFactory.sb_Rb30sa1.fp_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(nodeKomorka.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        // XmlConvert reads invariant XML decimals, so 1234.56
                                        // parses while 1234,56 throws FormatException, which ends
                                        // the import through the catch.
                                        case "P":
                                            dr[NameFactory.sb_Rb30sa1.P] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                            break;
                                        case "W":
                                            dr[NameFactory.sb_Rb30sa1.W] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (nodeKomorka.HasChildNodes)
                                                dr[NameFactory.sb_Rb30sa1.UwagaJST] = nodeKomorka.FirstChild.Value.ToString();
                                            break;
                                        default: break;
                                    }
                                }
                            }
                            // Adding raises RowChanged with Add while the handlers are attached,
                            // so the handler assigns the row ID, fills symbols and recomputes the
                            // income totals for each imported row.
                            this.DetailDataSourceList[0].DetailDataTable.Rows.Add(dr);
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, "Wiersz " + pozycja + " zaimportowany.");
                        }
                    }
                    // Logged once the section loop ends, even if some rows produced warnings.
                    logger.LogEvent(LogEventType.success, "Sekcja przychody pozycje zaimportowana.");
                }
                //Import PrzychodyPodsumowanie
                if (xml["PrzychodyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody podsumowanie.");
                    foreach (XmlNode nodePozycja in xml["PrzychodyPodsumowanie"].ChildNodes)
                    {
                        if (nodePozycja.FirstChild != null)
                        {
                            DataRow dr = null;
                            // A Symbol with text selects by Kod and Symbol; an empty one selects
                            // by Kod with Symbol IS NULL, which matches rows such as H. Both
                            // elements must be present, and Kod must have text, or the access
                            // throws.
                            if (nodePozycja["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                dr = this.DetailDataSourceList[1].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + "='" + nodePozycja["Kod"].FirstChild.Value + "' AND " +
                                    NameFactory.ad_SprawozdanieWiersz.Symbol + "='" + nodePozycja["Symbol"].FirstChild.Value + "'").FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", nodePozycja["Kod"].FirstChild.Value));
                                dr = this.DetailDataSourceList[1].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + "='" + nodePozycja["Kod"].FirstChild.Value + "' AND " +
                                    NameFactory.ad_SprawozdanieWiersz.Symbol + " IS NULL").FirstOrDefault();
                            }

                            // With no matching template row the Pozycja is logged as an error and
                            // skipped; no new row is created in a template table.
                            if (dr != null)
                            {
                                foreach (XmlNode nodeKomorka in nodePozycja.ChildNodes)
                                {
                                    if (nodeKomorka.FirstChild != null)
                                    {
                                        switch (nodeKomorka.Name)
                                        {
                                            case "P":
                                                // Writing amounts into a template row raises
                                                // RowChanged, so the totals are recomputed, and an
                                                // imported H or L/190 value is replaced by the
                                                // derived value.
                                                dr[NameFactory.sb_Rb30sa2.P] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "W":
                                                dr[NameFactory.sb_Rb30sa2.W] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (nodeKomorka.HasChildNodes)
                                                    dr[NameFactory.sb_Rb30sa2.UwagaJST] = nodeKomorka.FirstChild.Value.ToString();
                                                break;
                                            default: break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (nodePozycja["Symbol"].InnerText != string.Empty)
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", nodePozycja["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (nodePozycja["Symbol"].InnerText != string.Empty)
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", nodePozycja["Kod"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja przychody podsumowanie zaimportowana.");
                }
                //Import Koszty pozycje
                if (xml["KosztyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty pozycje.");
                    foreach (XmlNode nodePozycja in xml["KosztyPozycje"].ChildNodes)
                    {
                        if (nodePozycja.FirstChild != null)
                        {
                            // Same required Paragraf and P4 elements as in the income label.
                            string pozycja = (nodePozycja["Dzial"] != null ? nodePozycja["Dzial"].FirstChild.Value : string.Empty) + " " +
                                (nodePozycja["Rozdzial"] != null ? nodePozycja["Rozdzial"].FirstChild.Value : string.Empty) + " " +
                                nodePozycja["Paragraf"].InnerText + " " + nodePozycja["P4"].InnerText;
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, "Import wiersza " + pozycja + ".");
                            // Cost rows are built like income rows, with their own paragraph and
                            // financing kinds and a derived group.
                            DataRow dr = this.DetailDataSourceList[2].DetailDataTable.NewRow();
                            foreach (XmlNode nodeKomorka in nodePozycja.ChildNodes)
                            {
                                if (nodeKomorka.FirstChild != null)
                                {
                                    switch (nodeKomorka.Name)
                                    {
                                        case "Dzial":
                                            //RB-30s
                                            if (!this.CzyDostepneDzialRozdzialWPozycjach)
                                                break;
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidDzialu(nodeKomorka.FirstChild.Value) != null)
                                                dr[NameFactory.sb_Rb30sb1.dz_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidDzialu(nodeKomorka.FirstChild.Value);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol działu {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        case "Rozdzial":
                                            //RB-30s
                                            if (!this.CzyDostepneDzialRozdzialWPozycjach)
                                                break;
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidRozdzialu(nodeKomorka.FirstChild.Value) != null)
                                                dr[NameFactory.sb_Rb30sb1.roz_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidRozdzialu(nodeKomorka.FirstChild.Value);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol rozdziału {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        case "Paragraf":
                                            // Cost paragraphs are tried as wydatkowy, then as
                                            // rozchodowy, before a warning is logged.
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy) != null)
                                                dr[NameFactory.sb_Rb30sb1.par_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy);
                                            else if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                                dr[NameFactory.sb_Rb30sb1.par_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(nodeKomorka.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        case "P4":
                                            // P4 is resolved as financing of wydatkow.
                                            if (Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(nodeKomorka.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow) != null)
                                                dr[NameFactory.sb_Rb30sb1.fp_ID] = Administracja.Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(nodeKomorka.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", nodeKomorka.FirstChild.Value));
                                            break;
                                        case "P":
                                            dr[NameFactory.sb_Rb30sb1.P] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                            break;
                                        case "W":
                                            dr[NameFactory.sb_Rb30sb1.W] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (nodeKomorka.HasChildNodes)
                                                dr[NameFactory.sb_Rb30sb1.UwagaJST] = nodeKomorka.FirstChild.Value.ToString();
                                            break;
                                        default: break;
                                    }
                                }
                            }
                            // When groups are enabled, gp_ID comes from the paragraph and
                            // financing just read; if either is missing, PodajGuidGrupy returns
                            // null and the column is set to DBNull.
                            if (this.CzyDostepneGrupyParagrafow)
                            {
                                object gp_ID = PodajGuidGrupy(dr[NameFactory.sb_Rb30sb1.par_ID], dr[NameFactory.sb_Rb30sb1.fp_ID]);
                                dr[NameFactory.sb_Rb30sb1.gp_ID] = gp_ID != null ? gp_ID : System.DBNull.Value;
                            }
                            // The Add handler then turns gp_ID into the Grupa symbol and
                            // recomputes the cost totals.
                            this.DetailDataSourceList[2].DetailDataTable.Rows.Add(dr);
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, "Wiersz " + pozycja + " zaimportowany.");
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty pozycje zaimportowana.");
                }
                //Import KosztyPodsumowanie
                if (xml["KosztyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty podsumowanie.");
                    foreach (XmlNode nodePozycja in xml["KosztyPodsumowanie"].ChildNodes)
                    {
                        if (nodePozycja.FirstChild != null)
                        {
                            DataRow dr = null;
                            // Same template lookup as for the income summary, on the cost-summary
                            // table.
                            if (nodePozycja["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                dr = this.DetailDataSourceList[3].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + "='" + nodePozycja["Kod"].FirstChild.Value + "' AND " +
                                    NameFactory.ad_SprawozdanieWiersz.Symbol + "='" + nodePozycja["Symbol"].FirstChild.Value + "'").FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", nodePozycja["Kod"].FirstChild.Value));
                                dr = this.DetailDataSourceList[3].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + "='" + nodePozycja["Kod"].FirstChild.Value + "' AND " +
                                    NameFactory.ad_SprawozdanieWiersz.Symbol + " IS NULL").FirstOrDefault();
                            }

                            if (dr != null)
                            {
                                foreach (XmlNode nodeKomorka in nodePozycja.ChildNodes)
                                {
                                    if (nodeKomorka.FirstChild != null)
                                    {
                                        switch (nodeKomorka.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30sb2.P] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "W":
                                                dr[NameFactory.sb_Rb30sb2.W] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (nodeKomorka.HasChildNodes)
                                                    dr[NameFactory.sb_Rb30sb2.UwagaJST] = nodeKomorka.FirstChild.Value.ToString();
                                                break;
                                            default: break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (nodePozycja["Symbol"].InnerText != string.Empty)
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", nodePozycja["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (nodePozycja["Symbol"].InnerText != string.Empty)
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", nodePozycja["Kod"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja koszty podsumowanie zaimportowana.");
                }
                //Import Stan
                if (xml["Stan"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji stan.");
                    foreach (XmlNode nodePozycja in xml["Stan"].ChildNodes)
                    {
                        if (nodePozycja.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", nodePozycja["Kod"].FirstChild != null ? nodePozycja["Kod"].FirstChild.Value : "", nodePozycja["Symbol"].FirstChild != null ? nodePozycja["Symbol"].FirstChild.Value : ""));
                            // State rows need both Kod and Symbol with text; a Pozycja where
                            // either is present but empty is skipped with no error logged, unlike
                            // the other template sections.
                            if (nodePozycja["Kod"].FirstChild != null && nodePozycja["Symbol"].FirstChild != null)
                            {
                                // The state row is found by both fields; updating it triggers the
                                // state handler, which rebuilds W/070 and then both totals.
                                DataRow dr = this.DetailDataSourceList[4].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + "='" + nodePozycja["Kod"].FirstChild.Value + "' AND " +
                                    NameFactory.ad_SprawozdanieWiersz.Symbol + "='" + nodePozycja["Symbol"].FirstChild.Value + "'").FirstOrDefault();
                                if (dr != null)
                                {
                                    foreach (XmlNode nodeKomorka in nodePozycja.ChildNodes)
                                    {
                                        if (nodeKomorka.FirstChild != null)
                                        {
                                            switch (nodeKomorka.Name)
                                            {
                                                case "P":
                                                    dr[NameFactory.sb_Rb30sc.P] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                    break;
                                                case "K":
                                                    dr[NameFactory.sb_Rb30sc.K] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                    break;
                                                case "Uwagi":
                                                    if (nodeKomorka.HasChildNodes)
                                                        dr[NameFactory.sb_Rb30sc.UwagaJST] = nodeKomorka.FirstChild.Value.ToString();
                                                    break;
                                                default: break;
                                            }
                                        }
                                    }
                                    if (rozszerzoneRaportowanie)
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                                }
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja stan zaimportowana.");
                }
                //Import finansowanie
                if (xml["Finansowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji finansowanie.");
                    foreach (XmlNode nodePozycja in xml["Finansowanie"].ChildNodes)
                    {
                        if (nodePozycja.FirstChild != null)
                        {
                            // Unlike the state section, Kod and Symbol are read without null
                            // checks here, so an empty Kod or Symbol throws and ends the import.
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));

                            DataRow dr = this.DetailDataSourceList[5].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + "='" + nodePozycja["Kod"].FirstChild.Value + "' AND " +
                                    NameFactory.ad_SprawozdanieWiersz.Symbol + "='" + nodePozycja["Symbol"].FirstChild.Value + "'").FirstOrDefault();
                            if (dr != null)
                            {
                                foreach (XmlNode nodeKomorka in nodePozycja.ChildNodes)
                                {
                                    if (nodeKomorka.FirstChild != null)
                                    {
                                        switch (nodeKomorka.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30sd1.P] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "W":
                                                dr[NameFactory.sb_Rb30sd1.W] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (nodeKomorka.HasChildNodes)
                                                    dr[NameFactory.sb_Rb30sd1.UwagaJST] = nodeKomorka.FirstChild.Value.ToString();
                                                break;
                                            default: break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja finansowanie zaimportowana.");
                }
                //Import RozliczenieKasowe
                if (xml["RozliczenieKasowe"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji rozliczenie kasowe.");
                    foreach (XmlNode nodePozycja in xml["RozliczenieKasowe"].ChildNodes)
                    {
                        if (nodePozycja.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));

                            // Same lookup and update for cash settlement, with O as the second
                            // amount.
                            DataRow dr = this.DetailDataSourceList[6].DetailDataTable.Select(NameFactory.ad_SprawozdanieWiersz.Kod + "='" + nodePozycja["Kod"].FirstChild.Value + "' AND " +
                                    NameFactory.ad_SprawozdanieWiersz.Symbol + "='" + nodePozycja["Symbol"].FirstChild.Value + "'").FirstOrDefault();
                            if (dr != null)
                            {
                                foreach (XmlNode nodeKomorka in nodePozycja.ChildNodes)
                                {
                                    if (nodeKomorka.FirstChild != null)
                                    {
                                        switch (nodeKomorka.Name)
                                        {
                                            case "P":
                                                dr[NameFactory.sb_Rb30sd2.P] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "O":
                                                dr[NameFactory.sb_Rb30sd2.O] = XmlConvert.ToDecimal(nodeKomorka.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (nodeKomorka.HasChildNodes)
                                                    dr[NameFactory.sb_Rb30sd2.UwagaJST] = nodeKomorka.FirstChild.Value.ToString();
                                                break;
                                            default: break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", nodePozycja["Kod"].FirstChild.Value, nodePozycja["Symbol"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja rozliczenie kasowe zaimportowana.");
                }
            }
            catch (Exception e)
            {
                // The exception's own message goes only to the log, while the exception thrown
                // carries a generic text.
                logger.LogEvent(LogEventType.error, string.Format("Wystąpił problem w trakcie importu sprawozdania. ({0})", e.Message));
                throw new ImportXMLException("Wystąpił problem w trakcie importu sprawozdania.");
            }
        }
        #endregion
    }
}
