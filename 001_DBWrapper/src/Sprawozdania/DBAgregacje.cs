/*
 * Sets up data access for sb_Agregacja rows: a plain select over the table and an extended query,
 * keyed on agr_ID, that adds a readable version label. The setup runs only when isInCache()
 * returns false.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	//klasa reprezentujaca bd
	public class DBAgregacje : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBAgregacje() : base()
		{
            if (!this.isInCache())
            {
                // Version label example: agr_Wersja 0 gives 'Pierwotna', 3 gives 'Korekta nr 3'.
                // The number is converted to a two-character nvarchar. When @id is NULL the filter
                // matches every row; otherwise it matches one row.
                this.selectCommand = this.createSelectCommand("sb_Agregacja");
                this.setExtendedSelectCommand("defaultExtendedAdapter"
                                              , new System.Data.SqlClient.SqlCommand(
                                                 @"SELECT
                                                                                       agr_ID,
                                                                                       agr_spr_ID, 
                                                                                       agr_Wersja, 
                                                                                       CASE agr_Wersja WHEN 0 THEN 'Pierwotna' ELSE 'Korekta nr ' + CONVERT(nvarchar(2), agr_Wersja) END as WersjaOpis,                                                                                         
                                                                                       agr_Regon
                                                                                       from sb_Agregacja
                                                                                       WHERE(agr_ID = @id OR @id IS NULL)")
                                              , "agr_ID");
                // The parameter is typed but has no value here, so the caller sets @id before the
                // extended query runs.
                this.attachParametersToExtendedCommand("defaultExtendedAdapter"
                                            , new System.Data.SqlClient.SqlParameter[]{
                                                new System.Data.SqlClient.SqlParameter("@id",System.Data.SqlDbType.UniqueIdentifier)
                                            });
            }
		}

     
    }
}
