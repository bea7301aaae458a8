/*
 * Holds the Rb-N report as two detail tables. Table 0 holds the positions and table 1 holds
 * guarantees; each is fed by its own data-access wrapper and linked to the report row by report
 * ID. Any edit to either table raises RowChanged. The handler detaches both handlers, recomputes
 * the derived columns and group totals, may start online verification, and then reattaches. Values
 * arrive from an Excel workbook, a DBF table or an XML node, and leave as XML. The DBF and XML
 * imports add onto the values already in the rows rather than replacing them.
 */
using System;
using System.Data;
using System.Collections;
using Velletec.Library.DbWrapper;
using DBWrapper;
using DBWrapper.Sprawozdania;

using Model.Common;
using Model.Administracja;
using PlikiExcel;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Report class for Rb-N built on SprawozdanieJOP. Every member below reaches the two detail
    /// tables by position in DetailDataSourceList, through the constants or the literals 0 and 1.
    /// The constructor must therefore add the data sources in exactly that order. The overrides
    /// supply the base class with key, grouping and aggregation column lists, deletion, DBF checks,
    /// and XML import and export.
    /// </summary>
    public class RbN : SprawozdanieJOP
    {
        /// <summary>
        /// Position of the positions table (wrapper DBRbN) in DetailDataSourceList. It is 0 because
        /// the constructor adds that source first; the switch statements further down also rely on
        /// this value.
        /// </summary>
        public const Int32 DDSL_POZYCJE = 0; 
		/// <summary>
		/// Position of the guarantees table (wrapper DBRbNpg) in DetailDataSourceList. It is 1
		/// because that source is added second, after the positions source.
		/// </summary>
		public const Int32 DDSL_PORECZENIA_GWARANCJE = 1;


        /// <summary>
        /// Looks up, on every read, the GUID of the dictionary entry with code "rbN" among the
        /// objects subject to verification. The lookup uses the dictionary state as of
        /// StanSlownikaNaDzien, so the result can change if that date changes.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get { return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rbN"); }
        }

        #region Konstruktor
        /// <summary>
        /// Creates a report with a fresh random ID and default parameters by chaining through both
        /// other constructors.
        /// </summary>
        public RbN()
            : this(Guid.NewGuid())
        {

        }

        /// <summary>
        /// Uses the given ID with a new SprawozdanieParameters and passes on to the full
        /// constructor, which builds both detail tables.
        /// </summary>
        public RbN(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// Runs the base constructor first, then fixes the report type. It then adds the two detail
        /// sources in index order and sets their column defaults and read-only flags. It zeroes
        /// rows flagged as new, and only at the very end attaches the RowChanged handlers.
        /// </summary>
        public RbN(Guid id, SprawozdanieParameters sp):base(id, sp)
        {
            // When the base leaves no report type, the type is set to the "Rb-N" entry of the
            // reports dictionary. This ensures the cast to Guid on the next line always has a
            // value to work with.
            if (TypSpr == DBNull.Value)
            {
                TypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-N");
            }

            // DodajKreatory receives the report type as a Guid. TypSpr must therefore hold a Guid
            // here, which the branch above guarantees whenever it started as DBNull.
            DodajKreatory((Guid)TypSpr);
            
            // This must be the first Add, so that the positions source lands at index DDSL_POZYCJE
            // (0). The shared _sprParameters object is handed to the source, and the second source
            // added below receives the same object.
            DetailDataSourceList.Add(new DetailDataSource(new DBRbN(), _sprParameters));
            // The table name is set explicitly, so the positions table is identifiable under this
            // name once it joins SprDataSet in StworzRelacje.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.TableName = "Rb-N_Pozycje";
            // Symbol and Opis come from the row template and are locked against edits. Symbol is
            // also the key used by Find, Select and the logical key list, so letting users change
            // it would break those lookups.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;

            // Every numeric column of the positions table gets a default of 0, so rows added later
            // start at zero rather than DBNull. These are the same columns that the zeroing loop
            // below and WyzerujDaneSprawozdania reset.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.N].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KO].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KFP].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KG1].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KSP].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KG2].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KG3].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KG4].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KBC].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KBK].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KIF].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KPN].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KGD].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.KIN].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.ZO].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.ZIP].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.ZIF].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.ZSE].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.ZPZ].DefaultValue = 0;

            // Rows loaded with Nowy = 1 and still Unchanged get every numeric column set to 0.
            // ADO.NET moves such rows to Modified, so the zeros become pending changes. The
            // handlers are not attached yet at this point, so these writes trigger no
            // recalculation.
            foreach (DataRow r in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                // Convert.ToInt32 requires the Nowy column to be present in the table. Rows
                // already edited (Added or Modified) are left as they are.
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_RbN.N] = 0;
                    r[NameFactory.sb_RbN.KO] = 0;
                    r[NameFactory.sb_RbN.KFP] = 0;
                    r[NameFactory.sb_RbN.KG1] = 0;
                    r[NameFactory.sb_RbN.KSP] = 0;
                    r[NameFactory.sb_RbN.KG2] = 0;
                    r[NameFactory.sb_RbN.KG3] = 0;
                    r[NameFactory.sb_RbN.KG4] = 0;
                    r[NameFactory.sb_RbN.KBC] = 0;
                    r[NameFactory.sb_RbN.KBK] = 0;
                    r[NameFactory.sb_RbN.KIF] = 0;
                    r[NameFactory.sb_RbN.KPN] = 0;
                    r[NameFactory.sb_RbN.KGD] = 0;
                    r[NameFactory.sb_RbN.KIN] = 0;
                    r[NameFactory.sb_RbN.ZO] = 0;
                    r[NameFactory.sb_RbN.ZIP] = 0;
                    r[NameFactory.sb_RbN.ZIF] = 0;
                    r[NameFactory.sb_RbN.ZSE] = 0;
                    r[NameFactory.sb_RbN.ZPZ] = 0;
                }
            }

            // Second Add, which places the guarantees source at index DDSL_PORECZENIA_GWARANCJE
            // (1). The second table gets the same setup as the first: a name, read-only Symbol and
            // Opis, and zero defaults.
            DetailDataSourceList.Add(new DetailDataSource(new DBRbNpg(), _sprParameters));
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.TableName = "Rb-N_PoreczeniaGwarancje";
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // New guarantee rows default to this report's ID in spr_ID. This is the child column
            // of the relation created in StworzRelacje. The positions table receives no such
            // default in this constructor.
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.spr_ID].DefaultValue = this.ID;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.O].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.FP].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.G1].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.G2].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.G3].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.G4].DefaultValue = 0;
            DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Columns[NameFactory.sb_RbNpg.PP].DefaultValue = 0;

            // Does the same for guarantee rows as the loop over table 0 does for position rows.
            // Rows with Nowy = 1 that are still Unchanged get their seven numeric columns set to
            // zero.
            foreach (DataRow r in DetailDataSourceList[DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(r["Nowy"]) == 1 && r.RowState == DataRowState.Unchanged)
                {
                    r[NameFactory.sb_RbNpg.O] = 0;
                    r[NameFactory.sb_RbNpg.FP] = 0;
                    r[NameFactory.sb_RbNpg.G1] = 0;
                    r[NameFactory.sb_RbNpg.G2] = 0;
                    r[NameFactory.sb_RbNpg.G3] = 0;
                    r[NameFactory.sb_RbNpg.G4] = 0;
                    r[NameFactory.sb_RbNpg.PP] = 0;
                }
            }

            // Handlers are attached last, so that none of the default or zeroing writes above fire
            // a recalculation. Both tables must exist at this point, because
            // PodepnijZdarzeniaTabel indexes positions 0 and 1.
            PodepnijZdarzeniaTabel();
        }
        #endregion

        /// <summary>
        /// Fills the report from an Excel file through ImporterXLS, which reads three templates.
        /// The first two templates feed position rows N1.1–N5.3 in table 0, and the third feeds
        /// guarantee rows B1–B4 in table 1. Each section takes only the first imported row of its
        /// template. The method stops silently at the first template with no rows, keeping the
        /// sections already written. Only a full run shows the final information message.
        /// </summary>
        public void ImportujZExcela(string path)
        {
            #region Zmienne   
            const string KOD_SZABLONU_NALEZNOSCI = "RBNN1";
            const string KOD_SZABLONU_PORECZENIA = "RBNN2";
            const string KOD_SZABLONU_GWARANCJE  = "RBNB";
            #endregion
            // A read-only report rejects the import with an error dialog before any file is
            // opened.
            if (DokumentReadOnly)
            {
                string msg = "Status sprawozdania nie pozwala zaimportowac danych z pliku";
                onDomainDialog(msg, DomainDialog.MessageType.error);
                return;
            }
            // The unit code passed to ImportujWszystko is the Kod of the dictionary entry behind
            // SymbolJOPID. SymbolJOPID must therefore hold a Guid that exists in the dictionary as
            // of StanSlownikaNaDzien.
            string nazwaJednostki = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)SymbolJOPID).Kod.ToString();
            // The reporting-period entry's Kod is converted with Convert.ToInt16, so it must be
            // numeric text. The result is passed to the importer as the quarter, together with the
            // year and the unit's REGON.
            int kwartal = Convert.ToInt16(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.Okres.OkresSpr).Kod);
            // The importer receives the report type, file path, quarter, year and REGON. Its
            // results are later read through Zaimportowane, keyed by template code.
            ImporterXLS res = new ImporterXLS((Guid)TypSpr, path, kwartal, (int)this.Okres.Rok, Jednostka.Regon);
            // A false result ends the import immediately with no message from this method and no
            // change to either table.
            if (!res.ImportujWszystko(nazwaJednostki))
            {
                return;
            }
            //OK - udalo sie zaimportowac co trzeba
            #region Sekcja Pozycje - Należności
            DataView res_table = res.Zaimportowane[KOD_SZABLONU_NALEZNOSCI];
            // An empty first template ends the whole import here. The two later templates are then
            // never read, and no completion message is shown.
            if (res_table.Count == 0)
            {
                return;
            }

            // Only the first row of the template is used; any further rows in res_table are
            // ignored.
            DataRowView xlsRow = res_table[0];
            // A new view over the positions table. The Sort set on the next line is what allows
            // Find to search by Symbol.
            DataView view = new DataView(DetailDataSourceList[0].DetailDataTable);
            view.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol; //IMPORTANT FOR FIND!!!

            //to import from excel sheet
            Dictionary<string, string> tezyGroup1 = new Dictionary<string, string>
            {
            { "N1.1", "N11"},
            { "N1.2", "N12"},
            { "N2.1", "N21"},
            { "N2.2", "N22"},   
            { "N3.1", "N31"},
            { "N3.2", "N32"},
            { "N3.3", "N33"}
            };            
            // Each pair links a row symbol in the table (key, e.g. "N1.1") to the prefix of the
            // spreadsheet column names (value, e.g. "N11"). Enumeration order does not matter,
            // because every pair writes to a different row.
            foreach (var col_pairs in tezyGroup1)
            {
                //teza wiersza portfelowego -> N1.1
                string teza_w_pgp = col_pairs.Key;
                //kod wiersza zestawienie -> N11
                string teza_for_kod_wiersza = col_pairs.Value;
                // Find returns -1 when the symbol is missing, and indexing the view with -1
                // throws. Every symbol in the dictionary must therefore exist in the positions
                // table before the import runs.
                DataRowView unp_or_ufp = view[view.Find(teza_w_pgp)];
                unp_or_ufp.BeginEdit();               
                // Spreadsheet columns are numbered from 5 and take 13 consecutive numbers as a
                // two-digit suffix. For "N11", the values KG1…KBC come from N1105…N1109 and
                // KBK…ZPZ from N1110…N1117.
                int index_name = 5;
                unp_or_ufp[NameFactory.sb_RbN.KG1] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KG2] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KG3] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KG4] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KBC] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                // From 10 onward the number already has two digits, so the format drops the
                // padding zero. With "{0}0{1}" this would produce N11010 instead of N1110.
                unp_or_ufp[NameFactory.sb_RbN.KBK] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KIF] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KPN] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KGD] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KIN] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.ZO] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.ZSE] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.ZPZ] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                // EndEdit commits all thirteen values at once, which raises RowChanged once. The
                // handler then recomputes KFP, KO, ZO, N and the group totals. None of these
                // columns is read from the sheet.
                unp_or_ufp.EndEdit();
            }            
            #endregion

            #region Sekcja Pozycje - Zobowiązania warunkowe / Poręczenia i gwarancje
            // The second template feeds position rows N4.1–N5.3. These rows are also in the
            // positions table, so the view below is rebuilt over table 0 with the same Symbol
            // sort.
            res_table = res.Zaimportowane[KOD_SZABLONU_PORECZENIA];
            if (res_table.Count == 0)
            {
                return;
            }

            xlsRow = res_table[0];
            view = new DataView(DetailDataSourceList[0].DetailDataTable);
            view.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol; //IMPORTANT FOR FIND!!!

            //to import from excel sheet
            Dictionary<string, string> tezyGroup2 = new Dictionary<string, string>
            {
            { "N4.1", "N41"},
            { "N4.2", "N42"},
            { "N5.1", "N51"},
            { "N5.2", "N52"},
            { "N5.3", "N53"}
            };
            // Uses the same column-name scheme as the first section: suffixes 05–09 for KG1–KBC
            // and 10–17 for KBK–ZPZ. For "N41", KG1 is read from N4105 and ZPZ from N4117.
            foreach (var col_pairs in tezyGroup2)
            {
                //teza wiersza portfelowego -> N4.1
                string teza_w_pgp = col_pairs.Key;
                //kod wiersza zestawienie -> N41
                string teza_for_kod_wiersza = col_pairs.Value;
                DataRowView unp_or_ufp = view[view.Find(teza_w_pgp)];
                unp_or_ufp.BeginEdit();
                // The counter restarts at 5 for each row, so every symbol reads its own 05–17
                // block regardless of the order in which pairs are processed.
                int index_name = 5;
                unp_or_ufp[NameFactory.sb_RbN.KG1] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KG2] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KG3] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KG4] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KBC] = xlsRow[string.Format("{0}0{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KBK] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KIF] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KPN] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KGD] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.KIN] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.ZO] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.ZSE] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbN.ZPZ] = xlsRow[string.Format("{0}{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp.EndEdit();
            }
            #endregion

            #region Sekcja Poreczenia i gwarancje [Bs]
            //--------------------------------
            res_table = res.Zaimportowane[KOD_SZABLONU_GWARANCJE];
            if (res_table.Count == 0)
            {
                return;
            }

            xlsRow = res_table[0];
            // The third template goes to the guarantees table (index 1), sorted by Symbol for
            // Find. Here the row symbol and the column prefix are the same string.
            view = new DataView(DetailDataSourceList[1].DetailDataTable);
            view.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol; //IMPORTANT FOR FIND!!!
            Dictionary<string, string> teza_col_pairs2 = new Dictionary<string, string>
            {
            { "B1", "B1"},
            { "B2", "B2"},
            { "B3", "B3"},   
            { "B4", "B4"}      
            };
            foreach (var col_pairs in teza_col_pairs2)
            {
                //expected in excel source file! 
                string teza_w_pgp = col_pairs.Key;
                //name of the column in the source!!
                string teza_for_kod_wiersza = col_pairs.Value;
                DataRowView unp_or_ufp = view[view.Find(teza_w_pgp)];
                unp_or_ufp.BeginEdit();
                // Guarantee columns take a three-digit suffix starting at 4. For "B1", G1…G4 come
                // from B1004…B1007 and PP from B1008. FP and O are not read; the table-1 handler
                // recomputes them when EndEdit commits.
                int index_name = 4;
                unp_or_ufp[NameFactory.sb_RbNpg.G1] = xlsRow[string.Format("{0}00{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbNpg.G2] = xlsRow[string.Format("{0}00{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbNpg.G3] = xlsRow[string.Format("{0}00{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbNpg.G4] = xlsRow[string.Format("{0}00{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp[NameFactory.sb_RbNpg.PP] = xlsRow[string.Format("{0}00{1}", teza_for_kod_wiersza, index_name++)];
                unp_or_ufp.EndEdit();
            }
            //--------------------------------
            #endregion

            onDomainDialog("Import zakończony", DomainDialog.MessageType.information);
        }
        #region Przelicz settery i wyzerowanie na zmianę Przedsiębiorcy/Roku/OkresuSprawozdawczego
        /// <summary>
        /// Runs before the base fills the report from the unit row. It sets SymbolJOPID only when
        /// the unit has a subtype whose dictionary entry belongs to the meta-dictionary of units
        /// with legal personality.
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            // The DBNull check comes first so that the Guid cast on the right-hand side runs only
            // when a subtype is present. The && operator short-circuits, so the dictionary lookup
            // is skipped otherwise.
            if (drJednostka["jst_Podtyp_slo_ID"] != DBNull.Value && SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)drJednostka["jst_Podtyp_slo_ID"]).MetaSlownik == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGiudDlaMetaslownika(SlownikHelper.Kod.jednostkiZOsobowosciaPrawna))
            {
                SymbolJOPID = drJednostka["jst_Podtyp_slo_ID"];
            }
            // The base call runs after SymbolJOPID has been assigned. The base implementation
            // therefore sees the new value together with all its original arguments, including
            // force.
            base.UzupelnijDaneSprawozdania(stanNa, jst_ID, drJednostka, sp, force);
        }

        /// <summary>
        /// Always returns false for this report type.
        /// </summary>
        public override bool ZablokujTworzenieKorektOdGrudnia2013()
        {
            return false;
        }
        #endregion
        #region obsluga zdarzen dla tabeli
        /// <summary>
        /// Attaches one handler per table: table 0 gets the full position recalculation and table 1
        /// gets the guarantee recalculation. This assumes both detail sources already exist.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }

        /// <summary>
        /// Removes the same two handlers. C# delegate equality matches on target and method, so the
        /// newly created delegates remove the ones added in PodepnijZdarzeniaTabel.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }

        /// <summary>
        /// Responds to Add and Change events on the positions table. Delete and other actions only
        /// detach and reattach the handlers.
        /// </summary>
        void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The recalculation writes to many rows, and each write would raise RowChanged again.
            // Detaching first stops that recursion, and it also stops the guarantees handler.
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // Called on the changed row before totals are computed, so the recalculation below
                // reads that row after the call has run.
                setDecimalFieldValueToDefault(e.Row);
                // Recomputes every derived column and group total in table 0. This runs on each
                // committed change, not only when the edited column feeds a sum.
                _przeliczPolaWyliczeniowe();
                // Online verification starts only when the verifier has it switched on; the
                // handler does not wait for its result.
                if (Weryfikator.WeryfikacjaOnline){
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            // Reattaches both handlers, so later edits trigger recalculation again. Code that
            // needs silent bulk writes should call UsunZdarzeniaTabel itself, as
            // WyzerujDaneSprawozdania does.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Derives the computed columns of table 0 in two passes: first within each row, then group
        /// totals written into the summary rows. The rule depends on the report year. From 2008
        /// there are five groups (N1–N5) plus a grand total N. Before 2008 only the total N over
        /// N1–N4 is built. A read-only report is left untouched.
        /// </summary>
        void _przeliczPolaWyliczeniowe()
        {
            if (DokumentReadOnly)
            {
                return;
            }
            #region (sumy częściowe) obliczenia grupowe po roku 2008
            // The year is converted with Convert.ToInt16, so Okres.Rok must be numeric. For
            // example, 2008 and later take the upper branch and 2007 takes the lower one.
            if( Convert.ToInt16(this.Okres.Rok) >= 2008)
            {
                // Each row is computed in this order: KFP = KG1+KG2+KG3+KG4, KO =
                // KFP+KBC+KBK+KIF+KPN+KGD+KIN, ZO = ZSE+ZPZ, and N = KO+ZO. For example, KG1=10,
                // KG2=20, KG4=5 gives KFP=35; adding KBC=1 gives KO=36; ZSE=2 and ZPZ=3 give ZO=5,
                // so N=41.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    dr[NameFactory.sb_RbN.KFP] = _convertToDecimal(dr[NameFactory.sb_RbN.KG1]) + _convertToDecimal(dr[NameFactory.sb_RbN.KG2]) +
                                                 _convertToDecimal(dr[NameFactory.sb_RbN.KG3]) + _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                    dr[NameFactory.sb_RbN.KO]  = _convertToDecimal(dr[NameFactory.sb_RbN.KFP]) + _convertToDecimal(dr[NameFactory.sb_RbN.KBC]) +
                                                 _convertToDecimal(dr[NameFactory.sb_RbN.KBK]) + _convertToDecimal(dr[NameFactory.sb_RbN.KIF]) +
                                                 _convertToDecimal(dr[NameFactory.sb_RbN.KPN]) + _convertToDecimal(dr[NameFactory.sb_RbN.KGD]) +
                                                 _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                    // KFP must be written before KO, and KO and ZO before N, because each line
                    // reads the value just stored by the line above. Summary rows such as N1 are
                    // also computed here, but the group sums below overwrite them.
                    dr[NameFactory.sb_RbN.ZO]  = _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]) + _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    dr[NameFactory.sb_RbN.N]   = _convertToDecimal(dr[NameFactory.sb_RbN.KO]) + _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                }


                // Accumulators for one group, covering the 16 columns used from 2008. KSP, ZIP and
                // ZIF are not summed in this branch, so their values in summary rows stay as they
                // were.
                decimal rbnnN = 0;
                decimal rbnnKO = 0;
                decimal rbnnKFP = 0;
                decimal rbnnKG1 = 0;             
                decimal rbnnKG2 = 0;                
                decimal rbnnKG3 = 0;             
                decimal rbnnKG4 = 0;             
                decimal rbnnKBC = 0;             
                decimal rbnnKBK = 0;             
                decimal rbnnKIF = 0;             
                decimal rbnnKPN = 0;             
                decimal rbnnKGD = 0;             
                decimal rbnnKIN = 0;             
                decimal rbnnZO = 0;             
                decimal rbnnZSE = 0;             
                decimal rbnnZPZ = 0;             
//--------------------------------------------------------------------------------
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    // Group N1 sums child rows N1.1 and N1.2 column by column. Each row is
                    // scanned, and only these two symbols contribute.
                    if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N1.1")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);  
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);                          
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);     
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);     
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);     
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);     
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);     
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);     
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);     
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);     
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);     
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);     
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                    else if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N1.2")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                }
                // Select with [0] requires a row with Symbol "N1" to exist; otherwise an
                // IndexOutOfRangeException is thrown. All 16 accumulated values then overwrite
                // that row's columns.
                DataRow drSum = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                drSum[NameFactory.sb_RbN.N] = rbnnN;
                drSum[NameFactory.sb_RbN.KO] = rbnnKO;
                drSum[NameFactory.sb_RbN.KFP] = rbnnKFP;
                drSum[NameFactory.sb_RbN.KG1] = rbnnKG1;
                drSum[NameFactory.sb_RbN.KG2] = rbnnKG2;
                drSum[NameFactory.sb_RbN.KG3] = rbnnKG3;
                drSum[NameFactory.sb_RbN.KG4] = rbnnKG4;
                drSum[NameFactory.sb_RbN.KBC] = rbnnKBC;
                drSum[NameFactory.sb_RbN.KBK] = rbnnKBK;
                drSum[NameFactory.sb_RbN.KIF] = rbnnKIF;
                drSum[NameFactory.sb_RbN.KPN] = rbnnKPN;
                drSum[NameFactory.sb_RbN.KGD] = rbnnKGD;
                drSum[NameFactory.sb_RbN.KIN] = rbnnKIN;
                drSum[NameFactory.sb_RbN.ZO] = rbnnZO;
                drSum[NameFactory.sb_RbN.ZSE] = rbnnZSE;
                drSum[NameFactory.sb_RbN.ZPZ] = rbnnZPZ;

//--------------------------------------------------------------------------------

                rbnnN = 0;
                rbnnKO = 0;
                rbnnKFP = 0;
                rbnnKG1 = 0;
                rbnnKG2 = 0;
                rbnnKG3 = 0;
                rbnnKG4 = 0;
                rbnnKBC = 0;
                rbnnKBK = 0;
                rbnnKIF = 0;
                rbnnKPN = 0;
                rbnnKGD = 0;
                rbnnKIN = 0;
                rbnnZO = 0;
                rbnnZSE = 0;
                rbnnZPZ = 0;
                // After the accumulators are reset to zero, group N2 sums child rows N2.1 and N2.2
                // in the same way. Without the reset, N1's totals would carry over into N2.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N2.1")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                    else if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N2.2")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                }

                // Requires a row with Symbol "N2"; [0] throws when none exists. The N2 total is
                // written into it, replacing the per-row result from the first pass.
                drSum = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N2'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                drSum[NameFactory.sb_RbN.N] = rbnnN;
                drSum[NameFactory.sb_RbN.KO] = rbnnKO;
                drSum[NameFactory.sb_RbN.KFP] = rbnnKFP;
                drSum[NameFactory.sb_RbN.KG1] = rbnnKG1;
                drSum[NameFactory.sb_RbN.KG2] = rbnnKG2;
                drSum[NameFactory.sb_RbN.KG3] = rbnnKG3;
                drSum[NameFactory.sb_RbN.KG4] = rbnnKG4;
                drSum[NameFactory.sb_RbN.KBC] = rbnnKBC;
                drSum[NameFactory.sb_RbN.KBK] = rbnnKBK;
                drSum[NameFactory.sb_RbN.KIF] = rbnnKIF;
                drSum[NameFactory.sb_RbN.KPN] = rbnnKPN;
                drSum[NameFactory.sb_RbN.KGD] = rbnnKGD;
                drSum[NameFactory.sb_RbN.KIN] = rbnnKIN;
                drSum[NameFactory.sb_RbN.ZO] = rbnnZO;
                drSum[NameFactory.sb_RbN.ZSE] = rbnnZSE;
                drSum[NameFactory.sb_RbN.ZPZ] = rbnnZPZ;

//--------------------------------------------------------------------------------
                rbnnN = 0;
                rbnnKO = 0;
                rbnnKFP = 0;
                rbnnKG1 = 0;
                rbnnKG2 = 0;
                rbnnKG3 = 0;
                rbnnKG4 = 0;
                rbnnKBC = 0;
                rbnnKBK = 0;
                rbnnKIF = 0;
                rbnnKPN = 0;
                rbnnKGD = 0;
                rbnnKIN = 0;
                rbnnZO = 0;
                rbnnZSE = 0;
                rbnnZPZ = 0;
                // Group N3 has three children, N3.1, N3.2 and N3.3, each added into the freshly
                // zeroed accumulators.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N3.1")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                    else if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N3.2")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                    else if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N3.3")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                }
                // Requires a row with Symbol "N3" and writes the three-child sum into it.
                drSum = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N3'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                drSum[NameFactory.sb_RbN.N] = rbnnN;
                drSum[NameFactory.sb_RbN.KO] = rbnnKO;
                drSum[NameFactory.sb_RbN.KFP] = rbnnKFP;
                drSum[NameFactory.sb_RbN.KG1] = rbnnKG1;
                drSum[NameFactory.sb_RbN.KG2] = rbnnKG2;
                drSum[NameFactory.sb_RbN.KG3] = rbnnKG3;
                drSum[NameFactory.sb_RbN.KG4] = rbnnKG4;
                drSum[NameFactory.sb_RbN.KBC] = rbnnKBC;
                drSum[NameFactory.sb_RbN.KBK] = rbnnKBK;
                drSum[NameFactory.sb_RbN.KIF] = rbnnKIF;
                drSum[NameFactory.sb_RbN.KPN] = rbnnKPN;
                drSum[NameFactory.sb_RbN.KGD] = rbnnKGD;
                drSum[NameFactory.sb_RbN.KIN] = rbnnKIN;
                drSum[NameFactory.sb_RbN.ZO] = rbnnZO;
                drSum[NameFactory.sb_RbN.ZSE] = rbnnZSE;
                drSum[NameFactory.sb_RbN.ZPZ] = rbnnZPZ;

//---------------------------------------------------------------------------------
                rbnnN = 0;
                rbnnKO = 0;
                rbnnKFP = 0;
                rbnnKG1 = 0;
                rbnnKG2 = 0;
                rbnnKG3 = 0;
                rbnnKG4 = 0;
                rbnnKBC = 0;
                rbnnKBK = 0;
                rbnnKIF = 0;
                rbnnKPN = 0;
                rbnnKGD = 0;
                rbnnKIN = 0;
                rbnnZO = 0;
                rbnnZSE = 0;
                rbnnZPZ = 0;
                // Group N4 sums N4.1 and N4.2, which are the rows filled by the second Excel
                // template.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N4.1")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                    else if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N4.2")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                }
                // Requires a row with Symbol "N4". Its values are replaced by the sum of its two
                // children.
                drSum = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N4'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                drSum[NameFactory.sb_RbN.N] = rbnnN;
                drSum[NameFactory.sb_RbN.KO] = rbnnKO;
                drSum[NameFactory.sb_RbN.KFP] = rbnnKFP;
                drSum[NameFactory.sb_RbN.KG1] = rbnnKG1;
                drSum[NameFactory.sb_RbN.KG2] = rbnnKG2;
                drSum[NameFactory.sb_RbN.KG3] = rbnnKG3;
                drSum[NameFactory.sb_RbN.KG4] = rbnnKG4;
                drSum[NameFactory.sb_RbN.KBC] = rbnnKBC;
                drSum[NameFactory.sb_RbN.KBK] = rbnnKBK;
                drSum[NameFactory.sb_RbN.KIF] = rbnnKIF;
                drSum[NameFactory.sb_RbN.KPN] = rbnnKPN;
                drSum[NameFactory.sb_RbN.KGD] = rbnnKGD;
                drSum[NameFactory.sb_RbN.KIN] = rbnnKIN;
                drSum[NameFactory.sb_RbN.ZO] = rbnnZO;
                drSum[NameFactory.sb_RbN.ZSE] = rbnnZSE;
                drSum[NameFactory.sb_RbN.ZPZ] = rbnnZPZ;

//----------------------------------------------------------------------------------------
                rbnnN = 0;
                rbnnKO = 0;
                rbnnKFP = 0;
                rbnnKG1 = 0;
                rbnnKG2 = 0;
                rbnnKG3 = 0;
                rbnnKG4 = 0;
                rbnnKBC = 0;
                rbnnKBK = 0;
                rbnnKIF = 0;
                rbnnKPN = 0;
                rbnnKGD = 0;
                rbnnKIN = 0;
                rbnnZO = 0;
                rbnnZSE = 0;
                rbnnZPZ = 0;
                // Group N5 sums N5.1, N5.2 and N5.3, again starting from zeroed accumulators.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N5.1")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                    else if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N5.2")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                    else if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N5.3")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }
                }
                // Requires a row with Symbol "N5"; it receives the three-child sum.
                drSum = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N5'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                drSum[NameFactory.sb_RbN.N] = rbnnN;
                drSum[NameFactory.sb_RbN.KO] = rbnnKO;
                drSum[NameFactory.sb_RbN.KFP] = rbnnKFP;
                drSum[NameFactory.sb_RbN.KG1] = rbnnKG1;
                drSum[NameFactory.sb_RbN.KG2] = rbnnKG2;
                drSum[NameFactory.sb_RbN.KG3] = rbnnKG3;
                drSum[NameFactory.sb_RbN.KG4] = rbnnKG4;
                drSum[NameFactory.sb_RbN.KBC] = rbnnKBC;
                drSum[NameFactory.sb_RbN.KBK] = rbnnKBK;
                drSum[NameFactory.sb_RbN.KIF] = rbnnKIF;
                drSum[NameFactory.sb_RbN.KPN] = rbnnKPN;
                drSum[NameFactory.sb_RbN.KGD] = rbnnKGD;
                drSum[NameFactory.sb_RbN.KIN] = rbnnKIN;
                drSum[NameFactory.sb_RbN.ZO] = rbnnZO;
                drSum[NameFactory.sb_RbN.ZSE] = rbnnZSE;
                drSum[NameFactory.sb_RbN.ZPZ] = rbnnZPZ;

//-------------------------------------------------------------------------------------------
                rbnnN = 0;
                rbnnKO = 0;
                rbnnKFP = 0;
                rbnnKG1 = 0;
                rbnnKG2 = 0;
                rbnnKG3 = 0;
                rbnnKG4 = 0;
                rbnnKBC = 0;
                rbnnKBK = 0;
                rbnnKIF = 0;
                rbnnKPN = 0;
                rbnnKGD = 0;
                rbnnKIN = 0;
                rbnnZO = 0;
                rbnnZSE = 0;
                rbnnZPZ = 0;
                // The grand total adds the five group rows N1–N5 as they were just written. This
                // is why the group blocks must run before this loop.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N1" || (dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N2" || (dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N3" || (dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N4" || (dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N5" )
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKG4 += _convertToDecimal(dr[NameFactory.sb_RbN.KG4]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnKIF += _convertToDecimal(dr[NameFactory.sb_RbN.KIF]);
                        rbnnKPN += _convertToDecimal(dr[NameFactory.sb_RbN.KPN]);
                        rbnnKGD += _convertToDecimal(dr[NameFactory.sb_RbN.KGD]);
                        rbnnKIN += _convertToDecimal(dr[NameFactory.sb_RbN.KIN]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZSE += _convertToDecimal(dr[NameFactory.sb_RbN.ZSE]);
                        rbnnZPZ += _convertToDecimal(dr[NameFactory.sb_RbN.ZPZ]);
                    }                    
                }
                // Unlike the group rows, the total row "N" is optional in this branch. It is
                // updated only when present, and Select is run a second time to fetch it.
                if (DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N'", NameFactory.ad_SprawozdanieWiersz.Symbol)).Length != 0)
                {
                    drSum = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                    drSum[NameFactory.sb_RbN.N] = rbnnN;
                    drSum[NameFactory.sb_RbN.KO] = rbnnKO;
                    drSum[NameFactory.sb_RbN.KFP] = rbnnKFP;
                    drSum[NameFactory.sb_RbN.KG1] = rbnnKG1;
                    drSum[NameFactory.sb_RbN.KG2] = rbnnKG2;
                    drSum[NameFactory.sb_RbN.KG3] = rbnnKG3;
                    drSum[NameFactory.sb_RbN.KG4] = rbnnKG4;
                    drSum[NameFactory.sb_RbN.KBC] = rbnnKBC;
                    drSum[NameFactory.sb_RbN.KBK] = rbnnKBK;
                    drSum[NameFactory.sb_RbN.KIF] = rbnnKIF;
                    drSum[NameFactory.sb_RbN.KPN] = rbnnKPN;
                    drSum[NameFactory.sb_RbN.KGD] = rbnnKGD;
                    drSum[NameFactory.sb_RbN.KIN] = rbnnKIN;
                    drSum[NameFactory.sb_RbN.ZO] = rbnnZO;
                    drSum[NameFactory.sb_RbN.ZSE] = rbnnZSE;
                    drSum[NameFactory.sb_RbN.ZPZ] = rbnnZPZ;
                }
            }
            #endregion

            #region obliczenia grupowe przed rokiem 2008
            else
            {
                // Before 2008 only two columns are derived per row, and N = KO+ZO is computed
                // before KFP. KO and ZO are taken as stored and not rebuilt from their parts. For
                // example, KO=36 and ZO=5 give N=41, while KG1=10, KG2=20, KG3=5 give KFP=35.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    dr[NameFactory.sb_RbN.N] = _convertToDecimal(dr[NameFactory.sb_RbN.KO]) + _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                    dr[NameFactory.sb_RbN.KFP] = _convertToDecimal(dr[NameFactory.sb_RbN.KG1]) + _convertToDecimal(dr[NameFactory.sb_RbN.KG2]) + _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                }


                // Accumulators for the older layout. It includes KSP, ZIP and ZIF and leaves out
                // KG4, KIF, KPN, KGD, KIN, ZSE and ZPZ.
                decimal rbnnN = 0;
                decimal rbnnKO = 0;
                decimal rbnnKFP = 0;
                decimal rbnnKG1 = 0;
                decimal rbnnKSP = 0;
                decimal rbnnKG2 = 0;
                decimal rbnnKG3 = 0;
                decimal rbnnKBC = 0;
                decimal rbnnKBK = 0;
                decimal rbnnZO = 0;
                decimal rbnnZIP = 0;
                decimal rbnnZIF = 0;

                // Only N1–N4 are added into the total here. Child rows such as N1.1 are not summed
                // into their groups in this branch.
                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N1" ||
                        (dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N2" ||
                        (dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N3" ||
                        (dr[NameFactory.ad_SprawozdanieWiersz.Symbol]).ToString() == "N4")
                    {
                        rbnnN += _convertToDecimal(dr[NameFactory.sb_RbN.N]);
                        rbnnKO += _convertToDecimal(dr[NameFactory.sb_RbN.KO]);
                        rbnnKFP += _convertToDecimal(dr[NameFactory.sb_RbN.KFP]);
                        rbnnKG1 += _convertToDecimal(dr[NameFactory.sb_RbN.KG1]);
                        rbnnKSP += _convertToDecimal(dr[NameFactory.sb_RbN.KSP]);
                        rbnnKG2 += _convertToDecimal(dr[NameFactory.sb_RbN.KG2]);
                        rbnnKG3 += _convertToDecimal(dr[NameFactory.sb_RbN.KG3]);
                        rbnnKBC += _convertToDecimal(dr[NameFactory.sb_RbN.KBC]);
                        rbnnKBK += _convertToDecimal(dr[NameFactory.sb_RbN.KBK]);
                        rbnnZO += _convertToDecimal(dr[NameFactory.sb_RbN.ZO]);
                        rbnnZIP += _convertToDecimal(dr[NameFactory.sb_RbN.ZIP]);
                        rbnnZIF += _convertToDecimal(dr[NameFactory.sb_RbN.ZIF]);
                    }
                }
                // Here the "N" row is fetched without a guard, so [0] throws when it is missing.
                DataRow drSum = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                drSum[NameFactory.sb_RbN.N] = rbnnN;
                drSum[NameFactory.sb_RbN.KO] = rbnnKO;
                drSum[NameFactory.sb_RbN.KFP] = rbnnKFP;
                drSum[NameFactory.sb_RbN.KG1] = rbnnKG1;
                drSum[NameFactory.sb_RbN.KSP] = rbnnKSP;
                drSum[NameFactory.sb_RbN.KG2] = rbnnKG2;
                drSum[NameFactory.sb_RbN.KG3] = rbnnKG3;
                drSum[NameFactory.sb_RbN.KBC] = rbnnKBC;
                drSum[NameFactory.sb_RbN.KBK] = rbnnKBK;
                drSum[NameFactory.sb_RbN.ZO] = rbnnZO;
                drSum[NameFactory.sb_RbN.ZIP] = rbnnZIP;
                drSum[NameFactory.sb_RbN.ZIF] = rbnnZIF;
            }
            #endregion
        }

        /// <summary>
        /// Recomputes the guarantees table row by row: FP = G1+G2+G3+G4, then O = FP+PP. For
        /// example, G1=100, G2=50, G4=25 gives FP=175, and PP=10 gives O=185. FP must come first
        /// because O reads it. A read-only report is skipped.
        /// </summary>
        void _przeliczPolaWyliczenioweDlaPoreczenGwarancji()
        {
            if (DokumentReadOnly)
            {
                return;
            }
            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbNpg.FP] = _convertToDecimal(dr[NameFactory.sb_RbNpg.G1]) + _convertToDecimal(dr[NameFactory.sb_RbNpg.G2]) +
                                              _convertToDecimal(dr[NameFactory.sb_RbNpg.G3]) + _convertToDecimal(dr[NameFactory.sb_RbNpg.G4]);
                dr[NameFactory.sb_RbNpg.O] = _convertToDecimal(dr[NameFactory.sb_RbNpg.FP]) + _convertToDecimal(dr[NameFactory.sb_RbNpg.PP]);
            }
        }

        /// <summary>
        /// Counterpart of the positions handler for table 1. On Add or Change it detaches both
        /// handlers, prepares the row and recomputes FP and O. It may then start online
        /// verification before reattaching.
        /// </summary>
        void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Detaching first stops the FP and O writes below from raising RowChanged again for
            // every row.
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                // Only table 1 is recomputed. The position totals in table 0 do not depend on
                // guarantee rows.
                _przeliczPolaWyliczenioweDlaPoreczenGwarancji();
                if (Weryfikator.WeryfikacjaOnline){
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }
        #endregion

        /// <summary>
        /// Clears the report: the base clears its part first, then every numeric column in both
        /// tables is set to 0 with the handlers detached. No recalculation runs afterwards, because
        /// all sums are already zero.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // The base runs before the handlers are detached. Any row writes it makes while they
            // are still attached can therefore trigger a recalculation.
            base.WyzerujDaneSprawozdania();
            //obsluga zdarzen
            UsunZdarzeniaTabel();


            // All 19 numeric position columns are zeroed, including KSP, ZIP and ZIF, which the
            // 2008 recalculation never touches.
            foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbN.KBC] = 0;
                dr[NameFactory.sb_RbN.KBK] = 0;
                dr[NameFactory.sb_RbN.KFP] = 0;
                dr[NameFactory.sb_RbN.KG1] = 0;
                dr[NameFactory.sb_RbN.KG2] = 0;
                dr[NameFactory.sb_RbN.KG3] = 0;
                dr[NameFactory.sb_RbN.KO] = 0;
                dr[NameFactory.sb_RbN.KSP] = 0;
                dr[NameFactory.sb_RbN.N] = 0;
                dr[NameFactory.sb_RbN.ZIF] = 0;
                dr[NameFactory.sb_RbN.ZIP] = 0;
                dr[NameFactory.sb_RbN.ZO] = 0;
                dr[NameFactory.sb_RbN.KG4] = 0;
                dr[NameFactory.sb_RbN.KIF] = 0;
                dr[NameFactory.sb_RbN.KPN] = 0;
                dr[NameFactory.sb_RbN.KGD] = 0;
                dr[NameFactory.sb_RbN.KIN] = 0;
                dr[NameFactory.sb_RbN.ZSE] = 0;
                dr[NameFactory.sb_RbN.ZPZ] = 0;

            }
            // All seven guarantee columns are zeroed, including the derived FP and O.
            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbNpg.O] = 0;
                dr[NameFactory.sb_RbNpg.FP] = 0;
                dr[NameFactory.sb_RbNpg.G1] = 0;
                dr[NameFactory.sb_RbNpg.G2] = 0;
                dr[NameFactory.sb_RbNpg.G3] = 0;
                dr[NameFactory.sb_RbNpg.G4] = 0;
                dr[NameFactory.sb_RbNpg.PP] = 0;
            }

            //obsluga zdarzen
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Both tables identify a row logically by Symbol alone. Any other index gets an empty
        /// list.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            ArrayList kolumny = new ArrayList();
            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    kolumny.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_PORECZENIA_GWARANCJE:
                    kolumny.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                default:
                    {
                        kolumny = new ArrayList(); //pusta
                        break;

                    }
            }
            return kolumny;
        }

        /// <summary>
        /// Aggregation groups rows by the template-row ID column of each table: rbn_sw_ID for
        /// positions and rbnpg_sw_ID for guarantees. Unknown indexes get an empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList kolumny;

            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    kolumny = new ArrayList(new string[] { "rbn_sw_ID" });
                    break;
                case DDSL_PORECZENIA_GWARANCJE:
                    kolumny = new ArrayList(new string[] { "rbnpg_sw_ID" });
                    break;
                default:
                    {
                        kolumny = new ArrayList(); //pusta
                        break;

                    }
            }
            return kolumny;
        }

        /// <summary>
        /// Lists the columns summed during aggregation: 19 for positions, including KSP, ZIP and
        /// ZIF, and all seven for guarantees. These names are raw database column names, not
        /// NameFactory constants.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList kolumny;
            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    kolumny = new ArrayList(new string[] { "rbn_N", "rbn_KO", "rbn_KFP", 
                    "rbn_KG1", "rbn_KSP", "rbn_KG2", "rbn_KG3", 
                    "rbn_KG4", "rbn_KBC", "rbn_KBK", "rbn_KIF",
                    "rbn_KPN", "rbn_KGD", "rbn_KIN",
                    "rbn_ZO", "rbn_ZIP", "rbn_ZIF",
                    "rbn_ZSE", "rbn_ZPZ"});
                    break;
                case DDSL_PORECZENIA_GWARANCJE:
                    kolumny = new ArrayList(new string[] { "rbnpg_O", "rbnpg_FP", "rbnpg_G1", "rbnpg_G2", 
                                                           "rbnpg_G3", "rbnpg_G4", "rbnpg_PP" });
                    break;
                default:
                    {
                        kolumny = new ArrayList(); //pusta
                        break;

                    }
            }
            return kolumny;
        }
 

        /// <summary>
        /// After the base relations are built, this adds the source table and both detail tables to
        /// SprDataSet. It then links each detail table's spr_ID to the report ID.
        /// DataSet.Tables.Add throws if a table already belongs to another DataSet, so this must
        /// run once per table set.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();
                // The tables are added before the relations, because DataSet.Relations.Add
                // requires both columns to belong to tables in the same DataSet.
                SprDataSet.Tables.Add(_sourceDataTable);
                SprDataSet.Tables.Add(DetailDataSourceList[0].DetailDataTable);
                SprDataSet.Tables.Add(DetailDataSourceList[1].DetailDataTable);
                // Each detail table gets its own relation from the report ID, so rows in either
                // table are children of the single report row.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbN.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_RbNpg.spr_ID]);

            }
            catch (Exception e)
            {

                throw e;
            }
        }

        #region Weryfikacja

        /// <summary>
        /// Full validation before saving. The error list is cleared, the base verification runs,
        /// and then the status checks run without a dialog. Any collected error raises
        /// ErrorListChanged and shows one message, and the method returns false.
        /// </summary>
        public override bool WeryfikujDane()
        {

            // Clearing first ensures only errors from this run are counted, since the later checks
            // only add to the same list.
            ErrorList.Clear();
            #region wywolaj weryfikacje z bazy
            // The base result is not used. Only entries it adds to ErrorList decide the outcome
            // below.
            base.WeryfikujDane();
            #endregion

            #region zweryfikuj statusy i wyswietl komunikat o bledach w Gridzie
            // false suppresses the status-check dialog, because a single combined message is shown
            // below instead.
            WeryfikujStatusy(false);

            // Listeners receive the whole ErrorList so they can fill the error grid before the
            // user sees the message.
            if (ErrorList.Count > 0)
            {
                //wywolac handler ktori wypelni siatk z bledami
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));

                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            #endregion
            return true;
        }
        /// <summary>
        /// Wykonaj weryfikacje statusow sprawozdania 
        /// </summary>
        /// <returns></returns>
        public override bool WeryfikujStatusy()
        {
            return WeryfikujStatusy(true);
        }

        /// <summary>
        /// Wykonaj weryfikacje statusow sprawozdania 
        /// </summary>
        /// <returns>false gdy blad</returns>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // With WeakValidation set, the status checks are skipped entirely and the report
            // counts as valid.
            if (WeakValidation)
            {
                return true;
            }
            // A failed base status check is returned as is. The base decides whether a dialog
            // appears, using showDialog.
            if (!base.WeryfikujStatusy(showDialog))
            {
                return false;
            }
            int liczbaBlednychPoleZFormuly = ErrorList.Count;

            //weryfikuj tylko jesli wszystko jest ok - czyli wszystkie pola obliczone maja dobry typ
            if (ErrorList.Count > liczbaBlednychPoleZFormuly)
            {
                if (showDialog)
                {
                    onDomainDialog("...", DomainDialog.MessageType.error);
                }
                return false;
            }
            return true;
        }
        #endregion

        #region Usuniecie dokumentu

        /// <summary>
        /// Usun dany dokument.
        /// </summary>
        /// <param name="id">
        /// 	<para>Object identifier.</para>
        /// </param>
        public static void Usun(Guid id)
        {
            // The event arguments are filled before the delete but raised only after
            // DBSprawozdanie.Usun returns. If the delete throws, no change event goes out.
            DomainObjectChangedEventArgs e = new DomainObjectChangedEventArgs();
            e.ModifiedObject = new RbN(id);
            e.ID = id;
            e.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            DBRbN rbn = new DBRbN();
            DBRbNpg rbnpg2 = new DBRbNpg();
            DBSprawozdanie sprzw = new DBSprawozdanie();
            // Both detail wrappers are passed to the delete, so position and guarantee rows are
            // deleted together with the report row.
            sprzw.Usun(id, new AbstractMSSQLWrapper[] { rbn, rbnpg2 });
            
            // Static notification that a report was deleted, sent to listeners that are not tied
            // to a specific instance.
            Sprawozdanie.OnDatabaseChangedStatic(e);
        }        

        #endregion
        #region Import sprawozdania z plikow DBF <wersja 3.32.40 - trwale sprawdzenie struktury>
        /// <summary>
        /// Checks only the first letter of the file name, compared case-insensitively by
        /// upper-casing: "n01.dbf" and "N01.DBF" both pass. An empty name fails at fn[0] with an
        /// index exception rather than the custom exception.
        /// </summary>
        public override void SprawdzNazwePlikuDBF(string fn, string dir)
        {
            if ((fn[0].ToString()).ToUpper() != "N")
            {
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-N powinien rozpoczynać się literą 'N'.");
            }
        }
        /// <summary>
        /// Requires 96 columns: 12 per row symbol N, N1, N11, N2, N21, N3, N4 and N41. Each symbol
        /// comes with the suffixes "", KO, KF, KR, KP, KS, KU, KC, KK, ZO, ZZ and ZF. bledy is
        /// overwritten on each miss, so the exception names only the last missing column in check
        /// order.
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, string filename, string dir)
        {
            //1. Lista pól przewidziana we wzorcu pliku N.dbf dla sprawozdania Rb-N:
            string bledy = String.Empty;
            // Block for the total row N: the bare name plus eleven suffixed columns. Each
            // following block repeats the same twelve suffixes for another symbol.
            if (!dt.Columns.Contains("N"))
            {
                bledy = "N";
            }
            if (!dt.Columns.Contains("NKO"))
            {
                bledy = "NKO";
            }
            if (!dt.Columns.Contains("NKF"))
            {
                bledy = "NKF";
            }
            if (!dt.Columns.Contains("NKR"))
            {
                bledy = "NKR";
            }
            if (!dt.Columns.Contains("NKP"))
            {
                bledy = "NKP";
            }
            if (!dt.Columns.Contains("NKS"))
            {
                bledy = "NKS";
            }
            if (!dt.Columns.Contains("NKU"))
            {
                bledy = "NKU";
            }
            if (!dt.Columns.Contains("NKC"))
            {
                bledy = "NKC";
            }
            if (!dt.Columns.Contains("NKK"))
            {
                bledy = "NKK";
            }
            if (!dt.Columns.Contains("NZO"))
            {
                bledy = "NZO";
            }
            if (!dt.Columns.Contains("NZZ"))
            {
                bledy = "NZZ";
            }
            if (!dt.Columns.Contains("NZF"))
            {
                bledy = "NZF";
            }

            // The same twelve checks for N1, then N11, N2, N21, N3, N4 and N41. There is no block
            // for N31, and no column for KG4, KIF, KPN, KGD, KIN, ZSE or ZPZ.
            if (!dt.Columns.Contains("N1"))
            {
                bledy = "N1";
            }
            if (!dt.Columns.Contains("N1KO"))
            {
                bledy = "N1KO";
            }
            if (!dt.Columns.Contains("N1KF"))
            {
                bledy = "N1KF";
            }
            if (!dt.Columns.Contains("N1KR"))
            {
                bledy = "N1KR";
            }
            if (!dt.Columns.Contains("N1KP"))
            {
                bledy = "N1KP";
            }
            if (!dt.Columns.Contains("N1KS"))
            {
                bledy = "N1KS";
            }
            if (!dt.Columns.Contains("N1KU"))
            {
                bledy = "N1KU";
            }
            if (!dt.Columns.Contains("N1KC"))
            {
                bledy = "N1KC";
            }
            if (!dt.Columns.Contains("N1KK"))
            {
                bledy = "N1KK";
            }
            if (!dt.Columns.Contains("N1ZO"))
            {
                bledy = "N1ZO";
            }
            if (!dt.Columns.Contains("N1ZZ"))
            {
                bledy = "N1ZZ";
            }
            if (!dt.Columns.Contains("N1ZF"))
            {
                bledy = "N1ZF";
            }
//--------------------------------------------------------------------
            if (!dt.Columns.Contains("N11"))
            {
                bledy = "N11";
            }
            if (!dt.Columns.Contains("N11KO"))
            {
                bledy = "N11KO";
            }
            if (!dt.Columns.Contains("N11KF"))
            {
                bledy = "N11KF";
            }
            if (!dt.Columns.Contains("N11KR"))
            {
                bledy = "N11KR";
            }
            if (!dt.Columns.Contains("N11KP"))
            {
                bledy = "N11KP";
            }
            if (!dt.Columns.Contains("N11KS"))
            {
                bledy = "N11KS";
            }
            if (!dt.Columns.Contains("N11KU"))
            {
                bledy = "N11KU";
            }
            if (!dt.Columns.Contains("N11KC"))
            {
                bledy = "N11KC";
            }
            if (!dt.Columns.Contains("N11KK"))
            {
                bledy = "N11KK";
            }
            if (!dt.Columns.Contains("N11ZO"))
            {
                bledy = "N11ZO";
            }
            if (!dt.Columns.Contains("N11ZZ"))
            {
                bledy = "N11ZZ";
            }
            if (!dt.Columns.Contains("N11ZF"))
            {
                bledy = "N11ZF";
            }
//----------------------------------------------
            if (!dt.Columns.Contains("N2"))
            {
                bledy = "N2";
            }
            if (!dt.Columns.Contains("N2KO"))
            {
                bledy = "N2KO";
            }
            if (!dt.Columns.Contains("N2KF"))
            {
                bledy = "N2KF";
            }
            if (!dt.Columns.Contains("N2KR"))
            {
                bledy = "N2KR";
            }
            if (!dt.Columns.Contains("N2KP"))
            {
                bledy = "N2KP";
            }
            if (!dt.Columns.Contains("N2KS"))
            {
                bledy = "N2KS";
            }
            if (!dt.Columns.Contains("N2KU"))
            {
                bledy = "N2KU";
            }
            if (!dt.Columns.Contains("N2KC"))
            {
                bledy = "N2KC";
            }
            if (!dt.Columns.Contains("N2KK"))
            {
                bledy = "N2KK";
            }
            if (!dt.Columns.Contains("N2ZO"))
            {
                bledy = "N2ZO";
            }
            if (!dt.Columns.Contains("N2ZZ"))
            {
                bledy = "N2ZZ";
            }
            if (!dt.Columns.Contains("N2ZF"))
            {
                bledy = "N2ZF";
            }
//--------------------------------------------
            if (!dt.Columns.Contains("N21"))
            {
                bledy = "N21";
            }
            if (!dt.Columns.Contains("N21KO"))
            {
                bledy = "N21KO";
            }
            if (!dt.Columns.Contains("N21KF"))
            {
                bledy = "N21KF";
            }
            if (!dt.Columns.Contains("N21KR"))
            {
                bledy = "N21KR";
            }
            if (!dt.Columns.Contains("N21KP"))
            {
                bledy = "N21KP";
            }
            if (!dt.Columns.Contains("N21KS"))
            {
                bledy = "N21KS";
            }
            if (!dt.Columns.Contains("N21KU"))
            {
                bledy = "N21KU";
            }
            if (!dt.Columns.Contains("N21KC"))
            {
                bledy = "N21KC";
            }
            if (!dt.Columns.Contains("N21KK"))
            {
                bledy = "N21KK";
            }
            if (!dt.Columns.Contains("N21ZO"))
            {
                bledy = "N21ZO";
            }
            if (!dt.Columns.Contains("N21ZZ"))
            {
                bledy = "N21ZZ";
            }
            if (!dt.Columns.Contains("N21ZF"))
            {
                bledy = "N21ZF";
            }
//---------------------------------------------
            if (!dt.Columns.Contains("N3"))
            {
                bledy = "N3";
            }
            if (!dt.Columns.Contains("N3KO"))
            {
                bledy = "N3KO";
            }
            if (!dt.Columns.Contains("N3KF"))
            {
                bledy = "N3KF";
            }
            if (!dt.Columns.Contains("N3KR"))
            {
                bledy = "N3KR";
            }
            if (!dt.Columns.Contains("N3KP"))
            {
                bledy = "N3KP";
            }
            if (!dt.Columns.Contains("N3KS"))
            {
                bledy = "N3KS";
            }
            if (!dt.Columns.Contains("N3KU"))
            {
                bledy = "N3KU";
            }
            if (!dt.Columns.Contains("N3KC"))
            {
                bledy = "N3KC";
            }
            if (!dt.Columns.Contains("N3KK"))
            {
                bledy = "N3KK";
            }
            if (!dt.Columns.Contains("N3ZO"))
            {
                bledy = "N3ZO";
            }
            if (!dt.Columns.Contains("N3ZZ"))
            {
                bledy = "N3ZZ";
            }
            if (!dt.Columns.Contains("N3ZF"))
            {
                bledy = "N3ZF";
            }
//---------------------------------------------------
            if (!dt.Columns.Contains("N4"))
            {
                bledy = "N4";
            }
            if (!dt.Columns.Contains("N4KO"))
            {
                bledy = "N4KO";
            }
            if (!dt.Columns.Contains("N4KF"))
            {
                bledy = "N4KF";
            }
            if (!dt.Columns.Contains("N4KR"))
            {
                bledy = "N4KR";
            }
            if (!dt.Columns.Contains("N4KP"))
            {
                bledy = "N4KP";
            }
            if (!dt.Columns.Contains("N4KS"))
            {
                bledy = "N4KS";
            }
            if (!dt.Columns.Contains("N4KU"))
            {
                bledy = "N4KU";
            }
            if (!dt.Columns.Contains("N4KC"))
            {
                bledy = "N4KC";
            }
            if (!dt.Columns.Contains("N4KK"))
            {
                bledy = "N4KK";
            }
            if (!dt.Columns.Contains("N4ZO"))
            {
                bledy = "N4ZO";
            }
            if (!dt.Columns.Contains("N4ZZ"))
            {
                bledy = "N4ZZ";
            }
            if (!dt.Columns.Contains("N4ZF"))
            {
                bledy = "N4ZF";
            }
//-----------------------------------------
            if (!dt.Columns.Contains("N41"))
            {
                bledy = "N41";
            }
            if (!dt.Columns.Contains("N41KO"))
            {
                bledy = "N41KO";
            }
            if (!dt.Columns.Contains("N41KF"))
            {
                bledy = "N41KF";
            }
            if (!dt.Columns.Contains("N41KR"))
            {
                bledy = "N41KR";
            }
            if (!dt.Columns.Contains("N41KP"))
            {
                bledy = "N41KP";
            }
            if (!dt.Columns.Contains("N41KS"))
            {
                bledy = "N41KS";
            }
            if (!dt.Columns.Contains("N41KU"))
            {
                bledy = "N41KU";
            }
            if (!dt.Columns.Contains("N41KC"))
            {
                bledy = "N41KC";
            }
            if (!dt.Columns.Contains("N41KK"))
            {
                bledy = "N41KK";
            }
            if (!dt.Columns.Contains("N41ZO"))
            {
                bledy = "N41ZO";
            }
            if (!dt.Columns.Contains("N41ZZ"))
            {
                bledy = "N41ZZ";
            }
            if (!dt.Columns.Contains("N41ZF"))
            {
                bledy = "N41ZF";
            }

            // A non-empty bledy means at least one column was missing. The exception text embeds
            // the last recorded name.
            if (bledy != String.Empty)
            {
                bledy = "Plik nie posiada pola " + bledy + ".";
                throw new ExceptionBlednaStrukturaPlikuDBF(bledy);
            }
        }
 
        /// <summary>
        /// Copies the first DBF row into eight position rows (N, N1, N11, N2, N21, N3, N4, N41).
        /// Each DBF value is added to the row's current value rather than replacing it, so
        /// importing the same file twice doubles the figures. Progress is reported once per row.
        /// </summary>
        public override void ImportujSprawozdanieDBF(DataTable dt, string filename, string dir)
        {
            DataView vdt = new DataView(dt);
            // Only the first DBF row is read. An empty table throws at vdt[0].
            DataRowView pomRow = vdt[0];
            //tabela docelowa z pozycjami
            DataTable tDoc = DetailDataSourceList[0].DetailDataTable;
            //ustawienie paska postepu
            AbstractDomainClass.onProgressStart("Import pozycji sprawozdania", tDoc.Rows.Count, true);
            // Counts updated rows for the progress bar. The bar was started with the table's row
            // count as its maximum, but only eight steps are reported.
            int i = 0;

//--------------------------------------------------------------------
            DataRow rTab;

            // The filter uses the literal column name sw_Symbol. A row with Symbol "N" must exist,
            // or [0] throws.
            rTab = tDoc.Select("sw_Symbol = 'N'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["NKO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["NKF"]);
            // DBF suffixes map to model columns as follows: KF→KFP, KR→KG1, KP→KSP, KS→KG2,
            // KU→KG3, KC→KBC, KK→KBK, ZZ→ZIP, ZF→ZIF. The bare name maps to N, while KO and ZO
            // keep their names. The same mapping is used for every symbol below.
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["NKR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["NKP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["NKS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["NKU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["NKC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["NKK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["NZO"]);
            // With the RowChanged handlers attached, each of these single-column writes commits
            // immediately and triggers a full recalculation. From 2008 that recalculation rebuilds
            // KFP, KO, ZO and N from their parts.
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["NZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["NZF"]);
            // Progress advances after each row is fully updated, from 1 up to 8.
            AbstractDomainClass.onProgressChanged(++i);
//--------------------------------------------------------------------
            rTab = tDoc.Select("sw_Symbol = 'N1'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N1"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["N1KO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["N1KF"]);
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["N1KR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["N1KP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["N1KS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["N1KU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["N1KC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["N1KK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["N1ZO"]);
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["N1ZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["N1ZF"]);
            AbstractDomainClass.onProgressChanged(++i);
//--------------------------------------------------------------------
            rTab = tDoc.Select("sw_Symbol = 'N11'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N11"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["N11KO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["N11KF"]);
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["N11KR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["N11KP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["N11KS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["N11KU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["N11KC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["N11KK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["N11ZO"]);
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["N11ZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["N11ZF"]);
            AbstractDomainClass.onProgressChanged(++i);

//---------------------------------------------------------------
            rTab = tDoc.Select("sw_Symbol = 'N2'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N2"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["N2KO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["N2KF"]);
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["N2KR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["N2KP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["N2KS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["N2KU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["N2KC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["N2KK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["N2ZO"]);
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["N2ZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["N2ZF"]);
            AbstractDomainClass.onProgressChanged(++i);
//-------------------------------------------------------------
            rTab = tDoc.Select("sw_Symbol = 'N21'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N21"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["N21KO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["N21KF"]);
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["N21KR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["N21KP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["N21KS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["N21KU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["N21KC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["N21KK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["N21ZO"]);
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["N21ZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["N21ZF"]);
            AbstractDomainClass.onProgressChanged(++i);

//----------------------------------------------------
            rTab = tDoc.Select("sw_Symbol = 'N3'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N3"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["N3KO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["N3KF"]);
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["N3KR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["N3KP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["N3KS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["N3KU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["N3KC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["N3KK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["N3ZO"]);
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["N3ZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["N3ZF"]);
            AbstractDomainClass.onProgressChanged(++i);

//----------------------------------------------------
            rTab = tDoc.Select("sw_Symbol = 'N4'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N4"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["N4KO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["N4KF"]);
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["N4KR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["N4KP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["N4KS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["N4KU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["N4KC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["N4KK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["N4ZO"]);
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["N4ZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["N4ZF"]);
            AbstractDomainClass.onProgressChanged(++i);
//--------------------------------------------------
            rTab = tDoc.Select("sw_Symbol = 'N41'")[0];
            rTab[NameFactory.sb_RbN.N] = _convertToDecimal(rTab[NameFactory.sb_RbN.N]) + _convertToDecimal(pomRow["N41"]);
            rTab[NameFactory.sb_RbN.KO] = _convertToDecimal(rTab[NameFactory.sb_RbN.KO]) + _convertToDecimal(pomRow["N41KO"]);
            rTab[NameFactory.sb_RbN.KFP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KFP]) + _convertToDecimal(pomRow["N41KF"]);
            rTab[NameFactory.sb_RbN.KG1] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG1]) + _convertToDecimal(pomRow["N41KR"]);
            rTab[NameFactory.sb_RbN.KSP] = _convertToDecimal(rTab[NameFactory.sb_RbN.KSP]) + _convertToDecimal(pomRow["N41KP"]);
            rTab[NameFactory.sb_RbN.KG2] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG2]) + _convertToDecimal(pomRow["N41KS"]);
            rTab[NameFactory.sb_RbN.KG3] = _convertToDecimal(rTab[NameFactory.sb_RbN.KG3]) + _convertToDecimal(pomRow["N41KU"]);
            rTab[NameFactory.sb_RbN.KBC] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBC]) + _convertToDecimal(pomRow["N41KC"]);
            rTab[NameFactory.sb_RbN.KBK] = _convertToDecimal(rTab[NameFactory.sb_RbN.KBK]) + _convertToDecimal(pomRow["N41KK"]);
            rTab[NameFactory.sb_RbN.ZO] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZO]) + _convertToDecimal(pomRow["N41ZO"]);
            rTab[NameFactory.sb_RbN.ZIP] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIP]) + _convertToDecimal(pomRow["N41ZZ"]);
            rTab[NameFactory.sb_RbN.ZIF] = _convertToDecimal(rTab[NameFactory.sb_RbN.ZIF]) + _convertToDecimal(pomRow["N41ZF"]);
            AbstractDomainClass.onProgressChanged(++i);
            // The progress display is stopped only on the success path. Any exception from the
            // Select calls above leaves it running.
            AbstractDomainClass.onProgressStop();
        }
        #endregion

        #region Ekspport XML
        /// <summary>
        /// Writes the Rb-N element: signature ID, header and aggregations first, then the
        /// Naleznosci and PoreczeniaGwarancje sections. Only rows with a non-zero number or a
        /// non-empty note are written. The same writer is returned so the caller can keep writing.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // Opens the root element, which stays open until the final WriteEndElement, so the
            // helper calls below write inside it.
            xml.WriteStartElement("Rb-N");
            // The signature ID is written right after the root is opened, before the header and
            // the aggregation data.
            AddXmlIdForSignature(xml);
            //sekcja z naglowkiem sprawozdania
            EksportXMLNaglowekSprawozdania(xml);
            // Aggregation data is written before the detail sections, and ImportXMLSprawozdania
            // reads it first as well.
            EksportXMLAgregacje(xml);

            //Sekcja z naleznosciami
            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Naleznosci");

                foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    // A position row is exported when any of its 16 exported amounts is a non-zero
                    // decimal or its note is non-empty. An all-zero row without a note is left
                    // out. KSP, ZIP and ZIF are neither tested nor written.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.N])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KO])   || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KFP]) 
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KG1])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KG2])  || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KG3])  
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KG4]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KBC]) 
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KBK])  || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KIF]) 
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KPN]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KGD]) 
                                                 || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.KIN])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.ZO]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.ZSE])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbN.ZPZ])
                        || 
                    ObjectIsStringAndNotEmpty(dr[NameFactory.sb_RbN.UwagaJST]))
                              {
                        //Pojecynicze grupy 
                            xml.WriteStartElement("Pozycja");
                        // Symbol is always written first in each Pozycja. The XML import depends
                        // on this, because it reads the symbol from the first child.
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.N], "N");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KO], "KO");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KFP], "KFP");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KG1], "KG1");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KG2], "KG2");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KG3], "KG3");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KG4], "KG4");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KBC], "KBC");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KBK], "KBK");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KIF], "KIF");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KPN], "KPN");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KGD], "KGD");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.KIN], "KIN");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.ZO], "ZO");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.ZSE], "ZSE");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbN.ZPZ], "ZPZ");
                        // The note goes last, under the element name Uwagi, which the import
                        // matches by name.
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_RbN.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                // Closes Naleznosci. The element is written whenever table 0 has rows, even if no
                // row passed the filter.
                xml.WriteEndElement();
            }

            //Sekcja z poręczeniami i gwarancjami
            if (DetailDataSourceList[1].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PoreczeniaGwarancje");
                foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    // Guarantee rows follow the same rule: any of the seven amounts non-zero, or a
                    // non-empty note, gets the row written.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbNpg.O])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbNpg.FP]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbNpg.G1])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbNpg.G2]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbNpg.G3])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbNpg.G4]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_RbNpg.PP])
                        || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_RbNpg.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbNpg.O], "O");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbNpg.FP], "FP");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbNpg.G1], "G1");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbNpg.G2], "G2");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbNpg.G3], "G3");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbNpg.G4], "G4");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_RbNpg.PP], "PP");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_RbNpg.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            // Closes the Rb-N root opened at the start.
            xml.WriteEndElement();
            return xml;
        }
        #endregion

        #region Import XML
        /// <summary>
        /// Import sprawozdania z struktury XML
        /// </summary>
        /// <param name="xml"></param>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Aggregations are imported first, with the last argument set to false. Then each
            // Pozycja in the two sections is matched to a table row by symbol, and its numbers are
            // added to the stored values. Unknown symbols are logged as errors, and the rest of
            // the file keeps importing.
            ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);

            //Sekcja z naleznosciami
            if (xml["Naleznosci"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji należności");
                foreach (XmlNode pozycja in xml["Naleznosci"].ChildNodes)
                {
                    //pomijanie wierszy nie posiadajacych symbolu
                    if (pozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            // The row symbol is read from the text of the first child of Pozycja,
                            // which the export writes as Symbol.
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", pozycja.FirstChild.FirstChild.Value));
                        }

                        // Single quotes are doubled so the symbol is a valid DataTable filter
                        // literal; for example, A'B becomes 'A''B'. A null text value becomes an
                        // empty string, which matches no row.
                        DataRow wierszTabeli = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, (pozycja.FirstChild.FirstChild.Value ?? string.Empty).Replace("'", "''"))).FirstOrDefault();
                        if (wierszTabeli != null)
                        {
                            foreach (XmlNode komorka in pozycja.ChildNodes)
                            {
                                if (komorka.FirstChild != null)
                                {
                                    // Elements are matched by exact, case-sensitive name. Symbol
                                    // and any unknown element fall through without effect. Each
                                    // continue moves on to the next cell.
                                    switch (komorka.Name)
                                    {
                                        case "N":
                                            // Adds the XML value to the current cell value.
                                            // XmlConvert.ToDecimal expects invariant-culture text
                                            // such as "1234.50" and throws FormatException on
                                            // anything else.
                                            wierszTabeli[NameFactory.sb_RbN.N] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.N].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KO":
                                            wierszTabeli[NameFactory.sb_RbN.KO] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KO].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KFP":
                                            wierszTabeli[NameFactory.sb_RbN.KFP] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KFP].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KG1":
                                            wierszTabeli[NameFactory.sb_RbN.KG1] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KG1].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KG2":
                                            wierszTabeli[NameFactory.sb_RbN.KG2] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KG2].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KG3":
                                            wierszTabeli[NameFactory.sb_RbN.KG3] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KG3].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KG4":
                                            wierszTabeli[NameFactory.sb_RbN.KG4] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KG4].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KBC":
                                            wierszTabeli[NameFactory.sb_RbN.KBC] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KBC].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KBK":
                                            wierszTabeli[NameFactory.sb_RbN.KBK] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KBK].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KIF":
                                            wierszTabeli[NameFactory.sb_RbN.KIF] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KIF].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KPN":
                                            wierszTabeli[NameFactory.sb_RbN.KPN] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KPN].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KGD":
                                            wierszTabeli[NameFactory.sb_RbN.KGD] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KGD].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "KIN":
                                            wierszTabeli[NameFactory.sb_RbN.KIN] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.KIN].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "ZO":
                                            wierszTabeli[NameFactory.sb_RbN.ZO] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.ZO].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "ZSE":
                                            wierszTabeli[NameFactory.sb_RbN.ZSE] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.ZSE].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "ZPZ":
                                            wierszTabeli[NameFactory.sb_RbN.ZPZ] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbN.ZPZ].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "Uwagi":
                                            // Notes are appended after a newline, so importing two
                                            // files keeps both texts instead of replacing the
                                            // first.
                                            if (komorka.HasChildNodes)
                                            {
                                                wierszTabeli[NameFactory.sb_RbN.UwagaJST] = wierszTabeli[NameFactory.sb_RbN.UwagaJST].ToString() + "\n" + komorka.FirstChild.Value.ToString();
                                            }
                                            continue;
                                      
                                    }
                                    
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", pozycja.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            // A missing symbol is logged with its text and the row is skipped.
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", pozycja.FirstChild.FirstChild.Value));
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja należności zaimportowana.");
            }

            //Sekcja z PoreczeniaGwarancje
            if (xml["PoreczeniaGwarancje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji poręczenia i gwarancje.");
                foreach (XmlNode pozycja in xml["PoreczeniaGwarancje"].ChildNodes)
                {//pomijanie wierszy nie posiadajacych symbolu
                    if (pozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", pozycja.FirstChild.FirstChild.Value));
                        }
                        // The guarantees section is looked up the same way, against table 1, with
                        // the same quote escaping and null handling.
                        DataRow wierszTabeli = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, (pozycja.FirstChild.FirstChild.Value ?? string.Empty).Replace("'", "''"))).FirstOrDefault();

                        if (wierszTabeli != null)
                        {
                            foreach (XmlNode komorka in pozycja.ChildNodes)
                            {
                                if (komorka.FirstChild != null)
                                {
                                    switch (komorka.Name)
                                    {
                                        case "O":
                                            // Guarantee cells are added to the stored values, just
                                            // like position cells. FP and O from the file are
                                            // accumulated rather than recomputed here.
                                            wierszTabeli[NameFactory.sb_RbNpg.O] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbNpg.O].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "FP":
                                            wierszTabeli[NameFactory.sb_RbNpg.FP] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbNpg.FP].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "G1":
                                            wierszTabeli[NameFactory.sb_RbNpg.G1] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbNpg.G1].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "G2":
                                            wierszTabeli[NameFactory.sb_RbNpg.G2] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbNpg.G2].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "G3":
                                            wierszTabeli[NameFactory.sb_RbNpg.G3] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbNpg.G3].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "G4":
                                            wierszTabeli[NameFactory.sb_RbNpg.G4] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbNpg.G4].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "PP":
                                            wierszTabeli[NameFactory.sb_RbNpg.PP] = Convert.ToDecimal(wierszTabeli[NameFactory.sb_RbNpg.PP].ToString()) + XmlConvert.ToDecimal(komorka.FirstChild.Value);
                                            continue;
                                        case "Uwagi":
                                            if (komorka.HasChildNodes)
                                            {
                                                wierszTabeli[NameFactory.sb_RbNpg.UwagaJST] = wierszTabeli[NameFactory.sb_RbNpg.UwagaJST].ToString() + "\n" + komorka.FirstChild.Value.ToString();
                                            }
                                            continue;
                               
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", pozycja.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", pozycja.FirstChild.FirstChild.Value));
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja poręczenia i gwarancje zaimportowana.");
            }
        }
        #endregion
        /// <summary>
        /// Holds the same three template codes that ImportujZExcela declares as local constants. A
        /// changed code must be updated in both places.
        /// </summary>
        private static class KodSzablonuImportu
        {
            public const string RBNN1 = "RBNN1";
            public const string RBNN2 = "RBNN2";
            public const string RBNB = "RBNB";
        }




    }
}
