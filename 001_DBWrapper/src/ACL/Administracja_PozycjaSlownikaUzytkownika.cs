/*
 * Static accessors for one ACL domain and five of its verbs. None of them caches: each access
 * walks acl.Domains and then Verbs by string key. Each verb accessor converts an
 * AclCollectionException into the manager's NullVerb.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_PozycjaSlownikaUzytkownika
	{
		public Administracja_PozycjaSlownikaUzytkownika() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			// The domain key holds two accented words, "Słownika" and "Użytkownika", and the
			// lookup uses this exact string.
			get { return acl.Domains["Administracja_PozycjaSłownikaUżytkownika"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaUżytkownika"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaUżytkownika"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaUżytkownika"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaUżytkownika"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Wysylanie
		{
			get
			{
				// The same domain key is repeated literally in all six getters, so changing it
				// means editing every occurrence.
				try { return acl.Domains["Administracja_PozycjaSłownikaUżytkownika"].Verbs["Wysyłanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
