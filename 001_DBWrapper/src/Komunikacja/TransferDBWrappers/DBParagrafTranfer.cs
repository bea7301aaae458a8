using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera paragrafy dla wyibranych jednostek organizacyjnych
    /// </summary>
    public class DBParagrafTranfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DBParagrafTranfer()
        {

            // Takes the paragraphs of ordinances with the given status. The unit identifier plays
            // no part.
            string sql = @"select * from ad_Paragraf where par_rozp_ID IN (SELECT rozp_ID
								FROM ad_Rozporzadzenie
								WHERE (rozp_Status_slo_ID = '{36862EF9-D34A-497C-AA3C-7B4C2C8A8738}'))";

            // The statement has no parameters, so every instance returns the same set.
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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane paragrafy</param>
        /// <returns>Pass</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // There is nothing to clear before the transfer, so this always returns true.
            return true;
        }
    }
}
