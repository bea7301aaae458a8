/*
 * Exposes one ACL domain and its Dostep verb. The domain key "Administracja_OpcjeDomyślne" is
 * accented, unlike the class name.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_OpcjeDomyslne
	{
		public Administracja_OpcjeDomyslne() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_OpcjeDomyślne"]; }
		}

		public static AclElements.AclVerb Dostep
		{
			get
			{
				// This getter looks up the domain itself instead of going through Domain, so a
				// missing domain gives NullVerb here.
				try { return acl.Domains["Administracja_OpcjeDomyślne"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
