/*
 * Maps one ACL domain and its four verbs to static properties backed by the shared AclManager.
 * Nothing is cached: each read indexes Domains and then Verbs again.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_Grupowanie
	{
		public Administracja_Grupowanie() {}
		/// <summary>
		/// Assigned once from Manager.Acl at type initialization and never reassigned within the
		/// class.
		/// </summary>
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_Grupowanie"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				// An AclCollectionException from the domain or the verb index is caught and
				// replaced with acl.NullVerb, so a missing key does not throw to the caller.
				try { return acl.Domains["Administracja_Grupowanie"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_Grupowanie"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_Grupowanie"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_Grupowanie"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
