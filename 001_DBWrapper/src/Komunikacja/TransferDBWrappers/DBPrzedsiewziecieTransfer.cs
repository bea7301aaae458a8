using System;
using Velletec.Library.DbWrapper;
using System.Data;
using System.Data.SqlClient;
using DBWrapper.Common;
using DBWrapper.NameFactory;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera przedsiewziecia dla wybranych jednostek organizacyjnych
    /// </summary>
    public class DBPrzedsiewziecieTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// Konstruktor asekuracyjny
        /// </summary>
        private DBPrzedsiewziecieTransfer() { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="jstConstIDs">Lista idetyfikatorów jednostek dla których będą pobierane przedsiewziecia</param>
        public DBPrzedsiewziecieTransfer(Guid[] jstConstIDs)
        {
            // Builds the list ", 'g1' , 'g2' " and then removes the leading ", ".
            string sIDs = string.Empty;

            // The result depends on the units passed in, so it is not cached.
            this.useCache = false;

            foreach (Guid jst in jstConstIDs)
            {
                sIDs += ", '" + jst.ToString() + "' ";
            }

            // An empty jstConstIDs array gives IN (NULL), which matches no unit.
            sIDs = sIDs.Length > 0 ? sIDs.Substring(2) : "NULL";
            // For two units this gives "<column> IN ('g1' , 'g2' )". The column name comes from
            // uch_Przedsiewziecie.
            sIDs = uch_Przedsiewziecie.jst_ConstID + " IN (" + sIDs + ")";

            #region INICJACJA KOMUNIKACJI
            this.selectCommand = new SqlCommand(@"select [pds_ID],[pds_Nazwa],[pds_Kategoria_slo_ID]
								,[pds_Cel],[pds_Opis],[pds_jst_ID],[pds_jst_ConstID]
								,[pds_RokOd],[pds_RokDo]
								,[pds_Limit],[pds_JO_jst_ID],[pds_JO_jst_ConstID]
								,[pds_Symbol],[pds_DataUtworzenia],[pds_DataOstAktualizacji] from uch_Przedsiewziecie WHERE " + sIDs);
            #endregion
        }

        /// <summary>
        /// Funkja zwraca dane dostarczane przez provider
        /// </summary>
        /// <returns>Dane</returns>
        public DataTable PobierzDane()
        {
            return this.GetTable();
        }

        /// <summary>
        /// Metoda wykonywana przed transferem
        /// </summary>
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane przedsiewziecia</param>
        /// <returns>true jeżeli nie wystąpił problem</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // Nothing is cleared before the transfer, so this always reports success.
            return true;
        }
    }
}
