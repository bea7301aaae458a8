/*
 * Exposes one ACL domain with a single Usuwanie verb, both resolved by key from the shared
 * AclManager on every read.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_KluczLicencyjny
	{
		public Administracja_KluczLicencyjny() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_KluczLicencyjny"]; }
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				// If the domain or verb key is absent and AclCollectionException results,
				// acl.NullVerb is returned.
				try { return acl.Domains["Administracja_KluczLicencyjny"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
