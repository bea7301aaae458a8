/*
 * Exposes one ACL domain with a single Pobieranie verb, resolved by key in the shared AclManager
 * each time it is read.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_LiveUpdate
	{
		public Administracja_LiveUpdate() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_LiveUpdate"]; }
		}
		public static AclElements.AclVerb Pobieranie
		{
			get
			{
				// Falls back to acl.NullVerb on an AclCollectionException from either index.
				try { return acl.Domains["Administracja_LiveUpdate"].Verbs["Pobieranie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
