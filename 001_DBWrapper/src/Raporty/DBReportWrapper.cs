/*
 * When isInCache() is false, sets rp_ID and @rp_ID as the key column and identifier parameter,
 * then builds the select over rt_report. It also registers GetReportRights, which returns the
 * report columns plus three access flags from dbo.Acl_FHasAccess2.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Raporty
{
	public class DBReportWrapper : AbstractMSSQLWrapper
	{
		public DBReportWrapper()
		{
			if (!isInCache())
			{
                config.IdentifierParameterName = "@rp_ID";
                config.PrimaryKeyColumnName = "rp_ID";
				selectCommand = createSelectCommand("rt_report");
                SqlCommand extendedSelectCommand = new SqlCommand(@"SELECT rp_ID, rp_name, rp_owner_ID, rp_state, rp_servicetype,
 dbo.Acl_FHasAccess2(@rol_ID, '205A6C38-AD22-42D5-82B2-0EBAF5ED2040', rp_ID) as Czytanie,
 dbo.Acl_FHasAccess2(@rol_ID, '35E21EF3-6873-4C3B-B8F4-6C6B85AD9D56', rp_ID) as Edytowanie,
 dbo.Acl_FHasAccess2(@rol_ID, '1F4B1595-5B2D-4E26-8E06-EA84B86CC8A9', rp_ID) as Usuwanie
  FROM rt_report");
                // @rol_ID needs a value before GetReportRights runs; the same role feeds all three
                // access checks.
                extendedSelectCommand.Parameters.Add("@rol_ID", SqlDbType.UniqueIdentifier);
                setExtendedSelectCommand("GetReportRights", extendedSelectCommand, "rp_ID");
			}
		}
	}
}
