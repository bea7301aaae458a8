/*
 * Binds one ACL domain and five verbs to static properties, so permission checks refer to members
 * instead of literal keys. All five verb getters have the same shape: index Domains, index Verbs,
 * and substitute acl.NullVerb on AclCollectionException.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_KlasyfikacjaSystemowa
	{
		public Administracja_KlasyfikacjaSystemowa() {}
		/// <summary>
		/// Manager.Acl is read when this class is first initialized. If it yields null, every
		/// getter here throws NullReferenceException, which the catch clauses do not handle.
		/// </summary>
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_KlasyfikacjaSystemowa"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaSystemowa"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaSystemowa"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaSystemowa"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaSystemowa"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Wysylanie
		{
			get
			{
				try { return acl.Domains["Administracja_KlasyfikacjaSystemowa"].Verbs["Wysyłanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
