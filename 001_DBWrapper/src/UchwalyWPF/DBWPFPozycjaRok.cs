/*
 * Gives access to the yearly value rows in uch_WPFPozycjaRok. The constructor registers named SQL
 * commands on the base wrapper, but only when the base reports it is not in cache. Each public
 * method then binds a GUID to one of those named commands and runs it. Reads and sums find year
 * rows through uch_WPFPozycja using the owning WPF id. Deletes remove the year rows either for one
 * WPF or for every WPF that belongs to a plan.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFPozycjaRok : AbstractMSSQLWrapper
    {
        /// <summary>
        /// These constants are keys into the base wrapper's command registry, so a public method
        /// must use the same constant that createCommands registered the command under.
        /// </summary>
        private const string PODAJ_LATA_DLA_WPF = "PODAJ_LATA_DLA_WPF";
        private const string PODAJ_SUME_WARTOSCI_DLA_WPF = "PODAJ_SUME_WARTOSCI_DLA_WPF";
        private const string USUN_LATA_DLA_WPF = "USUN_LATA_DLA_WPF";
        private const string USUN_LATA_DLA_WSZYSTKICH_WPF = "USUN_LATA_DLA_WSZYSTKICH_WPF";

        public DBWPFPozycjaRok()
            : base()
        {
            if (!base.isInCache())
                createCommands();

        }

        private void createCommands()
        {
            // using base table name as the command name
            base.selectCommand = base.createSelectCommand("uch_WPFPozycjaRok");

            // A year row belongs to the WPF when its wpfr_wpfp_ID points at a uch_WPFPozycja row
            // whose wpfp_wpf_ID equals @wpf_ID.
            string sqlQuery = @"SELECT r.*
                FROM uch_WPFPozycja p, uch_WPFPozycjaRok r
                WHERE wpfp_wpf_ID = @wpf_ID and wpfp_ID = wpfr_wpfp_ID";
            base.setExtendedSelectCommand(PODAJ_LATA_DLA_WPF, new System.Data.SqlClient.SqlCommand(sqlQuery), "wpfr_ID");
            base.attachParametersToExtendedCommand(PODAJ_LATA_DLA_WPF,
                new SqlParameter[] { new SqlParameter("@wpf_ID", SqlDbType.UniqueIdentifier) });

            // Two nested subqueries walk from plan to WPF to position. One statement therefore
            // clears the year rows of every WPF whose wpf_plan_ID is @pl_ID.
            sqlQuery = @"DELETE FROM uch_WPFPozycjaRok
                WHERE wpfr_wpfp_ID IN
                    (SELECT wpfp_ID FROM uch_WPFPozycja WHERE wpfp_wpf_ID in 
						(select wpf_ID from uch_WPF where wpf_plan_ID= @pl_ID))";
            base.setCustomCommand(USUN_LATA_DLA_WSZYSTKICH_WPF, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(USUN_LATA_DLA_WSZYSTKICH_WPF, new SqlParameter("@pl_ID", SqlDbType.UniqueIdentifier));

            sqlQuery = @"DELETE FROM uch_WPFPozycjaRok
                WHERE wpfr_wpfp_ID IN
                    (SELECT wpfp_ID FROM uch_WPFPozycja WHERE wpfp_wpf_ID = @wpf_ID)";
            base.setCustomCommand(USUN_LATA_DLA_WPF, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(USUN_LATA_DLA_WPF, new SqlParameter("@wpf_ID", SqlDbType.UniqueIdentifier));


            // SUM without GROUP BY still returns exactly one row, even when no year row matches;
            // both columns are then NULL. For example, forecasts of 100 and 250 give a single row
            // with wpfr_Prognoza 350.
            sqlQuery = @"select sum(wpfr_Prognoza) as wpfr_Prognoza, sum(wpfr_PoprzPrognoza) as wpfr_PoprzPrognoza FROM uch_WPFPozycjaRok
                WHERE wpfr_wpfp_ID IN
                    (SELECT wpfp_ID FROM uch_WPFPozycja WHERE wpfp_wpf_ID = @wpf_ID)";
            base.setExtendedSelectCommand(PODAJ_SUME_WARTOSCI_DLA_WPF, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParametersToExtendedCommand(PODAJ_SUME_WARTOSCI_DLA_WPF,
                new SqlParameter[] { new SqlParameter("@wpf_ID", SqlDbType.UniqueIdentifier) });

        }

        /// <summary>
        /// Every column has ReadOnly cleared, so callers can edit the returned rows whatever flags
        /// the fill left on them.
        /// </summary>
        public DataTable PodajTabeleLatDlaWPF(Guid wpfID)
        {
            base.attachParameterToExtendedCommand(PODAJ_LATA_DLA_WPF, "@wpf_ID", wpfID);
            DataTable table = GetExtendedTable(PODAJ_LATA_DLA_WPF);

            foreach (DataColumn col in table.Columns)
                col.ReadOnly = false;

            return table;
        }

        public DataTable PodajSumeWartosci(Guid wpfID)
        {
            base.attachParameterToExtendedCommand(PODAJ_SUME_WARTOSCI_DLA_WPF, "@wpf_ID", wpfID);
            DataTable table = GetExtendedTable(PODAJ_SUME_WARTOSCI_DLA_WPF);
            table.TableName = PODAJ_SUME_WARTOSCI_DLA_WPF.ToString();
            return table;
        }

        /// <summary>
        /// Binds the WPF id to the parameter attached in createCommands, then runs the delete; year
        /// rows of other WPFs are left untouched.
        /// </summary>
        public void UsunLataDlaWPF(Guid wpfID)
        {
            base.attachParameterValueToCustomCommand(USUN_LATA_DLA_WPF, "@wpf_ID", wpfID);
            base.executeNonQuery(USUN_LATA_DLA_WPF);
        }

        /// <summary>
        /// Covers a whole plan at once, so one call removes year rows for all of that plan's WPFs.
        /// </summary>
        public void UsunLataDlaWszystkichWPF(Guid pl_ID)
        {
            base.attachParameterValueToCustomCommand(USUN_LATA_DLA_WSZYSTKICH_WPF, "@pl_ID", pl_ID);
            base.executeNonQuery(USUN_LATA_DLA_WSZYSTKICH_WPF);
        }
    }
}
