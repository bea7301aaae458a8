/*
 * Reads uch_WPFZadanie rows for one wpp_ID and checks required columns, following the same pattern
 * as DBWPFPozycjaSymulacji. The constructor registers a keyed query that reaches tasks through
 * uch_WPFPrzedsiewzieciaPozycja and uch_WPFPrzedsiewziecieWPF. The reader binds wpp_ID, builds or
 * fills a table and makes every column writable. SprawdzKolumnyNotNull flags rows with empty
 * required columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    /// <summary>
    /// Summary description for DBWPFZadanie.
    /// </summary>
    public class DBWPFZadanie : AbstractMSSQLWrapper
    {
        private string PODAJ_POZYCJE_DLA_WPFPRZ = "PodajPozycjeDlaWPFPRZ";

        public DBWPFZadanie()
            : base()
        {
            // Commands are registered only when the inherited isInCache check returns false.
            if (!isInCache())
            {
                createCommands();
            }
        }

        /// <summary>
        /// Funkcja tworzy cache'my elementy
        /// </summary>
        private void createCommands()
        {
            selectCommand = createSelectCommand("uch_WPFZadanie");
            string selectString;

            // There is no extra join, so every task under the wpp_ID is returned. Tasks are
            // grouped by wppz_wpppw_ID and sorted within each group by wppz_Nazwa, then by
            // wppz_Rozdzial.
            selectString = @"SELECT * FROM uch_WPFZadanie
                Where wppz_wpppw_ID IN
                    (SELECT wpppw_ID FROM uch_WPFPrzedsiewziecieWPF
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)
                ORDER BY wppz_wpppw_ID, wppz_Nazwa, wppz_Rozdzial";

            setExtendedSelectCommand(PODAJ_POZYCJE_DLA_WPFPRZ, new SqlCommand(selectString), "wppz_ID");
            // The parameter is declared without a value; the reader binds the real wpp_ID on each
            // call.
            attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ, new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });
        }

        /// <summary>
        /// Funkcja zwraca tabele Pozycji WPfprzedsięwzięcia
        /// </summary>
        /// <param name="wppID">wpf przedsięwzięcia</param>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia(Guid wppID)
        {
            return PodajTabelePozycjiDlaWPFPrzedsiewziecia(wppID, null);
        }

        /// <summary>
        /// Funkcja zwraca tabele Pozycji WPfprzedsięwzięcia
        /// </summary>
        /// <param name="wppID">wpf przedsięwzięcia</param>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia(Guid wppID, DataTable table)
        {
            // Binds wppID before either branch reads the query.
            attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ, "@wpp_ID", wppID);

            // A null table yields a new one; otherwise the caller's table is filled from the same
            // query.
            if (table == null)
            {
                table = GetExtendedTable(PODAJ_POZYCJE_DLA_WPFPRZ);
            }
            else
            {
                FillExtendedTable(table, PODAJ_POZYCJE_DLA_WPFPRZ);
            }

            // ReadOnly is cleared on every column so callers can edit any returned cell.
            foreach (DataColumn dc in table.Columns)
            {
                dc.ReadOnly = false;
            }

            return table;
        }

        /// <summary>
        /// Funkcja sprawdzająca czy wszystkie kolumny z atrybutem NOT NULL są wypełnione
        /// </summary>
        /// <param name="tabela">teoretycznie tabela wprowadzanych wartości, a faktycznie wszystkie wartości</param>
        public void SprawdzKolumnyNotNull(DataTable tabela)
        {
            // The required columns come from the empty schema table of uch_WPFZadanie, not from
            // tabela.
            ArrayList notNullyCols = new ArrayList();
            foreach (DataColumn dc in GetEmptyTable().Columns)
            {
                if (!dc.AllowDBNull) notNullyCols.Add(dc.ColumnName);
            }

            foreach (DataRow dr in tabela.Rows)
            {
                // Old errors are cleared before the check, so only the current gaps stay marked.
                dr.ClearErrors();
                // Deleted rows are skipped because reading their current values would throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    foreach (string col in notNullyCols)
                    {
                        // For example, if wppz_Nazwa rejects DBNull and a row leaves it empty, the
                        // row gets the row-level message and wppz_Nazwa gets its own column error.
                        // Columns that tabela lacks are not checked.
                        if (tabela.Columns.Contains(col) && dr[col] == DBNull.Value)
                        {
                            dr.RowError = "Nie wszystkie kolumny są wypełnione";
                            dr.SetColumnError(col, "kolumna musi zostać wypełniona");
                        }
                    }
                }
            }
        }
    }
}
