using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.NameFactory;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera wprowadzone grupy systemowe dla wyibranych jednostek organizacyjnych
    /// </summary>
    public class DBGrupaSystmowaTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DBGrupaSystmowaTransfer()
        {

            // Groups are ordered by kind, so all groups of one kind arrive together.
            string sql = @"select * from ad_GrupaParagrafow where gp_rozp_ID IN (SELECT rozp_ID
								FROM ad_Rozporzadzenie
								WHERE  rozp_Status_slo_ID = '{36862EF9-D34A-497C-AA3C-7B4C2C8A8738}'
								AND (gp_RodzajGrupy_slo_ID = '{ED114A04-92DF-4C6B-8DFD-5535097D5F8F}' OR  gp_RodzajGrupy_slo_ID ='{3D58F320-5B75-45F1-AF6D-C960A1B1A338}') )
                            order by gp_RodzajGrupy_slo_ID";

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
            // Existing groups are not removed first, so this always returns true.
            return true;
        }
    }
}
