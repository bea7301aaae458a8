using System;
using System.Data;
using System.Linq;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.ReportToolWebService;
using Xunit;

namespace Bestia.Tests.ReportTool
{
	/// <summary>
	/// A saved report published to the report tool's publishing service (the stand-in of stubs/Uslugi, named by the
	/// tool's setting) as the list's "Publikuj" sends it, then found in the list of the application's published reports,
	/// and its definition handed back to a subscriber.
	/// </summary>
	[Collection("Database")]
	public class PublikacjaRaportowTests
	{
		[Fact]
		public void Opublikowany_raport_jest_na_liscie_raportow_do_subskrypcji()
		{
			string cs = TestServer.CreateProgramDatabase("publikacja_" + Guid.NewGuid().ToString("N"));
			ReportEngine.Config.WebServiceUrl = TestUslugi.Adres("ReportTool");
			ReportEngine.Config.ApplicationId = Guid.NewGuid();
			ReportEngine.Config.ApplicationInstanceId = Guid.NewGuid();
			ReportEngine.Config.ApplicationInstanceName = "Gmina Testowa";
			ReportEngine.Config.OwnerId = Guid.NewGuid();
			IDBWrapper groups = WrapperFactory.Instance.GetWrapper("ReportGroupWrapper");
			DataTable group = groups.GetEmptyTable();
			Guid groupId = Guid.NewGuid();
			group.Rows.Add(groupId, "Finanse", DBNull.Value);
			groups.UpdateTable(group);
			Report report = new Report(groupId, true);
			report.ReportName = "Dochody wg działów";
			report.PresentationType = TypeProvider.PresentationType.Report2;
			report.PresentationDataAsString = "<Document Name=\"Dochody\" />";
			report.SaveReport(false);

			string definicja = new ReportSerializer().SaveReportToString(report);
			Assert.True(new ReportToolSubscriber().Publish(ReportEngine.Config.ApplicationId, ReportEngine.Config.ApplicationInstanceId, ReportEngine.Config.ApplicationInstanceName,
				report.ReportName, ReportEngine.Config.OwnerId, ReportEngine.Config.Owner, report.ReportId, report.Version, report.VersionStamp, definicja));

			DataRow opublikowany = Assert.Single(new ReportSubscriber(groupId).GetRemoteReports().Rows.Cast<DataRow>());
			Assert.Equal(report.ReportId.ToString(), opublikowany["rs_reportID"].ToString());
			Assert.Equal("Dochody wg działów", opublikowany["rs_name"]);
			Assert.Equal(report.Version, opublikowany["current_ver"]);
			Assert.Equal(definicja, new ReportToolSubscriber().Subsribe(report.ReportId));
		}
	}
}
