/*
 * Merges the detail tables of unit reports into this summary report, and compares a report with a
 * template report, optionally copying the template's amounts over differences.
 * AgregujSprawozdaniaJednostkowe drives the merge: it loads each source report and passes each
 * table pair to _agregujDataTable, which matches rows by a filter built from the grouping columns.
 * Subclasses choose those columns through the virtual Agr* hooks, and the base versions return
 * null or do nothing. The same partial class implements the package-component members that load,
 * serialize, send and recover the report, exposes a lazily created verifier and aggregator, and
 * builds display names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using DBWrapper;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Administracja.DAL;
using Model.Common;
using Model.Sprawozdania.Serializacja;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Klasa bazowa dla dziedziczenia po sprawozdaniu w systemie "jednostki".
    /// </summary>
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        #region Funkcje do agregacji

        /// <summary>
        /// Runs the guards first: the row must be stored, the status must carry the aggregation
        /// attribute and, in interactive runs, the user must confirm. It then clears current data
        /// and merges every eligible unit report table by table. czyAutomat suppresses the
        /// confirmation dialogs and uses sub-progress events instead of the main progress bar. It
        /// returns true only when the merge actually ran.
        /// </summary>
        public bool AgregujSprawozdaniaJednostkowe(bool czyAutomat)
        {
            // The three lists below are parallel: entry k of each describes the k-th merged source
            // report, in query order.
            Guid idSpr = Guid.NewGuid();
            int wersjaSpr = 0;
            string Regon = "";
            var lidSpr = new System.Collections.Generic.List<string>();
            var lversjaSpr = new System.Collections.Generic.List<string>();
            var lRegon = new System.Collections.Generic.List<string>();

            // A Detached row has never been added to a table, so the report is not yet stored.
            // This message appears even in automatic runs, unlike the status message below.
            if (Row.RowState == DataRowState.Detached)
            {
                var komunikat = "Sprawozdanie nie zostało jeszcze zapisane w bazie!";
                komunikat += Environment.NewLine;
                komunikat += "Operacja agregacji może zostać wykonana dopiero po zapisaniu sprawozdania.";
                onDomainDialog(komunikat, DomainDialog.MessageType.error);
                return false;
            }

            // In automatic mode a failed status check returns false with no dialog.
            if (!StatusManager.SprawdzAtrybut("UmozliwiaDokonanieAgregacji"))
            {
                if (!czyAutomat)
                {
                    onDomainDialog("Nie można dokonać agregacji danych ponieważ nie pozwala na to status sprawozdania!", DomainDialog.MessageType.error);
                }

                return false;
            }

            if (!czyAutomat)
            {
                string komunikat = string.Empty;

                komunikat = "Podczas operacji wszystkie dane w sprawozdaniu zbiorczym zostaną nadpisane przez wynik agregacji sprawozdań jednostkowych.";
                komunikat += Environment.NewLine;
                komunikat += Environment.NewLine;

                // The line about exclusions is added only when CzyEdycjaWylaczen is set. The rest
                // of the warning is the same for every report.
                if (CzyEdycjaWylaczen)
                {
                    komunikat += "W sprawozdaniu po agregacji będzie można dokonać operacji wyłączeń.";
                }

                komunikat += Environment.NewLine;
                komunikat += Environment.NewLine;
                komunikat += "Czy pomimo to chcesz kontynuować?";

                if (onDomainDialog(komunikat, DomainDialog.MessageType.question) == DomainDialog.Result.No)
                {
                    return false;
                }


                // Null adds no heading to the message. Only interactive runs check the approval
                // counts, so automatic runs also skip the stop on zero eligible reports.
                if (!AgrSprawdzCzyWszystkieSprawozdaniaZatwierdzone(null)) return false;
            }

            OdswiezPozycje();

            // TypZwrot_Dat makes the query return a DataTable. Each row must hold the unit name
            // and the report ID read in the loop, and the row count sets the progress maximum.
            DataTable dtSprawozdaniaJednostkowe = (DataTable)AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania.TypZwrot_Dat);
            if (!czyAutomat) AbstractDomainClass.onProgressStart("Agregacja sprawozdań", dtSprawozdaniaJednostkowe.Rows.Count, true);
            else onSubProgressStart(dtSprawozdaniaJednostkowe.Rows.Count);

            // Clearing happens before the merge, so the totals start from empty instead of adding
            // onto the previous aggregation result.
            WyzerujDaneSprawozdania();

            // For an RbZ the REGON list is rebuilt from scratch with the own unit's REGON. When
            // SymbolJOPID is DBNull, that REGON is added again, together with the office REGON
            // unless the licence type is Z.
            if (this is RbZ)
            {
                ((RbZ)this).WyczyscListeRegonow();
                Administracja.Jednostka jednostka = new Administracja.Jednostka(Jednostka.ID);
                ((RbZ)this).DodajDoListyJednostekREGON(jednostka.Regon);

                if (((RbZ)this).SymbolJOPID == DBNull.Value)
                {
                    ((RbZ)this).DodajDoListyJednostekREGON(jednostka.Regon);

                    if (Common.Licencja.Instance.TypJST != Common.Licencja.TypJSTEnum.Z)

                        ((RbZ)this).DodajDoListyJednostekREGON(jednostka.RegonUrzedu);
                }

            }


            // Progress is reported twice per source report, before with itr and after with ++itr.
            // After N reports the counter equals N, which is the maximum passed when progress
            // started.
            var itr = 0;

            foreach (DataRow drSprawozdanie in dtSprawozdaniaJednostkowe.Rows)
            {
                if (!czyAutomat)
                {
                    AbstractDomainClass.onProgressChanged(itr, drSprawozdanie[NameFactory.ad_Jednostka.Nazwa].ToString());
                }
                else onSubProgressChanged(itr, drSprawozdanie[NameFactory.ad_Jednostka.Nazwa].ToString());

                // Loads the full source report with the Podaj action, using this summary's
                // dictionary date and report type.
                Sprawozdanie spr = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, (Guid)drSprawozdanie[NameFactory.sb_Sprawozdanie.ID], (Guid)TypSpr, rodzajAkcji.Podaj);

                // Tables are paired purely by index. Table i of the source is merged into table i
                // of this report, so both lists must have the same order.
                for (int i = 0; i < spr.DetailDataSourceList.Count; i++)
                {
                    if (CzyAgregowac(i))
                    {
                        // The base Agr column hooks return null, so a subclass must supply both
                        // lists for every table that CzyAgregowac accepts.
                        DataTable dt = DetailDataSourceList[i].DetailDataTable;
                        _agregujDataTable(i, ref dt, spr.DetailDataSourceList[i].DetailDataTable, AgrPodajListeKolumnGrupowanych(i), AgrPodajListeKolumnAgregowanych(i));
                    }
                }

                //dodanie regonu
                if ((this is RbZ) && Convert.ToBoolean(spr.Jednostka.Atrybut & 8))
                {
                    ((RbZ)this).DodajDoListyJednostekREGON(spr.Jednostka.Regon);
                }

                idSpr = this.ID;
                wersjaSpr = (int)spr.Wersja;
                Regon = spr.Jednostka.Regon.Trim();

                // Each source report adds one entry to every list, so all three lists always keep
                // the same length.
                lidSpr.Add(idSpr.ToString());
                lversjaSpr.Add(wersjaSpr.ToString());
                lRegon.Add(Regon);

                if (!czyAutomat)
                {
                    AbstractDomainClass.onProgressChanged(++itr, drSprawozdanie[NameFactory.ad_Jednostka.Nazwa].ToString());
                }
                else onSubProgressChanged(++itr, drSprawozdanie[NameFactory.ad_Jednostka.Nazwa].ToString());
            }

            // The collected lists go to the Agregator once, after all sources have been merged.
            Agregator.DodajRekordyDoGridAgregacja(lidSpr, lversjaSpr, lRegon);

            // The status changes only after the merge loop has finished. The main progress bar is
            // stopped only in interactive runs.
            StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPoAgregacji");
            if (!czyAutomat) AbstractDomainClass.onProgressStop();

            // The reminder about exclusions is shown in automatic runs as well.
            if (CzyEdycjaWylaczen)
            {
                string komunikat = string.Empty;

                komunikat = "Po agregacji należy dokonać operacji wyłączeń.";
                onDomainDialog(komunikat, DomainDialog.MessageType.information);
            }
            return true;
        }

        /// <summary>
        /// Compares two count queries: all unit reports, and those whose status allows aggregation.
        /// For example, with 10 and 7 the message says 7 will be included and 3 left out, and the
        /// user may still go on. spr, when not null, is placed as a heading above that message.
        /// </summary>
        public bool AgrSprawdzCzyWszystkieSprawozdaniaZatwierdzone(string spr)
        {
            int liczbaWszystkichSpr = (int)AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania.CountWszystkiche);
            int liczbaPrzetworzonychSpr = (int)AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania.CountDoAgregacji);

            if (liczbaWszystkichSpr != liczbaPrzetworzonychSpr)
            {
                var komunikat = String.Empty;

                if (spr != null) komunikat = spr + Environment.NewLine + Environment.NewLine;

                komunikat += "Nie wszystkie sprawozdania jednostkowe posiadają status, który umożliwia uwzględnienie ich podczas agregacji!";
                komunikat += Environment.NewLine;
                komunikat += Environment.NewLine;
                komunikat += "Liczba sprawozdań jednostkowych, które zostaną uwzględnione podczas agregacji to: " + liczbaPrzetworzonychSpr;
                komunikat += Environment.NewLine;
                komunikat += "Liczba sprawozdań jednostkowych, które nie zostaną uwzględnione podczas agregacji ze względu na ich status to: " + (liczbaWszystkichSpr - liczbaPrzetworzonychSpr);
                komunikat += Environment.NewLine;
                komunikat += Environment.NewLine;
                komunikat += "Czy pomimo to chcesz kontynuować?";

                if (onDomainDialog(komunikat, DomainDialog.MessageType.question) == DomainDialog.Result.No)
                {
                    return false;
                }
            }

            // This check runs after the mismatch question. With 5 reports and 0 eligible, the user
            // first answers the question, and Yes still ends with this message and false. With 0
            // and 0 only this message appears.
            if (liczbaPrzetworzonychSpr == 0)
            {
                var komunikat = string.Empty;

                komunikat += "Żadne ze sprawozdań jednostkowych nie posiada statusu pozwalającego na agregację.";
                komunikat += Environment.NewLine;
                komunikat += "Agregacja została przerwana.";

                onDomainDialog(komunikat, DomainDialog.MessageType.information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles each source row on its own. A filter on the grouping columns finds matching rows
        /// in dtMain; with no match a new row is added, otherwise the source amounts are added to
        /// the first match. Example: a source row with Dzial 600 and Kwota 100 turns a main row of
        /// 600 and 250 into 350, or creates a row of 600 and 100 when none exists.
        /// </summary>
        private void _agregujDataTable(int tableIndex, ref DataTable dtMain, DataTable dtSource, ArrayList aGroupingByCols, ArrayList aAggregatingCols)
        {
            foreach (DataRow dr in dtSource.Rows)
            {
                DataRow[] rows = dtMain.Select(_agrZbudujFiltr(dr, aGroupingByCols));
                if (rows.Length == 0)
                {
                    _agrDodajWiersz(tableIndex, ref dtMain, dr, aGroupingByCols, aAggregatingCols);
                }
                else
                {
                    // Only rows[0] is updated. If dtMain holds several rows with the same key, the
                    // others are not changed.
                    _agrAktualizujWiersz(ref rows[0], dr, aAggregatingCols);
                }
            }
        }

        /// <summary>
        /// Public entry to the same filter builder. PorownajDaneSprawozdania uses it to find rows
        /// by their logical key.
        /// </summary>
        public string WyszukanieWierszaZbudujFiltr(DataRow dr, ArrayList findingByCols)
        {
            return _agrZbudujFiltr(dr, findingByCols);
        }

        /// <summary>
        /// Zbuduj filtr wybierajacy pozycje sprawozdania ktore maja zostac zawarte w sumie,
        /// zawarte w wektorze aGroupingByCols. Uzywany jest operator "AND".
        /// </summary>
        /// <param name="dr">Wiersz sprawozdania.</param>
        /// <returns>Filtr.</returns>
        private string _agrZbudujFiltr(DataRow dr, ArrayList aGroupingByCols)
        {
            // Builds a DataTable.Select expression. Example: columns Dzial and Rozdzial holding
            // "600" and DBNull give "Dzial = '600' AND Rozdzial IS NULL". An empty column list
            // gives an empty filter, and Select then returns every row.
            var first = true;
            var flt = "";

            foreach (string colName in aGroupingByCols)
            {
                if (!first)
                    flt += " AND ";
                else
                    first = false;

                // DBNull.ToString() is empty, so both DBNull and a real empty string become IS
                // NULL. Single quotes are doubled so that a value such as O'B stays one literal.
                if (dr[colName].ToString() != string.Empty)
                    flt += colName + " = '" + dr[colName].ToString().Replace("'", "''") + "'";
                else
                    flt += colName + " IS NULL";
            }

            return flt;
        }

        /// <summary>
        /// The new row takes only the grouping and aggregated columns from the source. All other
        /// columns keep their defaults until the AgrUzupelnijNowyWiersz hook fills them. Any
        /// constraint error raised by Rows.Add is passed on to the caller.
        /// </summary>
        private void _agrDodajWiersz(int tableIndex, ref DataTable dtMain, DataRow drSource, ArrayList aGroupingByCols, ArrayList aAggregatingCols)
        {
            DataRow drNew = dtMain.NewRow();

            foreach (string s in aGroupingByCols)
            {
                drNew[s] = drSource[s];
            }

            foreach (string s in aAggregatingCols)
            {
                drNew[s] = drSource[s];
            }

            // The hook runs before Rows.Add, so the values it sets are part of the row when table
            // constraints are checked.
            AgrUzupelnijNowyWiersz(tableIndex, drNew);

            try
            {

                dtMain.Rows.Add(drNew);

            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Cells are cast to decimal, so each aggregated cell must hold a decimal in both rows. The
        /// first differing column returns false, and an empty column list returns true.
        /// </summary>
        public bool PorownajWiersz(DataRow drMain, DataRow drSource, ArrayList aAggregatingCols)
        {
            foreach (string s in aAggregatingCols)
            {
                if ((decimal)drMain[s] != (decimal)drSource[s])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites the aggregated columns of drMain with the template's values.
        /// PorownajDaneSprawozdania uses it to repair rows.
        /// </summary>
        public void PrzepiszWiersz(DataRow drMain, DataRow drSource, ArrayList aAggregatingCols)
        {

            foreach (string s in aAggregatingCols)
            {
                drMain[s] = (decimal)drSource[s];
            }
        }

        /// <summary>
        /// The additions run between the calls that detach and reattach the table event handlers,
        /// so the handlers are not triggered for each cell that is summed.
        /// </summary>
        private void _agrAktualizujWiersz(ref DataRow drMain, DataRow drSource, ArrayList aAggregatingCols)
        {

            UsunZdarzeniaTabelPrzedAgregacja();

            foreach (string s in aAggregatingCols)
            {

                // A DBNull source cell adds nothing, and a DBNull target cell takes the source
                // amount.
                if (drSource[s] != DBNull.Value)
                {
                    // Example: a target of 250 and a source of 100 give 350, and a DBNull target
                    // with a source of 40 gives 40.
                    drMain[s] = (drMain[s] == DBNull.Value ? 0m : (decimal)drMain[s]) + (decimal)drSource[s];
                }
            }

            PodepnijZdarzeniaTabelPoAgregacji();
        }


        /// <summary>
        /// Zwraca liczbe sprawozdan jednostkowych w stanie agregacji
        /// </summary>
        /// <param name="typ">Atrybut typu zapytania</param>
        /// <returns></returns>
        protected virtual object AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            // The type, unit and period of this report select the source reports. Callers cast the
            // result to a DataTable for TypZwrot_Dat and to an int for the two count types.
            return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)TypSpr, (Guid)JstId, (Guid)OkresId);
        }
        /// <summary>
        /// Same query, with atrJO passed on to the database layer as well.
        /// </summary>
        protected virtual object AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ, long atrJO)
        {
            return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)TypSpr, (Guid)JstId, (Guid)OkresId, atrJO);
        }

        /// <summary>
        /// Base returns null. Subclasses name the columns whose equal values put source rows into
        /// one summed row.
        /// </summary>
        protected virtual ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            return null;
        }

        /// <summary>
        /// Base returns null. Subclasses name the decimal columns that are summed.
        /// </summary>
        protected virtual ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            return null;
        }

        /// <summary>
        /// Maps column name to a numeric bit tag for WyzerujNiedostepneKolumny. Null makes that
        /// method skip the table.
        /// </summary>
        protected virtual Hashtable PodajListeKolumnZTagami(int tableIndex)
        {
            return null;
        }

        /// <summary>
        /// Hook for filling extra columns of a row created during aggregation. The base does
        /// nothing.
        /// </summary>
        protected virtual void AgrUzupelnijNowyWiersz(int tableIndex, DataRow dr)
        {
            //do nadpisywania
        }

        /// <summary>
        /// By default every table is merged. An override returning false leaves table i untouched.
        /// </summary>
        protected virtual bool CzyAgregowac(int tableIndex)
        {
            return true;
        }

        public virtual void WyzerujDaneSprawozdania()
        {
            // Reading the Agregator property creates the instance on first use, so this check
            // finds it non-null and the call also instantiates it.
            if (Agregator != null)
            {
                Agregator.WyczyscTabeleAgregacji();
            }
        }

        #endregion

        /// <summary>
        /// Sets to 0 every tagged cell whose column is marked unavailable. A read-only document is
        /// left as it is, and deleted rows are skipped.
        /// </summary>
        public void WyzerujNiedostepneKolumny()
        {
            if (DokumentReadOnly)
            {
                return;
            }

            for (int i = 0; i < DetailDataSourceList.Count; i++)
            {
                Hashtable listaKolumn = PodajListeKolumnZTagami(i);

                if (listaKolumn != null)
                {
                    foreach (DataRow dr in DetailDataSourceList[i].DetailDataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            foreach (DictionaryEntry de in listaKolumn)
                            {
                                string kolumna = de.Key.ToString();
                                long tagKolumny = Convert.ToInt64(de.Value);

                                long tagNiedostepnych;

                                // A row-level mask from the NiedostepneKomorki column is
                                // preferred. Tables without that column use a mask given for the
                                // whole table.
                                if (dr != null && dr.Table.Columns.Contains(NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki))
                                {
                                    tagNiedostepnych = Convert.ToInt64(dr[NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki]);
                                }
                                else
                                {
                                    tagNiedostepnych = PodajNiedostepneKolumnyJakoAtrybut(DetailDataSourceList[i].DetailDataTable.TableName);
                                }

                                // Example: a column tag of 4 with mask 6 gives 4 & 6 = 4, so the
                                // cell is cleared. A tag of 1 with mask 6 gives 0, so the cell is
                                // kept.
                                if ((tagKolumny & tagNiedostepnych) > 0)
                                {
                                    try
                                    {
                                        // Cells that are already zero are not written at all.
                                        if (Convert.ToDouble(dr[kolumna]) != 0)
                                        {
                                            dr[kolumna] = 0;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks this report against the template wzor table by table: row counts, then each
        /// template row found here by its logical key, then its aggregated values. autonaprawa is a
        /// ref: once the user agrees to a repair it becomes true, and later differences, including
        /// those in later calls, are repaired with no question.
        /// </summary>
        public virtual bool PorownajDaneSprawozdania(Sprawozdanie wzor, Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            if (logger != null) logger.LogEvent(LogEventType.info, "Liczba tabel do sprawdzenia: " + wzor.DetailDataSourceList.Count);

            // The loop runs over wzor's table count but also indexes this report's list, so this
            // report must have at least as many tables.
            for (int i = 0; i < wzor.DetailDataSourceList.Count; i++)
            {
                string tn = "'" + DetailDataSourceList[i].DetailDataTable.TableName + "'";

                int wierszeTabeliSkompletowanej = DetailDataSourceList[i].DetailDataTable.Rows.Count;
                int wierszeTabeliSpr = wzor.DetailDataSourceList[i].DetailDataTable.Rows.Count;

                if (wierszeTabeliSkompletowanej != wierszeTabeliSpr)
                {
                    if (logger != null) logger.LogEvent(LogEventType.error, "Liczba pozycji sprawozdania w tabeli :" + tn + " jest inna niż w sprawozdaniu wzorcowym.");
                    return false;
                }

                ArrayList lGrpCol = PodajListeKolumnKluczaLogicznego(i);
                ArrayList lAggCol = PodajListeKolumnAgregowanych(i);

                // A table with no logical key is only logged and skipped. It does not make the
                // result false.
                if (lGrpCol == null || lGrpCol.Count == 0)
                {
                    if (logger != null) logger.LogEvent(LogEventType.error, "Nie zdefiniowano klucza logicznego dla tabeli :" + tn);
                }
                else
                {
                    foreach (DataRow drSrpawozdaniaWzorcowego in wzor.DetailDataSourceList[i].DetailDataTable.Rows)
                    {
                        string filtrSkompletowanejTabeli = WyszukanieWierszaZbudujFiltr(drSrpawozdaniaWzorcowego, lGrpCol);
                        DataRow[] wierszeSkompletowanejTabeli = DetailDataSourceList[i].DetailDataTable.Select(filtrSkompletowanejTabeli);

                        if (wierszeSkompletowanejTabeli.Length == 0)
                        {
                            if (logger != null) logger.LogEvent(LogEventType.error, "Nie znaleziono w tabeli :" + tn + " wiersza : " + filtrSkompletowanejTabeli);
                            return false;
                        }

                        // Only the first matching row is compared. The length test is already
                        // guaranteed by the return above.
                        if (wierszeSkompletowanejTabeli.Length != 0 && !PorownajWiersz(wierszeSkompletowanejTabeli[0], drSrpawozdaniaWzorcowego, lAggCol))
                        {
                            string message = "Wykryto różnice w danych w tabeli :" + tn + " w wierszu : " + filtrSkompletowanejTabeli;
                            if (logger != null) logger.LogEvent(LogEventType.error, message);

                            // With naprawiaj false nothing is copied. The difference then ends the
                            // check only when autonaprawa came in false.
                            if (naprawiaj)
                            {
                                // Short-circuit: when autonaprawa is already true, no dialog is
                                // shown.
                                if (autonaprawa || onDomainDialog(message + Environment.NewLine + "Czy naprawić dane w tym sprawozdaniu ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                                {
                                    autonaprawa = true;

                                    PrzepiszWiersz(wierszeSkompletowanejTabeli[0], drSrpawozdaniaWzorcowego, lAggCol);
                                    if (logger != null) logger.LogEvent(LogEventType.info, "Poprawiono dane w tabeli" + tn + " w  wierszu : " + filtrSkompletowanejTabeli);
                                }
                            }

                            if (!autonaprawa) return false;

                        }
                    }

                    // This success entry is also logged for tables in which rows were repaired.
                    if (logger != null) logger.LogEvent(LogEventType.info, "Sprawdzenie tabeli :" + tn + " zakończone pozytywnie");
                }
            }

            return true;
        }

        /// <summary>
        /// Public wrappers that pass on the protected Agr column hooks.
        /// </summary>
        public virtual ArrayList PodajListeKolumnGrupowanych(int tableIndex)
        {
            return this.AgrPodajListeKolumnGrupowanych(tableIndex);
        }

        public virtual ArrayList PodajListeKolumnAgregowanych(int tableIndex)
        {
            return AgrPodajListeKolumnAgregowanych(tableIndex);
        }

        /// <summary>
        /// Base returns null, and PorownajDaneSprawozdania then only logs the table.
        /// </summary>
        protected virtual ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            return null;
        }

        #region Zdarzenia

        /// <summary>
        /// Zdarzenie informujace o zmianach w obiektach.
        /// </summary>
        public static event DomainObjectChangedEventHandler SprawozdanieChanged;

        #region deklaracje zmiennych zdarzeniowych.

        /// <summary>
        /// Zdarzenie informujace o utworzeniu informacji o wymaganiu zadaniem korekty.
        /// </summary>
        public event ZadanieKorektyGeneratedEventHandler ZadanieKorektyGenerated;

        /// <summary>
        /// Zdarzenie informujące o utworzeniu informacji o wymaganiu wygenerowaniu zadania korekty.
        /// </summary>
        public event WeryfikacjaZnacznikaGeneratedEventHandler WeryfikacjaZnacznikaGenerated;

        public event WyborAdresataGeneratedEventHandler WyborAdresataGenerated;

        /// <summary>
        /// Zdarzenie informujące okpiowaniu daty z forma na temat sprawozdania
        /// </summary>
        public event DataSprawozdaniaZFormGeneratedEventHandler DataSprawozdaniaZFormGenerated;

        /// <summary>
        /// Zdarzenie informujące o wybraniu roli oraz daty i godziny na raporcie podpisów (roczne).
        /// </summary>
        public event WyborRoliEventHandler WyborRoli;

        /// <summary>
        /// Zdarzenie informujące o wszystkich wybranych sprawozdań do podpisania
        /// </summary>
        public event SprawdzenieSprawozdanDoPodpisaniaEventHandler SprawdzenieSprawozdanDoPodpisania;

        #endregion

        #endregion

        #region ISkladnikPaczkiKom Members

        /// <summary>
        /// Handles a report taken from a package. A report with an unknown ID is stored only if a
        /// package exists for its period, type and recipient bits; the send date, confirmation and
        /// signature data are set and saved, and signatures, XML and, from 2014, Znacznik are
        /// written through a reloaded concrete instance. For an ID already stored, with a 2014+
        /// period and signatures, only the XML and signatures are refreshed. It always returns
        /// null.
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {
            try
            {
                if (!((DBSprawozdanie)this.dbWrapper).CzySprawozdanieIstniejeGuid(this.ID))
                {
                    if (!((DBSprawozdanie)this.dbWrapper).CzyIstniejePaczkaDlaTakiegoSprawozdania((Guid)this.OkresId, (Guid)this.TypSpr, Common.SubSystemFactory.Concrete.MakeSprawozdanieHelper(this).OdbiorcyWartoscBitowa)) return null;
                    // A JOP report with a SymbolJOPID under a JST licence is not stored. The
                    // method returns before any write.
                    if (this is SprawozdanieJOP && Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && ((SprawozdanieJOP)this).SymbolJOPID != DBNull.Value) return null;

                    Common.SubSystemFactory.Concrete.MakeSprawozdanieHelper(this).UstawDateWyslaniaJST(info.DataWyslania);
                    Common.SubSystemFactory.Concrete.MakeSprawozdanieHelper(this).UstawPotwierdzenie();
                    Common.SubSystemFactory.Concrete.MakeSprawozdanieHelper(this).UstawInformacjeOPodpisie(info.PodpisInfo, this.XmlHelper.PodpisyXAdES);
                    // WeakValidation is switched on around the saves and switched off again at the
                    // end of this branch.
                    this.WeakValidation = true;
                    this.ZapiszDane();

                    // The report is reloaded from the database by ID and resolved to its concrete
                    // subclass, using the stored dictionary date and type.
                    var spNowe = new Sprawozdanie(this.ID);
                    var spJednostkowe = Sprawozdanie.PodajKonkretneSprawozdanie(spNowe.StanSlownikaNaDzien, spNowe.ID, (Guid)spNowe.TypSpr);
                    spJednostkowe.WeakValidation = true;

                    // Signatures are saved only when some were received. XML is generated only
                    // when the stored report has none.
                    if (XmlHelper.PodpisyXAdES.Count > 0)
                    {
                        this.XmlHelper.ZapiszPodpisy(this._helper.PodpisyXAdES, Guid.Empty, this.ID);

                        if (spJednostkowe.WyeksportowanyXml == null) spJednostkowe.CreateAndSaveXmlContent(true);
                    }

                    if ((int)this.Okres.Rok >= 2014)
                    {
                        spJednostkowe.Znacznik = this.GenerujZnacznik();
                        spJednostkowe.ZapiszDane();
                    }

                    this.WeakValidation = false;
                }
                else
                {
                    if ((int)this.Okres.Rok >= 2014 && this.XmlHelper.PodpisyXAdES.Count > 0)
                    {
                        var spNowe = new Sprawozdanie(this.ID);
                        var spJednostkowe = Sprawozdanie.PodajKonkretneSprawozdanie(spNowe.StanSlownikaNaDzien, spNowe.ID, (Guid)spNowe.TypSpr);

                        spJednostkowe.WeakValidation = true;

                        if (this.WyeksportowanyXml == null)
                        {
                            spJednostkowe.CreateAndSaveXmlContent(true);
                        }
                        else
                        {
                            // An existing exported XML is copied to the reloaded instance instead
                            // of being generated again.
                            spJednostkowe.WyeksportowanyXml = this.WyeksportowanyXml;
                        }

                        spJednostkowe.ZapiszDane();
                        spJednostkowe.WeakValidation = false;

                        // Old signatures are removed before the current ones are saved, so the
                        // stored set matches the received one.
                        new DBSprawozdanie().UsunPodpisy(this.ID);

                        XmlHelper.ZapiszPodpisy(this._helper.PodpisyXAdES, Guid.Empty, this.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return null;
        }

        /// <summary>
        /// Always returns 0, whatever the report's own Wersja.
        /// </summary>
        public int PobierzWersje()
        {
            return 0;
        }

        public bool ZbudowanyZXmlWSkrzynce
        {
            get
            {
                return _zaladowanyZXml;
            }
            // Setting this property to either value also makes the document fully read-only.
            set
            {
                _zaladowanyZXml = value;
                _dokumentFullReadOnly = true;
            }
        }

        public bool DostepnyPodglad
        {
            get { return true; }
        }

        /// <summary>
        /// Serialization is delegated to SerializatorSprawozdanie, and exceptions are passed on to
        /// the caller.
        /// </summary>
        public virtual void PobierzXml(XmlWriter xml)
        {
            try
            {
                SerializatorSprawozdanie.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The signing variant, also delegated to SerializatorSprawozdanie.
        /// </summary>
        public virtual void PobierzXmlDoPodpisania(XmlWriter xml)
        {
            try
            {
                SerializatorSprawozdanie.ZapiszXmlZObiektuDoPodpisania(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Table event handlers are detached while the XML fills the tables and reattached after
        /// the status configuration is rebuilt, so loading does not trigger them.
        /// </summary>
        public virtual void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                UsunZdarzeniaTabel();

                SerializatorSprawozdanie.ZaladujObiektZXmla(this, xml);
                this.KonfiguracjaStatusow(new SprawozdanieParameters(false));

                PodepnijZdarzeniaTabel();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Joins KodGus, KodMSWiA when present, the unit name, the report type code, "W:" with the
        /// version, and package info. Example: a 60-character unit name becomes its first 50
        /// characters followed by "...".
        /// </summary>
        public string PobierzNazwe()
        {
            string nazwa = Jednostka.KodGus;

            if (Jednostka.KodMSWiA != null)
                nazwa += " " + Jednostka.KodMSWiA;

            if (Jednostka.Nazwa.Length > 50)
                nazwa += " " + Jednostka.Nazwa.Substring(0, 50) + "...";
            else
                nazwa += " " + Jednostka.Nazwa;

            nazwa += "   " + SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)TypSpr).Kod;
            nazwa += "   W:" + Wersja;

            nazwa += PodajInfoDoPaczki();
            return nazwa;
        }

        public string PobierzNazweKlasy()
        {
            return this.ToString();
        }

        /// <summary>
        /// Works on a fresh copy loaded by ID. The send date is saved first, then the status
        /// manager events are detached while the post-send status is set and copied to Status and
        /// StatusAtrybut. They are reattached before the final save, which runs under
        /// WeakValidation.
        /// </summary>
        public void WyslanoSkladnik(DateTime data, ArrayList odbiorcy, Type typ = null)
        {
            var spNowe = new Sprawozdanie(this.ID);

            spNowe.DataWyslaniaDoRIO = data;
            spNowe.ZapiszDane();

            // IgnoreRights is set before the helper and the status change that follow.
            spNowe.IgnoreRights = true;

            Common.SubSystemFactory.Concrete.MakeWysylkaHelper().UstawDateWyslaniaSprawozdania(spNowe, null);

            spNowe.usunZdarzeniaStatusManagera();
            spNowe.StatusManager.ZaznaczODanymAtrybucie("StatusUstwianyPoWysylce", data);
            spNowe.Status = spNowe.StatusManager.AktualnyCecha;
            spNowe.StatusAtrybut = spNowe.StatusManager.AtrybutAktualnejCechy;
            spNowe.podepnijZdarzeniaStatusManagera();

            spNowe.WeakValidation = true;
            spNowe.ZapiszDane();
            spNowe.WeakValidation = false;
        }

        /// <summary>
        /// Ustawia znacznik i stan po wybraniu z gui
        /// </summary>
        /// <param name="data"></param>
        /// <param name="odbiorcy"></param>
        public void OdzyskanoSkladnik(DateTime data, ArrayList odbiorcy)
        {
            try
            {

                foreach (DataRow dtRow in ((DBSprawozdanie)dbWrapper).PodajSprawozdaniaPoTypie(
                        (Guid)TypSpr,
                        false,
                        (Guid)OkresId,
                        (Guid)JstConstId,
                        Guid.Empty,
                        Guid.Empty,
                        Row[NameFactory.sb_Sprawozdanie.SymbolPozabud_slo_ID],
                        Row[NameFactory.sb_Sprawozdanie.dz_ID],
                        Row[NameFactory.sb_Sprawozdanie.roz_ID],
                        Row[NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID],
                        Row[NameFactory.sb_Sprawozdanie.DysponentDotacji_jst_ID],
                        Row[NameFactory.sb_Sprawozdanie.RodzajZadania_slo_ID],
                    //JOP
                        Row[NameFactory.sb_Sprawozdanie.SymbolJOP_slo_ID]).Rows)
                {
                    // Only reports whose status lacks the protecting attribute are deleted.
                    // Protected ones stay.
                    if (!SlownikHelper.GetInstance().SprawdzAtrybutPozycjiSlownika(new PozycjaSlownika((Guid)dtRow[NameFactory.sb_Sprawozdanie.Status_slo_ID]), "NieUsuwajPodczasOdzyskiwania"))
                    {
                        Usun(StanSlownikaNaDzien, (Guid)dtRow[NameFactory.sb_Sprawozdanie.ID], (Guid)TypSpr);
                    }
                }

                // The existence check runs after the deletions. If a stored report with this ID
                // was just removed, the received copy is saved in its place.
                if (!((DBSprawozdanie)dbWrapper).CzySprawozdanieIstniejeGuid(this.ID))
                {
                    if (this is SprawozdanieJOP && Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && ((SprawozdanieJOP)this).SymbolJOPID != DBNull.Value) return;

                    // The status manager events are detached while the post-send status and date
                    // are set, then reattached before Znacznik is generated and the report is
                    // saved.
                    this.usunZdarzeniaStatusManagera();
                    this.StatusManager.ZaznaczODanymAtrybucie("StatusUstwianyPoWysylce", data);
                    this.Status = this.StatusManager.AktualnyCecha;
                    this.StatusAtrybut = this.StatusManager.AtrybutAktualnejCechy;

                    Common.SubSystemFactory.Concrete.MakeWysylkaHelper().UstawDateWyslaniaSprawozdania(this, data);
                    this.podepnijZdarzeniaStatusManagera();

                    this.Znacznik = GenerujZnacznik(false);

                    this.WeakValidation = true;
                    this.ZapiszDane();
                    this.WeakValidation = false;

                    // Signatures are written only when present, and XML is generated for the
                    // reloaded concrete report only when it has none.
                    if (XmlHelper.PodpisyXAdES.Count > 0)
                    {
                        this.XmlHelper.ZapiszPodpisy(this._helper.PodpisyXAdES, Guid.Empty, this.ID);

                        var spNowe = new Sprawozdanie(this.ID);
                        var spJednostkowe = Sprawozdanie.PodajKonkretneSprawozdanie(spNowe.StanSlownikaNaDzien, spNowe.ID, (Guid)spNowe.TypSpr);
                        if (spJednostkowe.WyeksportowanyXml == null) spJednostkowe.CreateAndSaveXmlContent(true);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region IObiektWeryfikowalny Members

        /// <summary>
        /// The base returns Guid.Empty. Subclasses can return their own type.
        /// </summary>
        public virtual Guid TypObiektuDoWeryfikacjiID
        {
            get { return new Guid(); }
        }

        /// <summary>
        /// Created once, on first read. Every detail table present at that moment is registered
        /// under its TableName, then both handlers are attached and the table errors are set.
        /// Tables added to DetailDataSourceList later are not registered.
        /// </summary>
        public Weryfikator Weryfikator
        {
            get
            {
                if (_weryfikator == null)
                {
                    _weryfikator = new Weryfikator(this);

                    foreach (DetailDataSource detailDataSource in DetailDataSourceList)
                    {
                        _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName);
                    }

                    _weryfikator.Verifying += _weryfikator_Verifying;
                    _weryfikator.PrzedPierwszaWeryfikacja += Weryfikator_PrzedPierwszaWeryfikacja;
                    _weryfikator.UstawBledyWTabelach();
                }
                return _weryfikator;
            }
        }
        #endregion

        #region Agregator

        /// <summary>
        /// Created on first read with the ID at that moment. The instance is kept even if ID
        /// changes later.
        /// </summary>
        public Agregator Agregator
        {
            get
            {
                if (_agregator == null)
                {
                    _agregator = new Agregator(ID);
                }
                return _agregator;
            }
        }
        #endregion

        /// <summary>
        /// Loaded once, when JstId holds a Guid. Otherwise it stays null, and a later change of
        /// JstId does not reload it.
        /// </summary>
        public Administracja.Jednostka Jednostka
        {
            get
            {
                if (_jednostka == null && JstId != null & JstId != DBNull.Value & JstId is Guid)
                    _jednostka = new Administracja.Jednostka((Guid)JstId);

                return _jednostka;
            }
        }

        /// <summary>
        /// Czy akurat załadowano pełne szczegóły w bieżącym obiekcie.
        /// </summary>
        [Browsable(false)]
        public bool PelnaSzczegolowosc { get { return true; } }

        /// <summary>
        /// Zwraca identyfikator dla struktury XML
        /// </summary>
        [Browsable(false)]
        public string IDForXml
        {
            // If exported XML exists and its root element has attributes, the root's Id attribute
            // is returned. Otherwise the type code and ID are joined. Example: code ABC and ID
            // 0f8fad5b-d9cb-469f-a165-70867728950e give ABC_0f8fad5bd9cb469fa16570867728950e. A
            // null code leaves just an underscore and the ID.
            get
            {
                if (WyeksportowanyXml != null)
                {
                    MemoryStream tmpMs = new MemoryStream(WyeksportowanyXml, 0, WyeksportowanyXml.Length);
                    XmlDocument xmlDoc = new XmlDocument();
                    // With a null XmlResolver, Load does not fetch external DTDs or entities
                    // referenced by the stored XML.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(tmpMs);

                    if (xmlDoc.DocumentElement.Attributes.Count > 0)
                    {
                        return xmlDoc.DocumentElement.Attributes["Id"].Value.ToString();
                    }
                }

                return (SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)TypSpr).Kod?.ToString() + "_" + ID.ToString()).Replace("-", "");
            }
        }

        /// <summary>
        /// Nazwa dla uzytkownika z umieszczonym okresem
        /// </summary>
        [Browsable(false)]
        public string NazwaDlaUzytkownika
        {
            // Every semicolon is removed from the whole text, including the unit name and the
            // period name.
            get { return (SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)TypSpr).Kod.ToString() + ", Wersja: " + WersjaNazwa + ", Rok: " + Okres.Rok + ", " + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)Okres.OkresSpr).Nazwa + ", Jednostka: " + Jednostka.Nazwa).Replace(";", ""); }
        }

        /// <summary>
        /// Szczegolowa nazwa dla uzytkownika
        /// </summary>
        [Browsable(false)]
        public string NazwaSzczegolowa
        {
            // Adds the package info, the unit REGON with spaces removed and the status name to the
            // short form. Semicolons are stripped the same way.
            get { return (SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)TypSpr).Kod.ToString() + ", Wersja: " + WersjaNazwa + ", Rok: " + Okres.Rok + ", " + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)Okres.OkresSpr).Nazwa + "," + PodajInfoDoPaczki() + ", Jednostka: " + Jednostka.Nazwa + " (" + Jednostka.Regon.Replace(" ", "") + "), Status: " + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)Status).Nazwa).Replace(";", ""); }
        }

        /// <summary>
        /// Nazwa dla uzytkownika bez okresu
        /// </summary>
        [Browsable(false)]
        public string NazwaDlaUzytkownikaBezOkresu
        {
            // The same as NazwaDlaUzytkownika without the year and the period name.
            get { return (SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)TypSpr).Kod.ToString() + ", Wersja: " + WersjaNazwa + ", Jednostka: " + Jednostka.Nazwa).Replace(";", ""); }
        }

        /// <summary>
        /// Nazwa dla uzytkownika z umieszczonym okresem
        /// </summary>
        [Browsable(false)]
        public string NazwaDlaUzytkownikaTylkoOkres
        {
            // Only the year and the period name, with semicolons removed.
            get { return ("Rok: " + Okres.Rok + ", " + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)Okres.OkresSpr).Nazwa).Replace(";", ""); }
        }
    }
}
