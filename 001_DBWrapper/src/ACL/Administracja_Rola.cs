/*
 * Exposes one ACL domain and its four verbs, Czytanie, Dodawanie, Edytowanie and Usuwanie, over
 * the shared AclManager. Verb lookup failures return acl.NullVerb.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_Rola
	{
		/// <summary>
		/// The public constructor creates an instance with no state; every member is static, so
		/// callers use the type name directly.
		/// </summary>
		public Administracja_Rola() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_Rola"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_Rola"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_Rola"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_Rola"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				// Only AclCollectionException is mapped; any other failure in the lookup still
				// throws.
				try { return acl.Domains["Administracja_Rola"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
