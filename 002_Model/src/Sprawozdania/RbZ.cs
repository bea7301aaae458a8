/*
 * Defines the RbZ report model, which holds eleven detail tables in DetailDataSourceList and
 * resolves its type and verification-object ids from the dictionary that is valid on
 * StanSlownikaNaDzien. The public constructors all chain down to the (Guid,
 * SprawozdanieParameters) one. That constructor sets the report type if it is still empty and
 * registers the creators for it. It then appends the detail data sources in a fixed order that
 * must match the DDSL_ index constants, and configures each table's name, read-only label columns,
 * nullable key columns and zero defaults. Table event wiring runs only at the end, once every
 * table exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using Velletec.Library;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils;
using Model.Administracja;
using Model.Commons;

namespace Model.Sprawozdania
{
    [SuppressMessage("ReSharper", "CheckNamespace")]
    public partial class RbZ : SprawozdanieJOP
    {

        #region Stałe indeksów tabel szczegółowych

        //0-TytuDluzne
        public const int DDSL_TYTULY_DLUZNE = 0;

        //1-PoreczeniaGwarancje
        public const int DDSL_PORECZENIA_GWARANCJE = 1;

        //2-PapieryWartosciowe
        public const int DDSL_PAPIERY_WARTOSCIOWE = 2;

        //3-KredytyZagraniczne
        public const int DDSL_KREDYTY_ZAGRANICZNE = 3;

        //4-KredytyPozyczki
        public const int DDSL_KREDYTY_POZYCZKI = 4;

        //5-ZawarteUmowy
        public const int DDSL_ZAWARTE_UMOWY = 5;

        //6-Odsetki
        public const int DDSL_ODSETKI = 6;

        //7-DaneUzupelniajace
        public const int DDSL_DANE_UZUPELNIAJACE = 7;

        //8-ZobowiazaniaKrotkoterminowe
        public const int DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE = 8;

        //9-Jednostki
        public const int DDSL_JEDNOSTKI = 9;

        //10-DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI
        public const int DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI = 10;

        /// <summary>
        /// Stored in the Rb-Z_ZawarteUmowy table's ExtendedProperties under key "1" when the
        /// constructor builds that table, so code holding only the DataTable can find this code
        /// there.
        /// </summary>
        public const string KCSP_DDSL_ZAWARTE_UMOWY = "Rb-Zzu";

        #endregion

        /// <summary>
        /// Backing fields for the three DataView properties below; the properties expose them
        /// read-only, so callers cannot replace the views through this class.
        /// </summary>
        private System.Data.DataView _rodzajInstrumentu;
        private System.Data.DataView _waluta;
        private System.Data.DataView _czyUjeto;

        /// <summary>
        /// Returns the field as it stands, with no lookup or lazy creation, so it is null until the
        /// field is assigned.
        /// </summary>
        public System.Data.DataView RodzajInstrumentu
        {
            get
            {
                return _rodzajInstrumentu;
            }
        }

        public System.Data.DataView Waluta
        {
            get
            {
                return _waluta;
            }
        }

        public System.Data.DataView CzyUjeto
        {
            get
            {
                return _czyUjeto;
            }
        }

        /// <summary>
        /// Computed on every access: looks up the Guid of the "rbZ" item in the
        /// obiektyPodlegajaceWeryfikacji dictionary as of StanSlownikaNaDzien, so a different
        /// dictionary date can yield a different id.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get { return Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rbZ"); }

        }

        // wskaznik czy sekcję jednostek można edytować
        public bool SekcjaJednostkiMoznaEdytwowac
        {
            // True only when all three conditions hold: edits are allowed at all, the report is
            // not a CzySprawozdanieJo one, and the period supports the unit REGON table. If any
            // one fails, the section stays read-only.
            get
            {
                return (ItemsAllowEdit && !CzySprawozdanieJo && ObslugaTabeliRegonowJednostek);
            }
        } 

        public bool ObslugaTabeliRegonowJednostek
        {
            get
            {
                // Without a period there is nothing to test, so the unit REGON table is treated as
                // unsupported.
                if(Okres==null) return false;
                // Requires a year of at least 2013 and a period whose dictionary item code is "4".
                // For example, Rok 2014 with code "4" gives true; Rok 2012 with code "4" or Rok
                // 2014 with any other code gives false.
                return Convert.ToInt16(Okres.Rok) >= 2013 &&
                    (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Okres.OkresSpr).Kod.ToString()
                     == "4");
            }
        }

        #region Konstruktory

        /// <summary>
        /// Creates a report with a freshly generated id and default parameters by chaining through
        /// the other two constructors.
        /// </summary>
        public RbZ()
            : this(Guid.NewGuid())
        {

        }

        /// <summary>
        /// Uses a new, empty SprawozdanieParameters so the main constructor always receives a
        /// parameter object.
        /// </summary>
        public RbZ(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        private List<string> listRegonow_11_12 = new List<string>();

        #endregion

        #region Publiczne Konstruktory

        /// <summary>
        /// The base constructor runs first and sets ID, TypSpr, Okres and _sprParameters. Every
        /// detail table below relies on those values, for example ID is used as the spr_ID default.
        /// </summary>
        public RbZ(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Only fills TypSpr when the base left it as DBNull, so a type already loaded for an
            // existing report is kept. Otherwise the "Rb-Z" item from the sprawozdania dictionary
            // is used.
            if (TypSpr == DBNull.Value) TypSpr = Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.sprawozdania, "Rb-Z");
            // Must follow the line above because it casts TypSpr to Guid, which would fail on
            // DBNull.
            DodajKreatory((Guid)TypSpr);

            #region Tabela 1

            // Each Add appends at the next free index, so the order of the eleven Add calls is
            // what makes the DDSL_ constants valid. This one lands at 0 (DDSL_TYTULY_DLUZNE), and
            // reordering or inserting a call shifts every later table to a wrong constant.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZtd(), _sprParameters));
            // The table name is set right after the data source is created, before any other code
            // can see the table.
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.TableName = "Rb-Z_TytulyDluzne";
            // Symbol and Opis describe the fixed rows of the form, so they are made read-only and
            // users can edit only the amount columns.
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // DefaultValue applies only to rows created after it is set. It gives new rows 0
            // instead of DBNull in every amount column, while rows already loaded keep their
            // values and are handled by the loop below.
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.Z].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KO].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KFP].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KG1].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KSP].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KG2].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KG3].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KG4].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KBC].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KBK].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KIF].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KPN].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KGD].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.KIN].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.ZO].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.ZIP].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.ZIF].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.ZSE].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtd.ZPZ].DefaultValue = 0;

            // Rows already loaded do not receive the column defaults. So rows flagged Nowy = 1 get
            // explicit zeros in the same columns that received DefaultValue above.
            foreach (DataRow row in DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows)
            {
                // Only rows still Unchanged are written, so a row that already carries edits is
                // not overwritten with zeros. Convert.ToInt32 accepts the flag stored as bool or
                // as any numeric type.
                if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[DBWrapper.NameFactory.sb_RbZtd.Z] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KO] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KFP] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KG1] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KSP] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KG2] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KG3] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KG4] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KBC] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KBK] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KIF] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KPN] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KGD] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.KIN] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.ZO] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.ZIP] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.ZIF] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.ZSE] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtd.ZPZ] = 0;
                }
            }
            

            #endregion

            #region Tabela 2

            // Appended at index 1 (DDSL_PORECZENIA_GWARANCJE), and set up like table 1 with
            // read-only labels and zero defaults for its eight amount columns.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZpg(), _sprParameters));
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.TableName = "Rb-Z_PoreczeniaGwarancje";
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.O].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.FP].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.G1].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.SP].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.G2].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.G3].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.G4].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpg.PP].DefaultValue = 0;

            // Same zero fill as for table 1, limited to rows with Nowy = 1 that are Unchanged,
            // covering exactly the columns given DefaultValue 0 above.
            foreach (DataRow row in DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[DBWrapper.NameFactory.sb_RbZpg.O] = 0;
                    row[DBWrapper.NameFactory.sb_RbZpg.FP] = 0;
                    row[DBWrapper.NameFactory.sb_RbZpg.G1] = 0;
                    row[DBWrapper.NameFactory.sb_RbZpg.SP] = 0;
                    row[DBWrapper.NameFactory.sb_RbZpg.G2] = 0;
                    row[DBWrapper.NameFactory.sb_RbZpg.G3] = 0;
                    row[DBWrapper.NameFactory.sb_RbZpg.G4] = 0;
                    row[DBWrapper.NameFactory.sb_RbZpg.PP] = 0;
                }
            }
           

            #endregion

            #region Tabela 3

            // Appended at index 2 (DDSL_PAPIERY_WARTOSCIOWE). Unlike the fixed-row tables, this is
            // a list of entries, so it has no Symbol and Opis columns to lock and no zero-fill
            // loop.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZpw(), _sprParameters));
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.TableName = "Rb-Z_PapieryWartosciowe";
            // ID, LP, instrument type, currency and the two date columns may be null, so the user
            // can add a row in memory before these are filled. With AllowDBNull false, adding such
            // a row would throw.
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.ID].AllowDBNull = true;
            // New rows default spr_ID to this report's ID, which links each added entry to the
            // report. The value is the ID at construction time.
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.LP].AllowDBNull = true;
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.RodzajInstrumentu_slo_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.WN].DefaultValue = 0;
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.Waluta_slo_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.DE].AllowDBNull = true;
            DetailDataSourceList[DDSL_PAPIERY_WARTOSCIOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZpw.DW].AllowDBNull = true;

            #endregion

            #region Tabela 4

            // Appended at index 3 (DDSL_KREDYTY_ZAGRANICZNE) and set up as a list like table 3.
            // The nullable key and descriptive columns allow incomplete new rows, WN defaults to
            // 0, and spr_ID defaults to this report's ID.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZkz(), _sprParameters));
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.TableName = "Rb-Z_KredytyZagraniczne";
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.LP].AllowDBNull = true;
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.WN].DefaultValue = 0;
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.Waluta_slo_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.OP].AllowDBNull = true;
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.DZ].AllowDBNull = true;
            DetailDataSourceList[DDSL_KREDYTY_ZAGRANICZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkz.DS].AllowDBNull = true;

            #endregion

            #region Tabela 5

            // Appended at index 4 (DDSL_KREDYTY_POZYCZKI), a fixed-row table with locked labels
            // and four amount columns that default to 0.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZkp(), _sprParameters));
            DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.TableName = "Rb-Z_KredytyPozyczki";
            DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkp.BPO].DefaultValue = 0;
            DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkp.BPD].DefaultValue = 0;
            DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkp.IZO].DefaultValue = 0;
            DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZkp.IZD].DefaultValue = 0;

            // Same zero fill of rows with Nowy = 1 that are Unchanged, over BPO, BPD, IZO and IZD.
            foreach (DataRow row in DetailDataSourceList[DDSL_KREDYTY_POZYCZKI].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[DBWrapper.NameFactory.sb_RbZkp.BPO] = 0;
                    row[DBWrapper.NameFactory.sb_RbZkp.BPD] = 0;
                    row[DBWrapper.NameFactory.sb_RbZkp.IZO] = 0;
                    row[DBWrapper.NameFactory.sb_RbZkp.IZD] = 0;
                }
            }
            

            #endregion

            #region Tabela 6

            // Appended at index 5 (DDSL_ZAWARTE_UMOWY), a list table whose ID and LP may be null
            // and whose spr_ID defaults to this report's ID.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZzu(), _sprParameters));
            DetailDataSourceList[DDSL_ZAWARTE_UMOWY].DetailDataTable.TableName = "Rb-Z_ZawarteUmowy";
            // Tags the table with KCSP_DDSL_ZAWARTE_UMOWY under key "1", so the code travels with
            // the DataTable itself.
            DetailDataSourceList[DDSL_ZAWARTE_UMOWY].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_ZAWARTE_UMOWY);
            DetailDataSourceList[DDSL_ZAWARTE_UMOWY].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZzu.ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_ZAWARTE_UMOWY].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZzu.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_ZAWARTE_UMOWY].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZzu.LP].AllowDBNull = true;

            // The parameter is added only when a unit is set. It is added after the first six data
            // sources were created from _sprParameters and before the remaining five are created.
            if (Jednostka != null)
            {
                // The value is true when SymbolJOPID holds a value and false when it is DBNull.
                _sprParameters.Add(new SimpleParameter("CzySprawozdanieJOP", !(SymbolJOPID == DBNull.Value)));
            }
            

            #endregion

            #region Tabela 7

            // Appended at index 6 (DDSL_ODSETKI), with locked labels, the three columns ZO, ZN and
            // ZW defaulting to 0, and the usual zero fill for rows with Nowy = 1.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZod(), _sprParameters));
            DetailDataSourceList[DDSL_ODSETKI].DetailDataTable.TableName = "Rb-Z_Odsetki";
            DetailDataSourceList[DDSL_ODSETKI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_ODSETKI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_ODSETKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZod.ZO].DefaultValue = 0;
            DetailDataSourceList[DDSL_ODSETKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZod.ZN].DefaultValue = 0;
            DetailDataSourceList[DDSL_ODSETKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZod.ZW].DefaultValue = 0;

            foreach (DataRow row in DetailDataSourceList[DDSL_ODSETKI].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[DBWrapper.NameFactory.sb_RbZod.ZO] = 0;
                    row[DBWrapper.NameFactory.sb_RbZod.ZN] = 0;
                    row[DBWrapper.NameFactory.sb_RbZod.ZW] = 0;
                }
            }
            

            #endregion

            #region Tabela 8

            // Appended at index 7 (DDSL_DANE_UZUPELNIAJACE). Only the P and W columns get zero
            // defaults, and the loop below fills them for rows with Nowy = 1.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZdu(), _sprParameters));
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.TableName = "Rb-Z_DaneUzupelniajace";
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZdu.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZdu.W].DefaultValue = 0;

            foreach (DataRow row in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[DBWrapper.NameFactory.sb_RbZdu.P] = 0;
                    row[DBWrapper.NameFactory.sb_RbZdu.W] = 0;
                }
            }
            

            #endregion

            #region Tabela 9

            // Appended at index 8 (DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE), which has a single amount
            // column O that defaults to 0 and is zero-filled in rows with Nowy = 1 that are
            // Unchanged.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZzk(), _sprParameters));
            DetailDataSourceList[DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE].DetailDataTable.TableName = "Rb-Z_ZobowiazaniaKrotkoterminowe";
            DetailDataSourceList[DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZzk.O].DefaultValue = 0;

            foreach (DataRow row in DetailDataSourceList[DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[DBWrapper.NameFactory.sb_RbZzk.O] = 0;
                }
            }

            #endregion

            #region Tabela 10

            // Appended at index 9 (DDSL_JEDNOSTKI), a list table whose editability is governed by
            // SekcjaJednostkiMoznaEdytwowac.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZjo(), _sprParameters));
            DetailDataSourceList[DDSL_JEDNOSTKI].DetailDataTable.TableName = "Rb-Z_Jednostki";
            // ID and LP may be null so new unit rows can be added before they are numbered, and
            // spr_ID defaults to this report's ID.
            DetailDataSourceList[DDSL_JEDNOSTKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZjo.ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_JEDNOSTKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZjo.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_JEDNOSTKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZjo.LP].AllowDBNull = true;

            #endregion

            #region Tabela 11

            // Appended last, at index 10 (DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI). It is a fixed-row
            // table with seven amount columns that default to 0.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZtk(), _sprParameters));
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.TableName = "Rb-Z_TytulyDluzneKredytyIPozyczki";
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtk.O].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtk.BK].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtk.INF].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtk.IP].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtk.PN].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtk.PW].DefaultValue = 0;
            DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZtk.WZ].DefaultValue = 0;

            // Zero fill for rows with Nowy = 1 that are Unchanged, over the same seven columns
            // that received DefaultValue 0 above.
            foreach (DataRow row in DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                {
                    row[DBWrapper.NameFactory.sb_RbZtk.O] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtk.BK] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtk.INF] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtk.IP] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtk.PN] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtk.PW] = 0;
                    row[DBWrapper.NameFactory.sb_RbZtk.WZ] = 0;
                }
            }
            

            #endregion

            // Called only after all eleven data sources are in the list, so any index from
            // DDSL_TYTULY_DLUZNE to DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI refers to an existing
            // table when the events are attached.
            PodepnijZdarzeniaTabel();
        }

        #endregion
    }
}
