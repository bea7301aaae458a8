/*
 * Gives typed access to the address and contact child elements of the wrapped XML node, with one
 * block of members for each element name. Every member passes an empty namespace string and a
 * fixed local name to Dom* helpers it inherits. Reads wrap the element's text in a SchemaString,
 * and writes pass SchemaString.ToString() down as the new text. There are two read paths: index
 * calls, which look the child up again on each call, and node iteration, which starts at
 * PodajPierwszyWezel, moves on with PodajKolejnyWezel and reads each node with Podaj(XmlNode).
 * Apart from the fields returned by the _Kolekcja properties, nothing is cached here, so counts
 * and values come from the DOM on each call.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using Model.Common.Altova;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	public partial class XmlDanePodstawoweJednostki : Node
	{

		#region Methods for AdresMiejscowosc

		/// <summary>
		/// Counts AdresMiejscowosc children anew on each call, and the LiczbaWystapien property
		/// gives the same number. This block, unlike the blocks after it, has no static minimum or
		/// maximum members.
		/// </summary>
		public int AdresMiejscowosc_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresMiejscowosc");
		}
		public int AdresMiejscowosc_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "AdresMiejscowosc"); } }
		/// <summary>
		/// True when at least one AdresMiejscowosc child exists. Test it before using the index-0
		/// readers below if the element may be absent.
		/// </summary>
		public bool AdresMiejscowosc_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "AdresMiejscowosc"); }
		/// <summary>
		/// Returns a new SchemaString that is not attached to the document. It only reaches the XML
		/// once it is passed to Dodaj, Wstaw or Zamien.
		/// </summary>
		public SchemaString AdresMiejscowosc_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// The index counts only AdresMiejscowosc children, so with two of them indeks 1 reads the
		/// second one. The value comes from GetDomNodeValue, not from InnerText as in the node
		/// overload.
		/// </summary>
		public SchemaString AdresMiejscowosc_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresMiejscowosc", indeks)));
		}
		/// <summary>
		/// First step of node iteration: pass the returned node to Podaj(XmlNode) to read it and to
		/// PodajKolejnyWezel to move on.
		/// </summary>
		public XmlNode AdresMiejscowosc_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "AdresMiejscowosc");
		}
		/// <summary>
		/// Finds the next AdresMiejscowosc sibling after the given node, so the caller keeps its
		/// position in the returned node between calls.
		/// </summary>
		public XmlNode AdresMiejscowosc_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "AdresMiejscowosc", wezel);
		}
		/// <summary>
		/// Reads InnerText of a node from the iteration methods. A null node raises the Altova
		/// XmlException with "Out of range", so stop iterating before passing one in.
		/// </summary>
		public SchemaString AdresMiejscowosc_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		/// <summary>
		/// Both this shortcut and the property below read index 0 and do not test CzyIstnieje
		/// first.
		/// </summary>
		public SchemaString AdresMiejscowosc_Podaj() { return AdresMiejscowosc_Podaj(0); }
		public SchemaString AdresMiejscowosc { get {return AdresMiejscowosc_Podaj(0); } }
		/// <summary>
		/// Removes a child by its position among AdresMiejscowosc children; the parameterless
		/// overload removes index 0.
		/// </summary>
		public void AdresMiejscowosc_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresMiejscowosc", indeks);
		}
		public void AdresMiejscowosc_Usun() { AdresMiejscowosc_Usun(0); }
		/// <summary>
		/// A null SchemaString is skipped without error, so the call then adds nothing. Otherwise a
		/// new AdresMiejscowosc child holding the value's text is appended.
		/// </summary>
		public void AdresMiejscowosc_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AdresMiejscowosc", nowaWartosc.ToString());
		}
		/// <summary>
		/// Keeps the same null rule as Dodaj, but places the new child at indeks among the
		/// same-named children.
		/// </summary>
		public void AdresMiejscowosc_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AdresMiejscowosc", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Writes the value's ToString() into the child at indeks. Unlike Dodaj and Wstaw, it calls
		/// ReplaceDomChildAt without testing IsNull first.
		/// </summary>
		public void AdresMiejscowosc_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "AdresMiejscowosc", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Returns the stored collection field as it is; the getter builds nothing.
		/// </summary>
		public AdresMiejscowoscCollection AdresMiejscowosc_Kolekcja { get { return _AdresMiejscowosc_Kolekcja; } }
		#endregion

		#region Methods for AdresKodPocztowy
		/// <summary>
		/// Schema bounds: AdresKodPocztowy may be absent (0) and may occur at most once (1). Each
		/// bound is offered both as a method and as a property, with the same value.
		/// </summary>
		public static int AdresKodPocztowy_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int AdresKodPocztowy_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int AdresKodPocztowy_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int AdresKodPocztowy_MaksymalnaLiczbaWystapien { get { return 1; } }

		/// <summary>
		/// Counts the children actually in the DOM, which is separate from the static maximum
		/// above. Dodaj does not consult that maximum before appending.
		/// </summary>
		public int AdresKodPocztowy_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresKodPocztowy");
		}
		public int AdresKodPocztowy_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "AdresKodPocztowy"); } }
		public bool AdresKodPocztowy_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "AdresKodPocztowy"); }
		public SchemaString AdresKodPocztowy_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// Reads the postal code text at indeks. Index 0 is the usual case given the maximum of 1.
		/// </summary>
		public SchemaString AdresKodPocztowy_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresKodPocztowy", indeks)));
		}
		public XmlNode AdresKodPocztowy_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "AdresKodPocztowy");
		}
		public XmlNode AdresKodPocztowy_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "AdresKodPocztowy", wezel);
		}
		/// <summary>
		/// Throws on a null node instead of returning an empty value, so check the result of the
		/// iteration calls before reading.
		/// </summary>
		public SchemaString AdresKodPocztowy_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		/// <summary>
		/// Reads index 0, the single allowed occurrence.
		/// </summary>
		public SchemaString AdresKodPocztowy_Podaj() { return AdresKodPocztowy_Podaj(0); }
		public SchemaString AdresKodPocztowy { get {return AdresKodPocztowy_Podaj(0); } }
		public void AdresKodPocztowy_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresKodPocztowy", indeks);
		}
		/// <summary>
		/// Removes the first AdresKodPocztowy child; after that CzyIstnieje reflects whether any
		/// other remain.
		/// </summary>
		public void AdresKodPocztowy_Usun() { AdresKodPocztowy_Usun(0); }
		/// <summary>
		/// Values with IsNull() true add nothing; any other value becomes the text of a new
		/// appended child.
		/// </summary>
		public void AdresKodPocztowy_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AdresKodPocztowy", nowaWartosc.ToString());
		}
		public void AdresKodPocztowy_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AdresKodPocztowy", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// No IsNull test here, unlike the Dodaj and Wstaw calls in this block.
		/// </summary>
		public void AdresKodPocztowy_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "AdresKodPocztowy", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Hands out the stored collection field; repeated calls return the same field value.
		/// </summary>
		public AdresKodPocztowyCollection AdresKodPocztowy_Kolekcja { get { return _AdresKodPocztowy_Kolekcja; } }
		#endregion

		#region Methods for AdresUlica
		/// <summary>
		/// AdresUlica is optional and limited to one occurrence by these constants. They are
		/// static, so they can be read without an instance.
		/// </summary>
		public static int AdresUlica_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int AdresUlica_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int AdresUlica_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int AdresUlica_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int AdresUlica_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresUlica");
		}
		public int AdresUlica_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "AdresUlica"); } }
		/// <summary>
		/// Only tests for presence; use the count members to tell one occurrence from several.
		/// </summary>
		public bool AdresUlica_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "AdresUlica"); }
		public SchemaString AdresUlica_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// Looks up the street child by position and wraps GetDomNodeValue of the node found.
		/// </summary>
		public SchemaString AdresUlica_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresUlica", indeks)));
		}
		public XmlNode AdresUlica_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "AdresUlica");
		}
		public XmlNode AdresUlica_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "AdresUlica", wezel);
		}
		/// <summary>
		/// Node-based read through InnerText; a null node throws the Altova XmlException.
		/// </summary>
		public SchemaString AdresUlica_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		public SchemaString AdresUlica_Podaj() { return AdresUlica_Podaj(0); }
		/// <summary>
		/// Property form of the index-0 read, with no existence check.
		/// </summary>
		public SchemaString AdresUlica { get {return AdresUlica_Podaj(0); } }
		public void AdresUlica_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresUlica", indeks);
		}
		public void AdresUlica_Usun() { AdresUlica_Usun(0); }
		/// <summary>
		/// Appends a street element only for non-null values.
		/// </summary>
		public void AdresUlica_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AdresUlica", nowaWartosc.ToString());
		}
		public void AdresUlica_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AdresUlica", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Overwrites the child at indeks with the value's text whether or not IsNull() is true.
		/// </summary>
		public void AdresUlica_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "AdresUlica", indeks, nowaWartosc.ToString());
		}
		public AdresUlicaCollection AdresUlica_Kolekcja { get { return _AdresUlica_Kolekcja; } }
		#endregion

		#region Methods for AdresTelefon
		/// <summary>
		/// Bounds for AdresTelefon: at least 0 and at most 1, the same for the method and property
		/// forms.
		/// </summary>
		public static int AdresTelefon_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int AdresTelefon_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int AdresTelefon_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int AdresTelefon_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int AdresTelefon_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresTelefon");
		}
		public int AdresTelefon_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "AdresTelefon"); } }
		/// <summary>
		/// Checks for any AdresTelefon child by name; it does not look at the text inside.
		/// </summary>
		public bool AdresTelefon_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "AdresTelefon"); }
		public SchemaString AdresTelefon_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// Reads the telephone text at indeks, counting AdresTelefon children only.
		/// </summary>
		public SchemaString AdresTelefon_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresTelefon", indeks)));
		}
		public XmlNode AdresTelefon_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "AdresTelefon");
		}
		public XmlNode AdresTelefon_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "AdresTelefon", wezel);
		}
		/// <summary>
		/// Rejects a null node with the Altova XmlException; otherwise wraps the node's InnerText.
		/// </summary>
		public SchemaString AdresTelefon_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		public SchemaString AdresTelefon_Podaj() { return AdresTelefon_Podaj(0); }
		public SchemaString AdresTelefon { get {return AdresTelefon_Podaj(0); } }
		/// <summary>
		/// Removes the telephone child at indeks; the overload without an argument uses index 0.
		/// </summary>
		public void AdresTelefon_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresTelefon", indeks);
		}
		public void AdresTelefon_Usun() { AdresTelefon_Usun(0); }
		/// <summary>
		/// Skips values with IsNull() true; otherwise the value's ToString() becomes the new
		/// child's text.
		/// </summary>
		public void AdresTelefon_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AdresTelefon", nowaWartosc.ToString());
		}
		/// <summary>
		/// Inserts at indeks rather than appending, with the same null rule.
		/// </summary>
		public void AdresTelefon_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AdresTelefon", indeks, nowaWartosc.ToString());
		}
		public void AdresTelefon_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "AdresTelefon", indeks, nowaWartosc.ToString());
		}
		public AdresTelefonCollection AdresTelefon_Kolekcja { get { return _AdresTelefon_Kolekcja; } }
		#endregion

		#region Methods for AdresFax
		/// <summary>
		/// AdresFax bounds: 0 means optional and 1 means a single occurrence at most.
		/// </summary>
		public static int AdresFax_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int AdresFax_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int AdresFax_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int AdresFax_MaksymalnaLiczbaWystapien { get { return 1; } }

		/// <summary>
		/// Recounts AdresFax children from the DOM on each call rather than reading a stored
		/// number.
		/// </summary>
		public int AdresFax_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresFax");
		}
		public int AdresFax_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "AdresFax"); } }
		public bool AdresFax_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "AdresFax"); }
		public SchemaString AdresFax_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// Reads the fax text at indeks among AdresFax children only.
		/// </summary>
		public SchemaString AdresFax_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresFax", indeks)));
		}
		public XmlNode AdresFax_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "AdresFax");
		}
		/// <summary>
		/// Continues iteration from the node returned by PodajPierwszyWezel or a previous call.
		/// </summary>
		public XmlNode AdresFax_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "AdresFax", wezel);
		}
		public SchemaString AdresFax_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		public SchemaString AdresFax_Podaj() { return AdresFax_Podaj(0); }
		public SchemaString AdresFax { get {return AdresFax_Podaj(0); } }
		public void AdresFax_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresFax", indeks);
		}
		public void AdresFax_Usun() { AdresFax_Usun(0); }
		/// <summary>
		/// A null value adds no fax element; a non-null value is appended as text.
		/// </summary>
		public void AdresFax_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AdresFax", nowaWartosc.ToString());
		}
		public void AdresFax_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AdresFax", indeks, nowaWartosc.ToString());
		}
		public void AdresFax_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "AdresFax", indeks, nowaWartosc.ToString());
		}
		public AdresFaxCollection AdresFax_Kolekcja { get { return _AdresFax_Kolekcja; } }
		#endregion

		#region Methods for AdresEmail
		/// <summary>
		/// Bounds for AdresEmail: optional and at most one occurrence.
		/// </summary>
		public static int AdresEmail_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int AdresEmail_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int AdresEmail_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int AdresEmail_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int AdresEmail_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresEmail");
		}
		public int AdresEmail_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "AdresEmail"); } }
		public bool AdresEmail_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "AdresEmail"); }
		/// <summary>
		/// Creates an empty, detached SchemaString for the caller to fill and then pass to a write
		/// method.
		/// </summary>
		public SchemaString AdresEmail_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		public SchemaString AdresEmail_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresEmail", indeks)));
		}
		public XmlNode AdresEmail_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "AdresEmail");
		}
		public XmlNode AdresEmail_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "AdresEmail", wezel);
		}
		/// <summary>
		/// The node path reads InnerText, while the index path uses GetDomNodeValue.
		/// </summary>
		public SchemaString AdresEmail_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		public SchemaString AdresEmail_Podaj() { return AdresEmail_Podaj(0); }
		public SchemaString AdresEmail { get {return AdresEmail_Podaj(0); } }
		public void AdresEmail_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresEmail", indeks);
		}
		public void AdresEmail_Usun() { AdresEmail_Usun(0); }
		/// <summary>
		/// Appends an AdresEmail child when the value is not null; Dodaj does not check the maximum
		/// of 1.
		/// </summary>
		public void AdresEmail_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AdresEmail", nowaWartosc.ToString());
		}
		public void AdresEmail_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AdresEmail", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Replaces at indeks without an IsNull test.
		/// </summary>
		public void AdresEmail_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "AdresEmail", indeks, nowaWartosc.ToString());
		}
		public AdresEmailCollection AdresEmail_Kolekcja { get { return _AdresEmail_Kolekcja; } }
		#endregion

		#region Methods for OsobaKontaktowa
		/// <summary>
		/// OsobaKontaktowa uses the same 0 and 1 bounds as the address elements above.
		/// </summary>
		public static int OsobaKontaktowa_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int OsobaKontaktowa_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int OsobaKontaktowa_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int OsobaKontaktowa_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int OsobaKontaktowa_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "OsobaKontaktowa");
		}
		public int OsobaKontaktowa_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "OsobaKontaktowa"); } }
		public bool OsobaKontaktowa_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "OsobaKontaktowa"); }
		public SchemaString OsobaKontaktowa_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// Reads the contact person's text at indeks among OsobaKontaktowa children.
		/// </summary>
		public SchemaString OsobaKontaktowa_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "OsobaKontaktowa", indeks)));
		}
		public XmlNode OsobaKontaktowa_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "OsobaKontaktowa");
		}
		public XmlNode OsobaKontaktowa_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "OsobaKontaktowa", wezel);
		}
		/// <summary>
		/// Null is rejected with the Altova XmlException; other nodes are read through InnerText.
		/// </summary>
		public SchemaString OsobaKontaktowa_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		public SchemaString OsobaKontaktowa_Podaj() { return OsobaKontaktowa_Podaj(0); }
		public SchemaString OsobaKontaktowa { get {return OsobaKontaktowa_Podaj(0); } }
		public void OsobaKontaktowa_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "OsobaKontaktowa", indeks);
		}
		/// <summary>
		/// Removes the first contact person child only.
		/// </summary>
		public void OsobaKontaktowa_Usun() { OsobaKontaktowa_Usun(0); }
		public void OsobaKontaktowa_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "OsobaKontaktowa", nowaWartosc.ToString());
		}
		/// <summary>
		/// Inserts at indeks only when the value is not null.
		/// </summary>
		public void OsobaKontaktowa_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "OsobaKontaktowa", indeks, nowaWartosc.ToString());
		}
		public void OsobaKontaktowa_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "OsobaKontaktowa", indeks, nowaWartosc.ToString());
		}
		public OsobaKontaktowaCollection OsobaKontaktowa_Kolekcja { get { return _OsobaKontaktowa_Kolekcja; } }
		#endregion

		#region Methods for TelefonOsobyKontaktowej
		/// <summary>
		/// TelefonOsobyKontaktowej is optional, with at most one occurrence allowed by these
		/// constants.
		/// </summary>
		public static int TelefonOsobyKontaktowej_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int TelefonOsobyKontaktowej_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int TelefonOsobyKontaktowej_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int TelefonOsobyKontaktowej_MaksymalnaLiczbaWystapien { get { return 1; } }

		public int TelefonOsobyKontaktowej_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "TelefonOsobyKontaktowej");
		}
		public int TelefonOsobyKontaktowej_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "TelefonOsobyKontaktowej"); } }
		/// <summary>
		/// True when a child with this exact local name exists; AdresTelefon children do not count.
		/// </summary>
		public bool TelefonOsobyKontaktowej_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "TelefonOsobyKontaktowej"); }
		public SchemaString TelefonOsobyKontaktowej_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		public SchemaString TelefonOsobyKontaktowej_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TelefonOsobyKontaktowej", indeks)));
		}
		public XmlNode TelefonOsobyKontaktowej_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "TelefonOsobyKontaktowej");
		}
		/// <summary>
		/// Moves to the next TelefonOsobyKontaktowej sibling after the given node.
		/// </summary>
		public XmlNode TelefonOsobyKontaktowej_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "TelefonOsobyKontaktowej", wezel);
		}
		public SchemaString TelefonOsobyKontaktowej_Podaj(XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}
		public SchemaString TelefonOsobyKontaktowej_Podaj() { return TelefonOsobyKontaktowej_Podaj(0); }
		public SchemaString TelefonOsobyKontaktowej { get {return TelefonOsobyKontaktowej_Podaj(0); } }
		public void TelefonOsobyKontaktowej_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "TelefonOsobyKontaktowej", indeks);
		}
		public void TelefonOsobyKontaktowej_Usun() { TelefonOsobyKontaktowej_Usun(0); }
		/// <summary>
		/// Appends the contact phone only for non-null values.
		/// </summary>
		public void TelefonOsobyKontaktowej_Dodaj(SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "TelefonOsobyKontaktowej", nowaWartosc.ToString());
		}
		public void TelefonOsobyKontaktowej_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "TelefonOsobyKontaktowej", indeks, nowaWartosc.ToString());
		}
		/// <summary>
		/// Replaces the contact phone at indeks using the value's ToString(), with no IsNull test.
		/// </summary>
		public void TelefonOsobyKontaktowej_Zamien(SchemaString nowaWartosc, int indeks)
		{
				ReplaceDomChildAt(NodeType.Element, "", "TelefonOsobyKontaktowej", indeks, nowaWartosc.ToString());
		}
		public TelefonOsobyKontaktowejCollection TelefonOsobyKontaktowej_Kolekcja { get { return _TelefonOsobyKontaktowej_Kolekcja; } }
		#endregion

		#region Methods for PrzewodniczacyRady
		/// <summary>
		/// PrzewodniczacyRady bounds: 0 minimum and 1 maximum.
		/// </summary>
		public static int PrzewodniczacyRady_PodajMinimalnaLiczbeWystapien() { return 0; }
		public static int PrzewodniczacyRady_MinimalnaLiczbaWystapien { get { return 0; } }
		public static int PrzewodniczacyRady_PodajMaksymalnaLiczbeWystapien() { return 1; }
		public static int PrzewodniczacyRady_MaksymalnaLiczbaWystapien { get { return 1; } }

		/// <summary>
		/// Counts PrzewodniczacyRady children from the DOM on each call.
		/// </summary>
		public int PrzewodniczacyRady_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "PrzewodniczacyRady");
		}
		public int PrzewodniczacyRady_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "PrzewodniczacyRady"); } }
		/// <summary>
		/// Tests whether a PrzewodniczacyRady child exists before reading one.
		/// </summary>
		public bool PrzewodniczacyRady_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "PrzewodniczacyRady"); }
		/// <summary>
		/// Returns a detached SchemaString; nothing is written to the document.
		/// </summary>
		public SchemaString PrzewodniczacyRady_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// Reads PrzewodniczacyRady by position among its same-named children and wraps the node
		/// value.
		/// </summary>
		public SchemaString PrzewodniczacyRady_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PrzewodniczacyRady", indeks)));
		}
		#endregion
	}
}
