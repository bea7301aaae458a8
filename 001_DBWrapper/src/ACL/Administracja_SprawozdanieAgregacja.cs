/*
 * Exposes one ACL domain with two verbs, Czytanie and Edytowanie, each resolved by key in the
 * shared AclManager on every read.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_SprawozdanieAgregacja
	{
		public Administracja_SprawozdanieAgregacja() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_SprawozdanieAgregacja"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				// If either the domain or the verb key is absent and AclCollectionException is
				// thrown, acl.NullVerb is returned instead.
				try { return acl.Domains["Administracja_SprawozdanieAgregacja"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_SprawozdanieAgregacja"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
