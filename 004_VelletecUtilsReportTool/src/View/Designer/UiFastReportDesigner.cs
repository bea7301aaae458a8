/*
 * Builds a FastReport template with one data source and one data band for each table. A template
 * is checked by loading it into a FastReport report, which throws when it cannot read it.
 */
using System.Data;
using System.Security;
using System.Text;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Szablon dokumentu FastReport (.frx): nowy ma źródło i pasmo danych na każdą tabelę.
	/// </summary>
	public class UiFastReportDesigner : UiTemplateDesigner
	{
		protected override string CreateTemplate(DataSet dataSource)
		{
			StringBuilder dictionary = new StringBuilder(), bands = new StringBuilder();
			foreach (DataTable table in dataSource.Tables)
			{
				// The name is escaped for XML attributes, so a table "A&B" gives Name="A&amp;B"
				// and a band named "Data_A&amp;B". With no tables the page has no bands.
				string name = SecurityElement.Escape(table.TableName);
				dictionary.AppendFormat("    <TableDataSource Name=\"{0}\" ReferenceName=\"Data.{0}\" />\r\n", name);
				bands.AppendFormat("    <DataBand Name=\"Data_{0}\" DataSource=\"{0}\" />\r\n", name);
			}
			return "<Report ReportInfo.Name=\"Raport\">\r\n  <Dictionary>\r\n" + dictionary + "  </Dictionary>\r\n  <ReportPage Name=\"Page1\">\r\n" + bands + "  </ReportPage>\r\n</Report>";
		}

		protected override void Check(byte[] template)
		{
			using (FastReport.Report report = new FastReport.Report())
				report.LoadFromString(Encoding.UTF8.GetString(template));
		}
	}
}
