/*
 * Reads, sums and deletes the yearly limit rows in uch_WPFPrzedsiewziecieWPFRok for one annex,
 * reached through the WPF link table and the position table. Commands are built only when the base
 * reports it is not in cache. Each method binds the annex id as @wpp_ID before running its
 * command. UsunCalyZalacznik uses the delete before its batch removes the links these rows hang
 * on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFPrzedsiewziecieWPFRok : AbstractMSSQLWrapper
    {
        private const string PODAJ_LATA_DLA_WPFPRZ = "PODAJ_LATA_DLA_WPFPRZ";
        private const string PODAJ_SUME_WARTOSCI_DLA_WPFPRZ = "PODAJ_SUME_WARTOSCI_DLA_WPFPRZ";
        private const string USUN_LATA_DLA_WPFPRZ = "USUN_LATA_DLA_WPFPRZ";

        public DBWPFPrzedsiewziecieWPFRok()
            : base()
        {
            if (!base.isInCache())
                createCommands();
        }

        private void createCommands()
        {
            // using base table name as the command name
            base.selectCommand = base.createSelectCommand("uch_WPFPrzedsiewziecieWPFRok");

            // Two joins walk from the limit row to its link through wpppr_wpppw_ID, then from the
            // link to its position, and the rows are filtered by the annex on wppp_wpp_ID.
            string sqlQuery = @"SELECT r.* FROM uch_WPFPrzedsiewziecieWPFRok r
                JOIN uch_WPFPrzedsiewziecieWPF ON wpppw_ID = wpppr_wpppw_ID
                JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                WHERE wppp_wpp_ID = @wpp_ID";
            base.setExtendedSelectCommand(PODAJ_LATA_DLA_WPFPRZ, new System.Data.SqlClient.SqlCommand(sqlQuery), "wpppr_ID");
            base.attachParametersToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ,
                new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });

            // SUM without GROUP BY always yields one row. When nothing matches, both sums are
            // NULL. For example, limits of 100 and 250 across the annex give wpppr_LimitWydatkow
            // 350.
            sqlQuery = @"select sum(wpppr_LimitWydatkow) as wpppr_LimitWydatkow, sum(wpppr_PoprzLimitWydatkow) as wpppr_PoprzLimitWydatkow FROM uch_WPFPrzedsiewziecieWPFRok
                WHERE wpppr_wpppw_ID IN
                    (SELECT wpppw_ID FROM uch_WPFPrzedsiewziecieWPF
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)";
            base.setExtendedSelectCommand(PODAJ_SUME_WARTOSCI_DLA_WPFPRZ, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParametersToExtendedCommand(PODAJ_SUME_WARTOSCI_DLA_WPFPRZ,
                new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });

            sqlQuery = @"DELETE FROM uch_WPFPrzedsiewziecieWPFRok
                WHERE wpppr_wpppw_ID IN
                    (SELECT wpppw_ID FROM uch_WPFPrzedsiewziecieWPF
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)";
            base.setCustomCommand(USUN_LATA_DLA_WPFPRZ, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(USUN_LATA_DLA_WPFPRZ, new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// Every column is made writable, so the caller can change limit values in place.
        /// </summary>
        public DataTable PodajTabeleLatDlaWPFPrzedsiewziecia(Guid wppID)
        {
            base.attachParameterToExtendedCommand(PODAJ_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            DataTable table = GetExtendedTable(PODAJ_LATA_DLA_WPFPRZ);

            foreach (DataColumn col in table.Columns)
                col.ReadOnly = false;

            return table;
        }

        public DataTable PodajSumeWartosci(Guid wppID)
        {
            base.attachParameterToExtendedCommand(PODAJ_SUME_WARTOSCI_DLA_WPFPRZ, "@wpp_ID", wppID);
            DataTable table = GetExtendedTable(PODAJ_SUME_WARTOSCI_DLA_WPFPRZ);
            table.TableName = PODAJ_SUME_WARTOSCI_DLA_WPFPRZ.ToString();
            return table;
        }

        /// <summary>
        /// Deletes the limit rows of every link under every position of the annex; rows of other
        /// annexes stay.
        /// </summary>
        public void UsunLataDlaWPF(Guid wppID)
        {
            base.attachParameterValueToCustomCommand(USUN_LATA_DLA_WPFPRZ, "@wpp_ID", wppID);
            base.executeNonQuery(USUN_LATA_DLA_WPFPRZ);
        }

        public void TestWydruku(object o, string p)
        {
            p = p;
        }
    }
}
