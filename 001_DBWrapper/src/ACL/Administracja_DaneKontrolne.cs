/*
 * Wraps one ACL domain with five verbs: Wysylanie alongside Czytanie, Dodawanie, Edytowanie and
 * Usuwanie. Every getter repeats the domain lookup by key. If AclCollectionException arises from
 * either the domain or the verb index, the verb getter returns acl.NullVerb instead of throwing.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_DaneKontrolne
	{
		public Administracja_DaneKontrolne() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_DaneKontrolne"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_DaneKontrolne"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_DaneKontrolne"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_DaneKontrolne"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_DaneKontrolne"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Wysylanie
		{
			get
			{
				// The identifier Wysylanie is plain ASCII but the lookup key is "Wysyłanie", so
				// renaming the property leaves the key, and the entry it resolves, unchanged.
				try { return acl.Domains["Administracja_DaneKontrolne"].Verbs["Wysyłanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
	}
}
