/*
 * Reads the positions of a template for an annex by joining uch_WPFPozycjaWzorca with
 * uch_WPFPrzedsiewzieciaPozycja. The query is registered only when the base reports it is not in
 * cache. Both overloads bind the annex id and the template id, then fill either a new table or one
 * the caller passes in, and make every column writable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFPrzedsiewzieciaPozycja : AbstractMSSQLWrapper
    {
        private const string PODAJ_POZYCJE_DLA_WPFPRZ = "PodajPozycjeDlaWPFPRZ";

        public DBWPFPrzedsiewzieciaPozycja()
            : base()
        {
            if (!base.isInCache())
                createCommands();
        }

        private void createCommands()
        {
            // using base table name as the command name
            base.selectCommand = base.createSelectCommand("uch_WPFPrzedsiewzieciaPozycja");

            // The annex filter sits in the LEFT JOIN's ON clause rather than in WHERE. Every
            // position of template @wpfw_ID is therefore returned in wpfpw_Kolejnosc order, with
            // NULL annex columns where the annex has no matching position yet.
            string sqlQuery = @"SELECT *
                FROM uch_WPFPozycjaWzorca w 
                LEFT OUTER JOIN uch_WPFPrzedsiewzieciaPozycja p
	                ON w.wpfpw_ID=p.wppp_wpfpw_ID and wppp_wpp_ID=@wpp_ID
                Where wpfpw_wpfw_ID=@wpfw_ID
                ORDER BY w.wpfpw_Kolejnosc";
            base.setExtendedSelectCommand(PODAJ_POZYCJE_DLA_WPFPRZ, new System.Data.SqlClient.SqlCommand(sqlQuery), "wpfpw_ID");
            base.attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ,
                new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ,
                new SqlParameter[] { new SqlParameter("@wpfw_ID", SqlDbType.UniqueIdentifier) });
        }

        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia(Guid wppID, Guid wzorzecID)
        {
            // Passes null so the three-argument overload creates the table itself.
            return PodajTabelePozycjiDlaWPFPrzedsiewziecia(wppID, wzorzecID, null);
        }

        /// <summary>
        /// A non-null table is filled through FillExtendedTable instead of being replaced. In
        /// either case every column is then made writable, so callers can enter values into
        /// template rows that had no position.
        /// </summary>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia(Guid naglowekID, Guid wzorzecID, DataTable table)
        {
            base.attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ, "@wpp_ID", naglowekID);
            base.attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ, "@wpfw_ID", wzorzecID);

            if (table == null)
                table = GetExtendedTable(PODAJ_POZYCJE_DLA_WPFPRZ);
            else
                FillExtendedTable(table, PODAJ_POZYCJE_DLA_WPFPRZ);

            foreach (DataColumn col in table.Columns)
                col.ReadOnly = false;

            return table;
        }
    }
}
