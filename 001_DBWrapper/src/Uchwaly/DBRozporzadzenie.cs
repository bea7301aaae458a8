/*
 * Reads uch_Rozporzadzenie; the extended select returns the row whose rzp_ID equals @id, or every
 * row when @id is NULL, because the OR condition is then always true.
 */
namespace DBWrapper.Uchwaly {
	using System.Data;
	using System.Data.SqlClient;
	using Velletec.Library.DbWrapper;

	public class DBRozporzadzenie : AbstractMSSQLWrapper {
		public DBRozporzadzenie() {
			selectCommand = createSelectCommand("uch_" + @"Rozporzadzenie");
			
			setExtendedSelectCommand(new SqlCommand(
					"	SELECT * from uch_" + @"Rozporzadzenie " +
					@"
								WHERE rzp_ID = @id or @id IS NULL"), "rzp_" + "ID");
			
			attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{new SqlParameter("@id", SqlDbType.UniqueIdentifier)});
		}

	}
}
