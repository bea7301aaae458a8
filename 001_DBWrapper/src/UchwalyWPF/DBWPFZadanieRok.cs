/*
 * Reads and deletes uch_WPFZadanieRok year rows for one wpp_ID, reaching them via wppzr_wppz_ID
 * through uch_WPFZadanie and the wpp_ID chain. The constructor registers a keyed select and a
 * custom delete, each declared with an unvalued @wpp_ID that the public methods bind before
 * running.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    /// <summary>
    /// Summary description for DBWPFZadanieRok.
    /// </summary>
    public class DBWPFZadanieRok : AbstractMSSQLWrapper
    {
        private string PODAJ_LATA_DLA_WPFPRZ = "PODAJ_LATA_DLA_WPFPRZ";
        private string USUN_LATA_DLA_WPFPRZ = "USUN_LATA_DLA_WPFPRZ";

        public DBWPFZadanieRok()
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
            selectCommand = createSelectCommand("uch_WPFZadanieRok");
            string selectString;

            // Year rows match only through their parent task, so they can be read or deleted here
            // only while the uch_WPFZadanie rows still exist.
            selectString = @"SELECT * FROM uch_WPFZadanieRok
                WHERE wppzr_wppz_ID IN
                    (SELECT wppz_ID FROM uch_WPFZadanie
                    JOIN uch_WPFPrzedsiewziecieWPF ON wpppw_ID = wppz_wpppw_ID
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)";

            setExtendedSelectCommand(PODAJ_LATA_DLA_WPFPRZ, new SqlCommand(selectString), "wppzr_ID");
            attachParametersToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ, new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });

            // Uses the same subquery as the select, so it deletes exactly the rows the select
            // returns.
            selectString = @"DELETE FROM uch_WPFZadanieRok
                WHERE wppzr_wppz_ID IN
                    (SELECT wppz_ID FROM uch_WPFZadanie
                    JOIN uch_WPFPrzedsiewziecieWPF ON wpppw_ID = wppz_wpppw_ID
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)";

            setCustomCommand(USUN_LATA_DLA_WPFPRZ, new SqlCommand(selectString));
            attachParameterToCustomCommand(USUN_LATA_DLA_WPFPRZ, new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// Funkcja zwraca tabele lat Zadań WPfprzedsięwzięcia
        /// </summary>
        /// <param name="wppID">wpf przedsięwzięcia</param>
        public DataTable PodajTabeleLatDlaWPFPrzedsiewziecia(Guid wppID)
        {
            attachParameterToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            // Always builds a new table; column ReadOnly flags are left as returned.
            return GetExtendedTable(PODAJ_LATA_DLA_WPFPRZ);
        }

        /// <summary>
        /// Funkcja usuwająca wszystkie lata Zadań dla WPFu
        /// </summary>
        /// <param name="wppID">ID przedsięwzięcia</param>
        public void UsunLataDlaWPF(Guid wppID)
        {
            attachParameterValueToCustomCommand(USUN_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            // The affected-row count is discarded, so a call that deletes nothing is not reported.
            executeNonQuery(USUN_LATA_DLA_WPFPRZ);
        }
    }
}
