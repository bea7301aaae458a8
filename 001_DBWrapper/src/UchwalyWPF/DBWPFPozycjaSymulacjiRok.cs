/*
 * Reads and deletes the year rows of uch_WPFPozycjaSymulacjiRok for one wpp_ID. They are reached
 * through the chain uch_WPFPrzedsiewzieciaPozycja, uch_WPFPrzedsiewziecieWPF,
 * uch_WPFPozycjaSymulacji. The constructor registers a keyed select and a custom delete, and each
 * public method binds wpp_ID to its command before running it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    /// <summary>
    /// Summary description for DBWPFPozycjaSymulacjiRok.
    /// </summary>
    public class DBWPFPozycjaSymulacjiRok : AbstractMSSQLWrapper
    {
        private string PODAJ_LATA_DLA_WPFPRZ = "PODAJ_LATA_DLA_WPFPRZ";
        private string USUN_LATA_DLA_WPFPRZ = "USUN_LATA_DLA_WPFPRZ";

        public DBWPFPozycjaSymulacjiRok()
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
            selectCommand = createSelectCommand("uch_WPFPozycjaSymulacjiRok");
            string selectString;

            // Year rows are matched via wppsr_wpps_ID, so this query finds them only while their
            // parent positions still exist in uch_WPFPozycjaSymulacji.
            selectString = @"SELECT * FROM uch_WPFPozycjaSymulacjiRok
                WHERE wppsr_wpps_ID IN
                    (SELECT wpps_ID FROM uch_WPFPozycjaSymulacji
                    JOIN uch_WPFPrzedsiewziecieWPF ON wpppw_ID = wpps_wpppw_ID
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)";

            setExtendedSelectCommand(PODAJ_LATA_DLA_WPFPRZ, new SqlCommand(selectString), "wppsr_ID");
            attachParametersToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ, new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });

            // Uses the same subquery as the select, so it deletes exactly the rows the select
            // returns. It must run before the parent positions for the same wpp_ID are deleted.
            selectString = @"DELETE FROM uch_WPFPozycjaSymulacjiRok
                WHERE wppsr_wpps_ID IN
                    (SELECT wpps_ID FROM uch_WPFPozycjaSymulacji
                    JOIN uch_WPFPrzedsiewziecieWPF ON wpppw_ID = wpps_wpppw_ID
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)";

            setCustomCommand(USUN_LATA_DLA_WPFPRZ, new SqlCommand(selectString));
            attachParameterToCustomCommand(USUN_LATA_DLA_WPFPRZ, new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// Funkcja zwraca tabele Pozycji Roku WPfprzedsięwzięcia
        /// </summary>
        /// <param name="wppID">wpf przedsięwzięcia</param>
        public DataTable PodajTabeleLatDlaWPFPrzedsiewziecia(Guid wppID)
        {
            // Unlike the position reader, this always builds a new table and leaves column
            // ReadOnly flags unchanged.
            attachParameterToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            return GetExtendedTable(PODAJ_LATA_DLA_WPFPRZ);
        }

        /// <summary>
        /// Funkcja usuwająca wszystkie lata Pozycji symulacji dla WPFu
        /// </summary>
        /// <param name="wppID">ID przedsięwzięcia</param>
        public void UsunLataDlaWPF(Guid wppID)
        {
            // The affected-row count from executeNonQuery is discarded, so deleting nothing is not
            // reported to the caller.
            attachParameterValueToCustomCommand(USUN_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            executeNonQuery(USUN_LATA_DLA_WPFPRZ);
        }
    }
}
