using System.Linq;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Administracja.Drzewko;
using Model.Common;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// A new dictionary type added by the administrator from the tree's "Słowniki" node: the
	/// dictionary of types allows adding, and the new type is among its items.
	/// </summary>
	[Collection("Database")]
	public class TypySlownikowTests
	{
		public TypySlownikowTests()
		{
			BazaModelu.Ustaw();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
		}

		[Fact]
		public void Nowy_typ_slownika_dodany_z_drzewka_jest_wsrod_typow()
		{
			PozycjaTypyMetaslownikow slowniki = new PozycjaTypyMetaslownikow { Widoczne = true };
			ElementMenu nowy = slowniki.MenuPozycji.Cast<ElementMenu>().Single(m => m != null && m.Key == "nowy");
			PozycjaSlownika typ = (PozycjaSlownika)slowniki.WykonajMenu(nowy);
			typ.Kod = "Planistyczne";
			typ.Nazwa = "Planistyczne";
			Assert.True(typ.WeryfikujDane());
			Assert.True(typ.ZapiszDane());

			MetaSlownik typy = MetaSlownik.PodajMetaSlownikTypowMetaSlownikow();
			Assert.Contains("Planistyczne", typy.Pozycje.Tabela.Rows.Cast<System.Data.DataRow>().Select(w => (string)w[global::DBWrapper.NameFactory.ad_Slownik.Kod]));
		}
	}
}
