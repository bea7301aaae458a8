/*
 * Exposes named permission entries from the shared access-control manager as static properties,
 * one class per access-control domain. Each class reads Manager.Acl once into a static field. Its
 * Domain getter indexes the domain collection by a fixed string key, and each verb getter goes one
 * level deeper into that domain's verb collection. Verb getters turn an AclCollectionException
 * into the manager's NullVerb, so callers always get a verb object back, while Domain getters pass
 * any lookup exception straight to the caller. Raporty adds a computed check that combines several
 * modules' access verbs for the current user.
 */
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;

namespace DBWrapper.ACL
{
    /// <summary>
    /// Static holder for the permission entries of the "Administracja_UkładDokumentuPlanistycznego"
    /// domain; all members are static, so callers never need an instance.
    /// </summary>
    public class Administracja_UkładDokumentuPlanistycznego
    {
        /// <summary>
        /// Returns the domain object looked up by its exact key on every call; nothing is cached,
        /// so a domain added to or removed from the collection later is seen on the next read.
        /// </summary>
        public static AclDomain Domain
        {
            get
            {
                // There is no try/catch here, unlike the verb getters below, so if the key is
                // absent whatever the Domains indexer throws reaches the caller unchanged.
                return acl.Domains["Administracja_UkładDokumentuPlanistycznego"];
            }
        }

        /// <summary>
        /// Each verb getter repeats the full two-step lookup, first the domain key and then the
        /// verb key, on every access rather than reusing the Domain property.
        /// </summary>
        public static AclVerb Czytanie
        { 
            get 
            { 
                // The try covers both indexers, so an AclCollectionException from a missing domain
                // and one from a missing verb are handled the same way; any other exception type
                // is not caught.
                try 
                { 
                    return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
                    .Verbs["Czytanie"]; 
                } 
                catch (AclCollectionException)
                { 
                    // Falls back to the manager's NullVerb instead of null, so callers can pass
                    // the result on without a null check; what that verb grants is decided by code
                    // outside this file.
                    return acl   .NullVerb; 
                } 
            }
        }

        /// <summary>
        /// Same pattern as Czytanie; only the verb key differs, and it must match the stored name
        /// exactly.
        /// </summary>
        public static AclVerb Dodawanie
        { 
            get 
            { 
                try 
                { 
                    return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
                    .Verbs["Dodawanie"]; 
                } 
                catch (AclCollectionException)
                { 
                    return acl   .NullVerb; 
                } 
            }
        }

        /// <summary>
        /// Same lookup with the verb key "Edytowanie"; a missing verb yields NullVerb, not an
        /// exception.
        /// </summary>
        public static AclVerb Edytowanie
        { 
            get 
            { 
                try 
                { 
                    return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
                    .Verbs["Edytowanie"]; 
                } 
                catch (AclCollectionException)
                { 
                    return acl   .NullVerb; 
                } 
            }
        }

        /// <summary>
        /// Same lookup with the verb key "Usuwanie"; this completes the four-verb
        /// read/add/edit/delete set that many domains below repeat.
        /// </summary>
        public static AclVerb Usuwanie
        { 
            get 
            { 
                try 
                { 
                    return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
                    .Verbs["Usuwanie"]; 
                } 
                catch (AclCollectionException)
                { 
                    return acl   .NullVerb; 
                } 
            }
        }

	/// <summary>
	/// The constructor is empty and the class keeps no instance state, so creating an instance
	/// gives nothing beyond the static members.
	/// </summary>
	public Administracja_UkładDokumentuPlanistycznego()
	{
	}

	/// <summary>
	/// A static field initializer, so Manager.Acl is read once when the type is initialized; if
	/// Manager.Acl were later assigned a different object, this class would keep using the first
	/// one.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Holder for the "Administracja_UstawieniaKomunikacji" domain, which defines only the
	/// Dystrybucja and Edytowanie verbs here.
	/// </summary>
	public class Administracja_UstawieniaKomunikacji
{
	/// <summary>
	/// Unguarded domain lookup, as in the other classes: a missing key makes this property throw.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_UstawieniaKomunikacji" ]; 
		}
	}

	/// <summary>
	/// Two verb getters written on one line; both follow the same try/catch NullVerb pattern and
	/// differ only in the verb key.
	/// </summary>
	public static AclVerb Dystrybucja 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UstawieniaKomunikacji"]
				.Verbs["Dystrybucja"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UstawieniaKomunikacji"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor; the static members carry all the behaviour.
	/// </summary>
	public Administracja_UstawieniaKomunikacji()
	{
	}

	/// <summary>
	/// The manager reference is captured once for this class, independently of the same field in
	/// every other class.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Holder for the "Administracja_RejestrPism" domain, which has a single access verb.
	/// </summary>
	public class Administracja_RejestrPism
{
	/// <summary>
	/// Unguarded lookup of the "Administracja_RejestrPism" key.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_RejestrPism" ]; 
		}
	}

	/// <summary>
	/// The property is spelled Dostep, but the key it looks up is "Dostęp" with the Polish letter;
	/// the stored verb name must carry that letter for the lookup to succeed.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_RejestrPism"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_RejestrPism()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl for this class.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The class name is plain ASCII, but the domain key it uses is
	/// "Administracja_UkrywanieStatusów"; lookups go by the key string, not by the class name.
	/// </summary>
	public class Administracja_UkrywanieStatusow
{
	/// <summary>
	/// Throws on a missing key, as every Domain getter does.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_UkrywanieStatusów" ]; 
		}
	}

	/// <summary>
	/// Dostep and Edycja getters; this domain uses the verb name "Edycja" rather than the
	/// "Edytowanie" used elsewhere, so the two are not interchangeable.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkrywanieStatusów"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edycja 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkrywanieStatusów"]
				.Verbs["Edycja"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_UkrywanieStatusow()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Holder for the "Administracja_SzablonRaportu" domain with the four standard verbs.
	/// </summary>
	public class Administracja_SzablonRaportu
{
	/// <summary>
	/// Unguarded lookup of the report-template domain key.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_SzablonRaportu" ]; 
		}
	}

	/// <summary>
	/// Czytanie, Dodawanie, Edytowanie and Usuwanie packed onto one line; each getter resolves the
	/// domain again and returns NullVerb on AclCollectionException.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_SzablonRaportu"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_SzablonRaportu"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_SzablonRaportu"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_SzablonRaportu"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_SzablonRaportu()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Uses exactly the same domain key, "Administracja_UkładDokumentuPlanistycznego", as the first
	/// class in this file, so both classes resolve to the same domain and verb objects; only the
	/// spelling of the class name differs.
	/// </summary>
	public class Administracja_UkladDokumentuPlanistycznego
{
	/// <summary>
	/// Same unguarded lookup and key as the first class's Domain property.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_UkładDokumentuPlanistycznego" ]; 
		}
	}

	/// <summary>
	/// The four verb getters repeat the first class's lookups exactly, so either class can be used
	/// to reach the same permissions.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładDokumentuPlanistycznego"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_UkladDokumentuPlanistycznego()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The class name drops the diacritic, while the key is "Administracja_UkładKlasyfikacji".
	/// </summary>
	public class Administracja_UkladKlasyfikacji
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_UkładKlasyfikacji" ]; 
		}
	}

	/// <summary>
	/// Four standard verb getters with NullVerb fallback.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładKlasyfikacji"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładKlasyfikacji"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładKlasyfikacji"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UkładKlasyfikacji"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_UkladKlasyfikacji()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The key is "Administracja_Użytkownik", with the Polish letter, behind an ASCII class name.
	/// </summary>
	public class Administracja_Uzytkownik
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_Użytkownik" ]; 
		}
	}

	/// <summary>
	/// Four standard verb getters for this domain.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_Użytkownik"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_Użytkownik"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_Użytkownik"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_Użytkownik"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_Uzytkownik()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The key is "Administracja_PolitykaHaseł"; only read and edit verbs are exposed, with no add
	/// or delete.
	/// </summary>
	public class Administracja_PolitykaHasel
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_PolitykaHaseł" ]; 
		}
	}

	/// <summary>
	/// Czytanie and Edytowanie getters, each falling back to NullVerb.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_PolitykaHaseł"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_PolitykaHaseł"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_PolitykaHasel()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// A read-only domain: only Czytanie is exposed.
	/// </summary>
	public class Administracja_WidokObiektuSystemowy
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_WidokObiektuSystemowy" ]; 
		}
	}

	/// <summary>
	/// The single verb getter for this domain.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_WidokObiektuSystemowy"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_WidokObiektuSystemowy()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The key is "Administracja_WidokObiektuUżytkownika", also exposing only a read verb.
	/// </summary>
	public class Administracja_WidokObiektuUzytkownika
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_WidokObiektuUżytkownika" ]; 
		}
	}

	/// <summary>
	/// The single read verb, with NullVerb fallback.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_WidokObiektuUżytkownika"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_WidokObiektuUzytkownika()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The class name puts the words in a different order from its key,
	/// "Administracja_PozycjaSłownikaUzupełnień"; searching for the key by the class name will not
	/// find it.
	/// </summary>
	public class Administracja_SlownikPozycjiUzupelnien
{
	/// <summary>
	/// Unguarded lookup of the reordered key.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Administracja_PozycjaSłownikaUzupełnień" ]; 
		}
	}

	/// <summary>
	/// Five verb getters, the standard four plus Importowanie, which no other domain in this file
	/// exposes.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_PozycjaSłownikaUzupełnień"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_PozycjaSłownikaUzupełnień"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_PozycjaSłownikaUzupełnień"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_PozycjaSłownikaUzupełnień"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Importowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_PozycjaSłownikaUzupełnień"]
				.Verbs["Importowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_SlownikPozycjiUzupelnien()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Has no Domain property at all, only a verb getter; callers needing the domain object must
	/// index acl.Domains themselves.
	/// </summary>
	public class Administracja_UzytkownikOpcjaWymagajZmianyHasla
{
	/// <summary>
	/// Because the domain lookup sits inside the try, a missing domain here gives NullVerb rather
	/// than an exception.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UżytkownikOpcjaWymagajZmianyHasła"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_UzytkownikOpcjaWymagajZmianyHasla()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Another verb-only class with no Domain property; its key carries the letter "ż".
	/// </summary>
	public class Administracja_UzytkownikOpcjaBlokadaCzasowa
{
	/// <summary>
	/// Single access verb with NullVerb fallback.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_UżytkownikOpcjaBlokadaCzasowa"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_UzytkownikOpcjaBlokadaCzasowa()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Verb-only class; the key is "Administracja_Historyczność".
	/// </summary>
	public class Administracja_Historycznosc
{
	/// <summary>
	/// Single access verb lookup.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_Historyczność"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_Historycznosc()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Verb-only class for the "Administracja_ZalogowaniUżytkownicy" key.
	/// </summary>
	public class Administracja_ZalogowaniUzytkownicy
{
	/// <summary>
	/// Single access verb lookup.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Administracja_ZalogowaniUżytkownicy"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Administracja_ZalogowaniUzytkownicy()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// A module-level domain whose Dostep verb is one of the checks combined in
	/// Raporty.TylkoRaporty.
	/// </summary>
	public class Analiza
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Analiza" ]; 
		}
	}

	/// <summary>
	/// Module access verb; Raporty.TylkoRaporty reads this getter on each evaluation.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Analiza()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The first of four sub-domains under the "Analiza" prefix, each with the standard four verbs.
	/// </summary>
	public class Analiza_Symulacja
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Analiza_Symulacja" ]; 
		}
	}

	/// <summary>
	/// Four standard verb getters.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Symulacja"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Symulacja"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Symulacja"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Symulacja"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Analiza_Symulacja()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Sub-domain "Analiza_Kategoria".
	/// </summary>
	public class Analiza_Kategoria
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Analiza_Kategoria" ]; 
		}
	}

	/// <summary>
	/// Four standard verb getters.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Kategoria"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Kategoria"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Kategoria"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Kategoria"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Analiza_Kategoria()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Sub-domain "Analiza_Wariant".
	/// </summary>
	public class Analiza_Wariant
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Analiza_Wariant" ]; 
		}
	}

	/// <summary>
	/// Four standard verb getters.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wariant"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wariant"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wariant"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wariant"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Analiza_Wariant()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The key is "Analiza_Wskaźnik", with the letter "ź", behind an ASCII class name.
	/// </summary>
	public class Analiza_Wskaznik
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Analiza_Wskaźnik" ]; 
		}
	}

	/// <summary>
	/// Four standard verb getters.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wskaźnik"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wskaźnik"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wskaźnik"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wskaźnik"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Analiza_Wskaznik()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Sub-domain "Analiza_Wyliczenie".
	/// </summary>
	public class Analiza_Wyliczenie
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Analiza_Wyliczenie" ]; 
		}
	}

	/// <summary>
	/// Four standard verb getters.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wyliczenie"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Dodawanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wyliczenie"]
				.Verbs["Dodawanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Edytowanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wyliczenie"]
				.Verbs["Edytowanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Analiza_Wyliczenie"]
				.Verbs["Usuwanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Analiza_Wyliczenie()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// A module-level domain whose Dostep verb also feeds Raporty.TylkoRaporty.
	/// </summary>
	public class Komunikacja
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Komunikacja" ]; 
		}
	}

	/// <summary>
	/// Module access verb read by Raporty.TylkoRaporty.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Komunikacja()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// Holder for the "Komunikacja_Wiadomość" domain, the largest here, with nine verbs.
	/// </summary>
	public class Komunikacja_Wiadomosc
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Komunikacja_Wiadomość" ]; 
		}
	}

	/// <summary>
	/// Several verb keys contain spaces, such as "Ponowne przetwarzanie" and "Usuwanie źle
	/// przetworzonych"; the property names replace the spaces with underscores and drop the
	/// diacritics, but each lookup still uses the spaced, accented key.
	/// </summary>
	public static AclVerb Czytanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Czytanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Odbieranie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Odbieranie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Podpisywanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Podpisywanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Ponowne_przetwarzanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Ponowne przetwarzanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Przetwarzanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Przetwarzanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie_z_nadawczej 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Usuwanie z nadawczej"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie_z_roboczej 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Usuwanie z roboczej"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Usuwanie_zle_przetworzonych 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Usuwanie źle przetworzonych"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}	public static AclVerb Wysylanie 	{ 		get 		{ 			try 			{ 				return acl.Domains["Komunikacja_Wiadomość"]
				.Verbs["Wysyłanie"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}
	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Komunikacja_Wiadomosc()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}

	/// <summary>
	/// The reports module domain; besides its verb it provides a derived flag built from several
	/// modules' access checks.
	/// </summary>
	public class Raporty
{
	/// <summary>
	/// Unguarded domain lookup.
	/// </summary>
	public static AclDomain Domain
	{
		get
		{
			return  acl.Domains[ "Raporty" ]; 
		}
	}

	/// <summary>
	/// Reports access verb; it is also the only verb that TylkoRaporty requires to be granted.
	/// </summary>
	public static AclVerb Dostep 	{ 		get 		{ 			try 			{ 				return acl.Domains["Raporty"]
				.Verbs["Dostęp"]; 			} 			catch (AclCollectionException)			{ 				return acl.NullVerb; 			} 		} 	}

	/// <summary>
	/// True only when the current user may open reports and none of the other seven listed modules;
	/// it is recomputed on every read, so it follows any change in the user's rights.
	/// </summary>
	public static bool TylkoRaporty
	{
		get
		{
			// The leading true is only a seed so every condition can start with &&; it does not
			// change the result. Evaluation short-circuits: for a user with reports and Analiza
			// access, the Analiza term is false and the remaining UserHasAccess calls are skipped,
			// giving false. A user with reports access only passes all seven negated checks and
			// then the final check, giving true. A user with no access at all reaches the last
			// term and gets false. A missing verb arrives here as NullVerb, so the outcome then
			// depends on how UserHasAccess treats that verb.
			return
				true
				&& !Manager.UserHasAccess(Administracja.Dostep)
				&& !Manager.UserHasAccess(Analiza.Dostep)
				&& !Manager.UserHasAccess(Komunikacja.Dostep)
				&& !Manager.UserHasAccess(Sprawozdania.Dostep)
				&& !Manager.UserHasAccess(Subwencje.Dostep)
				&& !Manager.UserHasAccess(Uchwaly.Dostep)
				&& !Manager.UserHasAccess(WPF_Modul.Dostep)
				&& Manager.UserHasAccess(Dostep);
		}
	}

	/// <summary>
	/// Empty constructor.
	/// </summary>
	public Raporty()
	{
	}

	/// <summary>
	/// Static capture of Manager.Acl used by Domain and Dostep; TylkoRaporty calls Manager directly
	/// instead.
	/// </summary>
	private static AclManager acl = Manager.Acl;
}
}
