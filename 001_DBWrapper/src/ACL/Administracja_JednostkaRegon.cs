/*
 * Exposes one ACL domain with three verbs: Czytanie, Usuwanie and Importowanie. Each getter
 * resolves its entry by key in the shared AclManager on every read.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_JednostkaRegon
	{
		public Administracja_JednostkaRegon() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_JednostkaRegon"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				// A missing domain or verb surfaces here as AclCollectionException and is mapped
				// to acl.NullVerb rather than propagated.
				try { return acl.Domains["Administracja_JednostkaRegon"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_JednostkaRegon"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Importowanie
		{
			get
			{
				try { return acl.Domains["Administracja_JednostkaRegon"].Verbs["Importowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
