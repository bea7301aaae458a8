/*
 * Drives the report list in a live main form. A report saved to a new group is published through
 * the report node's context menu. The group's menu then opens a tab that lists published reports,
 * where the report's row is checked. Setup creates a fresh program database, sets a JST licence,
 * logs in, and points the report engine at the test service address before the group and report
 * are saved. While the test runs, a timer closes every modal form and collects its string fields,
 * so the messages it showed can be asserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.ReportTool
{
	/// <summary>
	/// A saved report published from the report list's menu ("Publikuj") to the publishing service (the stand-in of
	/// stubs/Uslugi, named by the tool's setting) on behalf of the licensed unit, then found in the list of published
	/// reports that the group's "Subskrybuj" opens in a tab.
	/// </summary>
	[Collection("Database")]
	public class PublikacjaRaportowTests
	{
		/// <summary>The item of the menu that a right click on the node of the list opens.</summary>
		private static void KliknijWMenu(UiReportList lista, TreeNode wezel, string menu, string polecenie)
		{
			// Calls the protected OnMouseDown with a right-button press just inside the node's
			// bounds, so the list reacts as it would to a real right click; the menu named by the
			// menu argument is then read from a private field of the list, through its non-public
			// Strip property.
			TreeView drzewo = wezel.TreeView;
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(drzewo, new object[] { new MouseEventArgs(MouseButtons.Right, 1, wezel.Bounds.X + 5, wezel.Bounds.Y + 5, 0) });
			object kontekstowe = typeof(UiReportList).GetField(menu, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lista);
			ContextMenuStrip pasek = (ContextMenuStrip)kontekstowe.GetType().GetProperty("Strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(kontekstowe);
			// Menu texts may carry & accelerator marks, so these are stripped before the
			// comparison; Single fails if the command is missing or appears twice.
			pasek.Items.Cast<ToolStripItem>().Single(p => p.Text.Replace("&", "") == polecenie).PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void Raport_opublikowany_z_listy_jest_na_liscie_raportow_opublikowanych()
		{
			TestServer.CreateProgramDatabase("publikacja_" + Guid.NewGuid().ToString("N"));
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			ReportEngine.Config.WebServiceUrl = TestUslugi.Adres("ReportTool");
			IDBWrapper groups = WrapperFactory.Instance.GetWrapper("ReportGroupWrapper");
			DataTable group = groups.GetEmptyTable();
			Guid groupId = Guid.NewGuid();
			// Values follow the group table's column order: the ID, the name, and a null third
			// column.
			group.Rows.Add(groupId, "Finanse", DBNull.Value);
			groups.UpdateTable(group);
			Report report = new Report(groupId, true);
			report.ReportName = "Dochody wg działów " + Guid.NewGuid().ToString("N");
			report.PresentationType = TypeProvider.PresentationType.Report2;
			report.PresentationDataAsString = "<Document Name=\"Dochody\" />";
			report.SaveReport(false);
			// Rights are refreshed after the group and the report exist and before the list is
			// opened.
			RightsManager.RefreshAllRights();

			List<string> komunikaty = new List<string>();
			// Timer ticks are handled on the UI thread during DoEvents, which lets the handler
			// close modal message forms that would otherwise block the test.
			using (Timer zegar = new Timer { Interval = 100 })
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				zegar.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						// Collects every non-public string field of the modal form, which may
						// include nulls; the publish message is expected among these values.
						komunikaty.AddRange(f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(p => p.FieldType == typeof(string)).Select(p => (string)p.GetValue(f)));
						f.Close();
					}
				};
				zegar.Start();
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];
				BestiaObjectViewer.DisplayObject(new ListaSzablonyRaporty());
				Application.DoEvents();
				// The single report list is taken from the controls that TestServer.Potomne yields
				// under the selected tab.
				UiReportList lista = TestServer.Potomne(zakladki.SelectedTab).OfType<UiReportList>().Single();
				TreeNode grupa = TestServer.Potomne(lista).OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single(w => w.Text == "Finanse");
				KliknijWMenu(lista, grupa.Nodes[0], "ctReportMenu", "Publikuj");
				Assert.Contains("Raport został opublikowany na zdalnym serwerze!", komunikaty);

				KliknijWMenu(lista, grupa, "ctGroupMenu", "Subskrybuj");
				// Subskrybuj opens a new tab that becomes the selected one, and the grid in it is
				// bound to a DataTable of published reports.
				Assert.Equal("Raporty opublikowane", zakladki.SelectedTab.Text);
				DataGridView opublikowane = TestServer.Potomne(zakladki.SelectedTab).OfType<DataGridView>().Single();
				DataRow opublikowany = ((DataTable)opublikowane.DataSource).Rows.Cast<DataRow>().Single(r => (string)r["rs_name"] == report.ReportName);
				Assert.Equal(report.ReportId.ToString(), opublikowany["rs_reportID"].ToString());
				// The application instance column holds the licensed unit's name, and current_ver
				// must equal the saved report's version.
				Assert.Equal("Gmina testowa", opublikowany["rs_application_instance"]);
				Assert.Equal(report.Version, opublikowany["current_ver"]);
			}
		}
	}
}
