/*
 * Gives access to sub_SubwencjaRezerwa rows. The setup runs on every construction, with no cache
 * check. The "ExtendedSubwencjaRezerwa" query returns the reserve rows of one year, reached two
 * ways: through the subsidy part (sre_czs_ID) and directly through the subsidy (sre_sub_ID).
 * "GetRezerwaDefinicjaShortVersion" joins every reserve row with its definition, with no year
 * filter, and GetSubwencjaRezerwa returns that table.
 */
using System;

namespace DBWrapper.Subwencje
{
    public class DBSubwencjaRezerwa : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBSubwencjaRezerwa() : base()
        {
            this.selectCommand = this.createSelectCommand("sub_SubwencjaRezerwa");

            // The first branch goes reserve, part, subsidy. The second uses nested join syntax:
            // the reserve joins its definition, then the result is matched to the subsidy by
            // sre_sub_ID. Both branches need a matching sub_RezerwaDefinicja row. UNION rather
            // than UNION ALL drops a row that both branches return.
            this.setExtendedSelectCommand("ExtendedSubwencjaRezerwa"
                                               , new System.Data.SqlClient.SqlCommand(
                                                 @"SELECT     sub_SubwencjaRezerwa.*" +
                                                    " FROM         sub_SubwencjaRezerwa INNER JOIN" +
                                                   " sub_RezerwaDefinicja ON sub_SubwencjaRezerwa.sre_rez_ID = sub_RezerwaDefinicja.rez_ID INNER JOIN" +
                                                   " sub_CzescSubwencjiDefinicja ON sub_SubwencjaRezerwa.sre_czs_ID = sub_CzescSubwencjiDefinicja.czs_ID INNER JOIN" +
                                                   " sub_SubwencjaDefinicja ON sub_CzescSubwencjiDefinicja.czs_sub_ID = sub_SubwencjaDefinicja.sub_ID where sub_rok_ID=@rok_ID" +
                                                 " union " +

                                                 " SELECT     sub_SubwencjaRezerwa.*" +
                                                  " FROM         sub_SubwencjaDefinicja INNER JOIN" +
                                                  @" sub_SubwencjaRezerwa INNER JOIN
                      sub_RezerwaDefinicja ON sub_SubwencjaRezerwa.sre_rez_ID = sub_RezerwaDefinicja.rez_ID ON 
                      sub_SubwencjaDefinicja.sub_ID = sub_SubwencjaRezerwa.sre_sub_ID where sub_rok_ID=@rok_ID"));
            // SqlParameterCollection has no public constructor, so the collection is borrowed from
            // a throwaway SqlCommand.
            System.Data.SqlClient.SqlParameterCollection paramX = new System.Data.SqlClient.SqlCommand().Parameters;
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@rok_ID", System.Data.SqlDbType.UniqueIdentifier);
            // With @rok_ID left as DBNull, sub_rok_ID=@rok_ID is never true under default ANSI
            // null handling, so the query returns nothing until a year is set.
            param.Value = System.DBNull.Value;
            paramX.Add(param);
            this.attachParametersToExtendedCommand("ExtendedSubwencjaRezerwa", paramX);            

            // Adds the definition's name, icon and compensating flag. Sorting the bit flag DESC
            // puts compensating reserves (1) ahead of the others (0).
            this.setExtendedSelectCommand("GetRezerwaDefinicjaShortVersion"
                       , new System.Data.SqlClient.SqlCommand(" SELECT sub_SubwencjaRezerwa.*, sub_RezerwaDefinicja.rez_ID, sub_RezerwaDefinicja.rez_rok_ID, sub_RezerwaDefinicja.rez_NazwaRezerwy, sub_RezerwaDefinicja.rez_CzyCzescRekompensujaca, sub_RezerwaDefinicja.rez_NazwaIkony" +
                                                                   @" FROM         sub_SubwencjaRezerwa INNER JOIN
                      sub_RezerwaDefinicja ON sub_SubwencjaRezerwa.sre_rez_ID = sub_RezerwaDefinicja.rez_ID ORDER BY rez_CzyCzescRekompensujaca DESC"));

            
        }

        /// <summary>
        /// Needs no parameters, because the query has no filter.
        /// </summary>
        public System.Data.DataTable GetSubwencjaRezerwa()
        {
           return this.GetExtendedTable("GetRezerwaDefinicjaShortVersion");
        }
    }
}
