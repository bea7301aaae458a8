using System;
using System.Data.SqlClient;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Xunit;
using Manager = DBWrapper.ACL.Manager;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// A new unit opened from the units list of the administration tree (ListaJednostekOrganizacyjnych.Dodaj),
	/// behind the licence step of a JST: its chapter list narrows the date-filtered view of Klasyfikacja.
	/// </summary>
	[Collection("Database")]
	public class JednostkaOrganizacyjnaTests : IDisposable
	{
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly Guid _jst;

		public JednostkaOrganizacyjnaTests()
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
			// Other classes take the first ad_Uzytkownicy row as the licensed unit.
			SqlCommand cmd = new SqlCommand("DELETE FROM ad_Uzytkownicy WHERE uz_ConstID = @jst; DELETE FROM ad_Jednostka WHERE jst_ConstID = @jst", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.ExecuteNonQuery();
		}

		[Fact]
		public void Nowa_jednostka_nie_ma_rozdzialow_przed_wyborem_dzialu()
		{
			JednostkaOrganizacyjna jednostka = Assert.IsType<JednostkaOrganizacyjna>(new ListaJednostekOrganizacyjnych().Dodaj());

			Assert.True(jednostka.IsNew);
			Assert.Equal(0, jednostka.SlownikRozdzialy.Count);
		}
	}
}
