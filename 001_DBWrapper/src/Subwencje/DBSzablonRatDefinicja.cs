/*
 * Gives access to installment template definitions in sub_RataSzablonDefinicja. One extended query
 * returns a single definition by szd_ID. A second returns the definitions linked to subsidy parts
 * of a given year, for copying. GetSzablonDefinicja supplies the id and runs the single-row query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
    public class DBSzablonRatDefinicja : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBSzablonRatDefinicja()
        {
            this.selectCommand = this.createSelectCommand("sub_RataSzablonDefinicja");

            // Filters on the key alone, so it yields at most one row if szd_ID is the table's key.
            this.setExtendedSelectCommand("ExtendedSzablonDefinicja", new System.Data.SqlClient.SqlCommand(@"Select * from sub_RataSzablonDefinicja where szd_ID=@szd_ID"));
            // Joins definition, subsidy part (czs_szd_ID), subsidy by year. A definition used by
            // several parts of that year appears once per part.
            this.setExtendedSelectCommand("ExtendedSzablonDefinicjaKopiuj", new System.Data.SqlClient.SqlCommand(
         @"SELECT sub_RataSzablonDefinicja.*
FROM         sub_RataSzablonDefinicja INNER JOIN
                      sub_CzescSubwencjiDefinicja ON sub_RataSzablonDefinicja.szd_ID = sub_CzescSubwencjiDefinicja.czs_szd_ID INNER JOIN
                      sub_SubwencjaDefinicja ON sub_CzescSubwencjiDefinicja.czs_sub_ID = sub_SubwencjaDefinicja.sub_ID where sub_rok_ID=@rok_ID"));
            System.Data.SqlClient.SqlParameterCollection paramX = new System.Data.SqlClient.SqlCommand().Parameters;
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@rok_ID", System.Data.SqlDbType.UniqueIdentifier);
            // The year starts as DBNull, so the copy query returns no rows until @rok_ID is given
            // a value.
            param.Value = System.DBNull.Value;
            paramX.Add(param);
            this.attachParametersToExtendedCommand("ExtendedSzablonDefinicjaKopiuj", paramX);
        }
        /// <summary>
        /// The Guid argument sets the parameter's type. The parameter is attached to
        /// "ExtendedSzablonDefinicja" on every call before the table is fetched.
        /// </summary>
        public System.Data.DataTable GetSzablonDefinicja(System.Guid szd_ID)
        {
            System.Data.SqlClient.SqlParameterCollection paramX = new System.Data.SqlClient.SqlCommand().Parameters;
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@szd_ID", szd_ID);
            paramX.Add(param);
            this.attachParametersToExtendedCommand("ExtendedSzablonDefinicja", paramX);
            return this.GetExtendedTable("ExtendedSzablonDefinicja");
        }

    }
}
