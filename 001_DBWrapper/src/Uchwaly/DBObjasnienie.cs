/*
 * Gives access to uch_Objasnienie through a plain select command over the table and an extended
 * select that returns the rows whose obj_pl_ID equals @dokumentID, keyed by obj_ID.
 */
namespace DBWrapper.Uchwaly {
	using System.Data;
	using System.Data.SqlClient;
	using Velletec.Library.DbWrapper;

	public class DBObjasnienie : AbstractMSSQLWrapper {
		public DBObjasnienie() {
			selectCommand = createSelectCommand("uch_" + @"Objasnienie");
			
			setExtendedSelectCommand(new SqlCommand("select * from uch_" + @"Objasnienie where obj_pl_ID=@dokumentID"), "obj_" + "ID");
			identifierParameterName = @"@dokumentID";
			
			attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier)});
		}

	}
}
