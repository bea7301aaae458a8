/*
 * Holds two static SqlCommand slots that are shared process-wide and stay null until assigned.
 */
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.Model
{
    public class XmlExportDatSet
	{
	  public static SqlCommand lastReportSqlCommand;
	  public static SqlCommand ShipmentMappingSqlCommand;
    }
}
