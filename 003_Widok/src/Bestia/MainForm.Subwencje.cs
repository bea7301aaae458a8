namespace Bestia
{
	public partial class MainForm
	{
		/// <summary>
		/// Nawigator modułu Subwencje, gdy użytkownik ma do niego dostęp.
		/// </summary>
		private void DodajNawigatorSubwencji()
		{
			if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Subwencje.Dostep))
				DodajNawigator(new Widok.Common.DrzewkoStaticNavigator { Caption = "Subwencje", Name = "SubwencjeStaticNavigator" }, new Model.Subwencje.Drzewko.Drzewko());
		}
	}
}
