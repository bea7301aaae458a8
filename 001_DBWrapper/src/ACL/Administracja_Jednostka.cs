/*
 * Gives code a static handle on one ACL domain and six of its verbs, with Wysylanie and
 * Importowanie added to the four common ones. Each verb getter looks up the domain and verb by
 * string key on every call and returns acl.NullVerb if AclCollectionException is thrown. Domain
 * has no such catch.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_Jednostka
	{
		public Administracja_Jednostka() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_Jednostka"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_Jednostka"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_Jednostka"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_Jednostka"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_Jednostka"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Wysylanie
		{
			get
			{
				// The lookup key uses the accented spelling "Wysyłanie", which differs from the
				// ASCII property name.
				try { return acl.Domains["Administracja_Jednostka"].Verbs["Wysyłanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Importowanie
		{
			get
			{
				// Adding another verb means copying this try/catch shape with the exact key the
				// manager stores.
				try { return acl.Domains["Administracja_Jednostka"].Verbs["Importowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
