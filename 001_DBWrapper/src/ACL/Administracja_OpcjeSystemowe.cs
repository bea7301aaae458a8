/*
 * Exposes one ACL domain and its Dostep verb as static properties over the shared AclManager,
 * resolved on every read.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_OpcjeSystemowe
	{
		public Administracja_OpcjeSystemowe() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_OpcjeSystemowe"]; }
		}

		public static AclElements.AclVerb Dostep
		{
			get
			{
				// The verb key is "Dostęp"; an AclCollectionException from the lookup yields
				// acl.NullVerb.
				try { return acl.Domains["Administracja_OpcjeSystemowe"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
	}
}
