/*
 * Publishes one ACL domain and four of its verbs as static properties, so callers can name a
 * permission without writing a string key. Each read does a fresh two-level lookup in the shared
 * AclManager. Verb reads turn an AclCollectionException into the manager's NullVerb, while Domain
 * lets any lookup failure reach the caller.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_CechaDefinicja
	{
		public Administracja_CechaDefinicja() {}
		/// <summary>
		/// Set once, when the type is first initialized, and every getter reads through this same
		/// reference.
		/// </summary>
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_CechaDefinicja"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaDefinicja"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaDefinicja"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaDefinicja"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_CechaDefinicja"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
