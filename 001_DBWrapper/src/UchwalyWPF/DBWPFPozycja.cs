/*
 * Reads the uch_WPFPozycja rows of one uch_WPF laid over the uch_WPFPozycjaWzorca rows of its
 * wzorzec, for editing in a DataTable. The constructor builds the single keyed query only when
 * isInCache() is false. PodajTabelePozycjiDlaWPF binds both IDs to the query, fills a new table or
 * the caller's table, and makes every column writable.
 */
using System;
using Velletec.Library.DbWrapper;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFPozycja : AbstractMSSQLWrapper
    {
        private const string PODAJ_POZYCJE_DLA_WPF = "PodajPozycjeDlaWPF";

        public DBWPFPozycja()
        {
            if (!isInCache())
            {
                createCommands();
            }

        }

        private void createCommands()
        {
            selectCommand = createSelectCommand("uch_WPFPozycja");

            // The wpfp_wpf_ID test sits in the ON clause rather than in WHERE, so every wzorzec
            // position is kept. Where this uch_WPF has no matching uch_WPFPozycja row, the d
            // columns come back null; the rows follow wpfpw_Kolejnosc.
            String commandText =
                @"SELECT * 
                FROM uch_WPFPozycjaWzorca w 
                LEFT OUTER JOIN uch_WPFPozycja d
	                ON w.wpfpw_ID=d.wpfp_wpfpw_ID and wpfp_wpf_ID=@wpf_ID
                WHERE wpfpw_wpfw_ID=@wpfw_ID 
                ORDER BY w.wpfpw_Kolejnosc";

            setExtendedSelectCommand(PODAJ_POZYCJE_DLA_WPF, new SqlCommand(commandText), "wpfpw_ID");
            attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPF,
                new SqlParameter[] { new SqlParameter("@wpf_ID", SqlDbType.UniqueIdentifier) });
            attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPF,
                new SqlParameter[] { new SqlParameter("@wpfw_ID", SqlDbType.UniqueIdentifier) });

        }

        public DataTable PodajTabelePozycjiDlaWPF(Guid wpfID, Guid wzorzecID)
        {
            // Passes a null table, so the overload below creates a fresh one.
            return PodajTabelePozycjiDlaWPF(wpfID, wzorzecID, null);
        }

        /// <summary>
        /// A null table is replaced by a new extended table; a table that is given is filled by
        /// FillExtendedTable with the rows of this query.
        /// </summary>
        public DataTable PodajTabelePozycjiDlaWPF(Guid naglowekID, Guid wzorzecID, DataTable table)
        {
            attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPF, "@wpf_ID", naglowekID);
            attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPF, "@wpfw_ID", wzorzecID);
            
            if (table == null)
                table = GetExtendedTable(PODAJ_POZYCJE_DLA_WPF);
            else
                FillExtendedTable(table, PODAJ_POZYCJE_DLA_WPF);

            // The loop also runs on a caller-supplied table, so columns that were read-only before
            // become writable as well.
            foreach (DataColumn item in table.Columns)
            {
                item.ReadOnly = false;
            }

            return table;
        }

    }
}
