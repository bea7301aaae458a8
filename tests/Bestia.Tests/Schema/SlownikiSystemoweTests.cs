/*
 * Checks the administration tree of a JST unit. The seeded dictionary of dictionary types must
 * stand under its own dictionary type, and a new type saved there must appear in the tree. The
 * constructor logs in, puts in the JST subsystem factory and a test unit, and keeps the former
 * factory. Dispose puts that factory back, deletes the saved type, the unit and its users, then
 * refreshes the cached meta-dictionary of types so its entries match the table again.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Bestia.Tests.Model;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Xunit;
using Drzewko = Model.Administracja.Drzewko.Drzewko;
using Manager = DBWrapper.ACL.Manager;

namespace Bestia.Tests.Schema
{
	/// <summary>
	/// The seeded dictionaries in the administration tree of a JST: each seeded meta-dictionary stands under its
	/// dictionary type, and a new dictionary type saved there joins the tree.
	/// </summary>
	[Collection("Database")]
	public class SlownikiSystemoweTests : IDisposable
	{
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly Guid _jst;
		/// <summary>
		/// Set just before the save, so Dispose deletes only the row this test saved.
		/// </summary>
		private Guid _nowyTyp;

		public SlownikiSystemoweTests()
		{
			BazaModelu.Ustaw();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			_jst = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
		}

		public void Dispose()
		{
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
			SqlCommand cmd = new SqlCommand("DELETE FROM ad_Slownik WHERE slo_ID = @typ; DELETE FROM ad_Uzytkownicy WHERE uz_ConstID = @jst; DELETE FROM ad_Jednostka WHERE jst_ConstID = @jst", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@typ", _nowyTyp);
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.ExecuteNonQuery();
			SlownikHelper.GetInstance().OdswiezMetaSlownik(MetaSlownik.PodajMetaSlownikTypowMetaSlownikow().ID);
		}

		[Fact]
		public void Slownik_typow_stoi_pod_swoim_typem_a_nowy_typ_zapisany_dochodzi_do_drzewka()
		{
			Drzewko drzewko = new Drzewko();
			var slowniki = drzewko.TablicaPozycji.Single(p => p.Nazwa == "Słowniki");
			MetaSlownik typy = MetaSlownik.PodajMetaSlownikTypowMetaSlownikow();
			Assert.NotNull(slowniki.Znajdz((Guid)typy.TypSlownikaID).Znajdz(typy.ID));

			PozycjaSlownika nowy = typy.DodajPozycje();
			nowy.Kod = "TypTestowy";
			nowy.Nazwa = "Typ testowy";
			_nowyTyp = nowy.ID;
			// The tree was built before the save, so finding the new type in it shows the tree
			// takes in a saved position without being rebuilt.
			Assert.True(nowy.ZapiszDane());

			Assert.NotNull(slowniki.Znajdz(_nowyTyp));
		}
	}
}
