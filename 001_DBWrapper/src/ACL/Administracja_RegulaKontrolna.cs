/*
 * Exposes one ACL domain and five verbs as static properties, each resolved by key from the shared
 * AclManager when read. Verb getters fall back to acl.NullVerb on AclCollectionException, but
 * Domain does not catch.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_RegulaKontrolna
	{
		public Administracja_RegulaKontrolna() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			// The key contains "Reguła" with an accented letter, while the class name uses plain
			// ASCII.
			get { return acl.Domains["Administracja_RegułaKontrolna"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				// Domain is not reused here, so a missing domain key still gives NullVerb from
				// this getter rather than an exception.
				try { return acl.Domains["Administracja_RegułaKontrolna"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_RegułaKontrolna"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_RegułaKontrolna"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_RegułaKontrolna"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Wysylanie
		{
			get
			{
				try { return acl.Domains["Administracja_RegułaKontrolna"].Verbs["Wysyłanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
