using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera rozdziały dla wyibranych jednostek organizacyjnych
    /// </summary>
    public class DBRozdzialTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DBRozdzialTransfer()
        {

            // Takes the chapters of ordinances with the given status, for all units.
            string sql = @"select * from ad_Rozdzial where roz_rozp_ID IN (SELECT rozp_ID
								FROM ad_Rozporzadzenie
								WHERE (rozp_Status_slo_ID = '{36862EF9-D34A-497C-AA3C-7B4C2C8A8738}'))";

            // The statement has no parameters, so the result is the same for every unit.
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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane rodziały</param>
        /// <returns>Pass</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // There is no preparation step, so this always returns true.
            return true;
        }
    }
}
