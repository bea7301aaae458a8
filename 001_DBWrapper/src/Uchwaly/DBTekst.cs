/*
 * Reads uch_Tekst rows through the default extended select, limited to one document by @dokumentID
 * and keyed on txt_ID.
 */
namespace DBWrapper.Uchwaly {
	using System.Data;
	using System.Data.SqlClient;
	using Velletec.Library.DbWrapper;

	public class DBTekst : AbstractMSSQLWrapper {
		public DBTekst() {
			selectCommand = createSelectCommand("uch_" + @"Tekst");
			
			setExtendedSelectCommand(new SqlCommand("select * from uch_" + @"Tekst where txt_pl_ID=@dokumentID"), "txt_" + "ID");
			identifierParameterName = @"@dokumentID";
			
			// The extended select cannot run until this parameter is declared on it.
			attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{new SqlParameter("@dokumentID", SqlDbType.UniqueIdentifier)});
		}

	}
}
