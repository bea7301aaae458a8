/*
 * Exposes one ACL domain with a single Dostep verb. The Domain getter throws through on a failed
 * lookup, whereas Dostep returns the manager's NullVerb.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_EksportDanych
	{
		public Administracja_EksportDanych() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_EksportDanych"]; }
		}

		public static AclElements.AclVerb Dostep
		{
			get
			{
				// The domain key repeats the string used by Domain, so both must change together.
				try { return acl.Domains["Administracja_EksportDanych"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
	}
}
