/*
 * Adds the Sprawozdania, Uchwaly and UchwalyWPF navigators, each only when the user has its access
 * right. Their trees come from SubSystemFactory.Concrete, so the factory must already be set.
 */
using Model.Common;

namespace Bestia
{
	public partial class MainForm
	{
		/// <summary>
		/// Drzewka modułów, które fabryka podsystemu (typ jednostki z licencji) tworzy dla jednostki.
		/// </summary>
		partial void DodajNawigatoryPodsystemu()
		{
			// If the factory returns null for a tree, DodajNawigator disposes that navigator, and
			// the module does not appear for that unit type.
			if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Sprawozdania.Dostep))
				DodajNawigator(new Widok.Sprawozdania.SprawozdaniaStaticNavigator(), SubSystemFactory.Concrete.MakeSprawozdaniaDrzewko());
			if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Uchwaly.Dostep))
				DodajNawigator(new Widok.Uchwaly.UchwalyStaticNavigator(), SubSystemFactory.Concrete.MakeUchwalyDrzewko());
			if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.WPF_Modul.Dostep))
				DodajNawigator(new Widok.UchwalyWPF.UchwalyWPFStaticNavigator(), SubSystemFactory.Concrete.MakeWPFDrzewko());
		}
	}
}
