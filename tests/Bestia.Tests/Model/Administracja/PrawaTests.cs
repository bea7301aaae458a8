/*
 * One test inserts two units with raw SQL and creates a role, saving it once as new and once more
 * after a rename. It then grants Allow on unit access for one unit only. PrawaJednostki, built for
 * the role's ID, must show Allow for that unit and Disallow for the other. PrawaStatusy must show
 * Disallow on every status row, since no status right was granted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// The rights of a new role to units ("Prawa do jednostek") and to statuses ("Prawa do statusów"), as
	/// the role's screen opens them, on the SQL Server stand-in with the program's schema.
	/// </summary>
	[Collection("Database")]
	public class PrawaTests
	{
		[Fact]
		public void Prawa_roli_do_jednostek_pokazuja_prawo_nadane_i_nienadane()
		{
			BazaModelu.Ustaw();
			Guid nadana = Guid.NewGuid(), nienadana = Guid.NewGuid();
			// Each unit uses the same GUID for jst_ID and jst_ConstID. The rights table is looked
			// up by jst_ConstID further down.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_DataOd) VALUES (@nadana, @nadana, N'Gmina A', '20000101');
				INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_DataOd) VALUES (@nienadana, @nienadana, N'Gmina B', '20000101')", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@nadana", nadana);
			cmd.Parameters.AddWithValue("@nienadana", nienadana);
			cmd.ExecuteNonQuery();
			Rola rola = new Rola(Guid.Empty);
			rola.Nazwa = "Prawa " + Guid.NewGuid().ToString("N");
			rola.Opis = string.Empty;
			Assert.True(rola.ZapiszDane());
			// The second save runs on a role that already exists, so the rights below are set on a
			// role that has been both inserted and updated.
			rola.Nazwa = rola.Nazwa.ToUpper();
			Assert.True(rola.ZapiszDane());
			rola.AktualnaRola.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, nadana);

			DataTable jednostki = new PrawaJednostki(rola.AktualnaRola.Id).Jednostki;

			// Single throws unless each unit appears exactly once in the rights table. Result
			// holds the effective privilege for that unit.
			Func<Guid, AclPrivilege> wynik = jst => (AclPrivilege)jednostki.Rows.Cast<DataRow>().Single(w => (Guid)w["jst_ConstID"] == jst)["Result"];
			Assert.Equal(AclPrivilege.Allow, wynik(nadana));
			Assert.Equal(AclPrivilege.Disallow, wynik(nienadana));
			// Assert.All also passes on an empty status table.
			Assert.All(new PrawaStatusy(rola.AktualnaRola.Id).Statusy.Rows.Cast<DataRow>(), w => Assert.Equal(AclPrivilege.Disallow, (AclPrivilege)w["Result"]));
		}
	}
}
