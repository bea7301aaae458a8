using System;
using Velletec.Library.DbWrapper;
using System.Data;
using System.Data.SqlClient;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera finansowanie paragrafu dla wybranych jednostek organizacyjnych
    /// </summary>
    public class DBFinansowanieParagrafuTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DBFinansowanieParagrafuTransfer()
        {           
            // Takes the paragraph funding rows of every ordinance with the given status, the same
            // filter used for sections and paragraphs.
            string sql = @"select * from ad_FinansowanieParagrafu where fp_rozp_ID IN (SELECT rozp_ID
								FROM ad_Rozporzadzenie
								WHERE (rozp_Status_slo_ID = '{36862EF9-D34A-497C-AA3C-7B4C2C8A8738}'))";

            // The statement has no parameters, so every instance reads the same rows.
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
            // There is no preparation step, so this always returns true.
            return true;
        }
    }
}
