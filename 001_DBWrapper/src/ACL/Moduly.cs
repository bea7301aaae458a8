using Velletec.Library.UserAccess;

namespace DBWrapper.ACL
{
	/// <summary>
	/// The modules whose trees the navigators show; a tree is named by its module.
	/// </summary>
	public enum Moduły
	{
		ADMINISTRACJA,
		Sprawozdania,
		Uchwały,
		WPF
	}

	/// <summary>
	/// Rights of the domain "Administracja", looked up by name on each read.
	/// </summary>
	public class Administracja
	{
		public Administracja() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja"]; }
		}
		public static AclElements.AclVerb Dostep
		{
			get
			{
				try { return acl.Domains["Administracja"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Sprawozdania", looked up by name on each read.
	/// </summary>
	public class Sprawozdania
	{
		public Sprawozdania() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Sprawozdania"]; }
		}
		public static AclElements.AclVerb Dostep
		{
			get
			{
				try { return acl.Domains["Sprawozdania"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Subwencje", looked up by name on each read.
	/// </summary>
	public class Subwencje
	{
		public Subwencje() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Subwencje"]; }
		}
		public static AclElements.AclVerb Dostep
		{
			get
			{
				try { return acl.Domains["Subwencje"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały", looked up by name on each read.
	/// </summary>
	public class Uchwaly
	{
		public Uchwaly() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały"]; }
		}
		public static AclElements.AclVerb Dostep
		{
			get
			{
				try { return acl.Domains["Uchwały"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "WPF_Moduł", looked up by name on each read.
	/// </summary>
	public class WPF_Modul
	{
		public WPF_Modul() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["WPF_Moduł"]; }
		}
		public static AclElements.AclVerb Dostep
		{
			get
			{
				try { return acl.Domains["WPF_Moduł"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Administracja_Blokada", looked up by name on each read.
	/// </summary>
	public class Administracja_Blokada
	{
		public Administracja_Blokada() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Administracja_Blokada"]; }
		}
		public static AclElements.AclVerb Czytanie
		{
			get
			{
				try { return acl.Domains["Administracja_Blokada"].Verbs["Czytanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Administracja_Blokada"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "JednostkaOrganizacyjna", looked up by name on each read.
	/// </summary>
	public class JednostkaOrganizacyjna
	{
		public JednostkaOrganizacyjna() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["JednostkaOrganizacyjna"]; }
		}
		public static AclElements.AclVerb Dostep
		{
			get
			{
				try { return acl.Domains["JednostkaOrganizacyjna"].Verbs["Dostęp"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Raporty_GrupaRaportów", looked up by name on each read.
	/// </summary>
	public class Raporty_GrupaRaportow
	{
		public Raporty_GrupaRaportow() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Raporty_GrupaRaportów"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "Raporty_Raport", looked up by name on each read.
	/// </summary>
	public class Raporty_Raport
	{
		public Raporty_Raport() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Raporty_Raport"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "Sprawozdania_OkresSprawozdawczy", looked up by name on each read.
	/// </summary>
	public class Sprawozdania_OkresSprawozdawczy
	{
		public Sprawozdania_OkresSprawozdawczy() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Sprawozdania_OkresSprawozdawczy"]; }
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Sprawozdania_OkresSprawozdawczy"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Sprawozdania_OkresSprawozdawczy"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Sprawozdania_Sprawozdanie", looked up by name on each read.
	/// </summary>
	public class Sprawozdania_Sprawozdanie
	{
		public Sprawozdania_Sprawozdanie() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Sprawozdania_Sprawozdanie"]; }
		}
		public static AclElements.AclVerb CertyfikatPodpisu
		{
			get
			{
				try { return acl.Domains["Sprawozdania_Sprawozdanie"].Verbs["CertyfikatPodpisu"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Sprawozdania_Sprawozdanie"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Status", looked up by name on each read.
	/// </summary>
	public class Status
	{
		public Status() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Status"]; }
		}
		public static AclElements.AclVerb Nadawanie
		{
			get
			{
				try { return acl.Domains["Status"].Verbs["Nadawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Subwencje_Algorytm", looked up by name on each read.
	/// </summary>
	public class Subwencje_Algorytm
	{
		public Subwencje_Algorytm() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Subwencje_Algorytm"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały_DokumentPlanistyczny", looked up by name on each read.
	/// </summary>
	public class Uchwaly_DokumentPlanistyczny
	{
		public Uchwaly_DokumentPlanistyczny() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały_DokumentPlanistyczny"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały_ListaLatBudżetowych", looked up by name on each read.
	/// </summary>
	public class Uchwaly_ListaLatBudzetowych
	{
		public Uchwaly_ListaLatBudzetowych() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały_ListaLatBudżetowych"]; }
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["Uchwały_ListaLatBudżetowych"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["Uchwały_ListaLatBudżetowych"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały_ProgramInwestycyjny", looked up by name on each read.
	/// </summary>
	public class Uchwaly_ProgramInwestycyjny
	{
		public Uchwaly_ProgramInwestycyjny() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały_ProgramInwestycyjny"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały_RokBudżetowy", looked up by name on each read.
	/// </summary>
	public class Uchwaly_RokBudzetowy
	{
		public Uchwaly_RokBudzetowy() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały_RokBudżetowy"]; }
		}
		public static AclElements.AclVerb Importowanie
		{
			get
			{
				try { return acl.Domains["Uchwały_RokBudżetowy"].Verbs["Importowanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały_SłownikUpoważnień", looked up by name on each read.
	/// </summary>
	public class Uchwaly_SlownikUpowaznien
	{
		public Uchwaly_SlownikUpowaznien() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały_SłownikUpoważnień"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały_SłownikŹródełFinansowaniaInwestycji", looked up by name on each read.
	/// </summary>
	public class Uchwaly_SlownikZrodelFinansowaniaInwestycji
	{
		public Uchwaly_SlownikZrodelFinansowaniaInwestycji() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały_SłownikŹródełFinansowaniaInwestycji"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "Uchwały_Zadanie", looked up by name on each read.
	/// </summary>
	public class Uchwaly_Zadanie
	{
		public Uchwaly_Zadanie() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["Uchwały_Zadanie"]; }
		}
	}

	/// <summary>
	/// Rights of the domain "WPF_Dokument", looked up by name on each read.
	/// </summary>
	public class WPF_Dokument
	{
		public WPF_Dokument() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["WPF_Dokument"]; }
		}
		public static AclElements.AclVerb CertyfikatPodpisu
		{
			get
			{
				try { return acl.Domains["WPF_Dokument"].Verbs["CertyfikatPodpisu"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "WPF_ListaLatBazowych", looked up by name on each read.
	/// </summary>
	public class WPF_ListaLatBazowych
	{
		public WPF_ListaLatBazowych() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["WPF_ListaLatBazowych"]; }
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["WPF_ListaLatBazowych"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
		public static AclElements.AclVerb Usuwanie
		{
			get
			{
				try { return acl.Domains["WPF_ListaLatBazowych"].Verbs["Usuwanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

	/// <summary>
	/// Rights of the domain "WPF_Przedsięwzięcie", looked up by name on each read.
	/// </summary>
	public class WPF_Przedsiewziecie
	{
		public WPF_Przedsiewziecie() {}
		private static AclManager acl = Manager.Acl;
		public static AclElements.AclDomain Domain
		{
			get { return acl.Domains["WPF_Przedsięwzięcie"]; }
		}
		public static AclElements.AclVerb Dodawanie
		{
			get
			{
				try { return acl.Domains["WPF_Przedsięwzięcie"].Verbs["Dodawanie"]; }
				catch (AclCollectionException) { return acl.NullVerb; }
			}
		}
	}

}
