using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.NameFactory;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera powiazania z  wszystkimi  grupami systemowymi
    /// </summary>
    public class DBGrupaSystemowaPowiazaniaTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// This key connects the delete set up in the constructor to the call in
        /// WykonajPrzedPrzetworzeniem.
        /// </summary>
        private const string USUN_POZYCJE_ZWIAZANE = "UsunPozycjeZwiazane";

        /// <summary>
        /// konstruktor pobierający wszystkie zdefiniowane powiązania grup systemowych
        /// </summary>
        public DBGrupaSystemowaPowiazaniaTransfer()
        {

            // Takes the group-to-paragraph links of both system group kinds, but only for
            // ordinances with the given status.
            string sql = @"SELECT ad_GpPar.*
						FROM  ad_GpPar INNER JOIN
						ad_GrupaParagrafow ON ad_GpPar.gpp_gp_ID = ad_GrupaParagrafow.gp_ID INNER JOIN
						ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
						WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{ED114A04-92DF-4C6B-8DFD-5535097D5F8F}' OR ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{3D58F320-5B75-45F1-AF6D-C960A1B1A338}') AND 
						(ad_Rozporzadzenie.rozp_Status_slo_ID = '{36862EF9-D34A-497C-AA3C-7B4C2C8A8738}')";

            this.selectCommand = new SqlCommand(sql);

            // Like the select, this delete removes links of both group kinds only under
            // ordinances with the given status.
            sql = @"delete from ad_GpPar where  gpp_gp_ID IN (
								SELECT ad_GrupaParagrafow.gp_ID
								FROM  ad_GrupaParagrafow INNER JOIN
								ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
									WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{ED114A04-92DF-4C6B-8DFD-5535097D5F8F}' OR ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{3D58F320-5B75-45F1-AF6D-C960A1B1A338}') AND 
									(ad_Rozporzadzenie.rozp_Status_slo_ID = '{36862EF9-D34A-497C-AA3C-7B4C2C8A8738}'))";

            // The delete is registered without parameters, so it affects all units.
            this.setCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlCommand(sql));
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
            //usuniecie danych w instancji kuratora
            this.ExecuteNonQuery(USUN_POZYCJE_ZWIAZANE);

            // The delete runs before the import, so the incoming links replace the existing ones
            // instead of being added to them.
            return true;
        }
    }
}
