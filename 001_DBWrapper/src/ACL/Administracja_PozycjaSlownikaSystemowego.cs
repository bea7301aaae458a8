/*
 * Wraps one ACL domain and five verbs, including Wysylanie, as static properties. Each verb read
 * looks up the domain key "Administracja_PozycjaSłownikaSystemowego" and then the verb key,
 * returning acl.NullVerb when AclCollectionException is raised. Domain lets its failure propagate.
 */
using Velletec.Library.DataAccess;
using Velletec.Library.Error;
using Velletec.Library.ErrorMessageDescriptions;
using Velletec.Library.UserAccess;
using Velletec.Library.Utilities;

namespace DBWrapper.ACL
{
    public class Administracja_PozycjaSlownikaSystemowego
	{
		public Administracja_PozycjaSlownikaSystemowego() {}
		/// <summary>
		/// Captured at type initialization; every property in the class goes through this one
		/// reference.
		/// </summary>
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_PozycjaSłownikaSystemowego"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaSystemowego"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaSystemowego"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Edytowanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaSystemowego"].Verbs["Edytowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_PozycjaSłownikaSystemowego"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Wysylanie
		{
			get
			{
				// The key must be the accented "Wysyłanie"; the ASCII identifier Wysylanie is only
				// the C# name.
				try { return acl.Domains["Administracja_PozycjaSłownikaSystemowego"].Verbs["Wysyłanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}
}
