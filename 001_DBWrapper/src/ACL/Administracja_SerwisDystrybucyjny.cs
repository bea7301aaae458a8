/*
 * Exposes one ACL domain with six verbs whose keys are multi-word phrases containing spaces and
 * accented letters, unlike the ASCII property names. Each getter indexes Domains and then Verbs by
 * string on every read. An AclCollectionException from either step yields acl.NullVerb, while the
 * Domain property has no catch.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_SerwisDystrybucyjny
	{
		public Administracja_SerwisDystrybucyjny() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_SerwisDystrybucyjny"]; }
		}

		public static AclElements.AclVerb PobieranieSlownikow
		{
			get
			{
				// The key "Pobieranie słowników" includes a space and an accented letter, so it
				// cannot be rebuilt from the property name.
				try { return acl.Domains["Administracja_SerwisDystrybucyjny"].Verbs["Pobieranie słowników"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
		public static AclElements.AclVerb PobieraniePaczekWykonawcy
		{
			get
			{
				try { return acl.Domains["Administracja_SerwisDystrybucyjny"].Verbs["Pobieranie paczek wykonawcy"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
		public static AclElements.AclVerb RejestrPaczekWykonawcy
		{
			get
			{
				try { return acl.Domains["Administracja_SerwisDystrybucyjny"].Verbs["Rejestr paczek wykonawcy"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
		public static AclElements.AclVerb WysylanieSlownikow
		{
			get
			{
				try { return acl.Domains["Administracja_SerwisDystrybucyjny"].Verbs["Wysyłanie słowników"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}

		public static AclElements.AclVerb WysylaniePaczekWykonawcy
		{
			get
			{
				// The property and its key must be kept in step by hand; the manager is searched
				// for the wording "Wysyłanie paczek wykonawcy".
				try { return acl.Domains["Administracja_SerwisDystrybucyjny"].Verbs["Wysyłanie paczek wykonawcy"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		
		public static AclElements.AclVerb ListaPaczekWykonawcy
		{
			get
			{
				try { return acl.Domains["Administracja_SerwisDystrybucyjny"].Verbs["Lista paczek wykonawcy"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
