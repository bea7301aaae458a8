using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.Common;
using DBWrapper.NameFactory;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera Program dla wybranych jednostek organizacyjnych
    /// </summary>
    public class DBProgramDataTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// Konstruktor asekuracyjny
        /// </summary>
        public DBProgramDataTransfer() { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="jstConstIDs">Lista idetyfikatorów jednostek dla których będą pobierane programy</param>
        public DBProgramDataTransfer(Guid[] jstConstIDs)
        {
            // Builds "'g1' , 'g2' " from the units passed in.
            string sIDs = string.Empty;
            // The result depends on the units passed in, so it is not cached.
            this.useCache = false;

            foreach (Guid jst in jstConstIDs)
            {
                sIDs += ", '" + jst.ToString() + "' ";
            }

            // Removes the leading ", "; an empty array gives IN (NULL), which matches no unit.
            sIDs = sIDs.Length > 0 ? sIDs.Substring(2) : "NULL";
            // The column name comes from uch_Program. The table name below is written in lower
            // case.
            sIDs = uch_Program.jst_ConstID + " IN (" + sIDs + ")";

            #region INICJACJA KOMUNIKACJI
            this.selectCommand = new SqlCommand(@"select * from uch_program WHERE " + sIDs);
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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane programy</param>
        /// <returns>true jeżeli nie wystąpił problem</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // Programmes are not cleared first, so this always reports success.
            return true;
        }
    }
}
