/*
 * Follows the same pattern as the other ACL wrappers: a static Domain property plus four verb
 * properties. Each is looked up by key in the shared AclManager on every read, and verb lookup
 * failures are mapped to NullVerb.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_CechaWartosc
	{
		public Administracja_CechaWartosc() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			// The key spells the domain with a Polish letter, unlike the class name, so the lookup
			// uses that exact accented string.
			get { return acl.Domains["Administracja_CechaWartość"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaWartość"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaWartość"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaWartość"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaWartość"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
