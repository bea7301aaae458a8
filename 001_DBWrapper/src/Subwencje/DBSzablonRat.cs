/*
 * Gives access to installment template rows in sub_RataSzablon. One extended query returns the
 * installments of a single template definition. The other returns the installments of every
 * template used by a subsidy part of a given year, for copying. The setup runs on every
 * construction, with no cache check.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
    public class DBSzablonRat : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBSzablonRat()
        {
            this.selectCommand = this.createSelectCommand("sub_RataSzablon");

            // Ordered by sza_NrKolejnejRaty, so installments come back in sequence.
            this.setExtendedSelectCommand("ExtendedSzablonSzczegoly", new System.Data.SqlClient.SqlCommand(@"Select * from sub_RataSzablon where sza_szd_ID=@sza_szd_ID order by sza_NrKolejnejRaty"));
            // The chain is installment, template definition, subsidy part (czs_szd_ID), subsidy,
            // filtered by sub_rok_ID. These are plain inner joins, so a template shared by two
            // parts of the year yields its installments twice.
            this.setExtendedSelectCommand("ExtendedSzablonKopiuj", new System.Data.SqlClient.SqlCommand(
            @"SELECT     sub_RataSzablon.*
FROM         sub_RataSzablon INNER JOIN
                      sub_RataSzablonDefinicja ON sub_RataSzablon.sza_szd_ID = sub_RataSzablonDefinicja.szd_ID INNER JOIN
                      sub_CzescSubwencjiDefinicja ON sub_RataSzablonDefinicja.szd_ID = sub_CzescSubwencjiDefinicja.czs_szd_ID INNER JOIN
                      sub_SubwencjaDefinicja ON sub_CzescSubwencjiDefinicja.czs_sub_ID = sub_SubwencjaDefinicja.sub_ID where sub_rok_ID=@rok_ID"));
            // @rok_ID starts as DBNull, which matches no year, so the caller must set it before
            // running the copy query.
            System.Data.SqlClient.SqlParameterCollection paramX = new System.Data.SqlClient.SqlCommand().Parameters;
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@rok_ID", System.Data.SqlDbType.UniqueIdentifier);
            param.Value = System.DBNull.Value;
            paramX.Add(param);
            this.attachParametersToExtendedCommand("ExtendedSzablonKopiuj", paramX);
        }
        /// <summary>
        /// Attaches the definition id to the stored command on each call, then runs it. The
        /// SqlParameter type is inferred from the Guid value.
        /// </summary>
        public System.Data.DataTable GetSzablonSzczegoly(System.Guid sza_szd_ID)
        {

            System.Data.SqlClient.SqlParameterCollection paramX = new System.Data.SqlClient.SqlCommand().Parameters;
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@sza_szd_ID",sza_szd_ID);
            paramX.Add(param);
            this.attachParametersToExtendedCommand("ExtendedSzablonSzczegoly", paramX);
            return this.GetExtendedTable("ExtendedSzablonSzczegoly");
        }

    }
}
