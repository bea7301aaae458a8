/*
 * When isInCache() is false, builds a plain select over rt_report_group and registers
 * GetReportGroupRights. That extended select adds three access flags per group, each from
 * dbo.Acl_FHasAccess2 for the role in @rol_ID.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Raporty
{
	public class DBReportGroupWrapper : AbstractMSSQLWrapper
	{
		public DBReportGroupWrapper()
		{
			if (!isInCache())
			{
				selectCommand = createSelectCommand("rt_report_group");
                SqlCommand extendedSelectCommand = new SqlCommand(@"  SELECT rg_ID, rg_Name ,
 dbo.Acl_FHasAccess2(@rol_ID, '51770755-4683-4B73-AB1E-F79EF3955C09', rg_ID) as Czytanie,
 dbo.Acl_FHasAccess2(@rol_ID, 'AD7889E2-1533-4384-AA68-0CE781B11422', rg_ID) as Edytowanie,
 dbo.Acl_FHasAccess2(@rol_ID, '555CA45C-8B3B-4D06-8D32-5D247A288691', rg_ID) as Usuwanie
  FROM rt_report_group");
                extendedSelectCommand.Parameters.Add("@rol_ID", SqlDbType.UniqueIdentifier);
                // rg_ID is given as the key column of the extended result.
                setExtendedSelectCommand("GetReportGroupRights", extendedSelectCommand, "rg_ID");
			}
		}
	}
}
