/*
 * Imports and exports the XML form of the Rb-Z report, working on the detail tables in
 * DetailDataSourceList. Import handles the aggregates first and then each optional section. Row
 * elements are matched to existing rows by the text of their first child, or to the row whose
 * symbol is NULL, and their amounts are added to the cells; contract and unit rows are appended as
 * new rows instead. Export opens an Rb-Z root and writes the signature id, header and aggregates,
 * then the same sections in the same order, mostly through EksportXMLSekcji. Import progress, bad
 * symbols and invalid registry numbers go to the logger passed in.
 */
using System;
using System.Linq;
using System.Xml;
using System.Data;

using DBWrapper.DB;
using DBWrapper;
using DBWrapper.NameFactory;
using DBWrapper.SqlOperation;
using DBWrapper.Models.Sql;
using DBWrapper.DataSourceList;

using Model.Raporty;
using Model.Common;
using Model.DatabaseWrapper;
using Velletec.Library.Utils2;

namespace Model.Sprawozdania
{
    public partial class RbZ : SprawozdanieJOP
    {

        /// <summary>
        /// Changes the detail tables in DetailDataSourceList in place and returns nothing. Each
        /// section is found through the xml indexer, which yields the first child element with that
        /// exact name. Sections can therefore appear in any order in the file, and a second element
        /// with the same name is not read. Sections run in the order written here. An exception
        /// from any of them ends the call, and the sections already processed keep their changes.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {

            // Aggregates are imported before any detail section, so the detail sections below work
            // on the tables as they stand after that call. The fourth argument is always passed as
            // false here, whatever trybDodawania holds.
            ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);

            
            #region IMPORT TYTULY DLUZNE
            // Each section is optional. A missing element skips the whole section, and no start or
            // end message is logged for it.
            if (xml["TytulyDluzne"] != null)
            {
                // The section start and end messages are logged whatever rozszerzoneRaportowanie
                // holds. Only the per-row info and success messages depend on that flag.
                logger.LogEvent(LogEventType.info, "Import sekcji tytuły dłużne.");
                // Every child node is treated as one report row. Nodes with no children, such as
                // empty elements, are skipped by the check below, and nothing is logged for them.
                foreach (XmlNode xWiersz in xml["TytulyDluzne"])
                {
                    // The foreach over an XmlNode enumerates every child node, not just elements.
                    // This check also drops comment nodes, and any whitespace nodes kept by the
                    // loader, because those nodes have no children.
                    if (xWiersz.FirstChild != null)
                    {
                        // The flag changes only which messages are written. Table rows are updated
                        // in the same way whether it is true or false.
                        if (rozszerzoneRaportowanie)
                        {
                            // The row symbol is read from the text of the first child element.
                            // That element has to carry a text node for this line and the lookup
                            // below to work.
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                        }
                        // Rows are matched on the symbol column of detail table 0. Only the first
                        // match is used, so if the table holds the symbol twice, the later rows
                        // never receive imported values.
                        DataRow drWiersz = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0}='{1}'", ad_SprawozdanieWiersz.Symbol, xWiersz.FirstChild.FirstChild.Value)).FirstOrDefault();
                        // DataTable.Select uses the CurrentRows state by default, so a row already
                        // marked deleted cannot be matched. When nothing matches, FirstOrDefault
                        // yields null and the else branch logs the error.
                        if (drWiersz != null)
                        {
                            // Every child of the row, including the symbol element, goes through
                            // the switch. Names that no case lists are ignored, so adding a column
                            // means adding a case here.
                            foreach (XmlNode xKolumna in xWiersz)
                            {
                                // An element with no content, such as an empty KO element, is
                                // skipped before the switch. The cell keeps its current value
                                // instead of being treated as zero.
                                if (xKolumna.FirstChild != null)
                                {
                                    // Dispatch uses the exact, case-sensitive element name.
                                    // XmlNode.Name includes any namespace prefix, so a prefixed
                                    // element such as p:Z matches no case and is ignored.
                                    switch (xKolumna.Name)
                                    {
                                        case "Z":
                                            // Imported amounts are added to the current cell
                                            // value, not written over it. For example, a cell
                                            // holding 100.50 and XML text "20.25" gives 120.75,
                                            // and importing the same file twice doubles every
                                            // amount. The XML text is read with XmlConvert, which
                                            // is culture-invariant and expects '.' as the decimal
                                            // separator. The existing cell is turned into a string
                                            // and parsed back with the current culture.
                                            drWiersz[sb_RbZtd.Z] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.Z].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KO":
                                            // Every amount case follows the pattern of Z. The
                                            // existing cell has to hold a value whose string form
                                            // parses as a decimal under the current culture. A
                                            // DBNull cell turns into an empty string, and
                                            // Convert.ToDecimal rejects that with a
                                            // FormatException.
                                            drWiersz[sb_RbZtd.KO] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KO].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KFP":
                                            drWiersz[sb_RbZtd.KFP] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KFP].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KG1":
                                            drWiersz[sb_RbZtd.KG1] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KG1].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KG2":
                                            drWiersz[sb_RbZtd.KG2] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KG2].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KG3":
                                            drWiersz[sb_RbZtd.KG3] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KG3].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KG4":
                                            drWiersz[sb_RbZtd.KG4] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KG4].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KBC":
                                            drWiersz[sb_RbZtd.KBC] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KBC].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KBK":
                                            drWiersz[sb_RbZtd.KBK] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KBK].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KIF":
                                            drWiersz[sb_RbZtd.KIF] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KIF].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KPN":
                                            drWiersz[sb_RbZtd.KPN] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KPN].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KGD":
                                            drWiersz[sb_RbZtd.KGD] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KGD].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "KIN":
                                            drWiersz[sb_RbZtd.KIN] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.KIN].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "ZO":
                                            drWiersz[sb_RbZtd.ZO] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.ZO].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "ZSE":
                                            drWiersz[sb_RbZtd.ZSE] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.ZSE].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        case "ZPZ":
                                            drWiersz[sb_RbZtd.ZPZ] = System.Convert.ToDecimal(drWiersz[sb_RbZtd.ZPZ].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value);
                                            break;
                                        // The note is text, not an amount, and it goes into the
                                        // UwagaJST column. For example, a cell holding "A" and XML
                                        // text "B" becomes "A" followed by a newline and "B".
                                        // Importing the same note twice stores it twice.
                                        case "Uwagi":
                                            if (xKolumna.HasChildNodes)
                                            {
                                                // The note is appended after a newline. When the
                                                // cell is empty or null, its string form is "", so
                                                // the stored note starts with "\n".
                                                drWiersz[sb_RbZtd.UwagaJST] = drWiersz[sb_RbZtd.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            // Success is logged only after every column of the row has been
                            // applied. If an amount fails to parse, the exception leaves the
                            // method before this message, and the columns handled earlier in that
                            // row keep their new values.
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            // A symbol with no matching row is logged as an error and the rest of
                            // the row is dropped, but the loop goes on. One bad row does not stop
                            // the section.
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                        }
                    }
                }
                // This message is logged even when no row in the section matched. It shows that
                // the section was processed, not that any row was changed.
                logger.LogEvent(LogEventType.success, "Sekcja tytuły dłużne zaimportowana.");
            }
            #endregion

            #region IMPORT PORECZENIA I GWARANCJE
            // Guarantees follow the same steps as the debt titles: match on the symbol, add the
            // amounts, append the note. Only the target table and the set of column names differ.
            if (xml["PoreczeniaGwarancje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji poręczenia i gwarancje.");
                // Whitespace and comment children of the section are skipped by the FirstChild
                // check in the next step, as they are in the other sections.
                foreach (XmlNode xWiersz in xml["PoreczeniaGwarancje"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                        }
                        // Same matching rule as the debt titles, but against detail table 1.
                        DataRow drWiersz = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0}='{1}'", ad_SprawozdanieWiersz.Symbol, xWiersz.FirstChild.FirstChild.Value)).FirstOrDefault();
                        // Only the first row in table 1 with this symbol is updated.
                        if (drWiersz != null)
                        {
                            foreach (XmlNode xKolumna in xWiersz)
                            {
                                if (xKolumna.FirstChild != null)
                                {
                                    switch (xKolumna.Name)
                                    {
                                        // The O to PP elements map one to one onto sb_RbZpg
                                        // columns. An element named for a debt-title column, such
                                        // as KO, matches no case here and is ignored.
                                        case "O":
                                            drWiersz[sb_RbZpg.O] = System.Convert.ToDecimal(drWiersz[sb_RbZpg.O].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "FP":
                                            drWiersz[sb_RbZpg.FP] = System.Convert.ToDecimal(drWiersz[sb_RbZpg.FP].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "G1":
                                            drWiersz[sb_RbZpg.G1] = System.Convert.ToDecimal(drWiersz[sb_RbZpg.G1].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "G2":
                                            drWiersz[sb_RbZpg.G2] = System.Convert.ToDecimal(drWiersz[sb_RbZpg.G2].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "G3":
                                            drWiersz[sb_RbZpg.G3] = System.Convert.ToDecimal(drWiersz[sb_RbZpg.G3].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "G4":
                                            drWiersz[sb_RbZpg.G4] = System.Convert.ToDecimal(drWiersz[sb_RbZpg.G4].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "PP":
                                            drWiersz[sb_RbZpg.PP] = System.Convert.ToDecimal(drWiersz[sb_RbZpg.PP].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "Uwagi":
                                            if (xKolumna.HasChildNodes)
                                            {
                                                drWiersz[sb_RbZpg.UwagaJST] = drWiersz[sb_RbZpg.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                            }
                                            break;

                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            // The symbol text is repeated in the error so that the log shows which
                            // XML row was dropped. Processing continues with the next row.
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                        }
                    }
                }
                // Like the other sections, this ends the section whether rows matched or not.
                logger.LogEvent(LogEventType.success, "Sekcja poręczenia i gwarancje zaimportowana.");
            }
            #endregion

            #region IMPORT KREDYTY POZYCZKI
            // Loans take rows from table 4, and the first child of each row decides between a
            // symbol match and the NULL-symbol row.
            if (xml["KredytyPozyczki"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji kredyty i pożyczki.");
                foreach (XmlNode xWiersz in xml["KredytyPozyczki"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        // Both branches of the test below assign this variable, so it is always
                        // set before the null check.
                        DataRow drWiersz;
                        // An empty symbol element is not an error here. It selects the row whose
                        // symbol is NULL in table 4, which is how the row without a symbol is
                        // addressed.
                        if (xWiersz.FirstChild.InnerText != string.Empty)
                        {
                            // A non-empty symbol is matched as in the other sections. The first
                            // row with an equal symbol receives the amounts.
                            drWiersz = DetailDataSourceList[4].DetailDataTable.Select(string.Format("{0}='{1}'", ad_SprawozdanieWiersz.Symbol, xWiersz.FirstChild.FirstChild.Value)).FirstOrDefault();
                            // In this section the info message is written after the lookup, while
                            // the debt sections write it before. In both cases it appears whether
                            // or not a row matched.
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            // An IS NULL filter matches only DBNull symbols. A table row whose
                            // symbol is an empty string is not selected by an empty XML symbol.
                            drWiersz = DetailDataSourceList[4].DetailDataTable.Select(string.Format("{0} IS NULL", ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza <>."));
                            }
                        }
                        if (drWiersz != null)
                        {
                            foreach (XmlNode xKolumna in xWiersz)
                            {
                                if (xKolumna.FirstChild != null)
                                {
                                    switch (xKolumna.Name)
                                    {
                                        // For example, a BPO cell holding 1000 and XML text
                                        // "250.5" end up as 1250.5. The four amount columns BPO,
                                        // BPD, IZO and IZD all follow this addition.
                                        case "BPO":
                                            drWiersz[sb_RbZkp.BPO] = System.Convert.ToDecimal(drWiersz[sb_RbZkp.BPO].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "BPD":
                                            drWiersz[sb_RbZkp.BPD] = System.Convert.ToDecimal(drWiersz[sb_RbZkp.BPD].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "IZO":
                                            drWiersz[sb_RbZkp.IZO] = System.Convert.ToDecimal(drWiersz[sb_RbZkp.IZO].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "IZD":
                                            drWiersz[sb_RbZkp.IZD] = System.Convert.ToDecimal(drWiersz[sb_RbZkp.IZD].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "Uwagi":
                                            if (xKolumna.HasChildNodes)
                                            {
                                                drWiersz[sb_RbZkp.UwagaJST] = drWiersz[sb_RbZkp.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                // The log text depends on the same empty-symbol test used for the
                                // lookup, so the row without a symbol is logged as "<>".
                                if (xWiersz.FirstChild.InnerText != string.Empty)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz.FirstChild.FirstChild.Value));
                                }
                                else
                                {
                                    // For the row without a symbol, the completion message is
                                    // logged at info level, while a named row gets success.
                                    logger.LogEvent(LogEventType.info, string.Format("Wiersz <> zaimportowany."));
                                }
                            }
                        }
                        else
                        {
                            // The error path repeats the empty-text test only to word the message.
                            // In both cases the XML row is dropped and the loop moves on.
                            if (xWiersz.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza <>."));
                            }
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja kredyty i pożyczki zaimportowana.");
            }
            #endregion

            #region IMPORT DANE UZUPELNIAJACE
            // Supplementary data is imported into table 7.
            if (xml["DaneUzupelniajace"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji danych uzupełniająych.");
                foreach (XmlNode xWiersz in xml["DaneUzupelniajace"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        // This section always uses the single row whose symbol is NULL in table 7,
                        // whatever symbol the XML gives. Every XML row adds into that same row.
                        // For example, two rows with P=5 and P=7 raise P by 12.
                        DataRow drWiersz = DetailDataSourceList[7].DetailDataTable.Select(string.Format("{0} IS NULL", ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                        // If table 7 has no row with a NULL symbol, every XML row in this section
                        // logs an error. The symbols those rows carry were never part of the
                        // lookup.
                        if (drWiersz != null)
                        {
                            foreach (XmlNode xKolumna in xWiersz)
                            {
                                if (xKolumna.FirstChild != null)
                                {
                                    switch (xKolumna.Name)
                                    {
                                        // P and W are the only amount columns read in this
                                        // section, besides the note.
                                        case "P":
                                            drWiersz[sb_RbZdu.P] = System.Convert.ToDecimal(drWiersz[sb_RbZdu.P].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "W":
                                            drWiersz[sb_RbZdu.W] = System.Convert.ToDecimal(drWiersz[sb_RbZdu.W].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "Uwagi":
                                            if (xKolumna.HasChildNodes)
                                            {
                                                drWiersz[sb_RbZdu.UwagaJST] = drWiersz[sb_RbZdu.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                // The symbol element is read here only for the log message. It
                                // plays no part in choosing the row.
                                if (xWiersz.FirstChild.InnerText != string.Empty)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz.FirstChild.FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.info, string.Format("Wiersz <> zaimportowany."));
                                }
                            }
                        }
                        else
                        {
                            // The error text mentions an invalid symbol, but reaching this branch
                            // means table 7 lacks a NULL-symbol row.
                            if (xWiersz.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza <>."));
                            }
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja dane uzupełniające zaimportowana.");
            }
            #endregion

            #region IMPORT TYTULY DLUZNE-KREDYTY I POZYCZKI
            // This section tests for an empty symbol with FirstChild.FirstChild == null instead of
            // comparing InnerText. For an element with no content, both tests choose the
            // NULL-symbol row.
            if (xml["TytulyDluzneKredytyPozyczki"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji tytyły dłużne - kredyty i pożyczki.");
                foreach (XmlNode xWiersz in xml["TytulyDluzneKredytyPozyczki"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            // The symbol's child node is checked for null before it is read, so an
                            // empty symbol element logs an empty name instead of failing.
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", xWiersz.FirstChild.FirstChild == null ? "" : xWiersz.FirstChild.FirstChild.Value));
                        }
                        // An empty symbol element, meaning one with no child node, selects the
                        // NULL-symbol row. Any other value is matched as text. The table index
                        // comes from a named constant, while the other sections use literal
                        // indices.
                        DataRow drWiersz = xWiersz.FirstChild.FirstChild == null ? DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Select(string.Format("{0} IS NULL", ad_SprawozdanieWiersz.Symbol)).FirstOrDefault() : DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Select(string.Format("{0}='{1}'", ad_SprawozdanieWiersz.Symbol, xWiersz.FirstChild.FirstChild.Value)).FirstOrDefault();

                        if (drWiersz != null)
                        {
                            foreach (XmlNode xKolumna in xWiersz)
                            {
                                if (xKolumna.FirstChild != null)
                                {
                                    switch (xKolumna.Name)
                                    {
                                        // The seven amount columns are O, BK, INF, IP, PN, PW and
                                        // WZ. An O element here goes to sb_RbZtk.O, while O
                                        // elements in the guarantee and short-term sections go to
                                        // their own table's O column.
                                        case "O":
                                            drWiersz[sb_RbZtk.O] = System.Convert.ToDecimal(drWiersz[sb_RbZtk.O].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "BK":
                                            drWiersz[sb_RbZtk.BK] = System.Convert.ToDecimal(drWiersz[sb_RbZtk.BK].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "INF":
                                            drWiersz[sb_RbZtk.INF] = System.Convert.ToDecimal(drWiersz[sb_RbZtk.INF].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "IP":
                                            drWiersz[sb_RbZtk.IP] = System.Convert.ToDecimal(drWiersz[sb_RbZtk.IP].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "PN":
                                            drWiersz[sb_RbZtk.PN] = System.Convert.ToDecimal(drWiersz[sb_RbZtk.PN].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "PW":
                                            drWiersz[sb_RbZtk.PW] = System.Convert.ToDecimal(drWiersz[sb_RbZtk.PW].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "WZ":
                                            drWiersz[sb_RbZtk.WZ] = System.Convert.ToDecimal(drWiersz[sb_RbZtk.WZ].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "Uwagi":
                                            if (xKolumna.HasChildNodes)
                                            {
                                                drWiersz[sb_RbZtk.UwagaJST] = drWiersz[sb_RbZtk.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                // This uses the same null guard as the lookup, so the NULL-symbol
                                // row is logged with an empty name. The loan section logs that
                                // case as "<>" instead.
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz.FirstChild.FirstChild == null ? "" : xWiersz.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            // A miss for an empty symbol also lands here, with an empty name in
                            // the message.
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xWiersz.FirstChild.FirstChild == null ? "" : xWiersz.FirstChild.FirstChild.Value));
                        }
                    }
                }
                // The end message follows the same rule as the other sections.
                logger.LogEvent(LogEventType.success, "Sekcja tytuły dłużne-kredyty i pożyczki zaimportowana.");
            }
            #endregion
            #region IMPORT ZOBOWIAZANIA KROTKOTERMINOWE
            // Short-term liabilities use table 8, with the same empty-symbol choice as loans.
            if (xml["ZobowiazaniaKrotkoterminowe"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji zobowiazań krótkoterminowych.");
                foreach (XmlNode xWiersz in xml["ZobowiazaniaKrotkoterminowe"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        DataRow drWiersz;
                        // The same empty-symbol rule as for loans: empty text goes to the
                        // NULL-symbol row of table 8.
                        if (xWiersz.FirstChild.InnerText != string.Empty)
                        {
                            // As in the loans section, only the first row in table 8 with this
                            // symbol is changed.
                            drWiersz = DetailDataSourceList[8].DetailDataTable.Select(string.Format("{0}='{1}'", ad_SprawozdanieWiersz.Symbol, xWiersz.FirstChild.FirstChild.Value)).FirstOrDefault();
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            drWiersz = DetailDataSourceList[8].DetailDataTable.Select(string.Format("{0} IS NULL", ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza <>."));
                            }
                        }

                        // With no matching row, nothing in the XML row is applied, and only an
                        // error is logged.
                        if (drWiersz != null)
                        {
                            foreach (XmlNode xKolumna in xWiersz)
                            {
                                if (xKolumna.FirstChild != null)
                                {
                                    switch (xKolumna.Name)
                                    {
                                        case "O":
                                            // Only the O amount and the note are read. Other
                                            // elements in a short-term liability row are ignored.
                                            drWiersz[sb_RbZzk.O] = System.Convert.ToDecimal(drWiersz[sb_RbZzk.O].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "Uwagi":
                                            if (xKolumna.HasChildNodes)
                                            {
                                                drWiersz[sb_RbZzk.UwagaJST] = drWiersz[sb_RbZzk.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                if (xWiersz.FirstChild.InnerText != string.Empty)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz.FirstChild.FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.info, string.Format("Wiersz <> zaimportowany."));
                                }
                            }
                        }
                        else
                        {
                            if (xWiersz.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza <>."));
                            }
                        }
                    }
                }
                // The wording of this closing message differs from the others, but it is logged at
                // the same point and level.
                logger.LogEvent(LogEventType.success, "Sekcja dane zobowiazania krótkoterminowe.");
            }
            #endregion




            #region IMPORT ZAWARTE UMOWY

            // Contracts are not looked up, so this section never logs a row error. Every XML row
            // that has children becomes a table row.
            if (xml["ZawarteUmowy"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji zawarte umowy.");
                foreach (XmlNode xWiersz in xml["ZawarteUmowy"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            // The LP element is read for logging only, and it must be present with
                            // text.
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", xWiersz["LP"].FirstChild.Value));
                        }
                        // Signed contracts are never matched to existing rows. Each XML row
                        // becomes a new row in table 5, so a repeated import appends duplicate
                        // contracts instead of summing amounts.
                        DataRow drWiersz = DetailDataSourceList[5].DetailDataTable.NewRow();
                        // NewRow returns a detached row that has the table's schema. It joins the
                        // table only at Rows.Add, so an exception in this loop leaves no partial
                        // contract in the table.
                        foreach (XmlNode xKolumna in xWiersz)
                        {
                            if (xKolumna.FirstChild != null)
                            {
                                switch (xKolumna.Name)
                                {
                                    case "BWN":
                                        // On a new row, the amount is added to whatever the new
                                        // row holds for this column.
                                        drWiersz[sb_RbZzu.BWN] = System.Convert.ToDecimal(drWiersz[sb_RbZzu.BWN].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                    // Each date column is set from the XML value rather than
                                    // added, because there is nothing to sum for a date.
                                    case "BDZ":
                                        // Dates must match "yyyy-MM-dd" exactly. Any other form,
                                        // including one with a time part, throws from
                                        // XmlConvert.ToDateTime.
                                        drWiersz[sb_RbZzu.BDZ] = System.Xml.XmlConvert.ToDateTime(xKolumna.FirstChild.Value, "yyyy-MM-dd"); break;
                                    // BDP and BDK are parsed with the same exact format as BDZ.
                                    case "BDP":
                                        drWiersz[sb_RbZzu.BDP] = System.Xml.XmlConvert.ToDateTime(xKolumna.FirstChild.Value, "yyyy-MM-dd"); break;
                                    case "BDK":
                                        drWiersz[sb_RbZzu.BDK] = System.Xml.XmlConvert.ToDateTime(xKolumna.FirstChild.Value, "yyyy-MM-dd"); break;
                                    // IWN is summed onto the new row's value in the same way as
                                    // BWN. NewRow fills each column with its DefaultValue, or
                                    // DBNull when none is set, so the addition relies on that
                                    // starting value parsing as a decimal.
                                    case "IWN":
                                        drWiersz[sb_RbZzu.IWN] = System.Convert.ToDecimal(drWiersz[sb_RbZzu.IWN].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                    case "IDZ":
                                        // The IDZ, IDP and IDK dates follow the same yyyy-MM-dd
                                        // rule as the B dates.
                                        drWiersz[sb_RbZzu.IDZ] = System.Xml.XmlConvert.ToDateTime(xKolumna.FirstChild.Value, "yyyy-MM-dd"); break;
                                    case "IDP":
                                        drWiersz[sb_RbZzu.IDP] = System.Xml.XmlConvert.ToDateTime(xKolumna.FirstChild.Value, "yyyy-MM-dd"); break;
                                    case "IDK":
                                        drWiersz[sb_RbZzu.IDK] = System.Xml.XmlConvert.ToDateTime(xKolumna.FirstChild.Value, "yyyy-MM-dd"); break;
                                    case "Uwagi":
                                        if (xKolumna.HasChildNodes)
                                        {
                                            // The note is appended with a leading newline, as in
                                            // the other sections, even though the row has just
                                            // been created.
                                            drWiersz[sb_RbZzu.UwagaJST] = drWiersz[sb_RbZzu.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }
                        // The row is added only after all its columns are filled, so values set
                        // above are in place when the table receives it.
                        DetailDataSourceList[5].DetailDataTable.Rows.Add(drWiersz);
                        // The LP element is looked up by name, not by position, so it may appear
                        // anywhere among the row's children.
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz["LP"].FirstChild.Value));
                        }
                    }
                }
                // The section end is logged after all rows have been appended.
                logger.LogEvent(LogEventType.success, "Sekcja zawarte umowy zaimportowana.");
            }

            #endregion


            #region IMPORT ODSETKI
            // Interest uses table 6.
            if (xml["Odsetki"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji odsetki.");
                foreach (XmlNode xWiersz in xml["Odsetki"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        // Interest always goes into the single NULL-symbol row of table 6. The XML
                        // row symbol does not pick the target, so several XML rows add their ZO,
                        // ZN and ZW amounts into that one row.
                        DataRow drWiersz = DetailDataSourceList[6].DetailDataTable.Select(string.Format("{0} IS NULL", ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                        if (drWiersz != null)
                        {
                            foreach (XmlNode xKolumna in xWiersz)
                            {
                                if (xKolumna.FirstChild != null)
                                {
                                    switch (xKolumna.Name)
                                    {
                                        // This ZO goes to sb_RbZod.ZO, not to the debt-title
                                        // column of the same name.
                                        case "ZO":
                                            drWiersz[sb_RbZod.ZO] = System.Convert.ToDecimal(drWiersz[sb_RbZod.ZO].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "ZN":
                                            drWiersz[sb_RbZod.ZN] = System.Convert.ToDecimal(drWiersz[sb_RbZod.ZN].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "ZW":
                                            drWiersz[sb_RbZod.ZW] = System.Convert.ToDecimal(drWiersz[sb_RbZod.ZW].ToString()) + System.Xml.XmlConvert.ToDecimal(xKolumna.FirstChild.Value); break;
                                        case "Uwagi":
                                            if (xKolumna.HasChildNodes)
                                            {
                                                drWiersz[sb_RbZod.UwagaJST] = drWiersz[sb_RbZod.UwagaJST].ToString() + "\n" + xKolumna.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                // The first child's text is used only to word the log message.
                                if (xWiersz.FirstChild.InnerText != string.Empty)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz.FirstChild.FirstChild.Value));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.info, string.Format("Wiersz <> zaimportowany."));
                                }
                            }
                        }
                        else
                        {
                            // Reaching this branch means table 6 has no NULL-symbol row. The
                            // message is still worded from the symbol text, even though that text
                            // played no part in the lookup.
                            if (xWiersz.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", xWiersz.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza <>."));
                            }
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja odsetki zaimportowana.");
            }
            #endregion


            #region IMPORT JEDNOSTKI SEKCJA 3
            // Units are imported only when the report is not a CzySprawozdanieJo report and
            // ObslugaTabeliRegonowJednostek is set. Otherwise the section is skipped without any
            // log.
            if (xml["Jednostki"] != null && !CzySprawozdanieJo && ObslugaTabeliRegonowJednostek)
            {
                // This counts invalid registry numbers across the whole section. It drives the
                // summary warning logged after the loop.
                int errorCounter = 0;
                // The unit section is logged only when the guard above lets it run.
                logger.LogEvent(LogEventType.info, "Import sekcji jednostek.");
                foreach (XmlNode xWiersz in xml["Jednostki"])
                {
                    if (xWiersz.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", xWiersz["LP"].FirstChild.Value));
                        }
                        // Each unit becomes a new row in table 9. Existing units are not matched
                        // or merged.
                        DataRow drWiersz = DetailDataSourceList[9].DetailDataTable.NewRow();
                        // Only LP, REGON and Uwagi are read. Any other element in a unit row is
                        // ignored.
                        foreach (XmlNode xKolumna in xWiersz)
                        {
                            if (xKolumna.FirstChild != null)
                            {
                                switch (xKolumna.Name)
                                {
                                    case "LP":
                                        if (xKolumna.HasChildNodes)
                                        {
                                            // LP is stored as text exactly as given. It is not
                                            // parsed as a number.
                                            drWiersz[sb_RbZjo.LP] = xKolumna.FirstChild.Value.ToString();
                                        }
                                        break;
                                    // IdValidator.IsREGON checks the value after it is cut. For
                                    // example, a 16-character input is validated and stored as its
                                    // first 14 characters, not as given.
                                    case "REGON":
                                        if (xKolumna.HasChildNodes)
                                        {
                                            string REGON = xKolumna.FirstChild.Value;
                                            // The registry number is cut to at most 14 characters
                                            // before it is stored and validated. For example, a
                                            // 16-character value keeps its first 14, and shorter
                                            // values are left as they are.
                                            REGON = REGON.Substring(0, REGON.Length > 14 ? 14 : REGON.Length);
                                            // The value is stored even when validation fails. An
                                            // invalid number only produces a warning and does not
                                            // stop the import.
                                            drWiersz[sb_RbZjo.REGON] = REGON;
                                            // An empty registry number is stored without
                                            // validation and without being counted.
                                            if (REGON != string.Empty && !IdValidator.IsREGON(REGON))
                                            {
                                                // Each invalid number gets its own warning when it
                                                // is reached, in addition to the summary after the
                                                // loop.
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy numer REGON {0}.", REGON));
                                                errorCounter++;
                                            }
                                        }
                                        break;
                                    case "Uwagi":
                                        if (xKolumna.HasChildNodes)
                                        {
                                            // Unit notes overwrite the cell instead of being
                                            // appended. The row is new, so there is nothing
                                            // earlier to keep.
                                            drWiersz[sb_RbZjo.UwagaJST] = xKolumna.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }
                        // The row is added even when its registry number failed validation.
                        DetailDataSourceList[9].DetailDataTable.Rows.Add(drWiersz);
                        // LP is read again by name for this message, so a row without LP text
                        // cannot be logged here.
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", xWiersz["LP"].FirstChild.Value));
                        }
                    }
                }
                // A single summary warning is logged only when at least one number failed, and it
                // asks for the report to be checked after import.
                if (errorCounter > 0)
                {
                    // For example, three invalid numbers give three warnings during the loop,
                    // followed by this single message with the count 3.
                    logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowa liczba regonów: {0}.", errorCounter) + " Po imporcie należy zweryfikować sprawozdanie.");
                }
                // This is logged as success even when errorCounter is above zero. The warnings
                // logged earlier carry the problems.
                logger.LogEvent(LogEventType.success, "Sekcja jednostek zaimportowana.");
            }
            #endregion
        }

        /// <summary>
        /// Eksport sekcji w układzie, który czyta ImportXMLSprawozdania: wiersz to Pozycja z symbolem wiersza na początku
        /// (pustym dla wierszy bez symbolu); pomijane są wiersze bez kwot i uwag.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // The root element opened here is closed by the final WriteEndElement. Every section
            // writer below nests inside it, so all of them must stay between these two calls.
            xml.WriteStartElement("Rb-Z");
            // The signature id, then the header, then the aggregates are written right after the
            // root opens, so they come before all sections.
            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);
            // Aggregates come before the detail sections, the same order the import uses when it
            // calls ImportXMLAgregacje first.
            EksportXMLAgregacje(xml);

            // Each pair gives the XML element name first and the table column second. Pair order
            // is the element order inside each Pozycja, and these names are the ones the import
            // switch reads for this section.
            EksportXMLSekcji(xml, "TytulyDluzne", DDSL_TYTULY_DLUZNE, sb_RbZtd.UwagaJST,
                "Z", sb_RbZtd.Z, "KO", sb_RbZtd.KO, "KFP", sb_RbZtd.KFP, "KG1", sb_RbZtd.KG1, "KG2", sb_RbZtd.KG2, "KG3", sb_RbZtd.KG3,
                "KG4", sb_RbZtd.KG4, "KBC", sb_RbZtd.KBC, "KBK", sb_RbZtd.KBK, "KIF", sb_RbZtd.KIF, "KPN", sb_RbZtd.KPN, "KGD", sb_RbZtd.KGD,
                "KIN", sb_RbZtd.KIN, "ZO", sb_RbZtd.ZO, "ZSE", sb_RbZtd.ZSE, "ZPZ", sb_RbZtd.ZPZ);
            // The guarantee section lists its seven amounts from O to PP and uses the same pairing
            // rule.
            EksportXMLSekcji(xml, "PoreczeniaGwarancje", DDSL_PORECZENIA_GWARANCJE, sb_RbZpg.UwagaJST,
                "O", sb_RbZpg.O, "FP", sb_RbZpg.FP, "G1", sb_RbZpg.G1, "G2", sb_RbZpg.G2, "G3", sb_RbZpg.G3, "G4", sb_RbZpg.G4, "PP", sb_RbZpg.PP);
            // Only the four loan amounts and the note are written. A row is left out when neither
            // the note check nor any amount check returns true, and on a later import its cells
            // keep whatever they held.
            EksportXMLSekcji(xml, "KredytyPozyczki", DDSL_KREDYTY_POZYCZKI, sb_RbZkp.UwagaJST,
                "BPO", sb_RbZkp.BPO, "BPD", sb_RbZkp.BPD, "IZO", sb_RbZkp.IZO, "IZD", sb_RbZkp.IZD);
            // On import, every Pozycja of this section adds into the single NULL-symbol row.
            // Exporting several rows and importing them back into empty cells sums them into one
            // row. For example, P values 5 and 7 become 12.
            EksportXMLSekcji(xml, "DaneUzupelniajace", DDSL_DANE_UZUPELNIAJACE, sb_RbZdu.UwagaJST,
                "P", sb_RbZdu.P, "W", sb_RbZdu.W);
            // This call and the import both select this table through the
            // DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI constant, while the other import sections use
            // literal indices.
            EksportXMLSekcji(xml, "TytulyDluzneKredytyPozyczki", DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI, sb_RbZtk.UwagaJST,
                "O", sb_RbZtk.O, "BK", sb_RbZtk.BK, "INF", sb_RbZtk.INF, "IP", sb_RbZtk.IP, "PN", sb_RbZtk.PN, "PW", sb_RbZtk.PW, "WZ", sb_RbZtk.WZ);
            // Short-term liabilities carry a single amount, O, plus the note.
            EksportXMLSekcji(xml, "ZobowiazaniaKrotkoterminowe", DDSL_ZOBOWIAZANIA_KROTKOTERMINOWE, sb_RbZzk.UwagaJST,
                "O", sb_RbZzk.O);

            // Contracts do not use EksportXMLSekcji because they have date columns and no symbol.
            // The section is opened whenever the table holds any row, and no note or amount check
            // is made.
            if (DetailDataSourceList[DDSL_ZAWARTE_UMOWY].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("ZawarteUmowy");
                foreach (DataRow dr in DetailDataSourceList[DDSL_ZAWARTE_UMOWY].DetailDataTable.Rows)
                {
                    // Deleted rows have to be skipped, because reading a deleted row's fields
                    // through the default version throws DeletedRowInaccessibleException.
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    xml.WriteStartElement("Pozycja");
                    // LP is written first. The import reads LP by name only for its log messages,
                    // so its position does not affect reading.
                    EksportXMLElementuTypuString(ref xml, dr[sb_RbZzu.LP], "LP", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[sb_RbZzu.BWN], "BWN");
                    // The six date columns are interleaved with the two amounts in the same order
                    // as the import's switch cases.
                    EksportXMLElementuTypuDate(ref xml, dr[sb_RbZzu.BDZ], "BDZ");
                    EksportXMLElementuTypuDate(ref xml, dr[sb_RbZzu.BDP], "BDP");
                    EksportXMLElementuTypuDate(ref xml, dr[sb_RbZzu.BDK], "BDK");
                    EksportXMLElementuTypuDecimal(ref xml, dr[sb_RbZzu.IWN], "IWN");
                    EksportXMLElementuTypuDate(ref xml, dr[sb_RbZzu.IDZ], "IDZ");
                    EksportXMLElementuTypuDate(ref xml, dr[sb_RbZzu.IDP], "IDP");
                    EksportXMLElementuTypuDate(ref xml, dr[sb_RbZzu.IDK], "IDK");
                    // The note comes last, with false as the last argument where LP passes true.
                    EksportXMLElementuTypuString(ref xml, dr[sb_RbZzu.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                // Closes ZawarteUmowy before interest is written, keeping the sections siblings
                // under the root.
                xml.WriteEndElement();
            }

            EksportXMLSekcji(xml, "Odsetki", DDSL_ODSETKI, sb_RbZod.UwagaJST,
                "ZO", sb_RbZod.ZO, "ZN", sb_RbZod.ZN, "ZW", sb_RbZod.ZW);

            // The same two flags that guard the unit import also guard this export, so a report
            // whose import skips units also writes none.
            if (!CzySprawozdanieJo && ObslugaTabeliRegonowJednostek && DetailDataSourceList[DDSL_JEDNOSTKI].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Jednostki");
                foreach (DataRow dr in DetailDataSourceList[DDSL_JEDNOSTKI].DetailDataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    xml.WriteStartElement("Pozycja");
                    EksportXMLElementuTypuString(ref xml, dr[sb_RbZjo.LP], "LP", true);
                    // REGON is written as stored. On import it is cut to at most 14 characters, so
                    // a value up to that length survives the round trip unchanged.
                    EksportXMLElementuTypuString(ref xml, dr[sb_RbZjo.REGON], "REGON", true);
                    EksportXMLElementuTypuString(ref xml, dr[sb_RbZjo.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            // Closes the Rb-Z root. Nothing else may be written into the report after this point.
            xml.WriteEndElement();
            // Returns the same writer it was given, now positioned after the closed root element.
            return xml;
        }

        /// <summary>
        /// kolumny: pary nazwa elementu XML, nazwa kolumny tabeli
        /// </summary>
        private void EksportXMLSekcji(XmlWriter xml, string nazwaSekcji, int tabela, string kolumnaUwag, params string[] kolumny)
        {
            // otwarta records whether the section element has been opened. The section is opened
            // only before the first row that passes the checks, so a table with no such rows adds
            // nothing to the output.
            bool otwarta = false;
            // Rows are written in table order, which is also the order in which the import later
            // matches or sums them.
            foreach (DataRow dr in DetailDataSourceList[tabela].DetailDataTable.Rows)
            {
                // Deleted rows are skipped before any field is read, for the same reason as in the
                // contract export.
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                // The note check runs first. If it already returns true, the amount loop below
                // does not run at all.
                bool czyDane = ObjectIsStringAndNotEmpty(dr[kolumnaUwag]);
                // Odd indices hold the column names. For example, with kolumny = {"P", colP, "W",
                // colW}, i=1 checks colP and i=3 checks colW, and the loop stops at the first
                // check that returns true.
                for (int i = 1; i < kolumny.Length && !czyDane; i += 2)
                    czyDane = ObjectIsDecimalAndNotZero(dr[kolumny[i]]);
                if (!czyDane)
                    continue;
                if (!otwarta)
                {
                    xml.WriteStartElement(nazwaSekcji);
                    otwarta = true;
                }
                // Each qualifying row becomes one Pozycja, the row element the import walks with
                // its foreach.
                xml.WriteStartElement("Pozycja");
                // Symbol is written first because the import reads the symbol by position, through
                // FirstChild.
                EksportXMLElementuTypuString(ref xml, dr[ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                // Once a row qualifies, every pair is written, including amounts whose check
                // failed. The i + 1 < Length test drops a trailing name that has no column: with 5
                // entries, i takes 0 and 2, and index 4 is ignored. The check loop ignores it too.
                for (int i = 0; i + 1 < kolumny.Length; i += 2)
                    EksportXMLElementuTypuDecimal(ref xml, dr[kolumny[i + 1]], kolumny[i]);
                // The note is written after all amounts, matching the position of Uwagi in the
                // import's switch order.
                EksportXMLElementuTypuString(ref xml, dr[kolumnaUwag], "Uwagi", false);
                xml.WriteEndElement();
            }
            // The end tag is written only when the start tag was, which keeps the writer's element
            // nesting balanced.
            if (otwarta)
                xml.WriteEndElement();
        }

    }

}
