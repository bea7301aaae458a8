/*
 * Gives typed access to the XML DOM of a parent unit element, which has a Licencja child and one
 * or more DanePodstawowe children, and adds enumerators over the repeated fields of
 * XmlDanePodstawoweJednostki plus a string type XmlIdentyfikator. The wrapper classes keep no data
 * of their own. Each getter, counter and remover goes to the underlying DOM node through the base
 * Node helpers, in the empty namespace, by element name. Each collection only holds a reference to
 * its owning node, and each enumerator asks that owner for the current count and item on every
 * step. Because of this, iteration always reflects the DOM as it stands at that moment, including
 * changes made during the loop.
 */
namespace Model.Administracja.Xml.JednostkaOrganizacyjna {
public partial class XmlDanePodstawoweJednostki : Model.Common.Altova.Node {
	public partial class JednostkaNadrzednaConstIDCollection : System.Collections.IEnumerable {
		/// <summary>
		/// Each call builds a new enumerator on the same owner, so two foreach loops over one
		/// collection keep separate positions and do not interfere.
		/// </summary>
		public XmlDanePodstawoweJednostki.JednostkaNadrzednaConstIDEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.JednostkaNadrzednaConstIDEnumerator(_wlasciciel);
		}
		/// <summary>
		/// This non-generic IEnumerable entry point is what lets foreach work, but the loop
		/// variable then comes through Current as object; call PodajEnumerator directly to get the
		/// typed Aktualny.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Walks the JednostkaNadrzednaConstID occurrences by index. It copies nothing, and both the
	/// count and each item are fetched from the owner on demand.
	/// </summary>
	public class JednostkaNadrzednaConstIDEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public JednostkaNadrzednaConstIDEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			// An index of -1 means "before the first item". Reading Aktualny before the first
			// MoveNext passes -1 to the owner's getter.
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			// The count is re-read on every call, so children removed during iteration shorten the
			// loop. With 2 occurrences, the calls see indexes 0 and 1 (true), then 2 (false).
			return _indeks < _wlasciciel.JednostkaNadrzednaConstID_LiczbaWystapien;
		}
		public XmlIdentyfikator Aktualny {
			get {
				// Every read asks the owner again and gets a new wrapper for the node at the
				// current index, so two reads at one position return separate objects over the
				// same node.
				return _wlasciciel.JednostkaNadrzednaConstID_Podaj(_indeks);
			}
		}
		/// <summary>
		/// Satisfies IEnumerator by returning the typed Aktualny as object.
		/// </summary>
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// The owner is supplied through a write-only setter. Until it is set, _wlasciciel is null, and
	/// the first MoveNext of an enumerator made here throws a NullReferenceException.
	/// </summary>
	public class NumerRachunkuCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		/// <summary>
		/// The enumerator captures the owner at the moment it is created, so a later change to
		/// Wlasciciel does not affect enumerators already handed out.
		/// </summary>
		public XmlDanePodstawoweJednostki.NumerRachunkuEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.NumerRachunkuEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through NumerRachunku occurrences by index against the owner's live count. Each item
	/// is a SchemaString.
	/// </summary>
	public class NumerRachunkuEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public NumerRachunkuEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			// The index keeps growing after the end is reached, so later MoveNext calls also
			// return false until Reset.
			return _indeks < _wlasciciel.NumerRachunku_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaString Aktualny {
			get {
				return _wlasciciel.NumerRachunku_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Same owner-setter pattern as the other collections, for the Bank field.
	/// </summary>
	public class BankCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.BankEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.BankEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through Bank occurrences, yielding SchemaString values read from the owner on every
	/// access.
	/// </summary>
	public class BankEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public BankEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.Bank_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaString Aktualny {
			get {
				return _wlasciciel.Bank_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over the NazwaRachunku occurrences. The owner must be assigned before
	/// enumerating.
	/// </summary>
	public class NazwaRachunkuCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.NazwaRachunkuEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.NazwaRachunkuEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through NazwaRachunku occurrences by index. Both the count and the item come from the
	/// owner on every call.
	/// </summary>
	public class NazwaRachunkuEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public NazwaRachunkuEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.NazwaRachunku_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaString Aktualny {
			get {
				return _wlasciciel.NazwaRachunku_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over the CzescBudzetowa occurrences of the owner.
	/// </summary>
	public class CzescBudzetowaCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.CzescBudzetowaEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.CzescBudzetowaEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through CzescBudzetowa values, which come back as SchemaString.
	/// </summary>
	public class CzescBudzetowaEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public CzescBudzetowaEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.CzescBudzetowa_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaString Aktualny {
			get {
				return _wlasciciel.CzescBudzetowa_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over OrganWykonawczyID occurrences, which are typed as XmlIdentyfikator rather
	/// than plain strings.
	/// </summary>
	public class OrganWykonawczyIDCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.OrganWykonawczyIDEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.OrganWykonawczyIDEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through OrganWykonawczyID values. Each one is wrapped as an XmlIdentyfikator by the
	/// owner's getter.
	/// </summary>
	public class OrganWykonawczyIDEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public OrganWykonawczyIDEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.OrganWykonawczyID_LiczbaWystapien;
		}
		public XmlIdentyfikator Aktualny {
			get {
				return _wlasciciel.OrganWykonawczyID_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over the Aktywna flag occurrences.
	/// </summary>
	public class AktywnaCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.AktywnaEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.AktywnaEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through Aktywna values, which are typed as SchemaBoolean.
	/// </summary>
	public class AktywnaEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public AktywnaEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.Aktywna_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaBoolean Aktualny {
			get {
				return _wlasciciel.Aktywna_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over the PodlegaLikwidacji flag occurrences.
	/// </summary>
	public class PodlegaLikwidacjiCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.PodlegaLikwidacjiEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.PodlegaLikwidacjiEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through PodlegaLikwidacji values, which are typed as SchemaBoolean.
	/// </summary>
	public class PodlegaLikwidacjiEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public PodlegaLikwidacjiEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.PodlegaLikwidacji_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaBoolean Aktualny {
			get {
				return _wlasciciel.PodlegaLikwidacji_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over DataLikwidacji occurrences.
	/// </summary>
	public class DataLikwidacjiCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.DataLikwidacjiEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.DataLikwidacjiEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through DataLikwidacji values. They come back as SchemaString, not as a date type, so
	/// any parsing is left to the caller.
	/// </summary>
	public class DataLikwidacjiEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public DataLikwidacjiEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.DataLikwidacji_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaString Aktualny {
			get {
				return _wlasciciel.DataLikwidacji_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over AdresNazwaOdbiorca occurrences.
	/// </summary>
	public class AdresNazwaOdbiorcaCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.AdresNazwaOdbiorcaEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.AdresNazwaOdbiorcaEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through AdresNazwaOdbiorca values, which are typed as SchemaString.
	/// </summary>
	public class AdresNazwaOdbiorcaEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public AdresNazwaOdbiorcaEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.AdresNazwaOdbiorca_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaString Aktualny {
			get {
				return _wlasciciel.AdresNazwaOdbiorca_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Collection over ZamknietaSystemowo flag occurrences.
	/// </summary>
	public class ZamknietaSystemowoCollection : System.Collections.IEnumerable {
		private XmlDanePodstawoweJednostki _wlasciciel;
		public XmlDanePodstawoweJednostki Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlDanePodstawoweJednostki.ZamknietaSystemowoEnumerator PodajEnumerator() {
			return new XmlDanePodstawoweJednostki.ZamknietaSystemowoEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Steps through ZamknietaSystemowo values, which are typed as SchemaBoolean.
	/// </summary>
	public class ZamknietaSystemowoEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlDanePodstawoweJednostki _wlasciciel;
		public ZamknietaSystemowoEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.ZamknietaSystemowo_LiczbaWystapien;
		}
		public Model.Common.Altova.SchemaBoolean Aktualny {
			get {
				return _wlasciciel.ZamknietaSystemowo_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
}

/// <summary>
/// A SchemaString subtype that carries one text pattern, made of groups of 8, 4, 4, 4 and 12
/// characters joined by hyphens (36 characters in all).
/// </summary>
public class XmlIdentyfikator : Model.Common.Altova.SchemaString {
	public XmlIdentyfikator() : base() {}
	/// <summary>
	/// Holds exactly one pattern, so PodajIloscSzablonow returns 1 and only index 0 is valid.
	/// </summary>
	private static readonly string[] _szablony = new string[] {
		"........-....-....-....-............",
	};
	/// <summary>
	/// Returns the same array instance rather than a copy, so a caller could overwrite the shared
	/// pattern entries.
	/// </summary>
	public static string[] Szablony { get { return _szablony; } }
	public static int PodajIloscSzablonow() {
		return _szablony.Length;
	}
	/// <summary>
	/// Any index other than 0 throws IndexOutOfRangeException, because the array holds a single
	/// entry.
	/// </summary>
	public static string PodajSzablon(int index) {
		return _szablony[index];
	}
	/// <summary>
	/// Passes the text to the SchemaString base and then runs WalidujWartosc on the new value.
	/// </summary>
	public XmlIdentyfikator(string NowaWartosc)
		: base(NowaWartosc)
	{
		this.WalidujWartosc();
	}
	/// <summary>
	/// Builds the identifier from another SchemaString value, then runs the same WalidujWartosc
	/// step as the string constructor.
	/// </summary>
	public XmlIdentyfikator(Model.Common.Altova.SchemaString NowaWartosc)
		: base(NowaWartosc)
	{
		this.WalidujWartosc();
	}
	public void WalidujWartosc() {
	}
	/// <summary>
	/// Lets the same-named XmlIdentyfikator type from the Model.Administracja.Xml namespace be used
	/// wherever this one is expected. It does so by passing it to one of the constructors above.
	/// </summary>
	public static implicit operator XmlIdentyfikator(Model.Administracja.Xml.XmlIdentyfikator wartosc) {
		return new XmlIdentyfikator(wartosc);
	}
}

/// <summary>
/// Typed wrapper for the parent unit element. It exposes count, get, insert, replace and remove
/// operations on its Licencja and DanePodstawowe children, and enumerable collections over both.
/// </summary>
public class XmlJednostkaMacierzysta : Model.Common.Altova.Node {
	public XmlJednostkaMacierzysta(System.Xml.XmlDocument dokument) : base(dokument) {
		// Every constructor links the two collection fields back to this instance. Without this,
		// enumerating Licencja_Kolekcja or DanePodstawowe_Kolekcja would start from a null owner.
		this.UstawWlascicielaKolekcji();
	}
	public XmlJednostkaMacierzysta(System.Xml.XmlNode wezel) : base(wezel) {
		this.UstawWlascicielaKolekcji();
	}
	public XmlJednostkaMacierzysta(Model.Common.Altova.Node wezel) : base(wezel) {
		this.UstawWlascicielaKolekcji();
	}
	public XmlJednostkaMacierzysta(Model.Common.Altova.Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) {
		this.UstawWlascicielaKolekcji();
	}
	/// <summary>
	/// True when the DOM node has any child at all, whatever its kind or name.
	/// </summary>
	public bool CzyPosiadaWezlyPodrzedne() {
		return HasAnyDomChild();
	}
	/// <summary>
	/// Visits every Licencja and then every DanePodstawowe child element. It adjusts each element's
	/// own prefix first, then lets the matching wrapper recurse into that element's descendants.
	/// </summary>
	public override void AdjustPrefix() {
		for (System.Xml.XmlNode el = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Licencja"); el != null; el = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Licencja", el))
		{
			Model.Common.Altova.Node.InternalAdjustPrefix(el, true);
			new XmlLicencja(el).AdjustPrefix();
		}
		for (System.Xml.XmlNode el = GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe"); el != null; el = GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe", el))
		{
			Model.Common.Altova.Node.InternalAdjustPrefix(el, true);
			new XmlDanePodstawoweJednostki(el).AdjustPrefix();
		}
	}
	
	// Functions for Licencja element
	public static int Licencja_PodajMinimalnaLiczbeWystapien() {
		// The schema bounds are reported as constants (Licencja: exactly one). Dodaj and Wstaw do
		// not check them, so the DOM can end up holding more than the maximum.
		return 1;
	}
	public static int Licencja_MinimalnaLiczbaWystapien {
		get {
			return 1;
		}
	}
	public static int Licencja_PodajMaksymalnaLiczbeWystapien() {
		return 1;
	}
	public static int Licencja_MaksymalnaLiczbaWystapien {
		get {
			return 1;
		}
	}
	public int Licencja_PodajLiczbeWystapien() {
		// Counts matching child elements in the live DOM on every call. Nothing is cached.
		return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "Licencja");
	}
	public int Licencja_LiczbaWystapien {
		get {
			return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "Licencja");
		}
	}
	/// <summary>
	/// Checks only whether at least one Licencja child exists, without counting them.
	/// </summary>
	public bool Licencja_CzyIstnieje() {
		return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "Licencja");
	}
	public XmlLicencja Licencja_StworzNowyObiekt() {
		// Creates the element in this node's owner document but does not attach it. The caller
		// still has to pass it to Licencja_Dodaj, Licencja_Wstaw or Licencja_Zamien.
		return new XmlLicencja((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("Licencja", ""));
	}
	public XmlLicencja Licencja_Podaj(int indeks) {
		// If no node comes back for the index (null), the node overload below turns that into an
		// "Out of range" XmlException.
		System.Xml.XmlNode b = GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Licencja", indeks);
		return this.Licencja_Podaj(b);
	}
	/// <summary>
	/// Together with Licencja_PodajKolejnyWezel, this allows manual node-by-node traversal without
	/// index lookups. A null result marks the end.
	/// </summary>
	public System.Xml.XmlNode Licencja_PodajPierwszyWezel() {
		return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "Licencja");
	}
	public System.Xml.XmlNode Licencja_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
		return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "Licencja", wezel);
	}
	/// <summary>
	/// This is the only place that checks for null. All index-based getters for Licencja end up
	/// here.
	/// </summary>
	public XmlLicencja Licencja_Podaj(System.Xml.XmlNode wezel) {
		if (wezel == null)
			throw new Model.Common.Altova.XmlException("Out of range");
		return new XmlLicencja(wezel);
	}
	public XmlLicencja Licencja_Podaj() {
		return this.Licencja_Podaj(0);
	}
	/// <summary>
	/// Reads the first occurrence. Because it goes through the null check, it throws when no
	/// Licencja child exists, rather than returning null.
	/// </summary>
	public XmlLicencja Licencja {
		get {
			return this.Licencja_Podaj(0);
		}
	}
	public void Licencja_Usun(int indeks) {
		RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "Licencja", indeks);
	}
	public void Licencja_Usun() {
		// Removes only the first Licencja. By contrast, DanePodstawowe_Usun without an index
		// removes all occurrences.
		this.Licencja_Usun(0);
	}
	/// <summary>
	/// Appends the given wrapper's content as a new Licencja child after the existing ones. The
	/// maximum of one is not enforced.
	/// </summary>
	public void Licencja_Dodaj(XmlLicencja nowaWartosc) {
		AppendDomElement("", "Licencja", nowaWartosc);
	}
	/// <summary>
	/// Inserts at the given position among the Licencja siblings. How an out-of-range index is
	/// handled is left to the base helper.
	/// </summary>
	public void Licencja_Wstaw(XmlLicencja nowaWartosc, int indeks) {
		InsertDomElementAt("", "Licencja", indeks, nowaWartosc);
	}
	/// <summary>
	/// Swaps the occurrence at the given index for the new value, so the count stays the same.
	/// </summary>
	public void Licencja_Zamien(XmlLicencja nowaWartosc, int indeks) {
		ReplaceDomElementAt("", "Licencja", indeks, nowaWartosc);
	}
	/// <summary>
	/// Created together with the instance. Its owner reference is filled in later by
	/// UstawWlascicielaKolekcji in each constructor.
	/// </summary>
	private readonly LicencjaCollection _Licencja_Kolekcja = new LicencjaCollection();
	public class LicencjaCollection : System.Collections.IEnumerable {
		private XmlJednostkaMacierzysta _wlasciciel;
		public XmlJednostkaMacierzysta Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlJednostkaMacierzysta.LicencjaEnumerator PodajEnumerator() {
			return new XmlJednostkaMacierzysta.LicencjaEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	/// <summary>
	/// Always returns the same collection object, while each foreach over it gets a fresh
	/// enumerator.
	/// </summary>
	public LicencjaCollection Licencja_Kolekcja {
		get {
			return this._Licencja_Kolekcja;
		}
	}
	
	// Functions for DanePodstawowe element
	public static int DanePodstawowe_PodajMinimalnaLiczbeWystapien() {
		// DanePodstawowe must appear at least once and has no practical upper bound, as the next
		// methods report.
		return 1;
	}
	public static int DanePodstawowe_MinimalnaLiczbaWystapien {
		get {
			return 1;
		}
	}
	public static int DanePodstawowe_PodajMaksymalnaLiczbeWystapien() {
		// int.MaxValue is used here to stand for "unbounded" in the occurrence limits.
		return int.MaxValue;
	}
	public static int DanePodstawowe_MaksymalnaLiczbaWystapien {
		get {
			return int.MaxValue;
		}
	}
	public int DanePodstawowe_PodajLiczbeWystapien() {
		return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe");
	}
	public int DanePodstawowe_LiczbaWystapien {
		get {
			return DomChildCount(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe");
		}
	}
	public bool DanePodstawowe_CzyIstnieje() {
		return HasDomChild(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe");
	}
	/// <summary>
	/// Creates a detached DanePodstawowe element in the same document. It has to be attached with
	/// Dodaj, Wstaw or Zamien before it becomes part of the tree.
	/// </summary>
	public XmlDanePodstawoweJednostki DanePodstawowe_StworzNowyObiekt() {
		return new XmlDanePodstawoweJednostki((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("DanePodstawowe", ""));
	}
	/// <summary>
	/// An index past the last occurrence leads to the "Out of range" XmlException raised by the
	/// node overload.
	/// </summary>
	public XmlDanePodstawoweJednostki DanePodstawowe_Podaj(int indeks) {
		System.Xml.XmlNode b = GetDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe", indeks);
		return this.DanePodstawowe_Podaj(b);
	}
	public System.Xml.XmlNode DanePodstawowe_PodajPierwszyWezel() {
		return GetDomFirstChild(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe");
	}
	public System.Xml.XmlNode DanePodstawowe_PodajKolejnyWezel(System.Xml.XmlNode wezel) {
		return GetDomNextChild(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe", wezel);
	}
	/// <summary>
	/// The shared null check for every DanePodstawowe getter that works by index or by node.
	/// </summary>
	public XmlDanePodstawoweJednostki DanePodstawowe_Podaj(System.Xml.XmlNode wezel) {
		if (wezel == null)
			throw new Model.Common.Altova.XmlException("Out of range");
		return new XmlDanePodstawoweJednostki(wezel);
	}
	public XmlDanePodstawoweJednostki DanePodstawowe_Podaj() {
		return this.DanePodstawowe_Podaj(0);
	}
	/// <summary>
	/// Returns the first DanePodstawowe only. Use DanePodstawowe_Kolekcja or an index to reach the
	/// others.
	/// </summary>
	public XmlDanePodstawoweJednostki DanePodstawowe {
		get {
			return this.DanePodstawowe_Podaj(0);
		}
	}
	public void DanePodstawowe_Usun(int indeks) {
		RemoveDomChildAt(Model.Common.Altova.Node.NodeType.Element, "", "DanePodstawowe", indeks);
	}
	public void DanePodstawowe_Usun() {
		while (this.DanePodstawowe_CzyIstnieje()) this.DanePodstawowe_Usun(0);
	}
	/// <summary>
	/// Appends after the existing DanePodstawowe children, so document order matches the order of
	/// the calls.
	/// </summary>
	public void DanePodstawowe_Dodaj(XmlDanePodstawoweJednostki nowaWartosc) {
		AppendDomElement("", "DanePodstawowe", nowaWartosc);
	}
	public void DanePodstawowe_Wstaw(XmlDanePodstawoweJednostki nowaWartosc, int indeks) {
		InsertDomElementAt("", "DanePodstawowe", indeks, nowaWartosc);
	}
	public void DanePodstawowe_Zamien(XmlDanePodstawoweJednostki nowaWartosc, int indeks) {
		ReplaceDomElementAt("", "DanePodstawowe", indeks, nowaWartosc);
	}
	/// <summary>
	/// Like the Licencja collection, it is created empty of an owner and then wired up by the
	/// constructors.
	/// </summary>
	private readonly DanePodstawoweCollection _DanePodstawowe_Kolekcja = new DanePodstawoweCollection();
	public class DanePodstawoweCollection : System.Collections.IEnumerable {
		private XmlJednostkaMacierzysta _wlasciciel;
		public XmlJednostkaMacierzysta Wlasciciel {
			set {
				_wlasciciel = value;
			}
		}
		public XmlJednostkaMacierzysta.DanePodstawoweEnumerator PodajEnumerator() {
			return new XmlJednostkaMacierzysta.DanePodstawoweEnumerator(_wlasciciel);
		}
		public System.Collections.IEnumerator GetEnumerator() {
			return this.PodajEnumerator();
		}
	}
	public DanePodstawoweCollection DanePodstawowe_Kolekcja {
		get {
			return this._DanePodstawowe_Kolekcja;
		}
	}
	
	// private functions
	private void UstawWlascicielaKolekcji() {
		_Licencja_Kolekcja.Wlasciciel = this;
		_DanePodstawowe_Kolekcja.Wlasciciel = this;
	}

	/// <summary>
	/// Walks Licencja occurrences by index against the owner's live count. Each step builds a new
	/// XmlLicencja wrapper.
	/// </summary>
	public class LicencjaEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlJednostkaMacierzysta _wlasciciel;
		public LicencjaEnumerator(XmlJednostkaMacierzysta wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			// The count is re-read on every step, so a Licencja added or removed during iteration
			// changes where the loop stops.
			return _indeks < _wlasciciel.Licencja_LiczbaWystapien;
		}
		public XmlLicencja Aktualny {
			get {
				return _wlasciciel.Licencja_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
	/// <summary>
	/// Walks DanePodstawowe occurrences. With 3 children, MoveNext returns true for indexes 0, 1
	/// and 2, and false at 3.
	/// </summary>
	public class DanePodstawoweEnumerator : System.Collections.IEnumerator {
		private int _indeks;
		private readonly XmlJednostkaMacierzysta _wlasciciel;
		public DanePodstawoweEnumerator(XmlJednostkaMacierzysta wlasciciel) {
			_wlasciciel = wlasciciel;
			_indeks = -1;
		}
		public void Reset() {
			_indeks = -1;
		}
		public bool MoveNext() {
			_indeks++;
			return _indeks < _wlasciciel.DanePodstawowe_LiczbaWystapien;
		}
		public XmlDanePodstawoweJednostki Aktualny {
			get {
				// Each read builds a new XmlDanePodstawoweJednostki over the DOM node at the
				// current index, so edits made through it go straight into the document.
				return _wlasciciel.DanePodstawowe_Podaj(_indeks);
			}
		}
		public object Current {
			get {
				return this.Aktualny;
			}
		}
	}
}
}
