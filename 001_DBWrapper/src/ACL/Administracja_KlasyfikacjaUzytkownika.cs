/*
 * Publishes one ACL domain and its four verbs. Each is looked up afresh by key in the shared
 * AclManager on every property read, and verb lookup failures are mapped to acl.NullVerb.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_KlasyfikacjaUzytkownika
	{
		public Administracja_KlasyfikacjaUzytkownika() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			// The key carries the accented "Użytkownika" spelling while the class name is ASCII,
			// so neither can be produced mechanically from the other.
			get { return acl.Domains["Administracja_KlasyfikacjaUżytkownika"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaUżytkownika"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaUżytkownika"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				// Only AclCollectionException is caught; any other exception from the lookup
				// passes through.
				try { return acl.Domains["Administracja_KlasyfikacjaUżytkownika"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaUżytkownika"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
