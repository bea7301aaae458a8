using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBWrapper.ACL;
using Bestia.Tests.Model;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Widok.Administracja;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.ReportTool
{
	/// <summary>
	/// A report stored with its version in the rt_* tables of the program's schema, run on a filter value and exported;
	/// run from the filter form in the main window; listed by the logged user's rights; the same on PostgreSQL.
	/// </summary>
	[Collection("Database")]
	public class ReportEngineTests
	{
		private const string Template = "<Document Name=\"Kwoty\" Title=\"Kwoty wg roku\"><Page Name=\"Page1\" Orientation=\"Portrait\" /></Document>";

		private static void TabelaKwot(DbConnection polaczenie)
		{
			DbCommand cmd = polaczenie.CreateCommand();
			cmd.CommandText = @"CREATE TABLE test_kwoty (rok int NOT NULL, kwota decimal(18,2) NOT NULL);
				INSERT INTO test_kwoty VALUES (2023, 10.50);
				INSERT INTO test_kwoty VALUES (2024, 20.25);
				INSERT INTO test_kwoty VALUES (2024, 4.75)";
			cmd.ExecuteNonQuery();
		}

		private static void BazaProgramu()
		{
			TestServer.CreateProgramDatabase("reporttool_" + Guid.NewGuid().ToString("N"));
			TabelaKwot(AbstractMSSQLWrapper.Connection);
		}

		/// <summary>
		/// A form with the filter Rok (a text filter unless given) and the data source Tabela reading the filter's table.
		/// </summary>
		private static string FilterForm(string tabelaFiltra, AbstractControl rok = null)
		{
			ReportForm form = new ReportForm();
			((ReportDataSource)form.DataSources[0]).Sql = "SELECT rok, kwota FROM test_kwoty WHERE rok IN (SELECT CAST(wartosc AS int) FROM " + tabelaFiltra + ") ORDER BY kwota";
			GroupGrid group = new GroupGrid { ReportForm = form };
			rok = rok ?? new TextBoxControl();
			rok.Grid = group;
			rok.Row = 1;
			rok.FilterName = "Rok";
			group.ContainedControls.Add(rok);
			form.Groups.Add(group);
			return form.WriteXml();
		}

		private static Guid SaveGroup()
		{
			IDBWrapper groups = WrapperFactory.Instance.GetWrapper("ReportGroupWrapper");
			DataTable group = groups.GetEmptyTable();
			Guid groupId = Guid.NewGuid();
			group.Rows.Add(group.Columns[0].DataType == typeof(string) ? (object)groupId.ToString() : groupId, "Finanse", DBNull.Value);
			groups.UpdateTable(group);
			return groupId;
		}

		private static Guid SaveReport(Guid groupId, string name, string tabelaFiltra, AbstractControl rok = null)
		{
			Report report = new Report(groupId, true);
			report.ReportName = name;
			report.Filter = FilterForm(tabelaFiltra, rok);
			report.PresentationType = TypeProvider.PresentationType.Report2;
			report.PresentationDataAsString = Template;
			report.SaveReport(false);
			return report.ReportId;
		}

		/// <summary>The rows of Tabela that the report is bound to, generated to a PDF on the filter value 2024.</summary>
		private static DataTable RunToPdf(Guid reportId)
		{
			DataSet data = null;
			BeforeDataBindEventHandler capture = (sender, args) => data = args.Data;
			ReportEngine.BeforeDataBind += capture;
			string pdf = Path.Combine(Path.GetTempPath(), "raport_" + Guid.NewGuid().ToString("N") + ".pdf");
			try
			{
				SimpleParameterCollection parameters = new SimpleParameterCollection();
				parameters.Add("Rok", "2024");
				Assert.True(new ReportEngine().GenerateReportToPdf(reportId, parameters, pdf));
				Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
				return data.Tables["Tabela"];
			}
			finally
			{
				ReportEngine.BeforeDataBind -= capture;
				File.Delete(pdf);
			}
		}

		[Fact]
		public void ZapisanyRaportDajeDaneWedlugFiltraIEksportujeSieDoPdf()
		{
			BazaProgramu();
			Guid reportId = SaveReport(SaveGroup(), "Kwoty wg roku", "[#Rok]");
			IReportWrapper reports = (IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper");
			Report stored = new Report(reports.GetLastVersion(reportId));
			Assert.Equal("Kwoty wg roku", stored.ReportName);
			Assert.Equal("0.0", stored.Version);
			Assert.Equal(TypeProvider.PresentationType.Report2, stored.PresentationType);

			DataTable tabela = RunToPdf(reportId);
			Assert.Equal(new[] { 4.75m, 20.25m }, tabela.Rows.Cast<DataRow>().Select(r => (decimal)r["kwota"]));
		}

		/// <summary>
		/// A stored version that points to no presentation row, approved and saved in place (as the list's state commands do):
		/// it is saved and still opens.
		/// </summary>
		[Fact]
		public void WersjaBezPrezentacjiZapisujeSieIOtwieraPonownie()
		{
			BazaProgramu();
			Guid reportId = SaveReport(SaveGroup(), "Kwoty wg roku", "[#Rok]");
			IReportWrapper reports = (IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper");
			SqlCommand cmd = new SqlCommand("UPDATE rt_report_version SET rv_presentation_prs_ID = NULL WHERE rv_report_rp_ID = @id", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", reportId);
			cmd.ExecuteNonQuery();

			Report stored = new Report(reports.GetLastVersion(reportId));
			stored.State = ElementStates.Approved;
			stored.SaveReport(false);
			Assert.Equal(ElementStates.Approved, new Report(reports.GetLastVersion(reportId)).State);
		}

		/// <summary>
		/// The report's filter form in a tab of the main window: the value typed in the text filter, the fields left, OK;
		/// the rendered report takes the form's place. An unknown report ends in a message.
		/// </summary>
		[Fact]
		public void OkFormatkiFiltrowPokazujeWygenerowanyRaportWZakladce()
		{
			BazaProgramu();
			Guid reportId = SaveReport(SaveGroup(), "Kwoty wg roku", "[#Rok]");
			List<string> komunikaty = new List<string>();
			using (Timer zegar = new Timer { Interval = 100 })
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				zegar.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						komunikaty.AddRange(f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(p => p.FieldType == typeof(string)).Select(p => (string)p.GetValue(f)));
						f.Close();
					}
				};
				zegar.Start();
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];
				BestiaObjectViewer.DisplayReport(null, reportId, new SimpleParameterCollection());
				Application.DoEvents();
				AbstractContent zawartosc = (AbstractContent)zakladki.SelectedTab.Controls[0];
				UiReportForm formatka = Assert.IsType<UiReportForm>(zawartosc.Controls[0]);
				Assert.Equal("Kwoty wg roku", zakladki.SelectedTab.Text);
				UiTextBoxControl rok = TestServer.Potomne(formatka).OfType<UiTextBoxControl>().Single();
				Assert.True(rok.Visible && rok.Parent.ClientRectangle.Contains(rok.Bounds), rok.Bounds + " poza " + rok.Parent.ClientRectangle);
				rok.Text = "2024";
				zawartosc.ValidateChildren();
				TestServer.Potomne(formatka).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				Application.DoEvents();

				Assert.Equal(1, zakladki.TabCount);
				UiAbstractReport raport = Assert.IsAssignableFrom<UiAbstractReport>(zakladki.SelectedTab.Controls[0].Controls[0]);
				Assert.Equal("Kwoty wg roku", raport.ReportName);
				DataGridView siatka = TestServer.Potomne(raport).OfType<DataGridView>().First();
				Assert.Equal(new[] { 4.75m, 20.25m }, ((DataTable)siatka.DataSource).Rows.Cast<DataRow>().Select(r => (decimal)r["kwota"]));

				Guid nieznany = Guid.NewGuid();
				BestiaObjectViewer.DisplayReport(null, nieznany, new SimpleParameterCollection());
				Assert.Contains(komunikaty, k => k != null && k.Contains("Raport o ID = " + nieznany + " nie istnieje."));
				Assert.Equal(1, zakladki.TabCount);
			}
		}

		/// <summary>
		/// A number filter with its initial value, left as it is: OK gives the rows of that value.
		/// </summary>
		[Fact]
		public void OkFormatkiZWartosciaPoczatkowaPolaLiczbowegoDajeJejWiersze()
		{
			BazaProgramu();
			NumericBoxControl pole = new NumericBoxControl { DefaultValue = "2024", SerializedUseDefaultValue = true };
			Guid reportId = SaveReport(SaveGroup(), "Kwoty wg roku", "[#Rok]", pole);
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];
				BestiaObjectViewer.DisplayReport(null, reportId, new SimpleParameterCollection());
				Application.DoEvents();
				UiReportForm formatka = (UiReportForm)zakladki.SelectedTab.Controls[0].Controls[0];
				UiNumericBoxControl rok = TestServer.Potomne(formatka).OfType<UiNumericBoxControl>().Single();
				Assert.Equal("2024", rok.Text);
				TestServer.Potomne(formatka).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				Application.DoEvents();

				UiAbstractReport raport = (UiAbstractReport)zakladki.SelectedTab.Controls[0].Controls[0];
				DataGridView siatka = TestServer.Potomne(raport).OfType<DataGridView>().First();
				Assert.Equal(new[] { 4.75m, 20.25m }, ((DataTable)siatka.DataSource).Rows.Cast<DataRow>().Select(r => (decimal)r["kwota"]));
			}
		}

		private static string[] ListaRaportow()
		{
			ListaSzablonyRaportyContent lista = new ListaSzablonyRaportyContent(new ListaSzablonyRaporty());
			TreeView drzewo = TestServer.Potomne(lista).OfType<TreeView>().Single();
			return drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>().Select(r => g.Text + "/" + r.Text)).ToArray();
		}

		/// <summary>
		/// The report list shows the logged user what the ACL lets the user read: a user of a role that reads reports,
		/// denied one of them, lists the other; the administrator lists both.
		/// </summary>
		[Fact]
		public void ListaSzablonowPokazujeRaportyWedlugPrawZalogowanego()
		{
			BazaProgramu();
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Guid groupId = SaveGroup();
			Guid tajny = SaveReport(groupId, "Tajny", "[#Rok]");
			SaveReport(groupId, "Jawny", "[#Rok]");
			SqlCommand cmd = new SqlCommand(@"INSERT INTO AppUser (usr_ID, usr_Login, usr_Password, usr_Blocked, usr_IsBlocked, usr_EnforceChangingPassword, usr_PasswordChangedDate) VALUES (@jan, N'jan', @haslo, 0, 0, 0, GETDATE())
				INSERT INTO AppRole (rol_ID, rol_Name, rol_Description, rol_IsSystem) VALUES (@jan, N'jan', N'', 0)
				INSERT INTO AppRole (rol_ID, rol_Name, rol_Description, rol_IsSystem) VALUES (@rola, N'Czytelnicy raportów', N'', 0)
				INSERT INTO AppRoleTree2 (rotr_ID, rotr_Child_rol_ID, rotr_Parent_rol_ID, rotr_IsHidden) VALUES (NEWID(), @jan, @rola, 0)
				INSERT INTO AppAccessControlList (acl_ID, acl_EntityID, acl_rol_ID, acl_vrb_ID, acl_Permission, acl_IsPrivate)
				SELECT NEWID(), NULL, @rola, v.vrb_ID, 1, 0 FROM AppAclVerb v INNER JOIN AppAclDomain d ON d.dom_ID = v.vrb_Dom_ID
				WHERE d.dom_Name IN (N'Raporty', N'Raporty_Raport', N'Raporty_GrupaRaportów')
				INSERT INTO AppAccessControlList (acl_ID, acl_EntityID, acl_rol_ID, acl_vrb_ID, acl_Permission, acl_IsPrivate)
				SELECT NEWID(), @tajny, @jan, v.vrb_ID, 0, 0 FROM AppAclVerb v INNER JOIN AppAclDomain d ON d.dom_ID = v.vrb_Dom_ID
				WHERE d.dom_Name = N'Raporty_Raport' AND v.vrb_Name = N'Czytanie'", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jan", Guid.NewGuid());
			cmd.Parameters.AddWithValue("@rola", Guid.NewGuid());
			cmd.Parameters.AddWithValue("@tajny", tajny);
			cmd.Parameters.AddWithValue("@haslo", Velletec.Library.UserAccess.AclManager.HashPassword("Czytelnik2026!"));
			cmd.ExecuteNonQuery();
			Manager.Acl.Refresh();

			Assert.Equal(new[] { "Sprawozdania/SP-1", "Finanse/Jawny", "Finanse/Tajny" }, ListaRaportow());
			Assert.True(Manager.LoginUser("jan", "Czytelnik2026!"));
			Assert.Equal(new[] { "Sprawozdania/SP-1", "Finanse/Jawny" }, ListaRaportow());
			Assert.False(RightsManager.GlobalRights.CanAddReports);
		}

		/// <summary>
		/// The SQL script of a table's rows (as the list's "copy SQL" makes), run on the changed row, restores it: a table with an
		/// identity column, which the script's insert leaves out.
		/// </summary>
		[Fact]
		public void SkryptTabeliZKolumnaIdentityOdtwarzaWiersz()
		{
			BazaProgramu();
			Guid id = Guid.NewGuid();
			TestServer.Sql(@"CREATE TABLE test_licznik (nr int IDENTITY(1,1) NOT NULL, id uniqueidentifier NOT NULL PRIMARY KEY, nazwa nvarchar(50) NULL, kwota int NULL);
				INSERT INTO test_licznik (id, nazwa, kwota) VALUES (@id, N'Kwoty', 7)", "@id", id);
			SqlScriptGenerator generator = new SqlScriptGenerator();
			generator.GenerateTableScript("test_licznik", "");
			TestServer.Sql("UPDATE test_licznik SET nazwa = N'Inne', kwota = 1");
			TestServer.Sql(generator.Script);
			Assert.Equal(1, TestServer.Wartosc("SELECT COUNT(*) FROM test_licznik"));
			Assert.Equal("Kwoty", TestServer.Wartosc("SELECT nazwa FROM test_licznik WHERE id = @id AND kwota = 7", id));
		}

		/// <summary>The script of a report's version whose filter form is longer than 4000 characters restores the whole form.</summary>
		[Fact]
		public void SkryptWersjiOdtwarzaCalyDlugiFiltr()
		{
			BazaProgramu();
			Guid reportId = SaveReport(SaveGroup(), "Kwoty wg roku", "[#Rok]" + new string(' ', 4000));
			string filtr = (string)TestServer.Wartosc("SELECT rv_filter FROM rt_report_version WHERE rv_report_rp_ID = @id", reportId);
			SqlScriptGenerator generator = new SqlScriptGenerator();
			generator.GenerateTableScript("rt_report_version", " WHERE rv_report_rp_ID = '" + reportId + "'");
			TestServer.Sql("DELETE FROM rt_report_version");
			TestServer.Sql(generator.Script);
			Assert.Equal(filtr, TestServer.Wartosc("SELECT rv_filter FROM rt_report_version WHERE rv_report_rp_ID = @id", reportId));
		}

		/// <summary>
		/// The tool on a PostgreSQL database with the shipped rt_* script (where .ci/run started Debian's PostgreSQL and
		/// set BESTIA_PG_PORT): a report saved, run on the filter value, renamed in place.
		/// </summary>
		[PostgreSqlFact]
		public void NaPostgreSqlRaportZapisujeSieIDajeDaneWedlugFiltra()
		{
			string baza = "reporttool_" + Guid.NewGuid().ToString("N");
			using (Npgsql.NpgsqlConnection serwer = new Npgsql.NpgsqlConnection(PostgreSqlFactAttribute.ConnectionString("postgres")))
			{
				serwer.Open();
				new Npgsql.NpgsqlCommand("CREATE DATABASE " + baza, serwer).ExecuteNonQuery();
			}
			string cs = PostgreSqlFactAttribute.ConnectionString(baza);
			using (Npgsql.NpgsqlConnection polaczenie = new Npgsql.NpgsqlConnection(cs))
			{
				polaczenie.Open();
				new Npgsql.NpgsqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlScripts", "rt_PostgreSQL.sql")), polaczenie).ExecuteNonQuery();
				TabelaKwot(polaczenie);
			}
			WrapperFactory.Instance.Serwer = DBServer.PostgreSQL;
			try
			{
				WrapperFactory.Instance.ConnectionString = cs;
				Guid reportId = SaveReport(SaveGroup(), "Kwoty wg roku", "Rok");
				RightsManager.RefreshAllRights();
				Assert.Equal(new[] { 4.75m, 20.25m }, RunToPdf(reportId).Rows.Cast<DataRow>().Select(r => (decimal)r["kwota"]));

				IReportWrapper reports = (IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper");
				Report stored = new Report(reports.GetLastVersion(reportId));
				stored.ReportName = "Kwoty";
				stored.SaveReport(false);
				Assert.Equal("Kwoty", new Report(reports.GetLastVersion(reportId)).ReportName);
			}
			finally
			{
				WrapperFactory.Instance.Serwer = DBServer.MSSQL;
			}
		}
	}

	/// <summary>A test that needs the PostgreSQL server that .ci/run starts (BESTIA_PG_PORT); skipped without it.</summary>
	public sealed class PostgreSqlFactAttribute : FactAttribute
	{
		public PostgreSqlFactAttribute()
		{
			if (Environment.GetEnvironmentVariable("BESTIA_PG_PORT") == null)
				Skip = "Brak serwera PostgreSQL (BESTIA_PG_PORT).";
		}

		public static string ConnectionString(string baza)
		{
			return "Host=127.0.0.1;Port=" + Environment.GetEnvironmentVariable("BESTIA_PG_PORT") + ";Username=postgres;Database=" + baza;
		}
	}
}
