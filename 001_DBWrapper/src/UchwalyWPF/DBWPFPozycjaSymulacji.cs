/*
 * Reads and deletes uch_WPFPozycjaSymulacji rows through SQL commands that the constructor
 * registers under string keys with the inherited wrapper. Each reader first binds its parameter
 * value to the registered command. It then either builds a new DataTable or fills one the caller
 * passes in. The two position readers also clear ReadOnly on every column so the rows can be
 * edited. The two position queries differ only in what they join for ordering: dictionary order
 * through ad_Slownik, or template order through uch_WPFPozycjaWzorca. SprawdzKolumnyNotNull marks
 * rows that leave a non-nullable column empty, and UsunDlaWPF deletes every position reachable
 * from one wpp_ID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    /// <summary>
    /// Summary description for DBWPFPozycjaSymulacji.
    /// </summary>
    public class DBWPFPozycjaSymulacji : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Key under which the dictionary-ordered position query is registered; the same string is
        /// used to bind its parameter and to run it.
        /// </summary>
        private string PODAJ_POZYCJE_DLA_WPFPRZ = "PodajPozycjeDlaWPFPRZ";

        /// <summary>
        /// Key for the variant that orders positions by template position instead of by dictionary
        /// entry.
        /// </summary>
        private string PODAJ_POZYCJE_DLA_WPFPRZ2 = "PodajPozycjeDlaWPFPRZ2";
        private string PODAJ_WSZYSTKIE_RODZAJE_POZYCJI_DLA_WZORCA = "PodajWszystkieRodzajePozycjiDlaWzorca";
        private string PODAJ_WSZYSTKIE_RODZAJE_POZYCJI2 = "PodajWszystkieRodzajePozycji2";

        /// <summary>
        /// Key of the custom delete command; custom commands are bound with
        /// attachParameterValueToCustomCommand, not with the extended-command binder.
        /// </summary>
        private string USUN_DLA_WPFPRZ = "USUN_DLA_WPFPRZ";

        public DBWPFPozycjaSymulacji()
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
            // Registers the default select command for the whole uch_WPFPozycjaSymulacji table
            // with the base wrapper.
            selectCommand = createSelectCommand("uch_WPFPozycjaSymulacji");
            string selectString;

            // Positions are reached through the chain wpp_ID to uch_WPFPrzedsiewzieciaPozycja to
            // uch_WPFPrzedsiewziecieWPF to wpps_wpppw_ID. The inner join to ad_Slownik drops any
            // position whose wpps_Rodzaj_slo_ID has no dictionary row. slo_Kolejnosc orders
            // positions inside each wpps_wpppw_ID group.
            selectString = @"SELECT poz.*, slo.slo_Kolejnosc FROM uch_WPFPozycjaSymulacji poz inner join ad_Slownik slo on wpps_Rodzaj_slo_ID=slo_ID
                Where wpps_wpppw_ID IN
                    (SELECT wpppw_ID FROM uch_WPFPrzedsiewziecieWPF
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)
                ORDER BY wpps_wpppw_ID,   slo.slo_Kolejnosc";

            setExtendedSelectCommand(PODAJ_POZYCJE_DLA_WPFPRZ, new SqlCommand(selectString), "wpps_ID");
            // The parameter is declared here without a value; each call binds the actual wpp_ID
            // before the query runs.
            attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ, new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });


            // Uses the same wpp_ID filter as the first query, but the inner join to
            // uch_WPFPozycjaWzorca drops positions without a template row. It adds wpfpw_Kolejnosc
            // and wpfpw_Symbol, and orders by template order within each wpps_wpppw_ID group.
            selectString = @"SELECT uch_WPFPozycjaSymulacji.*, wpfpw_Kolejnosc, wpfpw_Symbol FROM uch_WPFPozycjaSymulacji inner join uch_WPFPozycjaWzorca  on wpps_wpfpw_ID=wpfpw_ID
                Where wpps_wpppw_ID IN
                    (SELECT wpppw_ID FROM uch_WPFPrzedsiewziecieWPF
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)
                ORDER BY wpps_wpppw_ID,   wpfpw_Kolejnosc";

            setExtendedSelectCommand(PODAJ_POZYCJE_DLA_WPFPRZ2, new SqlCommand(selectString), "wpps_ID");
            attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ2, new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });


            // Lists the positions of one template, and only if that template's wpfw_DlaTabeli is
            // RodzajPozycjiSymulacjiPrzedsiewziecWPF; a wpfw_ID of another kind yields no rows.
            selectString = @"
                       select * from [uch_WPFPozycjaWzorca] inner join [uch_WPFWzorzec] on wpfw_ID=wpfpw_wpfw_ID
                      where [wpfw_DlaTabeli]='RodzajPozycjiSymulacjiPrzedsiewziecWPF' and wpfpw_wpfw_ID=@wpfw_ID
                      order by wpfpw_Kolejnosc
                      ";

            setExtendedSelectCommand(PODAJ_WSZYSTKIE_RODZAJE_POZYCJI_DLA_WZORCA, new SqlCommand(selectString), "wpfpw_ID");
            attachParametersToExtendedCommand(PODAJ_WSZYSTKIE_RODZAJE_POZYCJI_DLA_WZORCA, new SqlParameter[] { new SqlParameter("@wpfw_ID", SqlDbType.UniqueIdentifier) });


            // Takes no parameter and returns selected template columns for every template marked
            // RodzajPozycjiSymulacjiWPF, in wpfpw_Kolejnosc order.
            selectString = @"
                    select wpfpw_ID, wpfpw_Symbol, wpfpw_Lp, wpfpw_TylkoOdczyt ,wpfpw_Kolejnosc,wpfpw_Wyszczegolnienie,wpfpw_Opis,wpfpw_Niedostepny from [uch_WPFPozycjaWzorca] inner join [uch_WPFWzorzec] on wpfw_ID=wpfpw_wpfw_ID
                    where [wpfw_DlaTabeli]='RodzajPozycjiSymulacjiWPF'
	                order by wpfpw_Kolejnosc
                    ";

            // No parameter binding follows, so PodajWszystkieRodzajePozycji2 can run this query
            // directly.
            setExtendedSelectCommand(PODAJ_WSZYSTKIE_RODZAJE_POZYCJI2, new SqlCommand(selectString), "wpfpw_ID");


            // Deletes through the same wpp_ID chain the readers use, but touches only
            // uch_WPFPozycjaSymulacji. Year rows that point here through wppsr_wpps_ID can only be
            // found by DBWPFPozycjaSymulacjiRok while these positions exist, so remove them first.
            selectString = @"DELETE FROM uch_WPFPozycjaSymulacji where wpps_ID in (
                    select wpps_ID from uch_WPFPozycjaSymulacji
                    JOIN uch_WPFPrzedsiewziecieWPF ON wpppw_ID = wpps_wpppw_ID
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)";

            setCustomCommand(USUN_DLA_WPFPRZ, new SqlCommand(selectString));
            attachParameterToCustomCommand(USUN_DLA_WPFPRZ, new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier));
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
            // Binds wppID to the shared command before either branch below reads from it.
            attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ, "@wpp_ID", wppID);

            // With no table, a new one is built from the query; otherwise the caller's table is
            // filled from the same query.
            if (table == null)
            {
                table = GetExtendedTable(PODAJ_POZYCJE_DLA_WPFPRZ);
            }
            else
            {
                FillExtendedTable(table, PODAJ_POZYCJE_DLA_WPFPRZ);
            }

            // ReadOnly is cleared on every column, including the joined slo_Kolejnosc, so callers
            // can edit any cell of the returned rows.
            foreach (DataColumn dc in table.Columns)
            {
                dc.ReadOnly = false;
            }

            return table;
        }

        /// <summary>
        /// Funkcja zwraca tabele Pozycji WPfprzedsięwzięcia
        /// </summary>
        /// <param name="wppID">wpf przedsięwzięcia</param>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia2(Guid wppID)
        {
            return PodajTabelePozycjiDlaWPFPrzedsiewziecia2(wppID, null);
        }

        /// <summary>
        /// Funkcja zwraca tabele Pozycji WPfprzedsięwzięcia
        /// </summary>
        /// <param name="wppID">wpf przedsięwzięcia</param>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia2(Guid wppID, DataTable table)
        {
            // Same bind, build-or-fill and writable-columns flow as the first variant, run against
            // the template-ordered query.
            attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ2, "@wpp_ID", wppID);

            if (table == null)
            {
                table = GetExtendedTable(PODAJ_POZYCJE_DLA_WPFPRZ2);
            }
            else
            {
                FillExtendedTable(table, PODAJ_POZYCJE_DLA_WPFPRZ2);
            }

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
            // The required columns come from the empty schema table of this wrapper, not from the
            // columns of tabela.
            ArrayList notNullyCols = new ArrayList();
            foreach (DataColumn dc in GetEmptyTable().Columns)
            {
                if (!dc.AllowDBNull) notNullyCols.Add(dc.ColumnName);
            }

            // Each row's errors are cleared first, so a row fixed since the last check loses its
            // old markers.
            foreach (DataRow dr in tabela.Rows)
            {
                dr.ClearErrors();
                // Deleted rows are skipped because reading their current values would throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    foreach (string col in notNullyCols)
                    {
                        // Required columns absent from tabela are not checked. For example, if a
                        // required column X is missing from tabela, no row gets an error for X.
                        if (tabela.Columns.Contains(col) && dr[col] == DBNull.Value)
                        {
                            dr.RowError = "Nie wszystkie kolumny są wypełnione";
                            dr.SetColumnError(col, "kolumna musi zostać wypełniona");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same bind-then-build-or-fill flow as the position readers, but column ReadOnly flags are
        /// left as returned.
        /// </summary>
        public DataTable PodajWszystkieRodzajePozycjiDlaWzorca(Guid wpfw_ID, DataTable table)
        {
            attachParameterToExtendedCommand(PODAJ_WSZYSTKIE_RODZAJE_POZYCJI_DLA_WZORCA, "@wpfw_ID", wpfw_ID);

            if (table == null)
            {
                table = GetExtendedTable(PODAJ_WSZYSTKIE_RODZAJE_POZYCJI_DLA_WZORCA);
            }
            else
            {
                FillExtendedTable(table, PODAJ_WSZYSTKIE_RODZAJE_POZYCJI_DLA_WZORCA);
            }

            return table;
        }


        /// <summary>
        /// Always builds a new table; this reader has no overload that fills a caller's table.
        /// </summary>
        public DataTable PodajWszystkieRodzajePozycji2()
        {
            DataTable table = GetExtendedTable(PODAJ_WSZYSTKIE_RODZAJE_POZYCJI2);

            return table;
        }



        /// <summary>
        /// Funkcja usuwająca wszystkie Pozycje symulacji dla WPFu
        /// </summary>
        /// <param name="wppID">ID przedsięwzięcia</param>
        public void UsunDlaWPF(Guid wppID)
        {
            // Binds the value, runs the delete through executeNonQuery and discards the
            // affected-row count.
            attachParameterValueToCustomCommand(USUN_DLA_WPFPRZ, "@wpp_ID", wppID);
            executeNonQuery(USUN_DLA_WPFPRZ);
        }
    }
}
