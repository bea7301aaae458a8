/*
 * Keeps one Rb-UZ report in memory as a header plus six detail DataTables, and recomputes their
 * derived columns whenever rows change. The constructor loads the tables, sets their defaults and
 * resets, and only then attaches the table events. From then on, every change handler detaches all
 * handlers, recalculates the affected table, may start online verification, and reattaches. Data
 * comes in from a spreadsheet through ImporterXLS, from XML that adds to existing cells, or from
 * user edits. It goes out as XML that holds only rows with a non-zero amount or a remark. The
 * aggregation overrides tell the base class, per table index, which columns to key on, group by
 * and sum, and Usun deletes a report together with its detail tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using Model.Administracja;
using Model.Common;
using DBWrapper;
using DBWrapper.Administracja;
using VelletecDBWrapper = Velletec.Library.DbWrapper;
using DBWrapper.Sprawozdania;

namespace Model
{
    namespace Sprawozdania
    {
        /// <summary>
        /// Extends SprawozdanieJOP with six detail tables. The DDSL_ constants are positions in
        /// DetailDataSourceList, so they hold only if the list is empty when the constructor
        /// reaches its first Add and the six Add calls keep their order. The aggregation switches,
        /// the event wiring, the export and the XML import all index the list through these
        /// constants.
        /// </summary>
        public class RbUZ : SprawozdanieJOP
        {
            /// <summary>
            /// Keys into importer.Zaimportowane used by ImportujZExcela: RBUZA feeds the currency
            /// table at index 1, and RBUZB1 to RBUZB4 feed the term tables at indices 2 to 5, in
            /// that order.
            /// </summary>
            private static class KodSzablonuImportu
            {
                public const string RBUZA = "RBUZA";
                public const string RBUZB1 = "RBUZB1";
                public const string RBUZB2 = "RBUZB2";
                public const string RBUZB3 = "RBUZB3";
                public const string RBUZB4 = "RBUZB4";

            }

            /// <summary>
            /// Index of the table whose per-row totals are computed in
            /// _przeliczPolaWyliczenioweDlaTytulowDluznych; it is the only table that also has a
            /// ColumnChanged handler attached.
            /// </summary>
            public const int DDSL_TYTULY_DLUZNE = 0;
            /// <summary>
            /// Index of the currency table. ImportujZExcela reaches it through the literal 1 rather
            /// than this constant, so the two must stay equal.
            /// </summary>
            public const int DDSL_STRUKTURA_WALUTOWA = 1;
            /// <summary>
            /// Indices 2 to 5 hold the four term tables C1 to C4. They share one column layout
            /// (KWL, K01, K15, KP5) and are exported and imported under the XML names
            /// StrukturaTerminowaB1 to B4; ImportujZExcela addresses them with the literals 2 to 5.
            /// </summary>
            public const int DDSL_STRUKTURA_TERMINOWA_C1 = 2;
            public const int DDSL_STRUKTURA_TERMINOWA_C2 = 3;
            public const int DDSL_STRUKTURA_TERMINOWA_C3 = 4;
            public const int DDSL_STRUKTURA_TERMINOWA_C4 = 5;

            /// <summary>
            /// Resolved on every read by looking up the code rbUZ among
            /// obiektyPodlegajaceWeryfikacji in the dictionary state at StanSlownikaNaDzien;
            /// nothing is cached here.
            /// </summary>
            public override System.Guid TypObiektuDoWeryfikacjiID
            {
                get
                {
                    return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rbUZ");
                }
            }

            /// <summary>
            /// Gives each new instance a fresh identity from Guid.NewGuid and then runs the full
            /// constructor chain.
            /// </summary>
            public RbUZ()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Supplies a default SprawozdanieParameters object and forwards to the main
            /// constructor.
            /// </summary>
            public RbUZ(System.Guid id)
                : this(id, new SprawozdanieParameters())
            {
            }

            /// <summary>
            /// The writes made in this body happen before any table event is attached, so none of
            /// them runs a recalculation or online verification.
            /// </summary>
            public RbUZ(System.Guid id, SprawozdanieParameters sp)
                : base(id, sp)
            {
                //polanie pustego sprawozdania typem
                if (TypSpr == DBNull.Value)
                {
                    // Runs only while TypSpr is still DBNull. It then receives the Guid of the
                    // Rb-UZ position in the sprawozdania dictionary, because the DodajKreatory
                    // call below casts TypSpr to Guid and that cast fails on DBNull.
                    TypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(
                        SlownikHelper.Kod.sprawozdania, "Rb-UZ");
                }
                //kreatory
                DodajKreatory((System.Guid)TypSpr);

                #region TytulyDluzne
                //Tytuly dłużne
                DetailDataSourceList.Add(new DetailDataSource(new DBRbUZtd(), _sprParameters));
                // Other reports' verifiers register these tables under their TableName, and
                // StworzRelacje puts all six into one DataSet, which rejects duplicate table
                // names. Each name must therefore stay distinct.
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.TableName = "Rb-UZ_TytulyDluzne";

                // Symbol and Opis identify and describe a row. Marking them read-only makes any
                // later assignment to them, on a row already in the table, throw
                // ReadOnlyException.
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
                // DefaultValue 0 applies to rows added after this point. Their numeric cells then
                // start at 0 instead of DBNull, which the sums and the additive XML import both
                // need.
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.Z].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KO].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KFP].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KG1].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KG2].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KG3].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KG4].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KBC].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KBK].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KIF].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KPN].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KGD].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.KIN].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.ZO].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.ZSE].DefaultValue = 0;
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.ZPZ].DefaultValue = 0;
                #endregion


                // Rows flagged Nowy = 1 whose state is still Unchanged are forced to 0 in every
                // numeric column. Convert.ToInt32 throws on DBNull, so every loaded row needs a
                // value in Nowy. Rows already Added or Modified keep what they hold.
                foreach (DataRow row in DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows)
                {
                    if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                    {
                        // Each assignment moves the row to the Modified state. No handler is
                        // attached yet, so no total is recomputed while these zeros are written.
                        row[NameFactory.sb_RbUZtd.Z] = 0;
                        row[NameFactory.sb_RbUZtd.KO] = 0;
                        row[NameFactory.sb_RbUZtd.KFP] = 0;
                        row[NameFactory.sb_RbUZtd.KG1] = 0;
                        row[NameFactory.sb_RbUZtd.KG2] = 0;
                        row[NameFactory.sb_RbUZtd.KG3] = 0;
                        row[NameFactory.sb_RbUZtd.KG4] = 0;
                        row[NameFactory.sb_RbUZtd.KBC] = 0;
                        row[NameFactory.sb_RbUZtd.KBK] = 0;
                        row[NameFactory.sb_RbUZtd.KIF] = 0;
                        row[NameFactory.sb_RbUZtd.KPN] = 0;
                        row[NameFactory.sb_RbUZtd.KGD] = 0;
                        row[NameFactory.sb_RbUZtd.KIN] = 0;
                        row[NameFactory.sb_RbUZtd.ZO] = 0;
                        row[NameFactory.sb_RbUZtd.ZSE] = 0;
                        row[NameFactory.sb_RbUZtd.ZPZ] = 0;
                    }
                }

                #region StrukturWalutowa
                //Struktura walutowa
                DetailDataSourceList.Add(new DetailDataSource(new DBRbUZsw(), _sprParameters));
                // In the currency table, O is a derived sum, PWASA is stored beside it, and PLZ,
                // EUR, USD, CHF and PWA are the inputs.
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.TableName = "Rb-UZ_StrukturaWalutowa";
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
                // All seven numeric currency columns default to 0, as the first table's columns
                // do.
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.O].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.PLZ].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.EUR].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.USD].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.CHF].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.PWA].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.PWASA].DefaultValue = 0;
                #endregion


                // The same reset of untouched new rows as in the first table, applied to the seven
                // currency columns.
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Rows)
                {
                    if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                    {
                        row[NameFactory.sb_RbUZsw.O] = 0;
                        row[NameFactory.sb_RbUZsw.PLZ] = 0;
                        row[NameFactory.sb_RbUZsw.EUR] = 0;
                        row[NameFactory.sb_RbUZsw.USD] = 0;
                        row[NameFactory.sb_RbUZsw.CHF] = 0;
                        row[NameFactory.sb_RbUZsw.PWA] = 0;
                        row[NameFactory.sb_RbUZsw.PWASA] = 0;
                    }
                }

                #region StrukturaTerminowaC1
                //Struktura terminowa C1
                DetailDataSourceList.Add(new DetailDataSource(new DBRbUZc1(), _sprParameters));
                // First term table. KWL is derived from K01, K15 and KP5, and the row with Symbol
                // 1 holds the column totals of the other rows.
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.TableName = "Rb-UZ_StrukturaTerminowaC1";
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
                // Defaults of 0, so that recalculation and the additive import never start from
                // DBNull in these four columns.
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Columns[NameFactory.sb_RbUZc1.KWL].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Columns[NameFactory.sb_RbUZc1.K01].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Columns[NameFactory.sb_RbUZc1.K15].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Columns[NameFactory.sb_RbUZc1.KP5].DefaultValue = 0;
                #endregion


                // Resets untouched new rows of table C1; the same pattern repeats for C2 to C4
                // below.
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Rows)
                {
                    if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                    {
                        row[NameFactory.sb_RbUZc1.KWL] = 0;
                        row[NameFactory.sb_RbUZc1.K01] = 0;
                        row[NameFactory.sb_RbUZc1.K15] = 0;
                        row[NameFactory.sb_RbUZc1.KP5] = 0;
                    }
                }

                #region StrukturaTerminowaC2
                //Struktura terminowa C2
                DetailDataSourceList.Add(new DetailDataSource(new DBRbUZc2(), _sprParameters));
                // Second term table, with the same columns and the same derived-value rules as C1.
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.TableName = "Rb-UZ_StrukturaTerminowaC2";
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Columns[NameFactory.sb_RbUZc2.KWL].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Columns[NameFactory.sb_RbUZc2.K01].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Columns[NameFactory.sb_RbUZc2.K15].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Columns[NameFactory.sb_RbUZc2.KP5].DefaultValue = 0;
                #endregion


                // The same reset as for C1, applied to table C2.
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Rows)
                {
                    if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                    {
                        row[NameFactory.sb_RbUZc2.KWL] = 0;
                        row[NameFactory.sb_RbUZc2.K01] = 0;
                        row[NameFactory.sb_RbUZc2.K15] = 0;
                        row[NameFactory.sb_RbUZc2.KP5] = 0;
                    }
                }

                #region StrukturaTerminowaC3
                //Struktura terminowa C3
                DetailDataSourceList.Add(new DetailDataSource(new DBRbUZc3(), _sprParameters));
                // Third term table, laid out like C1.
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.TableName = "Rb-UZ_StrukturaTerminowaC3";
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Columns[NameFactory.sb_RbUZc3.KWL].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Columns[NameFactory.sb_RbUZc3.K01].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Columns[NameFactory.sb_RbUZc3.K15].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Columns[NameFactory.sb_RbUZc3.KP5].DefaultValue = 0;
                #endregion


                // The same reset as for C1, applied to table C3.
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Rows)
                {
                    if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                    {
                        row[NameFactory.sb_RbUZc3.KWL] = 0;
                        row[NameFactory.sb_RbUZc3.K01] = 0;
                        row[NameFactory.sb_RbUZc3.K15] = 0;
                        row[NameFactory.sb_RbUZc3.KP5] = 0;
                    }
                }

                #region StrukturaTerminowaC4
                //Struktura terminowa C4
                DetailDataSourceList.Add(new DetailDataSource(new DBRbUZc4(), _sprParameters));
                // Fourth term table, laid out like C1. ImportujZExcela reads a different source
                // cell for this table's row 13.
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.TableName = "Rb-UZ_StrukturaTerminowaC4";
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Columns[NameFactory.sb_RbUZc4.KWL].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Columns[NameFactory.sb_RbUZc4.K01].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Columns[NameFactory.sb_RbUZc4.K15].DefaultValue = 0;
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Columns[NameFactory.sb_RbUZc4.KP5].DefaultValue = 0;
                #endregion


                // The same reset as for C1, applied to table C4.
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Rows)
                {
                    if (Convert.ToInt32(row["Nowy"]) == 1 && row.RowState == DataRowState.Unchanged)
                    {
                        row[NameFactory.sb_RbUZc4.KWL] = 0;
                        row[NameFactory.sb_RbUZc4.K01] = 0;
                        row[NameFactory.sb_RbUZc4.K15] = 0;
                        row[NameFactory.sb_RbUZc4.KP5] = 0;
                    }
                }

                // Attached last, after all six tables exist, because the handlers index every
                // DDSL_ position. Attaching earlier would also let the resets above trigger
                // recalculation.
                PodepnijZdarzeniaTabel();
            }

            /// <summary>
            /// Fills the currency table and the four term tables from a spreadsheet read by
            /// ImporterXLS. Nothing is written if the document is read-only or the importer reports
            /// failure. The method also stops part way, without the completion message, when a
            /// template yields no rows; sections written before that point keep their new values.
            /// </summary>
            public void ImportujZExcela(string path)
            {
                // A read-only report gets an error dialog and no change to any table.
                if (DokumentReadOnly)
                {
                    var str = "Status sprawozdania nie pozwala zaimportowac danych z pliku";
                    onDomainDialog(str, DomainDialog.MessageType.error);
                    return;
                }

                // SymbolJOPID and Okres.OkresSpr must both hold Guids, since both are cast before
                // the dictionary lookups. The period position's Kod must also convert to a 16-bit
                // number, which goes to the importer as the quarter.
                string symbolJOP = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)SymbolJOPID).Kod.ToString();
                var kwartal = Convert.ToInt16(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)Okres.OkresSpr).Kod);
                // The importer is bound to this report's type, the file path, the quarter, the
                // year and the unit's Regon. ImportujWszystko receives the JOP symbol and returns
                // false when the import did not succeed; this method then returns without a
                // message of its own.
                ImporterXLS importer = new ImporterXLS((System.Guid)TypSpr, path, kwartal, (int)Okres.Rok, Jednostka.Regon);
                var status = importer.ImportujWszystko(symbolJOP);
                if (status == false)
                {
                    return;
                }

                #region Import struktury walutowej
                // Only the first row of the RBUZA view is read. It supplies every cell, addressed
                // by generated column names such as A1103.
                DataView dv = importer.Zaimportowane[KodSzablonuImportu.RBUZA];
                if (dv.Count == 0)
                {
                    return;
                }
                DataRowView drv = dv[0];

                // Sorting by Symbol is what lets DataView.Find locate a row by its symbol. Find
                // searches the sort key and returns -1 when nothing matches, and indexing the view
                // with -1 throws, so rows A1 to A4 must exist.
                var dataview = new DataView(DetailDataSourceList[1].DetailDataTable);
                dataview.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

                // The key is the target row symbol and the value is the prefix of the source cell
                // names. Column O is not imported, because the RowChanged handler computes it from
                // the other columns.
                var mapowanie = new Dictionary<string, string>();
                mapowanie.Add("A1", "A11");
                mapowanie.Add("A2", "A12");
                mapowanie.Add("A3", "A13");
                mapowanie.Add("A4", "A14");

                foreach (var item in mapowanie)
                {
                    var drv2 = dataview[dataview.Find(item.Key)];
                    // Between BeginEdit and EndEdit the row is in edit mode. RowChanged on this
                    // table therefore fires once, at EndEdit, and the currency recalculation runs
                    // once per imported row rather than once per cell.
                    drv2.BeginEdit();

                    var indeksSymbolu = item.Value;
                    var symbolStartWiersza = 3;

                    // Each cell name is the prefix, a literal 0, then a counter that starts at 3
                    // and is post-incremented. For A1 that gives PLZ from A1103, EUR from A1104,
                    // USD from A1105, CHF from A1106, PWA from A1107 and PWASA from A1108.
                    // Reordering these lines shifts every column by one source cell.
                    drv2[NameFactory.sb_RbUZsw.PLZ] = drv[string.Format("{0}0{1}", indeksSymbolu, symbolStartWiersza++)];
                    drv2[NameFactory.sb_RbUZsw.EUR] = drv[string.Format("{0}0{1}", indeksSymbolu, symbolStartWiersza++)];
                    drv2[NameFactory.sb_RbUZsw.USD] = drv[string.Format("{0}0{1}", indeksSymbolu, symbolStartWiersza++)];
                    drv2[NameFactory.sb_RbUZsw.CHF] = drv[string.Format("{0}0{1}", indeksSymbolu, symbolStartWiersza++)];
                    drv2[NameFactory.sb_RbUZsw.PWA] = drv[string.Format("{0}0{1}", indeksSymbolu, symbolStartWiersza++)];
                    drv2[NameFactory.sb_RbUZsw.PWASA] = drv[string.Format("{0}0{1}", indeksSymbolu, symbolStartWiersza++)];
                    drv2.EndEdit();
                }
                #endregion

                #region Import struktury terminowej
                // Maps each term template to its list index, 2 to 5. tebeka counts 1 to 4
                // alongside and forms both the rbuzcN column prefix and the B stem of the source
                // cells. The pairing therefore relies on the dictionary returning its entries in
                // the order they were added.
                var indexy = new Dictionary<string, int>();
                indexy.Add(KodSzablonuImportu.RBUZB1, 2);
                indexy.Add(KodSzablonuImportu.RBUZB2, 3);
                indexy.Add(KodSzablonuImportu.RBUZB3, 4);
                indexy.Add(KodSzablonuImportu.RBUZB4, 5);
                var tebeka = 1;

                foreach (var index in indexy)
                {
                    dv = importer.Zaimportowane[index.Key];
                    // An empty template ends the whole import here. Tables filled earlier keep
                    // their new values, and the completion message is not shown.
                    if (dv.Count == 0)
                    {
                        return;
                    }
                    drv = dv[0];

                    // A fresh view over the term table for this template, sorted by Symbol so that
                    // Find can look rows up.
                    dataview = new DataView(DetailDataSourceList[index.Value].DetailDataTable);
                    dataview.Sort = NameFactory.ad_SprawozdanieWiersz.Symbol;

                    // The key is the target row symbol and the value is the two-digit part of the
                    // source cell name. Row 1 is absent because the term recalculation overwrites
                    // it with the sum of the other rows. KWL is not imported because it is
                    // recomputed per row.
                    var mapowanie2 = new Dictionary<string, string>();
                    mapowanie2.Add("2", "02");
                    mapowanie2.Add("3", "03");
                    mapowanie2.Add("4", "04");
                    mapowanie2.Add("5", "05");
                    mapowanie2.Add("6", "06");
                    mapowanie2.Add("7", "07");
                    mapowanie2.Add("8", "08");
                    mapowanie2.Add("9", "09");
                    mapowanie2.Add("10", "10");
                    mapowanie2.Add("11", "11");
                    mapowanie2.Add("12", "12");
                    mapowanie2.Add("13", "13");

                    foreach (var item in mapowanie2)
                    {
                        // The same Find on the Symbol sort, so rows 2 to 13 must all exist in each
                        // term table or the view indexer throws.
                        var drv2 = dataview[dataview.Find(item.Key)];
                        drv2.BeginEdit();

                        var indeksSymbolu = tebeka.ToString();
                        // Example: tebeka 2 and key 5 give B205, so K01, K15 and KP5 come from
                        // B20503, B20504 and B20505. For the fourth table's row 13 the stem is set
                        // to B43, so that row reads B4303 to B4305.
                        var symbolStartWiersza = "B" + indeksSymbolu + item.Value;
                        if (tebeka == 4 && item.Key == "13")
                        {
                            symbolStartWiersza = "B" + indeksSymbolu + "3";
                        }
                        int symbolStartKolumny = 3;
                        // Column names are built from tebeka and must match the table's real
                        // columns, the same names listed in AgrPodajListeKolumnAgregowanych. A
                        // name the row lacks makes the DataRowView indexer throw.
                        drv2["rbuzc" + indeksSymbolu + "_K01"] = drv[string.Format("{0}0{1}", symbolStartWiersza, symbolStartKolumny++)];
                        drv2["rbuzc" + indeksSymbolu + "_K15"] = drv[string.Format("{0}0{1}", symbolStartWiersza, symbolStartKolumny++)];
                        drv2["rbuzc" + indeksSymbolu + "_KP5"] = drv[string.Format("{0}0{1}", symbolStartWiersza, symbolStartKolumny++)];
                        drv2.EndEdit();
                    }
                    // Advanced once per template, so the second template writes rbuzc2 columns and
                    // reads B2 cells.
                    tebeka++;
                }
                #endregion
                // Reached only when every template supplied at least one row.
                onDomainDialog("Import zakończony", DomainDialog.MessageType.information);
            }

            /// <summary>
            /// If the unit's Podtyp is set and its dictionary position belongs to the
            /// jednostkiZOsobowosciaPrawna metadictionary, that Podtyp id becomes SymbolJOPID
            /// before the base method runs. Otherwise SymbolJOPID is left as it was. The DBNull
            /// test comes first, so the Guid cast is never applied to DBNull.
            /// </summary>
            protected override void UzupelnijDaneSprawozdania(
                    System.DateTime stanNa,
                    System.Guid jst_ID,
                    DataRow drJednostka,
                    SprawozdanieParameters sp,
                    bool force = false)
            {
                if (drJednostka["jst_Podtyp_slo_ID"] != System.DBNull.Value &&
                    SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)drJednostka["jst_Podtyp_slo_ID"]).MetaSlownik ==
                    SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGiudDlaMetaslownika(SlownikHelper.Kod.jednostkiZOsobowosciaPrawna))
                {
                    SymbolJOPID = drJednostka["jst_Podtyp_slo_ID"];
                }
                base.UzupelnijDaneSprawozdania(stanNa, jst_ID, drJednostka, sp, force);
            }

            /// <summary>
            /// Registers tables of related documents for the same unit and period with the
            /// verifier, under their own TableName values, so verification rules can read across
            /// documents. A lookup may return something other than a Guid; that document is then
            /// skipped and nothing is registered for it.
            /// </summary>
            public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
            {
                #region pobranie obiektow do weryfikacji

                #region Rb-27s
                // Rb-27s is looked up for JstConstId and this period with the Jednostkowe flag.
                // Every detail table of the loaded report is registered.
                object objectId = PodajIDSprawozdania((System.Guid)JstConstId, "Rb-27s", this.Okres, Jednostkowe);
                if (objectId is System.Guid)
                {
                    Rb27s rb27s = new Rb27s((Guid)objectId);
                    foreach (DetailDataSource detailDataSource in rb27s.DetailDataSourceList)
                    {
                        _weryfikator.RejestrujTabele(
                            detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName);
                    }
                }
                #endregion

                #region Rb-NDS
                // Rb-NDS is looked up by unit and period only, without the Jednostkowe flag. All
                // of its detail tables are registered.
                object objectId1 = PodajIDSprawozdania((System.Guid)JstConstId, "Rb-NDS", this.Okres);
                if (objectId1 is System.Guid)
                {
                    RbNDS rbNds = new RbNDS((Guid)objectId1);
                    foreach (DetailDataSource detailDataSource in rbNds.DetailDataSourceList)
                    {
                        _weryfikator.RejestrujTabele(
                            detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName);
                    }
                }
                #endregion

                #region dana kontrolna
                // The control data is found by unit, the year as an int and the period dictionary
                // Kod as a string. Only its PozycjeDataTable is registered.
                var dokument = new DBDanaKontrolna();
                var okres = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)this.Okres.OkresSpr).Kod;
                object objectId2 = dokument.PodajGuidDanejKontrolnejDlaJSTWgOkresu((System.Guid)JstConstId, Convert.ToInt32(this.Okres.Rok),
                    Convert.ToString(okres));
                if (objectId2 is System.Guid)
                {
                    DanaKontrolna danaKontrolna = new DanaKontrolna((Guid)objectId2);
                    _weryfikator.RejestrujTabele(
                        danaKontrolna.PozycjeDataTable, danaKontrolna.PozycjeDataTable.TableName);
                }
                #endregion

                #region Rb-Z
                // Rb-Z is looked up as a JOP-type report, so the match also depends on SymbolJOPID
                // and on Jednostkowe.
                object objectId3 = PodajIDSprawozdaniaTypuJOP((System.Guid)this.JstConstId, "Rb-Z", this.Okres, this.SymbolJOPID, Jednostkowe);
                if (objectId3 is System.Guid)
                {
                    RbZ rbZ = new RbZ((Guid)objectId3);
                    foreach (DetailDataSource detailDataSource in rbZ.DetailDataSourceList)
                    {
                        _weryfikator.RejestrujTabele(
                            detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName);
                    }
                }
                #endregion

                #endregion

            }

            /// <summary>
            /// Runs the base reset first, then sets every numeric column of every row in all six
            /// tables to 0, derived columns included. The handlers stay attached, so these
            /// assignments raise RowChanged (and ColumnChanged on the first table) and the
            /// recalculations run repeatedly. By the last assignment every input is 0, so the
            /// totals those runs write are 0 as well.
            /// </summary>
            public override void WyzerujDaneSprawozdania()
            {
                base.WyzerujDaneSprawozdania();

                foreach (DataRow row in DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZtd.KBC] = 0;
                    row[NameFactory.sb_RbUZtd.KBK] = 0;
                    row[NameFactory.sb_RbUZtd.KFP] = 0;
                    row[NameFactory.sb_RbUZtd.KG1] = 0;
                    row[NameFactory.sb_RbUZtd.KG2] = 0;
                    row[NameFactory.sb_RbUZtd.KG3] = 0;
                    row[NameFactory.sb_RbUZtd.KO] = 0;
                    row[NameFactory.sb_RbUZtd.Z] = 0;
                    row[NameFactory.sb_RbUZtd.ZO] = 0;
                    row[NameFactory.sb_RbUZtd.KG4] = 0;
                    row[NameFactory.sb_RbUZtd.KIF] = 0;
                    row[NameFactory.sb_RbUZtd.KPN] = 0;
                    row[NameFactory.sb_RbUZtd.KGD] = 0;
                    row[NameFactory.sb_RbUZtd.KIN] = 0;
                    row[NameFactory.sb_RbUZtd.ZSE] = 0;
                    row[NameFactory.sb_RbUZtd.ZPZ] = 0;
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZsw.O] = 0;
                    row[NameFactory.sb_RbUZsw.PLZ] = 0;
                    row[NameFactory.sb_RbUZsw.EUR] = 0;
                    row[NameFactory.sb_RbUZsw.USD] = 0;
                    row[NameFactory.sb_RbUZsw.CHF] = 0;
                    row[NameFactory.sb_RbUZsw.PWA] = 0;
                    row[NameFactory.sb_RbUZsw.PWASA] = 0;
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc1.KWL] = 0;
                    row[NameFactory.sb_RbUZc1.K01] = 0;
                    row[NameFactory.sb_RbUZc1.K15] = 0;
                    row[NameFactory.sb_RbUZc1.KP5] = 0;
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc2.KWL] = 0;
                    row[NameFactory.sb_RbUZc2.K01] = 0;
                    row[NameFactory.sb_RbUZc2.K15] = 0;
                    row[NameFactory.sb_RbUZc2.KP5] = 0;
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc3.KWL] = 0;
                    row[NameFactory.sb_RbUZc3.K01] = 0;
                    row[NameFactory.sb_RbUZc3.K15] = 0;
                    row[NameFactory.sb_RbUZc3.KP5] = 0;
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc4.KWL] = 0;
                    row[NameFactory.sb_RbUZc4.K01] = 0;
                    row[NameFactory.sb_RbUZc4.K15] = 0;
                    row[NameFactory.sb_RbUZc4.KP5] = 0;
                }
            }

            #region Agregacje - tabele i pola
            /// <summary>
            /// Tells the base aggregation which columns identify the same logical row across
            /// reports: Kod and Symbol for each of the six tables, and an empty list for any other
            /// index.
            /// </summary>
            protected override System.Collections.ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
            {
                ArrayList alKlucz = new ArrayList();
                switch (tableIndex)
                {
                    case DDSL_TYTULY_DLUZNE:
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                        break;
                    case DDSL_STRUKTURA_WALUTOWA:
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C1:
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C2:
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C3:
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C4:
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                        alKlucz.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                        break;

                    default: alKlucz = new ArrayList(); break;
                }
                return alKlucz;
            }
            /// <summary>
            /// One grouping column per table, that table's sw_ID column; any other index gets an
            /// empty list.
            /// </summary>
            protected override System.Collections.ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
            {
                ArrayList alKlucz;
                switch (tableIndex)
                {
                    case DDSL_TYTULY_DLUZNE:
                        alKlucz = new ArrayList(new string[] { "rbuztd_sw_ID" });
                        break;
                    case DDSL_STRUKTURA_WALUTOWA:
                        alKlucz = new ArrayList(new string[] { "rbuzsw_sw_ID" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C1:
                        alKlucz = new ArrayList(new string[] { "rbuzc1_sw_ID" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C2:
                        alKlucz = new ArrayList(new string[] { "rbuzc2_sw_ID" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C3:
                        alKlucz = new ArrayList(new string[] { "rbuzc3_sw_ID" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C4:
                        alKlucz = new ArrayList(new string[] { "rbuzc4_sw_ID" });
                        break;

                    default: alKlucz = new ArrayList(); break;
                }
                return alKlucz;
            }
            /// <summary>
            /// Columns summed during aggregation. The names are literal strings and must match each
            /// table's column names. The derived columns, such as rbuztd_Z, rbuzsw_O and the KWL
            /// columns, are in the lists as well.
            /// </summary>
            protected override System.Collections.ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
            {
                ArrayList alKlucz;
                switch (tableIndex)
                {
                    case DDSL_TYTULY_DLUZNE:
                        alKlucz = new ArrayList(new[] { "rbuztd_Z", "rbuztd_KO", "rbuztd_KFP", "rbuztd_KG1", "rbuztd_KG2", "rbuztd_KG3", "rbuztd_KG4", "rbuztd_KBC", "rbuztd_KBK", "rbuztd_KIF", "rbuztd_KPN", "rbuztd_KGD", "rbuztd_KIN", "rbuztd_ZO", "rbuztd_ZSE", "rbuztd_ZPZ" });
                        break;
                    case DDSL_STRUKTURA_WALUTOWA:
                        alKlucz = new ArrayList(new[] { "rbuzsw_O", "rbuzsw_PLZ", "rbuzsw_EUR", "rbuzsw_USD", "rbuzsw_CHF", "rbuzsw_PWA", "rbuzsw_PWASA" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C1:
                        alKlucz = new ArrayList(new[] { "rbuzc1_KWL", "rbuzc1_K01", "rbuzc1_K15", "rbuzc1_KP5" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C2:
                        alKlucz = new ArrayList(new[] { "rbuzc2_KWL", "rbuzc2_K01", "rbuzc2_K15", "rbuzc2_KP5" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C3:
                        alKlucz = new ArrayList(new[] { "rbuzc3_KWL", "rbuzc3_K01", "rbuzc3_K15", "rbuzc3_KP5" });
                        break;
                    case DDSL_STRUKTURA_TERMINOWA_C4:
                        alKlucz = new ArrayList(new[] { "rbuzc4_KWL", "rbuzc4_K01", "rbuzc4_K15", "rbuzc4_KP5" });
                        break;

                    default: alKlucz = new ArrayList(); break;
                }
                return alKlucz;
            }
            #endregion

            #region Zdarzenia tabel
            /// <summary>
            /// Podpięcie zdarzeń przypisanych do tabel
            /// </summary>
            public override void PodepnijZdarzeniaTabel()
            {
                // Only the first table listens to ColumnChanged; all six listen to RowChanged.
                // Each call adds one more subscription, so calls must pair with
                // UsunZdarzeniaTabel, or a handler runs more than once per event.
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.ColumnChanged += new DataColumnChangeEventHandler(this._detailDataTable0_Column_Changed);
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
            }
            /// <summary>
            /// Usunięcie zdarzeń przypisanych do tabel
            /// </summary>
            public override void UsunZdarzeniaTabel()
            {
                // A new delegate for the same method on the same instance compares equal to the
                // one that was added, so -= removes that subscription. Removing a handler that is
                // not attached does nothing.
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.ColumnChanged -= new DataColumnChangeEventHandler(this._detailDataTable0_Column_Changed);
                DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
                DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable5_RowChanged);
            }

            /// <summary>
            /// Fires for every cell change in the first table, including changes made inside an
            /// edit. All handlers are detached first because the recalculation writes into this
            /// same table and would otherwise raise this event again from inside itself.
            /// </summary>
            void _detailDataTable0_Column_Changed(object sender, DataColumnChangeEventArgs e)
            {
                UsunZdarzeniaTabel();
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaTytulowDluznych();
                PodepnijZdarzeniaTabel();
            }

            /// <summary>
            /// Only Add and Change actions recalculate; Delete, Commit and other actions just
            /// detach and reattach the handlers. Online verification starts after the totals are
            /// updated, so it sees the recomputed values.
            /// </summary>
            void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
            {
                UsunZdarzeniaTabel();
                if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
                {
                    setDecimalFieldValueToDefault(e.Row);
                    
                    _przeliczPolaWyliczenioweDlaTytulowDluznych();
                    if (Weryfikator.WeryfikacjaOnline)
                    {
                        if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                            Weryfikator.BeginWeryfikuj();
                    }
                }
                PodepnijZdarzeniaTabel();
            }

            /// <summary>
            /// Currency-table counterpart of the first table's RowChanged handler. It recalculates
            /// O on every row and the A or B total row.
            /// </summary>
            void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
            {
                UsunZdarzeniaTabel();
                if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
                {
                    setDecimalFieldValueToDefault(e.Row);
                    
                    _przeliczPolaWyliczenioweDlaStrukturyWalutowej();
                    if (Weryfikator.WeryfikacjaOnline)
                    {
                        if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                            Weryfikator.BeginWeryfikuj();
                    }
                }
                PodepnijZdarzeniaTabel();
            }

            /// <summary>
            /// Handler for term table C1, with the same detach, recalculate, verify and reattach
            /// sequence as the other tables.
            /// </summary>
            void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
            {
                UsunZdarzeniaTabel();
                if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
                {
                    setDecimalFieldValueToDefault(e.Row);
                    
                    _przeliczPolaWyliczenioweDlaStrukturyTerminowejC1();
                    if (Weryfikator.WeryfikacjaOnline)
                    {
                        if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                            Weryfikator.BeginWeryfikuj();
                    }
                }
                PodepnijZdarzeniaTabel();
            }

            /// <summary>
            /// Handler for term table C2, identical to the C1 handler apart from the recalculation
            /// it calls.
            /// </summary>
            void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
            {
                UsunZdarzeniaTabel();
                if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
                {
                    setDecimalFieldValueToDefault(e.Row);
                    
                    _przeliczPolaWyliczenioweDlaStrukturyTerminowejC2();
                    if (Weryfikator.WeryfikacjaOnline)
                    {
                        if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                            Weryfikator.BeginWeryfikuj();
                    }
                }
                PodepnijZdarzeniaTabel();
            }

            /// <summary>
            /// Handler for term table C3, identical to the C1 handler apart from the recalculation
            /// it calls.
            /// </summary>
            void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
            {
                UsunZdarzeniaTabel();
                if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
                {
                    setDecimalFieldValueToDefault(e.Row);
                    
                    _przeliczPolaWyliczenioweDlaStrukturyTerminowejC3();
                    if (Weryfikator.WeryfikacjaOnline)
                    {
                        if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                            Weryfikator.BeginWeryfikuj();
                    }
                }
                PodepnijZdarzeniaTabel();
            }

            /// <summary>
            /// Handler for term table C4, identical to the C1 handler apart from the recalculation
            /// it calls.
            /// </summary>
            void _detailDataTable5_RowChanged(object sender, DataRowChangeEventArgs e)
            {
                UsunZdarzeniaTabel();
                if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
                {
                    setDecimalFieldValueToDefault(e.Row);
                    
                    _przeliczPolaWyliczenioweDlaStrukturyTerminowejC4();
                    if (Weryfikator.WeryfikacjaOnline)
                    {
                        if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                            Weryfikator.BeginWeryfikuj();
                    }
                }
                PodepnijZdarzeniaTabel();
            }
            #endregion

            #region Przeliczanie pól wyliczeniowych
            /// <summary>
            /// Recomputes four derived columns on every row, not only the changed one, and does
            /// nothing when the document is read-only. The order matters: KO uses the fresh KFP,
            /// and Z uses the fresh KO and ZO. Example: KG1 10, KG2 5, KG3 0 and KG4 0 give KFP 15.
            /// With KBC 2 and the other K inputs 0, KO is 17. ZSE 3 and ZPZ 4 give ZO 7, so Z is
            /// 24.
            /// </summary>
            private void _przeliczPolaWyliczenioweDlaTytulowDluznych()
            {
                if (DokumentReadOnly) { return; }
                
                foreach (DataRow row in DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZtd.KFP] = _convertToDecimal(row[NameFactory.sb_RbUZtd.KG1]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KG2]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KG3]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KG4]);
                    row[NameFactory.sb_RbUZtd.KO] = _convertToDecimal(row[NameFactory.sb_RbUZtd.KFP]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KBC]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KBK]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KIF]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KPN]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KGD]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.KIN]);
                    row[NameFactory.sb_RbUZtd.ZO] = _convertToDecimal(row[NameFactory.sb_RbUZtd.ZSE]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.ZPZ]);
                    row[NameFactory.sb_RbUZtd.Z] = _convertToDecimal(row[NameFactory.sb_RbUZtd.KO]) + _convertToDecimal(row[NameFactory.sb_RbUZtd.ZO]);
                }
            }
            /// <summary>
            /// First sets O on every row to PLZ + EUR + USD + CHF + PWA, leaving PWASA out: PLZ
            /// 100, EUR 20, USD 5, CHF 0 and PWA 3 give O 128. It then sums four detail rows,
            /// column by column, into a total row, overwriting the O that the first loop gave that
            /// row.
            /// </summary>
            private void _przeliczPolaWyliczenioweDlaStrukturyWalutowej()
            {
                if (DokumentReadOnly) { return; }
                decimal ZA = 0;
                decimal PA = 0;
                decimal EA = 0;
                decimal DA = 0;
                decimal FA = 0;
                decimal WPA = 0;
                decimal WPASA = 0;

                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZsw.O] = _convertToDecimal(row[NameFactory.sb_RbUZsw.PLZ]) + _convertToDecimal(row[NameFactory.sb_RbUZsw.EUR]) + _convertToDecimal(row[NameFactory.sb_RbUZsw.USD]) + _convertToDecimal(row[NameFactory.sb_RbUZsw.CHF]) + _convertToDecimal(row[NameFactory.sb_RbUZsw.PWA]);
                }
                // From the year OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU on, rows A1 to A4 are
                // totalled into row A; for earlier years rows B1 to B4 go into row B. Rok must
                // convert to a 16-bit integer.
                if (Convert.ToInt16(this.Okres.Rok) >= OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU)
                {
                    foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Rows)
                    {
                        // Symbols are compared as text, so only rows whose symbol is exactly A1,
                        // A2, A3 or A4 contribute.
                        if (row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A1" 
                            || row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A2" 
                            || row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A3"
                            || row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A4")
                        {
                            ZA = ZA + _convertToDecimal(row[NameFactory.sb_RbUZsw.O]);
                            PA = PA + _convertToDecimal(row[NameFactory.sb_RbUZsw.PLZ]);
                            EA = EA + _convertToDecimal(row[NameFactory.sb_RbUZsw.EUR]);
                            DA = DA + _convertToDecimal(row[NameFactory.sb_RbUZsw.USD]);
                            FA = FA + _convertToDecimal(row[NameFactory.sb_RbUZsw.CHF]);
                            WPA = WPA + _convertToDecimal(row[NameFactory.sb_RbUZsw.PWA]);
                            WPASA = WPASA + _convertToDecimal(row[NameFactory.sb_RbUZsw.PWASA]);
                        }
                    }

                    // Select returns an empty array when no row has Symbol A, and indexing that
                    // array throws, so row A must exist for years in this branch.
                    var rowA = DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                    rowA[NameFactory.sb_RbUZsw.O] = ZA;
                    rowA[NameFactory.sb_RbUZsw.PLZ] = PA;
                    rowA[NameFactory.sb_RbUZsw.EUR] = EA;
                    rowA[NameFactory.sb_RbUZsw.USD] = DA;
                    rowA[NameFactory.sb_RbUZsw.CHF] = FA;
                    rowA[NameFactory.sb_RbUZsw.USD] = DA;
                    rowA[NameFactory.sb_RbUZsw.PWA] = WPA;
                    rowA[NameFactory.sb_RbUZsw.PWASA] = WPASA;
                }
                else
                {
                    foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Rows)
                    {
                        if (row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B1" 
                            || row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B2" 
                            || row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B3" 
                            || row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B4")
                        {
                            ZA = ZA + _convertToDecimal(row[NameFactory.sb_RbUZsw.O]);
                            PA = PA + _convertToDecimal(row[NameFactory.sb_RbUZsw.PLZ]);
                            EA = EA + _convertToDecimal(row[NameFactory.sb_RbUZsw.EUR]);
                            DA = DA + _convertToDecimal(row[NameFactory.sb_RbUZsw.USD]);
                            FA = FA + _convertToDecimal(row[NameFactory.sb_RbUZsw.CHF]);
                            WPA = WPA + _convertToDecimal(row[NameFactory.sb_RbUZsw.PWA]);
                            WPASA = WPASA + _convertToDecimal(row[NameFactory.sb_RbUZsw.PWASA]);
                        }
                    }

                    // For earlier years row B must exist in the same way, or indexing the Select
                    // result throws.
                    var rowB = DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                    rowB[NameFactory.sb_RbUZsw.O] = ZA;
                    rowB[NameFactory.sb_RbUZsw.PLZ] = PA;
                    rowB[NameFactory.sb_RbUZsw.EUR] = EA;
                    rowB[NameFactory.sb_RbUZsw.USD] = DA;
                    rowB[NameFactory.sb_RbUZsw.CHF] = FA;
                    rowB[NameFactory.sb_RbUZsw.USD] = DA;
                    rowB[NameFactory.sb_RbUZsw.PWA] = WPA;
                    rowB[NameFactory.sb_RbUZsw.PWASA] = WPASA;
                }
            }
            /// <summary>
            /// For table C1, first sets KWL = K01 + K15 + KP5 on every row, then sums all rows
            /// other than Symbol 1 into row 1. Example: row 2 with 4, 1, 0 gets KWL 5, and row 3
            /// with 0, 2, 6 gets KWL 8. Row 1 then becomes KWL 13, K01 4, K15 3 and KP5 6, so its
            /// KWL still equals the sum of its own three parts.
            /// </summary>
            private void _przeliczPolaWyliczenioweDlaStrukturyTerminowejC1()
            {
                if (DokumentReadOnly) { return; }
                decimal Z = 0;
                decimal P = 0;
                decimal E = 0;
                decimal D = 0;

                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc1.KWL] = _convertToDecimal(row[NameFactory.sb_RbUZc1.K01]) + _convertToDecimal(row[NameFactory.sb_RbUZc1.K15]) + _convertToDecimal(row[NameFactory.sb_RbUZc1.KP5]);
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Rows)
                {
                    // Symbol is compared as text, so only the row whose symbol is exactly 1 is
                    // left out of the totals.
                    if (row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "1")
                    {
                        Z = Z + _convertToDecimal(row[NameFactory.sb_RbUZc1.KWL]);
                        P = P + _convertToDecimal(row[NameFactory.sb_RbUZc1.K01]);
                        E = E + _convertToDecimal(row[NameFactory.sb_RbUZc1.K15]);
                        D = D + _convertToDecimal(row[NameFactory.sb_RbUZc1.KP5]);
                    }
                }

                // Row 1 must exist, otherwise indexing the empty Select result throws.
                var row1 = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Select(string.Format("{0} = '1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                row1[NameFactory.sb_RbUZc1.KWL] = Z;
                row1[NameFactory.sb_RbUZc1.K01] = P;
                row1[NameFactory.sb_RbUZc1.K15] = E;
                row1[NameFactory.sb_RbUZc1.KP5] = D;
            }
            /// <summary>
            /// The same two-pass calculation as for C1, applied to table C2, with row 1 as the
            /// total row.
            /// </summary>
            private void _przeliczPolaWyliczenioweDlaStrukturyTerminowejC2()
            {
                if (DokumentReadOnly) { return; }
                decimal Z = 0;
                decimal P = 0;
                decimal E = 0;
                decimal D = 0;

                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc2.KWL] = _convertToDecimal(row[NameFactory.sb_RbUZc2.K01]) + _convertToDecimal(row[NameFactory.sb_RbUZc2.K15]) + _convertToDecimal(row[NameFactory.sb_RbUZc2.KP5]);
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Rows)
                {
                    if (row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "1")
                    {
                        Z = Z + _convertToDecimal(row[NameFactory.sb_RbUZc2.KWL]);
                        P = P + _convertToDecimal(row[NameFactory.sb_RbUZc2.K01]);
                        E = E + _convertToDecimal(row[NameFactory.sb_RbUZc2.K15]);
                        D = D + _convertToDecimal(row[NameFactory.sb_RbUZc2.KP5]);
                    }
                }

                var row1 = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Select(string.Format("{0} = '1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                row1[NameFactory.sb_RbUZc2.KWL] = Z;
                row1[NameFactory.sb_RbUZc2.K01] = P;
                row1[NameFactory.sb_RbUZc2.K15] = E;
                row1[NameFactory.sb_RbUZc2.KP5] = D;
            }
            /// <summary>
            /// The same two-pass calculation as for C1, applied to table C3.
            /// </summary>
            private void _przeliczPolaWyliczenioweDlaStrukturyTerminowejC3()
            {
                if (DokumentReadOnly) { return; }
                decimal Z = 0;
                decimal P = 0;
                decimal E = 0;
                decimal D = 0;

                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc3.KWL] = _convertToDecimal(row[NameFactory.sb_RbUZc3.K01]) + _convertToDecimal(row[NameFactory.sb_RbUZc3.K15]) + _convertToDecimal(row[NameFactory.sb_RbUZc3.KP5]);
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Rows)
                {
                    if (row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "1")
                    {
                        Z = Z + _convertToDecimal(row[NameFactory.sb_RbUZc3.KWL]);
                        P = P + _convertToDecimal(row[NameFactory.sb_RbUZc3.K01]);
                        E = E + _convertToDecimal(row[NameFactory.sb_RbUZc3.K15]);
                        D = D + _convertToDecimal(row[NameFactory.sb_RbUZc3.KP5]);
                    }
                }

                var row1 = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Select(string.Format("{0} = '1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                row1[NameFactory.sb_RbUZc3.KWL] = Z;
                row1[NameFactory.sb_RbUZc3.K01] = P;
                row1[NameFactory.sb_RbUZc3.K15] = E;
                row1[NameFactory.sb_RbUZc3.KP5] = D;
            }
            /// <summary>
            /// The same two-pass calculation as for C1, applied to table C4.
            /// </summary>
            private void _przeliczPolaWyliczenioweDlaStrukturyTerminowejC4()
            {
                if (DokumentReadOnly) { return; }
                decimal Z = 0;
                decimal P = 0;
                decimal E = 0;
                decimal D = 0;

                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Rows)
                {
                    row[NameFactory.sb_RbUZc4.KWL] = _convertToDecimal(row[NameFactory.sb_RbUZc4.K01]) + _convertToDecimal(row[NameFactory.sb_RbUZc4.K15]) + _convertToDecimal(row[NameFactory.sb_RbUZc4.KP5]);
                }
                foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Rows)
                {
                    if (row[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "1")
                    {
                        Z = Z + _convertToDecimal(row[NameFactory.sb_RbUZc4.KWL]);
                        P = P + _convertToDecimal(row[NameFactory.sb_RbUZc4.K01]);
                        E = E + _convertToDecimal(row[NameFactory.sb_RbUZc4.K15]);
                        D = D + _convertToDecimal(row[NameFactory.sb_RbUZc4.KP5]);
                    }
                }

                var row1 = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Select(string.Format("{0} = '1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                row1[NameFactory.sb_RbUZc4.KWL] = Z;
                row1[NameFactory.sb_RbUZc4.K01] = P;
                row1[NameFactory.sb_RbUZc4.K15] = E;
                row1[NameFactory.sb_RbUZc4.KP5] = D;
            }
            #endregion

            /// <summary>
            /// Runs the base step, then puts the header table and all six detail tables into
            /// SprDataSet before any relation is added, because a relation needs both of its
            /// columns inside the DataSet. A DataTable can belong to only one DataSet, so running
            /// this twice on the same tables makes Tables.Add throw.
            /// </summary>
            protected override void StworzRelacje()
            {
                try
                {
                    base.StworzRelacje();
                    SprDataSet.Tables.Add(_sourceDataTable);
                    foreach (DetailDataSource detailDataSource in DetailDataSourceList) { SprDataSet.Tables.Add(detailDataSource.DetailDataTable); }

                    // Each relation links the header ID to one table's spr_ID. Added this way, a
                    // relation also creates a unique constraint on the parent column and a foreign
                    // key on the child. While constraints are enforced, every detail spr_ID
                    // therefore needs a matching header row.
                    SprDataSet.Relations.Add(
                        _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[NameFactory.sb_RbUZtd.spr_ID]);
                    SprDataSet.Relations.Add(
                        _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Columns[NameFactory.sb_RbUZsw.spr_ID]);
                    SprDataSet.Relations.Add(
                        _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Columns[NameFactory.sb_RbUZc1.spr_ID]);
                    SprDataSet.Relations.Add(
                        _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Columns[NameFactory.sb_RbUZc2.spr_ID]);
                    SprDataSet.Relations.Add(
                        _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Columns[NameFactory.sb_RbUZc3.spr_ID]);
                    SprDataSet.Relations.Add(
                        _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Columns[NameFactory.sb_RbUZc4.spr_ID]);
                }
                catch (Exception ex)
                { throw ex; }
            }

            protected override void WykonajPoZaladowaniuObiektu()
            {
                base.WykonajPoZaladowaniuObiektu();
            }

            #region Weryfikacja
            /// <summary>
            /// Clears ErrorList, lets the base check and the status check add errors without a
            /// dialog, and decides only on whether ErrorList ended up non-empty. If it did, the
            /// method raises the list-changed event, tells the user the data cannot be saved, and
            /// returns false.
            /// </summary>
            public override bool WeryfikujDane()
            {
                ErrorList.Clear();
                base.WeryfikujDane();
                WeryfikujStatusy(false);

                if (ErrorList.Count > 0)
                {
                    onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                    PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                    return false;
                }
                return true;
            }
            
            /// <summary>
            /// Runs the status check with its dialog shown.
            /// </summary>
            public override bool WeryfikujStatusy()
            {
                return WeryfikujStatusy(true);
            }

            /// <summary>
            /// With WeakValidation set, the check passes at once without consulting the base.
            /// Otherwise a false from the base is returned unchanged.
            /// </summary>
            public override bool WeryfikujStatusy(bool showDialog)
            {
                if (this.WeakValidation)
                {
                    return true;
                }

                if (!base.WeryfikujStatusy(showDialog))
                {
                    return false;
                }

                var liczbaOstrzezen = ErrorList.Count;
                if (ErrorList.Count > liczbaOstrzezen) 
                {
                    if (showDialog) 
                    {
                        this.onDomainDialog("...", DomainDialog.MessageType.error);
                    }
                    return false;
                }
                return true;
            }
            #endregion

            /// <summary>
            /// Builds the change notification around a freshly constructed RbUZ for the id, created
            /// before the delete call runs. DBSprawozdanie then deletes the report together with
            /// the six detail wrappers, and only after that is the deletion announced through
            /// OnDatabaseChangedStatic.
            /// </summary>
            public static void Usun(Guid id)
            {
                DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
                args.ModifiedObject = new RbUZ(id);
                args.ID = id;
                args.Type = DomainObjectChangedEventArgs.ActionType.deleted;

                DBRbUZtd dbRbUZtd = new DBRbUZtd();
                DBRbUZsw dbRbUZsw = new DBRbUZsw();
                DBRbUZc1 dbRbUZc1 = new DBRbUZc1();
                DBRbUZc2 dbRbUZc2 = new DBRbUZc2();
                DBRbUZc3 dbRbUZc3 = new DBRbUZc3();
                DBRbUZc4 dbRbUZc4 = new DBRbUZc4();
                DBSprawozdanie dbSprawozdanie = new DBSprawozdanie();
                dbSprawozdanie.Usun(id, new VelletecDBWrapper.AbstractMSSQLWrapper[] { dbRbUZtd, dbRbUZsw, dbRbUZc1,  dbRbUZc2, dbRbUZc3, dbRbUZc4});
                Sprawozdanie.OnDatabaseChangedStatic(args);
            }

            public override void SprawdzNazwePlikuDBF(
                string fn, string dir)
            {
                // Only the first character is checked, and ToUpper makes the check
                // case-insensitive. An empty name makes fn[0] throw IndexOutOfRangeException
                // before the comparison.
                if (fn[0].ToString().ToUpper() != "Z")
                {
                    throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-Z powinien rozpoczynać się literą 'Z'.");
                }
            }

            /// <summary>
            /// Writes the Rb-UZ element: signature id, header and aggregations, then sections for
            /// tables 1 to 5. A section is opened whenever its table has rows, so it can end up
            /// with no Pozycja if none qualifies. The element names match those
            /// ImportXMLSprawozdania reads back.
            /// </summary>
            public override System.Xml.XmlWriter EksportXMLKonkretnegoSprawozdania(System.Xml.XmlWriter xml)
            {
                xml.WriteStartElement("Rb-UZ");
                this.AddXmlIdForSignature(xml);
                EksportXMLNaglowekSprawozdania(xml);
                EksportXMLAgregacje(xml);

                if (DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Rows.Count > 0) 
                {
                    xml.WriteStartElement("StrukturaWalutowa");

                    foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Rows)
                    {
                        // A row is written when any numeric column holds a non-zero decimal or its
                        // UwagaJST holds a non-empty string. Rows with all zeros and no remark are
                        // left out, and the additive import adds nothing for them.
                        if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZsw.O]) ||
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZsw.PLZ]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZsw.EUR]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZsw.USD]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZsw.CHF]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZsw.PWA]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZsw.PWASA]) || 
                            ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbUZsw.UwagaJST]))
                        {
                            xml.WriteStartElement("Pozycja");
                            // Symbol goes first inside Pozycja. The import reads the symbol from
                            // the first child of each Pozycja, so this order is part of the
                            // format.
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZsw.O], "O");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZsw.PLZ], "PLZ");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZsw.EUR], "EUR");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZsw.USD], "USD");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZsw.CHF], "CHF");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZsw.PWA], "PWA");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZsw.PWASA], "PWASA");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.sb_RbUZsw.UwagaJST], "Uwagi", false);
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                }
                if (DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Rows.Count > 0) 
                {
                    // Table C1 is exported under the name StrukturaTerminowaB1; C2 to C4 follow as
                    // B2 to B4 with the same row filter and element order.
                    xml.WriteStartElement("StrukturaTerminowaB1");

                    foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Rows)
                    {
                        if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc1.KWL]) ||
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc1.K01]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc1.K15]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc1.KP5]) ||
                            ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbUZc1.UwagaJST]))
                        {
                            xml.WriteStartElement("Pozycja");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc1.KWL], "KWL");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc1.K01], "K01");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc1.K15], "K15");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc1.KP5], "KP5");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.sb_RbUZc1.UwagaJST], "Uwagi", false);
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                }
                if (DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Rows.Count > 0) 
                {
                    xml.WriteStartElement("StrukturaTerminowaB2");

                    foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Rows)
                    {
                        if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc2.KWL]) ||
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc2.K01]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc2.K15]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc2.KP5]) ||
                            ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbUZc2.UwagaJST]))
                        {
                            xml.WriteStartElement("Pozycja");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc2.KWL], "KWL");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc2.K01], "K01");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc2.K15], "K15");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc2.KP5], "KP5");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.sb_RbUZc2.UwagaJST], "Uwagi", false);
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                }
                if (DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Rows.Count > 0) 
                {
                    xml.WriteStartElement("StrukturaTerminowaB3");

                    foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Rows)
                    {
                        if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc3.KWL]) ||
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc3.K01]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc3.K15]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc3.KP5]) ||
                            ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbUZc3.UwagaJST]))
                        {
                            xml.WriteStartElement("Pozycja");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc3.KWL], "KWL");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc3.K01], "K01");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc3.K15], "K15");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc3.KP5], "KP5");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.sb_RbUZc3.UwagaJST], "Uwagi", false);
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                }
                if (DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Rows.Count > 0) 
                {
                    xml.WriteStartElement("StrukturaTerminowaB4");

                    foreach (DataRow row in DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Rows)
                    {
                        if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc4.KWL]) ||
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc4.K01]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc4.K15]) || 
                            ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbUZc4.KP5]) ||
                            ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbUZc4.UwagaJST]))
                        {
                            xml.WriteStartElement("Pozycja");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc4.KWL], "KWL");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc4.K01], "K01");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc4.K15], "K15");
                            EksportXMLElementuTypuDecimal(
                                ref xml, row[NameFactory.sb_RbUZc4.KP5], "KP5");
                            EksportXMLElementuTypuString(
                                ref xml, row[NameFactory.sb_RbUZc4.UwagaJST], "Uwagi", false);
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                }
                // Closes the Rb-UZ element and returns the same writer, so the caller can continue
                // writing after it.
                xml.WriteEndElement();
                return xml;
            }

            /// <summary>
            /// Imports the aggregations first, then each known section, matching rows by Symbol and
            /// adding the XML amounts to what the cells already hold rather than replacing them.
            /// Sections absent from the XML are skipped. Rows with an unknown symbol are logged as
            /// errors and skipped, and element names the switch does not know are ignored.
            /// </summary>
            public override void ImportXMLSprawozdania(
                XmlNode xml,
                Logger logger,
                bool rozszerzoneRaportowanie,
                bool trybDodawania = false)
            {
                // The aggregation import always receives false as its last argument.
                this.ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);

                // The XmlNode indexer returns the first child element with that name, or null when
                // there is none; the section is then skipped without a log line.
                if (xml["StrukturaWalutowa"] != null)
                {
                    logger.LogEvent(Model.Common.LogEventType.info, "Import sekcji struktura walutowa.");
                    foreach (XmlNode xnode in xml["StrukturaWalutowa"].ChildNodes)
                    {
                        // A Pozycja with no children is ignored. Otherwise its first child is
                        // taken as the Symbol element and that element's text node as the symbol,
                        // so the symbol must come first, as the export writes it.
                        if (xnode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(Model.Common.LogEventType.info, String.Format(
                                    "Import wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                            // Single quotes are doubled so the symbol can sit inside the quoted
                            // filter literal. FirstOrDefault yields null when no row matches.
                            DataRow row = DetailDataSourceList[DDSL_STRUKTURA_WALUTOWA].DetailDataTable.Select(
                                string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, Convert.ToString(xnode.FirstChild.FirstChild.Value).Replace("'", "''"))).FirstOrDefault();
                            if (row != null)  // import wiersza o ile taki symbol znajduje się w DataTable
                            {
                                // Each cell written outside an edit raises RowChanged while the
                                // handlers are attached, so derived columns are recomputed after
                                // every value. An imported O is followed at once by a
                                // recalculation that sets O from the row's other columns.
                                foreach (XmlNode wartosc in xnode.ChildNodes)
                                {
                                    if (wartosc.FirstChild != null)
                                    {
                                        switch (wartosc.Name)
                                        {
                                            case "O":
                                                // The current cell is turned into text and parsed
                                                // with Convert.ToDecimal, while the XML value goes
                                                // through XmlConvert, which uses the fixed XML
                                                // number format. Example: a cell holding 100 and an
                                                // O of 25.50 leave 125.50. A DBNull cell becomes an
                                                // empty string, which Convert.ToDecimal rejects, so
                                                // the cell must hold a number.
                                                row[NameFactory.sb_RbUZsw.O] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZsw.O].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "PLZ":
                                                row[NameFactory.sb_RbUZsw.PLZ] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZsw.PLZ].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "EUR":
                                                row[NameFactory.sb_RbUZsw.EUR] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZsw.EUR].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "USD":
                                                row[NameFactory.sb_RbUZsw.USD] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZsw.USD].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "CHF":
                                                row[NameFactory.sb_RbUZsw.CHF] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZsw.CHF].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "PWA":
                                                row[NameFactory.sb_RbUZsw.PWA] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZsw.PWA].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "PWASA":
                                                row[NameFactory.sb_RbUZsw.PWASA] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZsw.PWASA].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (wartosc.HasChildNodes)
                                                {
                                                    // Remarks are appended after a newline. An empty
                                                    // existing remark and the text abc give a newline
                                                    // followed by abc, and every repeated import adds
                                                    // another line.
                                                    row[NameFactory.sb_RbUZsw.UwagaJST] = row[NameFactory.sb_RbUZsw.UwagaJST].ToString()
                                                        + "\n" + wartosc.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                // Per-row success is logged only with extended reporting. The
                                // section-level success line after the loop is written whatever
                                // the per-row results were.
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(Model.Common.LogEventType.success, String.Format(
                                        "Wiersz {0} zaimportowany.", xnode.FirstChild.FirstChild.Value));
                            }
                            else logger.LogEvent(Model.Common.LogEventType.error, String.Format(
                                "Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                        }
                    }
                    // Logged as success even when some rows were rejected with an error above.
                    logger.LogEvent(Model.Common.LogEventType.success, "Sekcja struktura walutowa zaimportowana.");
                }
                // Section B1 fills table C1, and sections B2 to B4 below fill C2 to C4 with the
                // same steps.
                if (xml["StrukturaTerminowaB1"] != null)
                {
                    logger.LogEvent(Model.Common.LogEventType.info, "Import sekcji struktura terminowa B1.");
                    foreach (XmlNode xnode in xml["StrukturaTerminowaB1"].ChildNodes)
                    {
                        if (xnode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(Model.Common.LogEventType.info, String.Format(
                                    "Import wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                            // The same escaped symbol lookup, against table C1.
                            DataRow row = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C1].DetailDataTable.Select(
                                string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, Convert.ToString(xnode.FirstChild.FirstChild.Value).Replace("'", "''"))).FirstOrDefault();
                            if (row != null)  // import wiersza o ile taki symbol znajduje się w DataTable
                            {
                                foreach (XmlNode wartosc in xnode.ChildNodes)
                                {
                                    if (wartosc.FirstChild != null)
                                    {
                                        switch (wartosc.Name)
                                        {
                                            // Additive update as in the currency section. Any KWL
                                            // written here is immediately replaced by the
                                            // recalculation from K01, K15 and KP5.
                                            case "KWL":
                                                row[NameFactory.sb_RbUZc1.KWL] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc1.KWL].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K01":
                                                row[NameFactory.sb_RbUZc1.K01] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc1.K01].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K15":
                                                row[NameFactory.sb_RbUZc1.K15] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc1.K15].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "KP5":
                                                row[NameFactory.sb_RbUZc1.KP5] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc1.KP5].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (wartosc.HasChildNodes)
                                                {
                                                    // Remarks for C1 are appended after a newline, as in
                                                    // the currency section.
                                                    row[NameFactory.sb_RbUZc1.UwagaJST] = row[NameFactory.sb_RbUZc1.UwagaJST].ToString()
                                                        + "\n" + wartosc.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(Model.Common.LogEventType.success, String.Format(
                                        "Wiersz {0} zaimportowany.", xnode.FirstChild.FirstChild.Value));
                            }
                            else logger.LogEvent(Model.Common.LogEventType.error, String.Format(
                                "Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                        }
                    }
                    logger.LogEvent(Model.Common.LogEventType.success, "Sekcja struktura terminowa B1 zaimportowana.");
                }
                // Section B2 fills table C2 with the same lookup, additive update and logging as
                // B1.
                if (xml["StrukturaTerminowaB2"] != null)
                {
                    logger.LogEvent(Model.Common.LogEventType.info, "Import sekcji struktura terminowa B2.");
                    foreach (XmlNode xnode in xml["StrukturaTerminowaB2"].ChildNodes)
                    {
                        if (xnode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(Model.Common.LogEventType.info, String.Format(
                                    "Import wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                            // Symbol lookup against table C2; a missing row is logged as an error
                            // and skipped.
                            DataRow row = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C2].DetailDataTable.Select(
                                string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, Convert.ToString(xnode.FirstChild.FirstChild.Value).Replace("'", "''"))).FirstOrDefault();
                            if (row != null)  // import wiersza o ile taki symbol znajduje się w DataTable
                            {
                                foreach (XmlNode wartosc in xnode.ChildNodes)
                                {
                                    if (wartosc.FirstChild != null)
                                    {
                                        switch (wartosc.Name)
                                        {
                                            case "KWL":
                                                row[NameFactory.sb_RbUZc2.KWL] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc2.KWL].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K01":
                                                row[NameFactory.sb_RbUZc2.K01] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc2.K01].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K15":
                                                row[NameFactory.sb_RbUZc2.K15] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc2.K15].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "KP5":
                                                row[NameFactory.sb_RbUZc2.KP5] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc2.KP5].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (wartosc.HasChildNodes)
                                                {
                                                    row[NameFactory.sb_RbUZc2.UwagaJST] = row[NameFactory.sb_RbUZc2.UwagaJST].ToString()
                                                        + "\n" + wartosc.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(Model.Common.LogEventType.success, String.Format(
                                        "Wiersz {0} zaimportowany.", xnode.FirstChild.FirstChild.Value));
                            }
                            else logger.LogEvent(Model.Common.LogEventType.error, String.Format(
                                "Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                        }
                    }
                    logger.LogEvent(Model.Common.LogEventType.success, "Sekcja struktura terminowa B2 zaimportowana.");
                }
                // Section B3 fills table C3 with the same lookup, additive update and logging as
                // B1.
                if (xml["StrukturaTerminowaB3"] != null)
                {
                    logger.LogEvent(Model.Common.LogEventType.info, "Import sekcji struktura terminowa B3.");
                    foreach (XmlNode xnode in xml["StrukturaTerminowaB3"].ChildNodes)
                    {
                        if (xnode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(Model.Common.LogEventType.info, String.Format(
                                    "Import wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                            // Symbol lookup against table C3; a missing row is logged as an error
                            // and skipped.
                            DataRow row = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C3].DetailDataTable.Select(
                                string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, Convert.ToString(xnode.FirstChild.FirstChild.Value).Replace("'", "''"))).FirstOrDefault();
                            if (row != null)  // import wiersza o ile taki symbol znajduje się w DataTable
                            {
                                foreach (XmlNode wartosc in xnode.ChildNodes)
                                {
                                    if (wartosc.FirstChild != null)
                                    {
                                        switch (wartosc.Name)
                                        {
                                            case "KWL":
                                                row[NameFactory.sb_RbUZc3.KWL] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc3.KWL].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K01":
                                                row[NameFactory.sb_RbUZc3.K01] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc3.K01].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K15":
                                                row[NameFactory.sb_RbUZc3.K15] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc3.K15].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "KP5":
                                                row[NameFactory.sb_RbUZc3.KP5] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc3.KP5].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (wartosc.HasChildNodes)
                                                {
                                                    row[NameFactory.sb_RbUZc3.UwagaJST] = row[NameFactory.sb_RbUZc3.UwagaJST].ToString()
                                                        + "\n" + wartosc.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(Model.Common.LogEventType.success, String.Format(
                                        "Wiersz {0} zaimportowany.", xnode.FirstChild.FirstChild.Value));
                            }
                            else logger.LogEvent(Model.Common.LogEventType.error, String.Format(
                                "Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                        }
                    }
                    logger.LogEvent(Model.Common.LogEventType.success, "Sekcja struktura terminowa B3 zaimportowana.");
                }
                // Section B4 fills table C4 with the same lookup, additive update and logging as
                // B1.
                if (xml["StrukturaTerminowaB4"] != null)
                {
                    logger.LogEvent(Model.Common.LogEventType.info, "Import sekcji struktura terminowa B4.");
                    foreach (XmlNode xnode in xml["StrukturaTerminowaB4"].ChildNodes)
                    {
                        if (xnode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(Model.Common.LogEventType.info, String.Format(
                                    "Import wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                            // Symbol lookup against table C4; a missing row is logged as an error
                            // and skipped.
                            DataRow row = DetailDataSourceList[DDSL_STRUKTURA_TERMINOWA_C4].DetailDataTable.Select(
                                string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, Convert.ToString(xnode.FirstChild.FirstChild.Value).Replace("'", "''"))).FirstOrDefault();
                            if (row != null)  // import wiersza o ile taki symbol znajduje się w DataTable
                            {
                                foreach (XmlNode wartosc in xnode.ChildNodes)
                                {
                                    if (wartosc.FirstChild != null)
                                    {
                                        switch (wartosc.Name)
                                        {
                                            case "KWL":
                                                row[NameFactory.sb_RbUZc4.KWL] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc4.KWL].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K01":
                                                row[NameFactory.sb_RbUZc4.K01] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc4.K01].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "K15":
                                                row[NameFactory.sb_RbUZc4.K15] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc4.K15].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "KP5":
                                                row[NameFactory.sb_RbUZc4.KP5] = Convert.ToDecimal(
                                                    row[NameFactory.sb_RbUZc4.KP5].ToString())
                                                    + XmlConvert.ToDecimal(wartosc.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (wartosc.HasChildNodes)
                                                {
                                                    row[NameFactory.sb_RbUZc4.UwagaJST] = row[NameFactory.sb_RbUZc4.UwagaJST].ToString()
                                                        + "\n" + wartosc.FirstChild.Value.ToString();
                                                }
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(Model.Common.LogEventType.success, String.Format(
                                        "Wiersz {0} zaimportowany.", xnode.FirstChild.FirstChild.Value));
                            }
                            else logger.LogEvent(Model.Common.LogEventType.error, String.Format(
                                "Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xnode.FirstChild.FirstChild.Value));
                        }
                    }
                    // Section-level success for B4, written whatever the per-row results were.
                    logger.LogEvent(Model.Common.LogEventType.success, "Sekcja struktura terminowa B4 zaimportowana.");
                }
            }
        }
    }
}
