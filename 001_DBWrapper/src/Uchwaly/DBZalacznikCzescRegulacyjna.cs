/*
 * Registers reads of uch_czRegulacyjna: a default select on the table, and
 * PODAJ_POZYCJE_DLA_DOKUMENTU, an extended select keyed by czr_id. That select joins each row to
 * its uch_czRegulacyjnaSlownik entry through czr_crs_ID and keeps rows whose czr_pl_ID equals
 * @dokumentID.
 */
using System.Data;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
    public class DBZalacznikCzescRegulacyjna : AbstractMSSQLWrapper
    {
        public const string PODAJ_POZYCJE_DLA_DOKUMENTU = "PodajPozycjeDlaDokumentu";

        public DBZalacznikCzescRegulacyjna()
        {
            this.selectCommand = this.createSelectCommand("uch_czRegulacyjna");

            string sql = @"SELECT * FROM uch_czRegulacyjna INNER JOIN
									uch_czRegulacyjnaSlownik ON czr_crs_ID = crs_ID 
									WHERE czr_pl_ID = @dokumentID";
            this.setExtendedSelectCommand(PODAJ_POZYCJE_DLA_DOKUMENTU, new SqlCommand(sql), "czr_id");
            this.attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_DOKUMENTU, new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier));
        }
    }
}
