/*
 * Exposes one ACL domain with a single Dostep verb, looked up by exact key in the shared
 * AclManager on each read.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_OpcjeInnychUzytkownikow
	{
		public Administracja_OpcjeInnychUzytkownikow() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			// A lookup failure is not caught here, so whatever the Domains indexer throws reaches
			// the caller.
			get { return acl.Domains["Administracja_OpcjeInnychUżytkowników"]; }
		}

		public static AclElements.AclVerb Dostep
		{
			get
			{
				try { return acl.Domains["Administracja_OpcjeInnychUżytkowników"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
	}
}
