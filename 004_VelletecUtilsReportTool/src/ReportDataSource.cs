using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// A named SQL query whose result the report shows; it reads the filter tables [#FilterName].
	/// </summary>
	public class ReportDataSource
	{
		public ReportDataSource()
		{
		}

		public ReportDataSource(string name, string sql)
		{
			Name = name;
			Sql = sql;
		}

		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public string Sql { get; set; }
	}

	/// <summary>
	/// A relation between two data sources: Table1.Column1 (parent) to Table2.Column2 (child).
	/// </summary>
	public class ReportDataRelation
	{
		public string Name { get; set; }
		public string Table1 { get; set; }
		public string Table2 { get; set; }
		public string Column1 { get; set; }
		public string Column2 { get; set; }
	}
}
