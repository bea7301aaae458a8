/*
 * Reads and deletes the year rows belonging to an annex's positions in
 * uch_WPFPrzedsiewzieciaPozycjaRok. The commands are built only when the base reports it is not in
 * cache. Both public methods bind the annex id as @wpp_ID and run their named command.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFPrzedsiewzieciaPozycjaRok : AbstractMSSQLWrapper
    {
        private const string PODAJ_LATA_DLA_WPFPRZ = "PODAJ_LATA_DLA_WPFPRZ";
        private const string USUN_LATA_DLA_WPFPRZ = "USUN_LATA_DLA_WPFPRZ";

        public DBWPFPrzedsiewzieciaPozycjaRok() : base()
        {
            if (!base.isInCache())
                createCommands();
        }

        private void createCommands()
        {
            // using base table name as the command name
            base.selectCommand = base.createSelectCommand("uch_WPFPrzedsiewzieciaPozycjaRok");

            // A year row reaches its annex through its position: wppr_wppp_ID points at wppp_ID,
            // and the rows are filtered by wppp_wpp_ID.
            string sqlQuery = @"SELECT r.* FROM uch_WPFPrzedsiewzieciaPozycjaRok r
                INNER JOIN uch_WPFPrzedsiewzieciaPozycja p ON wppp_ID = wppr_wppp_ID
                WHERE wppp_wpp_ID = @wpp_ID";
            base.setExtendedSelectCommand(PODAJ_LATA_DLA_WPFPRZ, new System.Data.SqlClient.SqlCommand(sqlQuery), "wppr_ID");
            base.attachParametersToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ,
                new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });

            sqlQuery = @"DELETE FROM uch_WPFPrzedsiewzieciaPozycjaRok
                WHERE wppr_wppp_ID IN
                    (SELECT wppp_ID FROM uch_WPFPrzedsiewzieciaPozycja WHERE wppp_wpp_ID = @wpp_ID)";
            base.setCustomCommand(USUN_LATA_DLA_WPFPRZ, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(USUN_LATA_DLA_WPFPRZ, new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// Clears ReadOnly on all columns, so the caller can edit the year values in the returned
        /// table.
        /// </summary>
        public DataTable PodajTabeleLatDlaWPFPrzedsiewziecia(Guid wppID)
        {
            base.attachParameterToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            DataTable table = GetExtendedTable(PODAJ_LATA_DLA_WPFPRZ);

            foreach (DataColumn col in table.Columns)
                col.ReadOnly = false;

            return table;
        }

        /// <summary>
        /// UsunCalyZalacznik calls this before the USUN batch deletes the annex positions that
        /// these rows point at through wppr_wppp_ID.
        /// </summary>
        public void UsunLataDlaWPF(Guid wppID)
        {
            base.attachParameterValueToCustomCommand(USUN_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            base.executeNonQuery(USUN_LATA_DLA_WPFPRZ);
        }
    }
}
