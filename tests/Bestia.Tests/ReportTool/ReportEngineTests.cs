using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Xunit;

namespace Bestia.Tests.ReportTool
{
	/// <summary>
	/// A report stored with its version in the rt_* tables of the program's schema, run on a filter value and exported.
	/// </summary>
	[Collection("Database")]
	public class ReportEngineTests
	{
		private const string Template = "<Document Name=\"Kwoty\" Title=\"Kwoty wg roku\"><Page Name=\"Page1\" Orientation=\"Portrait\" /></Document>";

		public ReportEngineTests()
		{
			string cs = TestServer.CreateDatabase("reporttool_" + Guid.NewGuid().ToString("N"));
			typeof(global::DBWrapper.Raporty.DBReportWrapper).Assembly.GetManifestResourceNames();
			new DbUpdater(cs).UpdateDatabase();
			WrapperFactory.Instance.ConnectionString = cs;
			new SqlCommand(@"CREATE TABLE test_kwoty (rok int NOT NULL, kwota decimal(18,2) NOT NULL)
				INSERT INTO test_kwoty VALUES (2023, 10.50)
				INSERT INTO test_kwoty VALUES (2024, 20.25)
				INSERT INTO test_kwoty VALUES (2024, 4.75)", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
		}

		/// <summary>
		/// A form with the text filter Rok and the data source Tabela reading the filter's table.
		/// </summary>
		private static string FilterForm()
		{
			ReportForm form = new ReportForm();
			((ReportDataSource)form.DataSources[0]).Sql = "SELECT rok, kwota FROM test_kwoty WHERE rok IN (SELECT CAST(wartosc AS int) FROM [#Rok]) ORDER BY kwota";
			GroupGrid group = new GroupGrid { ReportForm = form };
			TextBoxControl rok = new TextBoxControl { Grid = group };
			rok.Row = 1;
			rok.FilterName = "Rok";
			group.ContainedControls.Add(rok);
			form.Groups.Add(group);
			return form.WriteXml();
		}

		private static Guid SaveReport()
		{
			IDBWrapper groups = WrapperFactory.Instance.GetWrapper("ReportGroupWrapper");
			DataTable group = groups.GetEmptyTable();
			Guid groupId = Guid.NewGuid();
			group.Rows.Add(groupId, "Finanse", DBNull.Value);
			groups.UpdateTable(group);

			Report report = new Report(groupId, true);
			report.ReportName = "Kwoty wg roku";
			report.Filter = FilterForm();
			report.PresentationType = TypeProvider.PresentationType.Report2;
			report.PresentationDataAsString = Template;
			report.SaveReport(false);
			return report.ReportId;
		}

		[Fact]
		public void ZapisanyRaportDajeDaneWedlugFiltraIEksportujeSieDoPdf()
		{
			Guid reportId = SaveReport();
			IReportWrapper reports = (IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper");
			Report stored = new Report(reports.GetLastVersion(reportId));
			Assert.Equal("Kwoty wg roku", stored.ReportName);
			Assert.Equal("0.0", stored.Version);
			Assert.Equal(TypeProvider.PresentationType.Report2, stored.PresentationType);

			DataSet data = null;
			BeforeDataBindEventHandler capture = (sender, args) => data = args.Data;
			ReportEngine.BeforeDataBind += capture;
			string pdf = Path.Combine(Path.GetTempPath(), "raport_" + Guid.NewGuid().ToString("N") + ".pdf");
			try
			{
				SimpleParameterCollection parameters = new SimpleParameterCollection();
				parameters.Add("Rok", "2024");
				Assert.True(new ReportEngine().GenerateReportToPdf(reportId, parameters, pdf));

				DataTable tabela = data.Tables["Tabela"];
				Assert.Equal(2, tabela.Rows.Count);
				Assert.Equal(4.75m, tabela.Rows[0]["kwota"]);
				Assert.Equal(20.25m, tabela.Rows[1]["kwota"]);
				byte[] file = File.ReadAllBytes(pdf);
				Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(file, 0, 4));
			}
			finally
			{
				ReportEngine.BeforeDataBind -= capture;
				File.Delete(pdf);
			}
		}
	}
}
