using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.NameFactory;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera zdefiniowane przez uzytkownika źródła finansowania dla wyibranych jednostek organizacyjnych
    /// </summary>
    public class DBZrodloFinansowaniaInwestycjiUzytkownikaTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {       
        /// <summary>
        /// konstruktor pobierający definicje dla jednostki
        /// </summary>
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane grupy</param>
        public DBZrodloFinansowaniaInwestycjiUzytkownikaTransfer(Guid jstConstID)
        {
            // The result depends on the unit, so it is not cached.
            this.useCache = false;

            // The unit GUID is inserted into the text in its "D" format.
            string sql = @"select * from uch_ZrodlaFinInwest
								WHERE  zfi_jst_ConstID = '" + jstConstID.ToString() + "' ";

            this.selectCommand = new SqlCommand(sql);
        }

        /// <summary>
        /// Konstruktor pobierający definicje dla wszystkich przesłanych jednostek
        /// </summary>
        /// <param name="jstConstIDs">Indetyfikatory jednostek dla których będą pobierane grupy</param>
        public DBZrodloFinansowaniaInwestycjiUzytkownikaTransfer(Guid[] jstConstIDs)
		{
            // Builds "OR zfi_jst_ConstID = 'g1' OR ... " and then removes the first "OR ".
            string sIDs = string.Empty;

			this.useCache=false;

			foreach(Guid jst in jstConstIDs)
			{
				sIDs+="OR zfi_jst_ConstID = '"+jst.ToString()+"' ";
			}
			// An empty array gives a condition that matches no unit.
			sIDs=sIDs.Length>0 ? sIDs.Substring(3) : "1 = 0";
			sIDs="("+sIDs+")";

            string sql = @"select * from uch_ZrodlaFinInwest
								WHERE  " + sIDs;

            this.selectCommand = new SqlCommand(sql);
        }

        /// <summary>
        /// konstruktor pobierający wszystkie definicje 
        /// </summary>
        public DBZrodloFinansowaniaInwestycjiUzytkownikaTransfer()
        {
            // Reads the funding sources of every unit.
            string sql = @"select * from uch_ZrodlaFinInwest ";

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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane definicje</param>
        /// <returns>Pass</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // Definitions are not cleared first, so this always reports success.
            return true;
        }
    }
}
