using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.UserAccess.Collections;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.Model;

namespace DBWrapper.ACL
{
	/// <summary>
	/// The program's access-control list (read once, on first use), the logged user's rights and
	/// the options of the program and of the users.
	/// </summary>
	public static class Manager
	{
		private static AclManager acl;
		private static SystemOptions opcjeSystemowe;
		private static UserOptions opcjeDomyslne;
		private static UserOptions opcjeUzytkownika;

		public static readonly Ulubione Ulubione = new Ulubione();

		public static AclManager Acl
		{
			get
			{
				if (acl == null)
					acl = new AclManager();
				return acl;
			}
		}

		/// <summary>
		/// Logs the user in; the user's options are read again for the new user.
		/// </summary>
		public static bool LoginUser(string login, string haslo)
		{
			opcjeUzytkownika = null;
			bool zalogowany = Acl.LoginUser(login, haslo);
			if (zalogowany)
				UstawPrawaRaportow();
			return zalogowany;
		}

		/// <summary>
		/// The logged user holds the verb (by its own right or a role's); false before login.
		/// </summary>
		public static bool UserHasAccess(AclVerb verb)
		{
			AclUser user = Acl.LoggedUser;
			return user != null && Acl.HasAccess(user.Role, verb);
		}

		/// <summary>
		/// The logged user holds the verb on the object; false before login.
		/// </summary>
		public static bool UserHasAccess(AclVerb verb, Guid obiektID)
		{
			AclUser user = Acl.LoggedUser;
			return user != null && Acl.HasAccess(user.Role, verb, obiektID);
		}

		/// <summary>
		/// What the role takes from the roles above it for the verb on the object.
		/// </summary>
		public static AclPrivilege GetInheritedPrivilege(AclRole rola, AclVerb verb, Guid obiektID)
		{
			return Acl.GetInheritedPrivilege(rola, verb, obiektID);
		}

		/// <summary>
		/// Reads the rights again, so that changed rights of reports and report groups count at once.
		/// </summary>
		public static void updateReportGlobalRights()
		{
			Acl.Refresh();
			if (Acl.LoggedUser != null)
				UstawPrawaRaportow();
		}

		/// <summary>
		/// Gives the report tool the logged user's rights: viewing from the access to the Raporty
		/// module, adding (and subscribing), editing (and publishing) and deleting from the report
		/// templates' domain, sharing from the editing of roles, and each report's and group's own
		/// from its domain's verbs on it. The user owns what the user saves.
		/// </summary>
		private static void UstawPrawaRaportow()
		{
			RightsManager.GlobalRights.CanViewReports = RightsManager.GlobalRights.CanViewGroups = UserHasAccess(Raporty.Dostep);
			RightsManager.GlobalRights.CanAddReports = RightsManager.GlobalRights.CanAddGroups = RightsManager.GlobalRights.CanSubscribeReports = UserHasAccess(Administracja_SzablonRaportu.Dodawanie);
			RightsManager.GlobalRights.CanEditReports = RightsManager.GlobalRights.CanEditGroups = RightsManager.GlobalRights.CanPublishReports = UserHasAccess(Administracja_SzablonRaportu.Edytowanie);
			RightsManager.GlobalRights.CanDeleteReports = RightsManager.GlobalRights.CanDeleteGroups = UserHasAccess(Administracja_SzablonRaportu.Usuwanie);
			RightsManager.GlobalRights.CanShareReports = UserHasAccess(Administracja_Rola.Edytowanie);
			ReportEngine.Config.OwnerId = Acl.LoggedUser.Id;
			ReportEngine.Config.Owner = Acl.LoggedUser.Name;
			RightsManager.RightsChangeRequest -= PrawaElementow;
			RightsManager.RightsChangeRequest += PrawaElementow;
		}

		/// <summary>
		/// The rights of the reports and groups the tool asks for: the logged user's verbs of
		/// Raporty_Raport or Raporty_GrupaRaportów on each; a report that may be edited may be published.
		/// </summary>
		private static void PrawaElementow(object sender, RightsChangeRequestEventArgs e)
		{
			foreach (ElementRights prawa in e.ElementRightsCollection)
			{
				ReportRights raport = prawa as ReportRights;
				AclDomain domena = raport != null ? Raporty_Raport.Domain : Raporty_GrupaRaportow.Domain;
				Guid id = raport != null ? raport.ReportId : ((ReportGroupRights)prawa).ReportGroupID;
				prawa.CanView = UserHasAccess(domena.Verbs["Czytanie"], id);
				prawa.CanEdit = UserHasAccess(domena.Verbs["Edytowanie"], id);
				if (raport != null)
					raport.CanPublish = prawa.CanEdit;
				prawa.CanDelete = UserHasAccess(domena.Verbs["Usuwanie"], id);
			}
		}

		public static SystemOptions OpcjeSystemowe
		{
			get
			{
				if (opcjeSystemowe == null)
					opcjeSystemowe = new SystemOptions();
				return opcjeSystemowe;
			}
		}

		public static UserOptions OpcjeDomyslne
		{
			get
			{
				if (opcjeDomyslne == null)
					opcjeDomyslne = new UserOptions();
				return opcjeDomyslne;
			}
		}

		/// <summary>
		/// The logged user's options; before login, the default ones.
		/// </summary>
		public static UserOptions OpcjeUzytkownika
		{
			get
			{
				if (Acl.LoggedUser == null)
					return OpcjeDomyslne;
				if (opcjeUzytkownika == null)
					opcjeUzytkownika = new UserOptions(Acl.LoggedUser);
				return opcjeUzytkownika;
			}
		}
	}

	/// <summary>
	/// Column names of AppRole.
	/// </summary>
	public class Rola
	{
		private Rola() { }
		public static string ID { get { return "rol_ID"; } }
		public static string Name { get { return "rol_Name"; } }
		public static string Opis { get { return "rol_Description"; } }
		public static string System { get { return "rol_IsSystem"; } }
	}

	public enum ZachowaniaPrzyWprowadzaniuIstniejącejPozycji
	{
		pytaj,
		dodawajIstniejąca,
		zastepujIstniejącą
	}

	/// <summary>
	/// The program's options, in the default profile.
	/// </summary>
	public class SystemOptions : AbstractOptions
	{
		private bool PodajBool(string nazwa, bool domyslna)
		{
			string wartosc = Profile[nazwa];
			return wartosc == null ? domyslna : bool.Parse(wartosc);
		}

		private string PodajString(string nazwa, string domyslna)
		{
			return Profile[nazwa] ?? domyslna;
		}

		private void Ustaw(string nazwa, object wartosc)
		{
			Profile[nazwa] = Convert.ToString(wartosc, CultureInfo.InvariantCulture);
		}

		[DisplayName("Blokowanie logowań")]
		public bool BlokowanieLogowan
		{
			get { return PodajBool("BlokowanieLogowan", false); }
			set { Ustaw("BlokowanieLogowan", value); }
		}

		[DisplayName("Blokowanie sprawozdań")]
		public bool BlokowanieSprawozdan
		{
			get { return PodajBool("BlokowanieSprawozdan", false); }
			set { Ustaw("BlokowanieSprawozdan", value); }
		}

		[DisplayName("Automatyczna kopia bazy danych")]
		public bool AutomatycznyBackup
		{
			get { return PodajBool("AutomatycznyBackup", false); }
			set { Ustaw("AutomatycznyBackup", value); }
		}

		[DisplayName("Ścieżka kopii bazy danych")]
		public string SciezkaBackupu
		{
			get { return PodajString("SciezkaBackupu", string.Empty); }
			set { Ustaw("SciezkaBackupu", value); }
		}

		[DisplayName("Ścieżka automatycznej kopii bazy danych")]
		public string SciezkaDoAutoBackupu
		{
			get { return PodajString("SciezkaDoAutoBackupu", string.Empty); }
			set { Ustaw("SciezkaDoAutoBackupu", value); }
		}
	}

	/// <summary>
	/// A user's options: the user's own values over the default ones (the default profile). Without
	/// a user, the default options themselves.
	/// </summary>
	public class UserOptions : AbstractOptions
	{
		private readonly AclProfile domyslne;

		public UserOptions()
		{
		}

		public UserOptions(AclUser user)
			: base(new AclProfile(Manager.Acl, user.Id))
		{
			domyslne = AclProfile.GetDefaultProfile(Manager.Acl);
		}

		private string Wartosc(string nazwa)
		{
			return Profile[nazwa] ?? (domyslne != null ? domyslne[nazwa] : null);
		}

		private bool Bool(string nazwa, bool domyslna)
		{
			string wartosc = Wartosc(nazwa);
			return wartosc == null ? domyslna : bool.Parse(wartosc);
		}

		private Color Kolor(string nazwa, Color domyslna)
		{
			string wartosc = Wartosc(nazwa);
			return wartosc == null ? domyslna : Color.FromArgb(int.Parse(wartosc, CultureInfo.InvariantCulture));
		}

		private void Ustaw(string nazwa, object wartosc)
		{
			if (wartosc is Color)
				wartosc = ((Color)wartosc).ToArgb();
			Profile[nazwa] = Convert.ToString(wartosc, CultureInfo.InvariantCulture);
		}

		[DisplayName("Powtarzaj klasyfikację")]
		public bool PowtarzajKlasyfikacje
		{
			get { return Bool("PowtarzajKlasyfikacje", false); }
			set { Ustaw("PowtarzajKlasyfikacje", value); }
		}

		[DisplayName("Do eksportu dołączaj XSLT")]
		public bool DoEksportuDolaczajXSLT
		{
			get { return Bool("DoEksportuDolaczajXSLT", false); }
			set { Ustaw("DoEksportuDolaczajXSLT", value); }
		}

		[DisplayName("Do eksportu dołączaj XSD")]
		public bool DoEksportuDolaczajXSD
		{
			get { return Bool("DoEksportuDolaczajXSD", false); }
			set { Ustaw("DoEksportuDolaczajXSD", value); }
		}

		[DisplayName("Zachowanie przy wprowadzaniu istniejącej pozycji")]
		public ZachowaniaPrzyWprowadzaniuIstniejącejPozycji ZachowaniePrzyWprowadzaniuIstniejącejPozycji
		{
			get
			{
				string wartosc = Wartosc("ZachowaniePrzyWprowadzaniuIstniejącejPozycji");
				return wartosc == null ? ZachowaniaPrzyWprowadzaniuIstniejącejPozycji.pytaj
					: (ZachowaniaPrzyWprowadzaniuIstniejącejPozycji)Enum.Parse(typeof(ZachowaniaPrzyWprowadzaniuIstniejącejPozycji), wartosc);
			}
			set { Profile["ZachowaniePrzyWprowadzaniuIstniejącejPozycji"] = value.ToString(); }
		}

		[DisplayName("Pokazuj pozycje z poprzednich układów")]
		public bool PokazPozycjeZPoprzednichUkladow
		{
			get { return Bool("PokazPozycjeZPoprzednichUkladow", false); }
			set { Ustaw("PokazPozycjeZPoprzednichUkladow", value); }
		}

		[DisplayName("Kolor zmienionej pozycji")]
		public Color KolorZmienionejPozycji
		{
			get { return Kolor("KolorZmienionejPozycji", Color.Blue); }
			set { Ustaw("KolorZmienionejPozycji", value); }
		}

		[DisplayName("Kolor nowej pozycji")]
		public Color KolorNowejPozycji
		{
			get { return Kolor("KolorNowejPozycji", Color.Green); }
			set { Ustaw("KolorNowejPozycji", value); }
		}

		[DisplayName("Kolor niezmienionej pozycji")]
		public Color KolorNiezmienionejPozycji
		{
			get { return Kolor("KolorNiezmienionejPozycji", Color.Black); }
			set { Ustaw("KolorNiezmienionejPozycji", value); }
		}

		[DisplayName("Autozapis pozycji")]
		public bool AutozapisPozycji
		{
			get { return Bool("AutozapisPozycji", false); }
			set { Ustaw("AutozapisPozycji", value); }
		}

		[DisplayName("Interwał czasu autozapisu (min)")]
		public int InterwałCzasuAutozapisu
		{
			get
			{
				string wartosc = Wartosc("InterwałCzasuAutozapisu");
				return wartosc == null ? 0 : int.Parse(wartosc, CultureInfo.InvariantCulture);
			}
			set { Ustaw("InterwałCzasuAutozapisu", value); }
		}
	}

	/// <summary>
	/// A role as a possible parent of another role: IsSet when the other role takes its rights.
	/// </summary>
	public class ExtendedAclRole
	{
		public ExtendedAclRole(AclRole aclRole, bool isSet)
		{
			AclRole = aclRole;
			IsSet = isSet;
		}

		public AclRole AclRole { get; private set; }

		public bool IsSet { get; set; }

		public Guid Id
		{
			get { return AclRole.Id; }
		}

		public string Name
		{
			get { return AclRole.Name; }
		}
	}

	public class ExtendedAclRolesCollection : List<ExtendedAclRole>
	{
		/// <summary>
		/// Every role that is not a user's own, marked where the given role (null: none) takes its rights.
		/// </summary>
		public static ExtendedAclRolesCollection getExtendedRoles(AclRole rola)
		{
			ExtendedAclRolesCollection result = new ExtendedAclRolesCollection();
			foreach (AclRole role in Manager.Acl.Roles)
			{
				if (role.IsUserRole() || (rola != null && role.Id == rola.Id))
					continue;
				result.Add(new ExtendedAclRole(role, rola != null && Manager.Acl.HasRelation(rola, role)));
			}
			return result;
		}
	}

	/// <summary>
	/// A verb with the role's own setting of it (everywhere).
	/// </summary>
	public class ExtendedAclVerb
	{
		public ExtendedAclVerb(AclVerb aclVerb, AclPrivilege isSet)
		{
			AclVerb = aclVerb;
			IsSet = isSet;
		}

		public AclVerb AclVerb { get; private set; }

		public AclPrivilege IsSet { get; set; }

		public string Domain
		{
			get { return AclVerb.Domain.Name; }
		}

		public string Verb
		{
			get { return AclVerb.Name; }
		}
	}

	public class ExtendedAclVerbsCollection : List<ExtendedAclVerb>
	{
		/// <summary>
		/// Every verb of every domain with the role's own setting.
		/// </summary>
		public static ExtendedAclVerbsCollection getExtendedVerbs(AclRole rola)
		{
			ExtendedAclVerbsCollection result = new ExtendedAclVerbsCollection();
			foreach (AclDomain domain in Manager.Acl.Domains)
				foreach (AclVerb verb in domain.Verbs)
					result.Add(new ExtendedAclVerb(verb, rola.GetInheritedPrivilege(verb)));
			return result;
		}
	}
}
