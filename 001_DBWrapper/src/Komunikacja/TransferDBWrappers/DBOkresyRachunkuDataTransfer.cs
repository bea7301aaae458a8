using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper.NameFactory;
using DBWrapper.Common;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera Okresy rozliczeniowe dla wybranych jednostek organizacyjnych
    /// </summary>
    public class DBOkresyRachunkuDataTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// This key connects the constructor's delete to WykonajPrzedPrzetworzeniem.
        /// </summary>
        private const string USUN_POZYCJE_ISTNIEJACE = "UsunIstniejace";

        /// <summary>
        /// Konstruktor bez parametrów
        /// (pobiera wszystkie definicje okresów w slowniku)
        /// </summary>
        public DBOkresyRachunkuDataTransfer()
        {
            // This constructor sets no delete command, so WykonajPrzedPrzetworzeniem on such an
            // instance calls a command that was never registered.
            this.selectCommand = createSelectCommand("ad_OkresyRachunku");                        
        }
            
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="jstConstIDs">Lista idetyfikatorów jednostek dla których będą pobierane okresy</param>
        public DBOkresyRachunkuDataTransfer(Guid[] jstConstIDs)
        {
            // The unit IDs are matched as parents, and periods are taken for their child units.
            string sIDs = string.Empty;

            this.useCache = false;

            foreach (Guid jst in jstConstIDs)
            {
                sIDs += ", '" + jst.ToString() + "' ";
            }

            // Removes the leading ", "; an empty array gives IN (NULL), which matches no unit.
            sIDs = sIDs.Length > 0 ? sIDs.Substring(2) : "NULL";
            sIDs = "jst_JednostkaNadrzedna_jst_ID IN (" + sIDs + ")";
            // For parents g1 and g2, this returns the periods of every unit whose
            // jst_JednostkaNadrzedna_jst_ID is g1 or g2. It does not return the parents' own
            // periods.
            string sql = @"select * from ad_OkresyRachunku where or_jst_ConstID in (SELECT jst_ConstID FROM ad_Jednostka where " + sIDs + ")";
            this.selectCommand = new SqlCommand(sql);

            // Te polecenia sa potrzebne poniewaz pobieramy okresy tylko dla konkretnego kuratora
            // dlatego nie mozna do kcu_OkresyRachunku wstawic nowo stworzonych rekordow
            // zostana zatem zaimportowane na poziome kcr_OkresyRachunku
            this.updateCommand = new SqlCommand("");
            // Empty update and insert commands replace the defaults, as the comment above
            // explains.
            this.insertCommand = new SqlCommand("");

            // Removes the existing periods of the given parent's child units, matching the scope
            // of the select for that parent.
            sql = @"delete from ad_OkresyRachunku where  or_jst_ConstID IN (SELECT jst_ConstID FROM ad_Jednostka where jst_JednostkaNadrzedna_jst_ID=@jstConstID)";
            this.setCustomCommand(USUN_POZYCJE_ISTNIEJACE, new SqlCommand(sql));
            this.attachParameterToCustomCommand(USUN_POZYCJE_ISTNIEJACE, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));            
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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane okresy</param>
        /// <returns>Pass</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            SimpleParameterCollection Parametry = new SimpleParameterCollection();
            Parametry.Add("jstConstID", jstConstID);

            // Runs before the import so the incoming periods replace the existing ones.
            this.ExecuteNonQuery(USUN_POZYCJE_ISTNIEJACE, Parametry);

            return true;
        }
    }
}
