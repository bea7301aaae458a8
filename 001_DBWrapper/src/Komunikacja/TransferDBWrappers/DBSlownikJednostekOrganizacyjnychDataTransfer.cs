using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.NameFactory;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera wszystkie jednostki organizacyjne dla wybranych jednostek organizacyjnych
    /// </summary>
    public class DBSlownikJednostekOrganizacyjnychDataTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// Konstruktor bez parametrów
        /// (pobiera wszystkie jednostki w bazie)
        /// </summary>
        public DBSlownikJednostekOrganizacyjnychDataTransfer()
        {
            // Reads the whole unit table.
            this.selectCommand = createSelectCommand("ad_Jednostka");            
        }      
      
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="jstConstIDs">Lista idetyfikatorów jednostek dla których będą pobierane jednostki</param>
        public DBSlownikJednostekOrganizacyjnychDataTransfer(Guid[] jstConstIDs)
		{
            // Gets the child units of the given parents, not the parents themselves.
            string sIDs=string.Empty;

			this.useCache=false;
			
            foreach(Guid jst in jstConstIDs)
			{
				sIDs+=", '"+jst.ToString()+"' ";
			}

			// Removes the leading ", "; an empty array gives IN (NULL), which matches no unit.
			sIDs=sIDs.Length>0 ? sIDs.Substring(2) : "NULL";
			sIDs="jst_JednostkaNadrzedna_jst_ID IN ("+sIDs+")";
			string sql=@"SELECT * FROM ad_Jednostka where "+sIDs;
			this.selectCommand=new SqlCommand(sql);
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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane jednoski</param>
        /// <returns>Pass</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // Units are not deleted first, so this always reports success.
            return true;
        }
    }
}
