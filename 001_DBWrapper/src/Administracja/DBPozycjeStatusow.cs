/*
 * Lists the entries of one dictionary and flags whether each one is hidden. Hiding an entry means
 * adding a row to ad_UkrytyStatus that points to it, and clearing removes those rows again.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    /// <summary>
    /// Odczyt listy
    /// </summary>
    public class DBPozycjeStatusow : AbstractMSSQLWrapper
    {
        private const string LISTA_POZYCJI_STATUSOW = "ListaPozycjiStatusow";
        private const string UKRYJ_STATUS = "UkryjStatus";
        private const string WYCZYSC_KONFIGURACJE_STATUSOW = "WyczyscKonfiguracjeStatusow";

        public DBPozycjeStatusow()
        {
            selectCommand = createSelectCommand("ad_UkrytyStatus");

            // The mask excludes entries that share any bit with @wartoscAtrybutu. With a mask of
            // 6, entries with slo_Atrybut 2, 4 or 6 are dropped, while 1 and 8 stay; a mask of 0
            // keeps every entry. The column ukryty is 1 when at least one hidden row exists for
            // the entry.
            string cmd = 
@"SELECT *, CAST(
        CASE WHEN EXISTS(SELECT * FROM ad_UkrytyStatus where us_slo_ID=slo_id) THEN 1 
        ELSE 0 
        END 
        AS BIT) ukryty
            FROM ad_Slownik WHERE slo_mslo_ID = @slo_mslo_ID 
		and (slo_Atrybut & @wartoscAtrybutu) =0
        order by slo_Kolejnosc";
            
            setExtendedSelectCommand(LISTA_POZYCJI_STATUSOW, new SqlCommand(cmd), NameFactory.ad_Slownik.ID);

            // Each call inserts a new row with a fresh id, so hiding the same entry twice stores
            // two rows. ukryty still reads 1, and the delete below removes all rows for that entry
            // at once.
            SqlCommand sqlCmd = new SqlCommand("INSERT INTO ad_UkrytyStatus (us_ID, us_slo_ID) VALUES (newid(), @us_slo_ID)");
            sqlCmd.Parameters.Add("@us_slo_ID", SqlDbType.UniqueIdentifier);
            setCustomCommand(UKRYJ_STATUS, sqlCmd);

            sqlCmd = new SqlCommand("DELETE FROM ad_UkrytyStatus where us_slo_ID = @us_slo_ID");
            sqlCmd.Parameters.Add("@us_slo_ID", SqlDbType.UniqueIdentifier);
            setCustomCommand(WYCZYSC_KONFIGURACJE_STATUSOW, sqlCmd);
        }

        public DataTable PodajListePozycjiStatusow(Guid mslo_ID, long wartoscAtrybutu)
        {
            attachParameterToExtendedCommand(LISTA_POZYCJI_STATUSOW, "@slo_mslo_ID", mslo_ID);
            attachParameterToExtendedCommand(LISTA_POZYCJI_STATUSOW, "@wartoscAtrybutu", wartoscAtrybutu);
            return GetExtendedTable(LISTA_POZYCJI_STATUSOW);
        }

        public object UkryjStatus(object ID)
        {
            attachParameterValueToCustomCommand(UKRYJ_STATUS, "@us_slo_ID", ID);
            // Returns the executeNonQuery result boxed as object.
            return executeNonQuery(UKRYJ_STATUS);
        }

        public object wyczyscKonfiguracjeStatusow(object ID)
        {
            attachParameterValueToCustomCommand(WYCZYSC_KONFIGURACJE_STATUSOW, "@us_slo_ID", ID);
            return executeNonQuery(WYCZYSC_KONFIGURACJE_STATUSOW);
        }
    }
}
