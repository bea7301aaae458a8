using System;
using System.Data.SqlClient;
using DBWrapper.Uchwaly;
using DBWrapper.UchwalyWPF;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Uchwaly
{
	/// <summary>
	/// The last budget year and the last WPF base year that "add the next year" continues from,
	/// on a new database without years and after a year is stored.
	/// </summary>
	[Collection("Database")]
	public class LataBudzetoweTests
	{
		[Fact]
		public void Nowa_baza_zaczyna_lata_od_domyslnych_a_potem_od_ostatniego_zapisanego()
		{
			string cs = TestServer.CreateDatabase("uch_lata_" + Guid.NewGuid().ToString("N"));
			new DbUpdater(cs).UpdateDatabase();
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;

			Assert.Equal(2004, new DBRokBudzetowy().PodajOstatniRok());
			Assert.Equal(2011, new DBRokBazowy().PodajOstatniRok());

			new SqlCommand("INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2005); INSERT INTO uch_RokBazowyWPF (rbwpf_ID, rbwpf_Rok) VALUES (NEWID(), 2012)", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
			Assert.Equal(2005, new DBRokBudzetowy().PodajOstatniRok());
			Assert.Equal(2012, new DBRokBazowy().PodajOstatniRok());
		}
	}
}
