/*
 * Reads the ad_GpPar links of paragraph groups of one fixed group kind, either for all units, for
 * one unit or for a list of units, and can delete a unit's existing links before new ones are
 * brought in. Each constructor turns caching off, sets the select query and registers the same
 * parameterized delete under USUN_POZYCJE_ZWIAZANE. PobierzDane runs the select through GetTable,
 * while WykonajPrzedPrzetworzeniem runs the delete for the unit ID it is given.
 */
using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.NameFactory;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera powiazania z grupami uzytkownika dla wyibranych jednostek organizacyjnych
    /// </summary>
    public class DBGrupaUzytkownikaPowiazaniaTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// Key of the delete command; every constructor registers it and WykonajPrzedPrzetworzeniem
        /// executes it, so the names must match.
        /// </summary>
        private const string USUN_POZYCJE_ZWIAZANE = "UsunPozycjeZwiazane";

        /// <summary>
        /// konstruktor pobierający wszystkie grupy
        /// </summary>
        public DBGrupaUzytkownikaPowiazaniaTransfer()
        {
            this.useCache = false;

            string sql = @"SELECT ad_GpPar.*
						FROM  ad_GpPar INNER JOIN
						ad_GrupaParagrafow ON ad_GpPar.gpp_gp_ID = ad_GrupaParagrafow.gp_ID INNER JOIN
						ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
						WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{487BF729-174D-4CB8-B031-2F46857D309F}'
						)";

            this.selectCommand = new SqlCommand(sql);

            // The delete is limited to the group kind and the one unit in @jstConstID, while this
            // constructor's select has no unit filter.
            sql = @"delete from ad_GpPar where  gpp_gp_ID IN (
								SELECT ad_GrupaParagrafow.gp_ID
								FROM  ad_GrupaParagrafow INNER JOIN
								ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
									WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{487BF729-174D-4CB8-B031-2F46857D309F}'
											AND gp_jst_ConstID = @jstConstID))";
            this.setCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlCommand(sql));
            // The parameter gets its value only later, from WykonajPrzedPrzetworzeniem.
            this.attachParameterToCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// konstruktor pobierający grupy dla jednostki
        /// </summary>
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane grupy</param>
        public DBGrupaUzytkownikaPowiazaniaTransfer(Guid jstConstID)
        {
            this.useCache = false;

            // The unit ID is written into the text through Guid.ToString, so this select needs no
            // parameter; only the delete is parameterized.
            string sql = @"SELECT ad_GpPar.*
						FROM  ad_GpPar INNER JOIN
						ad_GrupaParagrafow ON ad_GpPar.gpp_gp_ID = ad_GrupaParagrafow.gp_ID INNER JOIN
						ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
						WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{487BF729-174D-4CB8-B031-2F46857D309F}'
						AND gp_jst_ConstID = '" + jstConstID.ToString() + "')";

            this.selectCommand = new SqlCommand(sql);

            sql = @"delete from ad_GpPar where  gpp_gp_ID IN (
								SELECT ad_GrupaParagrafow.gp_ID
								FROM  ad_GrupaParagrafow INNER JOIN
								ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
									WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{487BF729-174D-4CB8-B031-2F46857D309F}'
											AND gp_jst_ConstID = @jstConstID))";
            this.setCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlCommand(sql));
            this.attachParameterToCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// Konstruktor pobierający grupy dla wszystkich przesłanych jednostek
        /// </summary>
        /// <param name="jstConstIDs">Indetyfikatory jednostek dla których będą pobierane grupy</param>
        public DBGrupaUzytkownikaPowiazaniaTransfer(Guid[] jstConstIDs)
		{
            this.useCache = false;

			string sIDs=string.Empty;
			// Each ID adds its own OR term, so the condition grows with the array length.
			foreach(Guid jst in jstConstIDs)
			{
				// For IDs a and b this builds "OR gp_jst_ConstID = 'a' OR gp_jst_ConstID = 'b' ";
				// Substring(3) below drops the first "OR ".
				sIDs+="OR gp_jst_ConstID = '"+jst.ToString()+"' ";
			}
			// An empty array gives a condition that matches no unit.
			sIDs=sIDs.Length>0 ? sIDs.Substring(3) : "1 = 0";
			// The query text wraps this again in parentheses, so the OR chain stays grouped under
			// the AND with the group kind.
			sIDs="("+sIDs+")";

            string sql = @"SELECT ad_GpPar.*
						FROM  ad_GpPar INNER JOIN
						ad_GrupaParagrafow ON ad_GpPar.gpp_gp_ID = ad_GrupaParagrafow.gp_ID INNER JOIN
						ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
						WHERE ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{487BF729-174D-4CB8-B031-2F46857D309F}'
						AND (" + sIDs + ")";

            this.selectCommand = new SqlCommand(sql);

            // Although the select covers several units, the delete still takes one unit at a time,
            // so a caller clearing several units calls WykonajPrzedPrzetworzeniem once per unit.
            sql = @"delete from ad_GpPar where  gpp_gp_ID IN (
								SELECT ad_GrupaParagrafow.gp_ID
								FROM  ad_GrupaParagrafow INNER JOIN
								ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
									WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{487BF729-174D-4CB8-B031-2F46857D309F}'
											AND gp_jst_ConstID = @jstConstID))";
            this.setCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlCommand(sql));
            this.attachParameterToCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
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
            // Binds the unit ID to the @jstConstID parameter attached in the constructor.
            SimpleParameterCollection Parametry = new SimpleParameterCollection();
            Parametry.Add("jstConstID", jstConstID);

            //usuniecie danych w instancji kuratora
            this.ExecuteNonQuery(USUN_POZYCJE_ZWIAZANE, Parametry);

            // Returns true whenever the delete call returns; there is no path that gives false.
            return true;
        }

       
    }
}
