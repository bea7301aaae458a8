/*
 * Wraps uch_WPFSzablonyImportowZalacznika by registering, under string keys, one extended select
 * and several custom commands. They list template rows, read the default row and its source
 * template, clear the default flag, read a template's content and delete an entry. Rows with
 * siz_CzyWzorcowy = 1 act as templates and rows with siz_CzyDomyslny = 1 as defaults.
 * RozpocznijTranzakcje exposes the base wrapper's beginTransaction to callers.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;


namespace DBWrapper.UchwalyWPF
{
    /// <summary>
    /// DBWrapper dla projektu WPF w tabeli uch_WPFSzablonyImportowZalacznika
    /// </summary>
    public class DBWPFSzablonyImportuZalacznikaWPF : AbstractMSSQLWrapper
    {
        public DBWPFSzablonyImportuZalacznikaWPF() : base()
        {
            selectCommand = createSelectCommand("uch_WPFSzablonyImportowZalacznika");

            // The LEFT JOIN to the same table under the alias ad_SzablonyImportow_1 adds the name
            // of the row that siz_Wzorzec_siz_ID points to, as Szablon, or NULL when there is
            // none. With @id NULL the query returns every row whose siz_CzyWzorcowy is NULL. With
            // an id it returns the row with that siz_ID.
            SqlCommand defaultCommand = new SqlCommand(@"SELECT uch_WPFSzablonyImportowZalacznika.*, ad_SzablonyImportow_1.siz_Nazwa AS Szablon
					  FROM         uch_WPFSzablonyImportowZalacznika LEFT OUTER JOIN
                     uch_WPFSzablonyImportowZalacznika ad_SzablonyImportow_1 ON uch_WPFSzablonyImportowZalacznika.siz_Wzorzec_siz_ID = ad_SzablonyImportow_1.siz_ID
		  			  WHERE @id=uch_WPFSzablonyImportowZalacznika.siz_ID OR(@id IS NULL 
							AND (uch_WPFSzablonyImportowZalacznika.siz_CzyWzorcowy IS NULL))");
            setExtendedSelectCommand("defaultExtendedAdapter", defaultCommand, "siz_ID");

            // A throwaway SqlCommand supplies an empty SqlParameterCollection, since that class
            // has no public constructor.
            SqlParameterCollection parsDefaultExtendedAdapter = (new SqlCommand()).Parameters;
            SqlParameter spDefaultExtendedAdapter = null;
                        
            spDefaultExtendedAdapter = new SqlParameter("@id", SqlDbType.UniqueIdentifier);
            // @id starts as DBNull, so unless it is rebound the default query takes its NULL
            // branch.
            spDefaultExtendedAdapter.Value = DBNull.Value;
            parsDefaultExtendedAdapter.Add(spDefaultExtendedAdapter);


            attachParametersToExtendedCommand("defaultExtendedAdapter", parsDefaultExtendedAdapter);

            // Lists only template rows (siz_CzyWzorcowy = 1), as ID and name pairs for
            // PobierzListeSzablonow.
            SqlCommand listaSzablonowCommand = new SqlCommand(@"SELECT siz_ID, siz_Nazwa
											  FROM uch_WPFSzablonyImportowZalacznika WHERE siz_CzyWzorcowy = 1");
            setCustomCommand("ListaSzablonow", listaSzablonowCommand);

            // PodajWzorzec and PodajSzablonDomyslny both filter on siz_CzyDomyslny = 1. This one
            // returns the default row's siz_Wzorzec_siz_ID, and the next returns the default row's
            // own siz_ID.
            SqlCommand podajWzorzecCommand = new SqlCommand(@"SELECT siz_Wzorzec_siz_ID FROM uch_WPFSzablonyImportowZalacznika WHERE siz_CzyDomyslny = 1");
            setCustomCommand("PodajWzorzec", podajWzorzecCommand);

            SqlCommand podajSzablonDomyslnyCommand = new SqlCommand(@"SELECT siz_ID FROM uch_WPFSzablonyImportowZalacznika WHERE siz_CzyDomyslny = 1");
            setCustomCommand("PodajSzablonDomyslny", podajSzablonDomyslnyCommand);

            // Clears the flag on every default row, leaving no row marked default afterwards.
            SqlCommand zmienDomyslnyCommand = new SqlCommand(@"UPDATE uch_WPFSzablonyImportowZalacznika SET siz_CzyDomyslny = 0 WHERE siz_CzyDomyslny = 1");
            setCustomCommand("ZmienDomyslny", zmienDomyslnyCommand);

            SqlCommand szablonWzorcaCommand = new SqlCommand(@"SELECT siz_Szablon FROM uch_WPFSzablonyImportowZalacznika WHERE siz_ID = @wzorzecID");
            szablonWzorcaCommand.Parameters.Add("@wzorzecID", SqlDbType.UniqueIdentifier);
            setCustomCommand("SzablonWzorca", szablonWzorcaCommand);

            SqlCommand usunCommand = new SqlCommand(@"delete from uch_WPFSzablonyImportowZalacznika where siz_ID = @id");
            usunCommand.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setCustomCommand("Usun", usunCommand);

            // The dictionary ID is fixed in the SQL; each slo_ID comes with an empty NazwaKolumny
            // column, in slo_Kolejnosc order.
            string selectString = "select slo_ID, '' as NazwaKolumny from ad_slownik where slo_mslo_ID = 'B30E8AB9-D812-4AE5-BA02-AFA3C820A78F' order by slo_Kolejnosc";

            setExtendedSelectCommand("kolumny", new SqlCommand(selectString));
        }

        public bool WprowadzPozycje(SimpleParameterCollection spc)
        {
            // Returns true whenever executeNonQuery returns without an exception; the affected-row
            // count is not checked.
            executeNonQuery("WstawPozycje", spc);
            return true;
        }

        /// <summary>
        /// Funkcja pobierająca szablon wzorca
        /// </summary>
        /// <param name="wzorzecID">szablon wzorca</param>
        /// <returns></returns>
        public string PobierzSzablonWzorca(Guid wzorzecID)
        {
            attachParameterValueToCustomCommand("SzablonWzorca", "@wzorzecID", wzorzecID);
            // The scalar result is cast straight to string, so it must be text or a null
            // reference.
            return (string)executeScalar("SzablonWzorca");
        }

        /// <summary>
        /// Funkcja usuwająca szablon
        /// </summary>
        /// <param name="id">id szablonu</param>
        /// <returns>true - succes</returns>
        public bool Usun(Guid id)
        {
            attachParameterValueToCustomCommand("Usun", "@id", id);
            int result = executeNonQuery("Usun");
            // True only when exactly one row was deleted; an id that matches nothing gives 0 and
            // so false.
            return (result == 1);
        }

        public Hashtable PobierzListeSzablonow()
        {
            Hashtable ht = new Hashtable();

            // The reader is closed in finally, so it is released even when GetString meets a NULL
            // name or Hashtable.Add throws on a duplicate ID.
            SqlDataReader dr = executeReader("ListaSzablonow");
            try
            {
                while (dr.Read())
                {
                    // Column 0 is siz_ID and column 1 is siz_Nazwa, in the order ListaSzablonow
                    // selects them.
                    ht.Add(dr.GetGuid(0), dr.GetString(1));
                }
            }
            finally
            {
                dr.Close();
            }

            return ht;
        }

        public void RozpocznijTranzakcje()
        {
            beginTransaction();
        }

        public bool ZmienDomyslny()
        {
            // Returns true after the update however many rows changed, including none.
            executeNonQuery("ZmienDomyslny");
            return true;
        }

        /// <summary>
        /// Funkcja zwraca datatable kolumn
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable PodajKolumny()
        {
            return GetExtendedTable("kolumny");
        }

        public Guid PodajWzorzec()
        {
            // The scalar is unboxed straight to Guid, so a default row with a non-null
            // siz_Wzorzec_siz_ID must exist.
            return (Guid)executeScalar("PodajWzorzec");
        }

        public Guid PodajSzablonDomyslny()
        {
            // If several rows are flagged as default, the scalar takes the first row the server
            // returns.
            return (Guid)executeScalar("PodajSzablonDomyslny");
        }
    }
}
