using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera działy dla wyibranych jednostek organizacyjnych
    /// </summary>
    public class DBDzialTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DBDzialTransfer()
        {

            // Takes every section belonging to an ordinance with the given status. The unit
            // identifier is not used to filter rows.
            string sql = @"select * from ad_Dzial where dz_rozp_ID IN (SELECT rozp_ID
								FROM ad_Rozporzadzenie
								WHERE (rozp_Status_slo_ID = '{36862EF9-D34A-497C-AA3C-7B4C2C8A8738}'))";

            // There is no parameter, so the same rows are returned for every unit.
            this.selectCommand = new SqlCommand(sql);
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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane działy</param>
        /// <returns>Pass</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // Nothing is deleted beforehand, so this always reports success.
            return true;
        }
    }
}
