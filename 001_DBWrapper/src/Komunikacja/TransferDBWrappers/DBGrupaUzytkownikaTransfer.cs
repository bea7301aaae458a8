using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera wprowadzone grupy użytkownika dla wyibranych jednostek organizacyjnych
    /// </summary>
    public class DBGrupaUzytkownikaTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {       
        /// <summary>
        /// konstruktor pobierający grupy dla jednostki
        /// </summary>
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane grupy</param>
        public DBGrupaUzytkownikaTransfer(Guid jstConstID)
        {
            this.useCache = false;

            // Takes the user groups of a single unit. This literal GUID has no braces, unlike the
            // literals in the other files.
            string sql = @"select * from ad_GrupaParagrafow
								WHERE gp_RodzajGrupy_slo_ID = '487BF729-174D-4CB8-B031-2F46857D309F'
								AND gp_jst_ConstID = '" + jstConstID.ToString() + "' ";

            this.selectCommand = new SqlCommand(sql);
        }

        /// <summary>
        /// Konstruktor pobierający grupy dla wszystkich przesłanych jednostek
        /// </summary>
        /// <param name="jstConstIDs">Indetyfikatory jednostek dla których będą pobierane grupy</param>
        public DBGrupaUzytkownikaTransfer(Guid[] jstConstIDs)
		{
            // The result depends on the unit list, so it is not cached.
            string sIDs = string.Empty;

			this.useCache=false;

			foreach(Guid jst in jstConstIDs)
			{
				sIDs+="OR gp_jst_ConstID = '"+jst.ToString()+"' ";
			}
			// Removes the leading "OR "; an empty array gives a condition that matches no unit.
			sIDs=sIDs.Length>0 ? sIDs.Substring(3) : "1 = 0";
			sIDs="("+sIDs+")";

            string sql = @"select * from ad_GrupaParagrafow
								WHERE gp_RodzajGrupy_slo_ID = '487BF729-174D-4CB8-B031-2F46857D309F'
								AND " + sIDs;

            this.selectCommand = new SqlCommand(sql);
        }

        /// <summary>
        /// konstruktor pobierający wszystkie grupy
        /// </summary>
        public DBGrupaUzytkownikaTransfer()
        {
            // Reads user groups for every unit, with no unit filter.
            string sql = @"select * from ad_GrupaParagrafow
								WHERE gp_RodzajGrupy_slo_ID = '487BF729-174D-4CB8-B031-2F46857D309F'";

            this.useCache = false;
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
            // Existing groups are not removed first, so this always reports success.
            return true;
        }
    }
}
