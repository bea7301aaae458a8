/*
 * Exposes a single ACL domain and its one verb, Dostep, both resolved by key from the shared
 * AclManager on each read.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_DziennikZdarzen
	{
		public Administracja_DziennikZdarzen() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_DziennikZdarzeń"]; }
		}

		public static AclElements.AclVerb Dostep
		{
			get
			{
				// The key is "Dostęp", with an accented letter; an AclCollectionException from
				// either lookup yields acl.NullVerb.
				try { return acl.Domains["Administracja_DziennikZdarzeń"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
	}
}
