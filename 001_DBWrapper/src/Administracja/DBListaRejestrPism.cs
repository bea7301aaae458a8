/*
 * Reads the register of received packages together with their documents, and reads the signatures
 * of a single document. Both queries are registered as named extended selects in the constructor.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBListaRejestrPism: AbstractMSSQLWrapper
    {

        public DBListaRejestrPism()
        {
           
            selectCommand = createSelectCommand("ad_RejestrPism");

            // The inner join leaves out packages that have no documents and gives one row per
            // document, so package columns repeat for each of its documents.
            SqlCommand cmdSELECT = new SqlCommand(
                @"SELECT rej_DataOtrzymania, rej_NazwaPaczki, pis_ID, pis_rej_ID, pis_Dane, pis_Nazwa, pis_Podpisany FROM ad_RejestrPism
                INNER JOIN ad_Pisma ON ad_Pisma.pis_rej_ID = ad_RejestrPism.rej_ID");
            setExtendedSelectCommand("RejestrPism", cmdSELECT);

            cmdSELECT = new SqlCommand(
               @"SELECT * FROM ad_PismoPodpis WHERE ppod_pis_ID = @pis_ID");
            setExtendedSelectCommand("PodpisyPisma", cmdSELECT);

            attachParametersToExtendedCommand("PodpisyPisma", new SqlParameter("@pis_ID", SqlDbType.UniqueIdentifier));
        }

        public DataTable GetRejestrPism()
        {
            DataTable dt = GetExtendedTable("RejestrPism");
            dt.TableName = "RejestrPism";
            return dt;
        }

        public DataTable GetPodpisyPisma(Guid pismoID)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add(new SimpleParameter("pis_ID", pismoID));

            DataTable dt = GetExtendedTable(spc, "PodpisyPisma");
            // The signature table gets its own name, "Podpisy", which differs from the command
            // name "PodpisyPisma".
            dt.TableName = "Podpisy";
            return dt;
        }
    }
}
