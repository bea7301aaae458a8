using System;
using System.Data;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using DBWrapper.Common;
using DBWrapper.NameFactory;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
    /// <summary>
    /// Klasa pobiera zadania dla wybranych jednostek organizacyjnych
    /// </summary>
    public class DBZadanieDataTransfer : AbstractMSSQLWrapper, IAdditionalDBDataTransfer
    {
        /// <summary>
        /// Konstruktor asekuracyjny
        /// </summary>
        public DBZadanieDataTransfer() { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="jstConstIDs">Lista idetyfikatorów jednostek dla których będą pobierane zadania</param>
        public DBZadanieDataTransfer(Guid[] jstConstIDs)
        {
            // Builds the quoted IN list "'g1' , 'g2' " from the unit GUIDs.
            string sIDs = string.Empty;
            // The result depends on the units passed in, so it is not cached.
            this.useCache = false;

            foreach (Guid jst in jstConstIDs)
            {
                sIDs += ", '" + jst.ToString() + "' ";
            }

            // Removes the leading ", "; an empty jstConstIDs array gives IN (NULL), which matches
            // no unit.
            sIDs = sIDs.Length > 0 ? sIDs.Substring(2) : "NULL";
            // The column name comes from uch_Zadanie.
            sIDs = uch_Zadanie.jst_ConstID + " IN (" + sIDs + ")";

            #region INICJACJA KOMUNIKACJI
            // The columns are listed by name, so a column added to uch_Zadanie is not transferred
            // until it is added to this list.
            this.selectCommand = new SqlCommand(@"select [zad_ID],[zad_Nazwa],[zad_Symbol] ,[zad_Opis] ,[zad_Osoba]
								,[zad_JO_jst_ID],[zad_JO_jst_ConstID] ,[zad_jst_ID],[zad_jst_ConstID]
								,[zad_Program_pro_ID],[zad_KlasyfUE_Program_pw_ID],[zad_KlasyfUE_Priorytet_pw_ID],[zad_KlasyfUE_Dzialanie_pw_ID],[zad_KlasyfUE_Schemat_pw_ID]
								,[zad_WystWPI],[zad_WystZI],[zad_WystZU],[zad_WartoscCalkowita]
								,[zad_RokOd],[zad_RokDo],[zad_Typ_slo_ID],[zad_dz_ID],[zad_dzial],[zad_roz_ID],[zad_rozdzial],[zad_par_ID],[zad_paragraf],[zad_fp_ID],[zad_finpar]
								,[zad_PoziomSystemu_slo_ID],[zad_pds_ID] from uch_Zadanie WHERE " + sIDs);
            #endregion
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
        /// <param name="jstConstID">Indetyfikator jednostki dla której będą pobierane zadania</param>
        /// <returns>true jeżeli nie wystąpił problem</returns>
        public bool WykonajPrzedPrzetworzeniem(Guid jstConstID)
        {
            // Tasks are not cleared first, so this always returns true.
            return true;
        }
    }
}
