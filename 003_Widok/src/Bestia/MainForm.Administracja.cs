/*
 * Adds the administration tree navigator, but only for users who pass the administration access
 * check.
 */
namespace Bestia
{
	public partial class MainForm
	{
		partial void DodajNawigatorAdministracji()
		{
			if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja.Dostep))
				DodajNawigator(new Widok.Administracja.AdministracjaStaticNavigator(), new Model.Administracja.Drzewko.Drzewko());
		}
	}
}
