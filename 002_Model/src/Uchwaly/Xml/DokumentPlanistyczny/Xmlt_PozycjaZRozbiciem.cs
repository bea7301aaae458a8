/*
 * Wraps one XML element and gives typed access to thirteen named child elements, all matched with
 * an empty namespace URI. Twelve of them, Dzial through Wartosc, are read as text: a read builds a
 * value object from the child's text, and a write stores the value's ToString result as a new or
 * replaced child. Rozbicie is handled as a subtree instead: its wrappers are built around the live
 * child node, and AdjustPrefix recurses into it. Each of the four constructors calls
 * UstawWlascicielaKolekcji, so every nested collection enumerates this instance's children and
 * re-reads the child count from the DOM at each step.
 */
using Model.Common.Altova;
using System.Xml;
using XmlException = Model.Common.Altova.XmlException;

namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{

	/// <summary>
	/// Each child element has the same group of members: static occurrence bounds, a count, an
	/// existence test, node walking, indexed get, remove, add, insert, replace, and an enumerable
	/// collection. Only the element name and the value type change between groups, except for
	/// Rozbicie, whose members work with elements rather than text.
	/// </summary>
	public class Xmlt_PozycjaZRozbiciem : Node
	{
		/// <summary>
		/// All four constructors pass their argument to the base Node constructor and then link the
		/// collections to this instance. A constructor added later must make the same call, or
		/// foreach over any *_Kolekcja property would run with a null owner.
		/// </summary>
		public Xmlt_PozycjaZRozbiciem(XmlDocument dokument) : base(dokument) { UstawWlascicielaKolekcji(); }
		public Xmlt_PozycjaZRozbiciem(XmlNode wezel) : base(wezel) { UstawWlascicielaKolekcji(); }
		public Xmlt_PozycjaZRozbiciem(Node wezel) : base(wezel) { UstawWlascicielaKolekcji(); }
		public Xmlt_PozycjaZRozbiciem(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { UstawWlascicielaKolekcji(); }

		/// <summary>
		/// Asks the base class whether the wrapped element has any DOM child at all, whatever its
		/// name. This is broader than the per-name *_CzyIstnieje checks below.
		/// </summary>
		public bool CzyPosiadaWezlyPodrzedne()
		{
			return HasAnyDomChild();
		}

		/// <summary>
		/// Visits the children grouped by element name, one loop per name, so nodes are handled in
		/// this name order rather than in document order. Each matching child is passed to
		/// Node.InternalAdjustPrefix with true. A new child element added to this type needs its
		/// own loop here, or it will be skipped.
		/// </summary>
		public override void AdjustPrefix()
		{
			// The walk pattern used throughout: take the first child with this name, then
			// repeatedly ask for the next sibling with the same name after the current one, and
			// stop when null comes back. With no Dzial child, the loop body never runs.
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Dzial"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Dzial", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Rozdzial"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Rozdzial", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Grupa"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Grupa", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Paragraf"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Paragraf", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "P4"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "P4", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "IDJednostki"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "IDJednostki", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "SymbolJednostki"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "SymbolJednostki", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Rodzaj"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Rodzaj", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "NazwaZadania"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "NazwaZadania", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "SymbolZadania"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "SymbolZadania", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "CzescBudzetu"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "CzescBudzetu", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Wartosc"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Wartosc", wezel))
				Node.InternalAdjustPrefix(wezel, true);
			// Rozbicie is the only child that has its own element structure, so it is the only
			// loop that goes beyond the child node itself.
			for(XmlNode wezel = GetDomFirstChild(NodeType.Element, "", "Rozbicie"); wezel != null; wezel = GetDomNextChild(NodeType.Element, "", "Rozbicie", wezel))
			{
				// The child node is handled first, then a temporary XmlRozbicie wrapper around the
				// same node passes the call on to that node's own children. Leaving out the second
				// call would leave everything below each Rozbicie unvisited.
				Node.InternalAdjustPrefix(wezel, true);
				(new XmlRozbicie(wezel)).AdjustPrefix();
			}
		}

		/// <summary>
		/// The static bounds come in pairs, a Podaj method and a property that return the same
		/// constant. Dzial may be absent (0) or appear once (1). Nothing in this class checks these
		/// bounds before adding or inserting, so they serve as information for callers.
		/// </summary>
		public static int Dzial_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Dzial_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// A maximum of 1 means a well-formed element holds at most one Dzial. Dzial_Dodaj can
		/// still append a second one, because it does not read this value.
		/// </summary>
		public static int Dzial_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Dzial_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts the direct children named Dzial in the empty namespace by querying the DOM on
		/// every call; the result is not cached. Dzial_LiczbaWystapien below returns the same
		/// number.
		/// </summary>
		public int Dzial_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Dzial");
		}

		public int Dzial_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Dzial");
			}
		}

		/// <summary>
		/// True when at least one Dzial child exists. Test this before calling Dzial_Podaj or the
		/// Dzial property, because those read index 0 with no existence check of their own.
		/// </summary>
		public bool Dzial_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Dzial");
		}

		/// <summary>
		/// Returns a new, empty value object that is not attached to the element. To place it in
		/// the document, pass it to Dzial_Dodaj, Dzial_Wstaw or Dzial_Zamien.
		/// </summary>
		public XmlDzial2 Dzial_StworzNowyObiekt()
		{
			return new XmlDzial2();
		}
		/// <summary>
		/// Indexed read. indeks counts only Dzial children, starting at 0, and skips siblings with
		/// other names.
		/// </summary>
		public XmlDzial2 Dzial_Podaj(int indeks)
		{
			// What GetDomChildAt returns for an index outside 0..count-1 is decided by the base
			// class; this method adds no check of its own.
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Dzial", indeks);
			// The value object is built from the node's value as Node.GetDomNodeValue reports it.
			// The overload that takes a node builds from InnerText instead, so the two paths to
			// the same child do not go through the same call.
			return new XmlDzial2(Node.GetDomNodeValue(wezel));
		}

		/// <summary>
		/// Start of manual iteration: returns the first Dzial node, or null when there is none.
		/// Pair it with Dzial_PodajKolejnyWezel and stop at null.
		/// </summary>
		public XmlNode Dzial_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Dzial");
		}

		/// <summary>
		/// Returns the next Dzial sibling after the given node, or null after the last one. Passing
		/// a node obtained from this element's own walk keeps the iteration on this element's
		/// children.
		/// </summary>
		public XmlNode Dzial_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Dzial", wezel);
		}

		/// <summary>
		/// Converts a node found by the manual walk into a value object. A null node, which is what
		/// the walk yields once it runs out, is rejected here with an exception instead of
		/// producing an empty value.
		/// </summary>
		public XmlDzial2 Dzial_Podaj(XmlNode wezel)
		{
			// The exception type is the Model.Common.Altova XmlException named in the alias at the
			// top of the file, not System.Xml.XmlException.
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlDzial2(wezel.InnerText);
		}

		/// <summary>
		/// Shortcut for index 0. It behaves exactly like the Dzial property, and neither checks
		/// that a Dzial exists.
		/// </summary>
		public XmlDzial2 Dzial_Podaj()
		{
			return Dzial_Podaj(0);
		}

		/// <summary>
		/// Read-only property for the single allowed occurrence. Setting a value goes through
		/// Dzial_Dodaj or Dzial_Zamien.
		/// </summary>
		public XmlDzial2 Dzial
		{
			get
			{
				return Dzial_Podaj(0);
			}
		}

		/// <summary>
		/// Removes the Dzial child at the given position among Dzial children only. Later Dzial
		/// children move down by one index.
		/// </summary>
		public void Dzial_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Dzial", indeks);
		}

		/// <summary>
		/// Removes just the first Dzial. With the schema maximum of 1 that empties the slot, but if
		/// extra Dzial children were appended, the rest stay. Rozbicie_Usun() behaves differently
		/// and removes all.
		/// </summary>
		public void Dzial_Usun()
		{
			Dzial_Usun(0);
		}

		/// <summary>
		/// Appends the value as a new last Dzial child written as text. The append happens even if
		/// a Dzial is already present.
		/// </summary>
		public void Dzial_Dodaj(XmlDzial2 nowaWartosc)
		{
			// A value that reports IsNull is ignored silently, so adding an empty value leaves the
			// document unchanged and raises no error.
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Dzial", nowaWartosc.ToString());
		}
		/// <summary>
		/// Inserts before the Dzial currently at indeks. As with add, a null value is dropped
		/// silently.
		/// </summary>
		public void Dzial_Wstaw(XmlDzial2 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Dzial", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Replaces the text of the Dzial at indeks. Unlike add and insert, there is no IsNull
		/// guard, so a null value goes straight to ToString and ReplaceDomChildAt.
		/// </summary>
		public void Dzial_Zamien(XmlDzial2 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Dzial", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Returns the single collection instance created with this object; it is not rebuilt on
		/// each access. It can be used in foreach because its owner was set in the constructor.
		/// </summary>
		public DzialCollection Dzial_Kolekcja
		{
			get
			{
				return _Dzial_Kolekcja;
			}
		}

		/// <summary>
		/// Thin IEnumerable adapter. It stores no items, only a reference to the owning element,
		/// and each enumerator it hands out reads children from that owner on demand.
		/// </summary>
		public class DzialCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Null until the owner's constructor sets it through Wlasciciel. Enumerating before
			/// that would pass null to the enumerator.
			/// </summary>
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			/// <summary>
			/// Write-only property; the owner cannot be read back through it. Only
			/// UstawWlascicielaKolekcji sets it in this class.
			/// </summary>
			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// Creates a new enumerator on every call, so separate foreach loops never share a
			/// position.
			/// </summary>
			public DzialEnumerator PodajEnumerator()
			{
				return new DzialEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Index-based enumerator over the owner's Dzial children. It keeps no snapshot; every step
		/// asks the owner again.
		/// </summary>
		public class DzialEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among Dzial children. -1 means before the first item, the state that
			/// IEnumerator requires after construction and after Reset.
			/// </summary>
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public DzialEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starting at -1 lets the first MoveNext move to index 0.
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Example with one Dzial child: the first call raises _indeks from -1 to 0, and 0 &lt;
			/// 1 returns true; the second call raises it to 1, and 1 &lt; 1 returns false, ending
			/// the loop.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				// The count is read from the DOM on each call, so children added or removed during
				// a loop change how far it goes.
				return(_indeks < _wlasciciel.Dzial_LiczbaWystapien);
			}

			/// <summary>
			/// Builds a fresh value object from the current index on every access; two reads of
			/// Aktualny give two separate objects.
			/// </summary>
			public XmlDzial2 Aktualny
			{
				get
				{
					return _wlasciciel.Dzial_Podaj(_indeks);
				}
			}

			/// <summary>
			/// The non-generic IEnumerator view returns the same object as Aktualny, boxed as
			/// object. foreach without a typed loop variable sees it through this member.
			/// </summary>
			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// Same adapter pattern as DzialCollection, bound to Rozdzial children.
		/// </summary>
		public class RozdzialCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public RozdzialEnumerator PodajEnumerator()
			{
				return new RozdzialEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Walks Rozdzial children by index and yields XmlRozdzial2 values built from their text.
		/// </summary>
		public class RozdzialEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public RozdzialEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				// Re-reads Rozdzial_LiczbaWystapien on every step, so the loop end follows the
				// current DOM.
				return(_indeks < _wlasciciel.Rozdzial_LiczbaWystapien);
			}

			public XmlRozdzial2 Aktualny
			{
				get
				{
					return _wlasciciel.Rozdzial_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// Rozdzial is optional (minimum 0) and at most single (maximum 1), the same bounds as
		/// Dzial.
		/// </summary>
		public static int Rozdzial_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Rozdzial_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int Rozdzial_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Rozdzial_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int Rozdzial_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Rozdzial");
		}

		public int Rozdzial_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Rozdzial");
			}
		}

		public bool Rozdzial_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Rozdzial");
		}

		public XmlRozdzial2 Rozdzial_StworzNowyObiekt()
		{
			return new XmlRozdzial2();
		}
		/// <summary>
		/// Reads the Rozdzial at indeks, counted among Rozdzial siblings only, and wraps its value
		/// in XmlRozdzial2.
		/// </summary>
		public XmlRozdzial2 Rozdzial_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Rozdzial", indeks);
			return new XmlRozdzial2(Node.GetDomNodeValue(wezel));
		}

		public XmlNode Rozdzial_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Rozdzial");
		}

		public XmlNode Rozdzial_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Rozdzial", wezel);
		}

		/// <summary>
		/// Node-based read for the manual walk. It throws on null and otherwise builds the value
		/// from InnerText.
		/// </summary>
		public XmlRozdzial2 Rozdzial_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlRozdzial2(wezel.InnerText);
		}

		public XmlRozdzial2 Rozdzial_Podaj()
		{
			return Rozdzial_Podaj(0);
		}

		public XmlRozdzial2 Rozdzial
		{
			get
			{
				return Rozdzial_Podaj(0);
			}
		}

		public void Rozdzial_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Rozdzial", indeks);
		}

		public void Rozdzial_Usun()
		{
			Rozdzial_Usun(0);
		}

		/// <summary>
		/// Appends a new Rozdzial text child unless the value reports IsNull. It does not first
		/// check whether one already exists.
		/// </summary>
		public void Rozdzial_Dodaj(XmlRozdzial2 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Rozdzial", nowaWartosc.ToString());
		}
		public void Rozdzial_Wstaw(XmlRozdzial2 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Rozdzial", indeks, nowaWartosc.ToString());
		}

		/// <summary>
		/// Overwrites the Rozdzial at indeks with the value's text, with no IsNull check.
		/// </summary>
		public void Rozdzial_Zamien(XmlRozdzial2 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Rozdzial", indeks, nowaWartosc.ToString());
		}

		public RozdzialCollection Rozdzial_Kolekcja
		{
			get
			{
				return _Rozdzial_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the Grupa children. Its owner is set by UstawWlascicielaKolekcji.
		/// </summary>
		public class GrupaCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public GrupaEnumerator PodajEnumerator()
			{
				return new GrupaEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for Grupa. With no Grupa child, the first MoveNext compares 0 &lt; 0 and
		/// returns false, so the loop body never runs.
		/// </summary>
		public class GrupaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public GrupaEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.Grupa_LiczbaWystapien);
			}

			public XmlGrupa2 Aktualny
			{
				get
				{
					return _wlasciciel.Grupa_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// Grupa bounds: optional, at most one.
		/// </summary>
		public static int Grupa_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Grupa_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int Grupa_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Grupa_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int Grupa_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Grupa");
		}

		public int Grupa_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Grupa");
			}
		}

		public bool Grupa_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Grupa");
		}

		public XmlGrupa2 Grupa_StworzNowyObiekt()
		{
			return new XmlGrupa2();
		}
		/// <summary>
		/// Grupa at index indeks, read through Node.GetDomNodeValue and wrapped as XmlGrupa2.
		/// </summary>
		public XmlGrupa2 Grupa_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Grupa", indeks);
			return new XmlGrupa2(Node.GetDomNodeValue(wezel));
		}

		public XmlNode Grupa_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Grupa");
		}

		public XmlNode Grupa_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Grupa", wezel);
		}

		/// <summary>
		/// Rejects a null node with the out-of-range exception; otherwise wraps the node's
		/// InnerText.
		/// </summary>
		public XmlGrupa2 Grupa_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlGrupa2(wezel.InnerText);
		}

		public XmlGrupa2 Grupa_Podaj()
		{
			return Grupa_Podaj(0);
		}

		public XmlGrupa2 Grupa
		{
			get
			{
				return Grupa_Podaj(0);
			}
		}

		public void Grupa_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Grupa", indeks);
		}

		public void Grupa_Usun()
		{
			Grupa_Usun(0);
		}

		public void Grupa_Dodaj(XmlGrupa2 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Grupa", nowaWartosc.ToString());
		}
		public void Grupa_Wstaw(XmlGrupa2 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Grupa", indeks, nowaWartosc.ToString());
		}

		public void Grupa_Zamien(XmlGrupa2 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Grupa", indeks, nowaWartosc.ToString());
		}

		public GrupaCollection Grupa_Kolekcja
		{
			get
			{
				return _Grupa_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the Paragraf children, with the same owner wiring as the other
		/// collections.
		/// </summary>
		public class ParagrafCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public ParagrafEnumerator PodajEnumerator()
			{
				return new ParagrafEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for Paragraf. Reset puts it back to -1, so it can walk the current children
		/// again from the start.
		/// </summary>
		public class ParagrafEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public ParagrafEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.Paragraf_LiczbaWystapien);
			}

			public XmlParagraf2 Aktualny
			{
				get
				{
					return _wlasciciel.Paragraf_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// Paragraf bounds: optional, at most one.
		/// </summary>
		public static int Paragraf_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Paragraf_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int Paragraf_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Paragraf_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int Paragraf_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Paragraf");
		}

		public int Paragraf_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Paragraf");
			}
		}

		public bool Paragraf_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Paragraf");
		}

		public XmlParagraf2 Paragraf_StworzNowyObiekt()
		{
			return new XmlParagraf2();
		}
		/// <summary>
		/// Paragraf at index indeks as an XmlParagraf2 built from the node value.
		/// </summary>
		public XmlParagraf2 Paragraf_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Paragraf", indeks);
			return new XmlParagraf2(Node.GetDomNodeValue(wezel));
		}

		public XmlNode Paragraf_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Paragraf");
		}

		public XmlNode Paragraf_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Paragraf", wezel);
		}

		public XmlParagraf2 Paragraf_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlParagraf2(wezel.InnerText);
		}

		public XmlParagraf2 Paragraf_Podaj()
		{
			return Paragraf_Podaj(0);
		}

		public XmlParagraf2 Paragraf
		{
			get
			{
				return Paragraf_Podaj(0);
			}
		}

		public void Paragraf_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Paragraf", indeks);
		}

		public void Paragraf_Usun()
		{
			Paragraf_Usun(0);
		}

		public void Paragraf_Dodaj(XmlParagraf2 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Paragraf", nowaWartosc.ToString());
		}
		public void Paragraf_Wstaw(XmlParagraf2 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Paragraf", indeks, nowaWartosc.ToString());
		}

		public void Paragraf_Zamien(XmlParagraf2 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Paragraf", indeks, nowaWartosc.ToString());
		}

		public ParagrafCollection Paragraf_Kolekcja
		{
			get
			{
				return _Paragraf_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the P4 children, yielding XmlP42 values.
		/// </summary>
		public class P4Collection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public P4Enumerator PodajEnumerator()
			{
				return new P4Enumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for P4. Like the others, it reads the owner's live count on each MoveNext.
		/// </summary>
		public class P4Enumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public P4Enumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.P4_LiczbaWystapien);
			}

			public XmlP42 Aktualny
			{
				get
				{
					return _wlasciciel.P4_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// P4 bounds: optional, at most one.
		/// </summary>
		public static int P4_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int P4_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int P4_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int P4_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int P4_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "P4");
		}

		public int P4_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "P4");
			}
		}

		public bool P4_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "P4");
		}

		public XmlP42 P4_StworzNowyObiekt()
		{
			return new XmlP42();
		}
		/// <summary>
		/// P4 at index indeks, wrapped as XmlP42 from the node value.
		/// </summary>
		public XmlP42 P4_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "P4", indeks);
			return new XmlP42(Node.GetDomNodeValue(wezel));
		}

		public XmlNode P4_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "P4");
		}

		public XmlNode P4_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "P4", wezel);
		}

		public XmlP42 P4_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlP42(wezel.InnerText);
		}

		public XmlP42 P4_Podaj()
		{
			return P4_Podaj(0);
		}

		public XmlP42 P4
		{
			get
			{
				return P4_Podaj(0);
			}
		}

		public void P4_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "P4", indeks);
		}

		public void P4_Usun()
		{
			P4_Usun(0);
		}

		public void P4_Dodaj(XmlP42 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "P4", nowaWartosc.ToString());
		}
		public void P4_Wstaw(XmlP42 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "P4", indeks, nowaWartosc.ToString());
		}

		public void P4_Zamien(XmlP42 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "P4", indeks, nowaWartosc.ToString());
		}

		public P4Collection P4_Kolekcja
		{
			get
			{
				return _P4_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the IDJednostki children. Unlike the collections above, it yields
		/// plain SchemaString values.
		/// </summary>
		public class IDJednostkiCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public IDJednostkiEnumerator PodajEnumerator()
			{
				return new IDJednostkiEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for IDJednostki. Its Aktualny has type SchemaString.
		/// </summary>
		public class IDJednostkiEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public IDJednostkiEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.IDJednostki_LiczbaWystapien);
			}

			/// <summary>
			/// Each access builds a new SchemaString from the IDJednostki child at the current
			/// index.
			/// </summary>
			public SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.IDJednostki_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// IDJednostki bounds: optional, at most one.
		/// </summary>
		public static int IDJednostki_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int IDJednostki_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int IDJednostki_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int IDJednostki_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int IDJednostki_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "IDJednostki");
		}

		public int IDJednostki_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "IDJednostki");
			}
		}

		public bool IDJednostki_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "IDJednostki");
		}

		/// <summary>
		/// Returns an empty SchemaString. It becomes part of the document only when it is given a
		/// value and passed to IDJednostki_Dodaj, _Wstaw or _Zamien.
		/// </summary>
		public SchemaString IDJednostki_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// IDJednostki at index indeks, as a SchemaString built from the node value.
		/// </summary>
		public SchemaString IDJednostki_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "IDJednostki", indeks);
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}

		public XmlNode IDJednostki_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "IDJednostki");
		}

		public XmlNode IDJednostki_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "IDJednostki", wezel);
		}

		public SchemaString IDJednostki_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}

		public SchemaString IDJednostki_Podaj()
		{
			return IDJednostki_Podaj(0);
		}

		public SchemaString IDJednostki
		{
			get
			{
				return IDJednostki_Podaj(0);
			}
		}

		public void IDJednostki_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "IDJednostki", indeks);
		}

		public void IDJednostki_Usun()
		{
			IDJednostki_Usun(0);
		}

		public void IDJednostki_Dodaj(SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "IDJednostki", nowaWartosc.ToString());
		}
		public void IDJednostki_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "IDJednostki", indeks, nowaWartosc.ToString());
		}

		public void IDJednostki_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "IDJednostki", indeks, nowaWartosc.ToString());
		}

		public IDJednostkiCollection IDJednostki_Kolekcja
		{
			get
			{
				return _IDJednostki_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the SymbolJednostki children, yielding SchemaString values.
		/// </summary>
		public class SymbolJednostkiCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public SymbolJednostkiEnumerator PodajEnumerator()
			{
				return new SymbolJednostkiEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for SymbolJednostki, driven by the owner's live count.
		/// </summary>
		public class SymbolJednostkiEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public SymbolJednostkiEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.SymbolJednostki_LiczbaWystapien);
			}

			public SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.SymbolJednostki_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// SymbolJednostki bounds: optional, at most one.
		/// </summary>
		public static int SymbolJednostki_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int SymbolJednostki_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int SymbolJednostki_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int SymbolJednostki_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int SymbolJednostki_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "SymbolJednostki");
		}

		public int SymbolJednostki_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "SymbolJednostki");
			}
		}

		public bool SymbolJednostki_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "SymbolJednostki");
		}

		public SchemaString SymbolJednostki_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// SymbolJednostki at index indeks, as a SchemaString from the node value.
		/// </summary>
		public SchemaString SymbolJednostki_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "SymbolJednostki", indeks);
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}

		public XmlNode SymbolJednostki_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "SymbolJednostki");
		}

		public XmlNode SymbolJednostki_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "SymbolJednostki", wezel);
		}

		public SchemaString SymbolJednostki_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}

		public SchemaString SymbolJednostki_Podaj()
		{
			return SymbolJednostki_Podaj(0);
		}

		public SchemaString SymbolJednostki
		{
			get
			{
				return SymbolJednostki_Podaj(0);
			}
		}

		public void SymbolJednostki_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "SymbolJednostki", indeks);
		}

		public void SymbolJednostki_Usun()
		{
			SymbolJednostki_Usun(0);
		}

		public void SymbolJednostki_Dodaj(SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "SymbolJednostki", nowaWartosc.ToString());
		}
		public void SymbolJednostki_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "SymbolJednostki", indeks, nowaWartosc.ToString());
		}

		public void SymbolJednostki_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "SymbolJednostki", indeks, nowaWartosc.ToString());
		}

		public SymbolJednostkiCollection SymbolJednostki_Kolekcja
		{
			get
			{
				return _SymbolJednostki_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the Rodzaj children, yielding XmlRodzaj2 values.
		/// </summary>
		public class RodzajCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public RodzajEnumerator PodajEnumerator()
			{
				return new RodzajEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for Rodzaj. It follows the same -1 start and increment-then-compare steps as
		/// DzialEnumerator.
		/// </summary>
		public class RodzajEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public RodzajEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.Rodzaj_LiczbaWystapien);
			}

			public XmlRodzaj2 Aktualny
			{
				get
				{
					return _wlasciciel.Rodzaj_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// Rodzaj bounds: optional, at most one.
		/// </summary>
		public static int Rodzaj_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Rodzaj_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int Rodzaj_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Rodzaj_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int Rodzaj_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Rodzaj");
		}

		public int Rodzaj_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Rodzaj");
			}
		}

		public bool Rodzaj_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Rodzaj");
		}

		public XmlRodzaj2 Rodzaj_StworzNowyObiekt()
		{
			return new XmlRodzaj2();
		}
		/// <summary>
		/// Rodzaj at index indeks, wrapped as XmlRodzaj2 from the node value.
		/// </summary>
		public XmlRodzaj2 Rodzaj_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Rodzaj", indeks);
			return new XmlRodzaj2(Node.GetDomNodeValue(wezel));
		}

		public XmlNode Rodzaj_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Rodzaj");
		}

		public XmlNode Rodzaj_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Rodzaj", wezel);
		}

		public XmlRodzaj2 Rodzaj_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlRodzaj2(wezel.InnerText);
		}

		public XmlRodzaj2 Rodzaj_Podaj()
		{
			return Rodzaj_Podaj(0);
		}

		public XmlRodzaj2 Rodzaj
		{
			get
			{
				return Rodzaj_Podaj(0);
			}
		}

		public void Rodzaj_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Rodzaj", indeks);
		}

		public void Rodzaj_Usun()
		{
			Rodzaj_Usun(0);
		}

		public void Rodzaj_Dodaj(XmlRodzaj2 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Rodzaj", nowaWartosc.ToString());
		}
		public void Rodzaj_Wstaw(XmlRodzaj2 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Rodzaj", indeks, nowaWartosc.ToString());
		}

		public void Rodzaj_Zamien(XmlRodzaj2 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Rodzaj", indeks, nowaWartosc.ToString());
		}

		public RodzajCollection Rodzaj_Kolekcja
		{
			get
			{
				return _Rodzaj_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the NazwaZadania children, yielding SchemaString values.
		/// </summary>
		public class NazwaZadaniaCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public NazwaZadaniaEnumerator PodajEnumerator()
			{
				return new NazwaZadaniaEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for NazwaZadania. Current and Aktualny both build a new SchemaString on each
		/// read.
		/// </summary>
		public class NazwaZadaniaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public NazwaZadaniaEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.NazwaZadania_LiczbaWystapien);
			}

			public SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.NazwaZadania_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// NazwaZadania bounds: optional, at most one.
		/// </summary>
		public static int NazwaZadania_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int NazwaZadania_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int NazwaZadania_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int NazwaZadania_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int NazwaZadania_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "NazwaZadania");
		}

		public int NazwaZadania_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "NazwaZadania");
			}
		}

		public bool NazwaZadania_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "NazwaZadania");
		}

		public SchemaString NazwaZadania_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// NazwaZadania at index indeks, as a SchemaString from the node value.
		/// </summary>
		public SchemaString NazwaZadania_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "NazwaZadania", indeks);
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}

		public XmlNode NazwaZadania_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "NazwaZadania");
		}

		public XmlNode NazwaZadania_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "NazwaZadania", wezel);
		}

		public SchemaString NazwaZadania_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}

		public SchemaString NazwaZadania_Podaj()
		{
			return NazwaZadania_Podaj(0);
		}

		public SchemaString NazwaZadania
		{
			get
			{
				return NazwaZadania_Podaj(0);
			}
		}

		public void NazwaZadania_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "NazwaZadania", indeks);
		}

		public void NazwaZadania_Usun()
		{
			NazwaZadania_Usun(0);
		}

		public void NazwaZadania_Dodaj(SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "NazwaZadania", nowaWartosc.ToString());
		}
		public void NazwaZadania_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "NazwaZadania", indeks, nowaWartosc.ToString());
		}

		public void NazwaZadania_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NazwaZadania", indeks, nowaWartosc.ToString());
		}

		public NazwaZadaniaCollection NazwaZadania_Kolekcja
		{
			get
			{
				return _NazwaZadania_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the SymbolZadania children, yielding SchemaString values.
		/// </summary>
		public class SymbolZadaniaCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public SymbolZadaniaEnumerator PodajEnumerator()
			{
				return new SymbolZadaniaEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for SymbolZadania, re-checking the live child count on each step.
		/// </summary>
		public class SymbolZadaniaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public SymbolZadaniaEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.SymbolZadania_LiczbaWystapien);
			}

			public SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.SymbolZadania_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// SymbolZadania bounds: optional, at most one.
		/// </summary>
		public static int SymbolZadania_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int SymbolZadania_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int SymbolZadania_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int SymbolZadania_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int SymbolZadania_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "SymbolZadania");
		}

		public int SymbolZadania_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "SymbolZadania");
			}
		}

		public bool SymbolZadania_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "SymbolZadania");
		}

		public SchemaString SymbolZadania_StworzNowyObiekt()
		{
			return new SchemaString();
		}
		/// <summary>
		/// SymbolZadania at index indeks, as a SchemaString from the node value.
		/// </summary>
		public SchemaString SymbolZadania_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "SymbolZadania", indeks);
			return new SchemaString(Node.GetDomNodeValue(wezel));
		}

		public XmlNode SymbolZadania_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "SymbolZadania");
		}

		public XmlNode SymbolZadania_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "SymbolZadania", wezel);
		}

		public SchemaString SymbolZadania_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new SchemaString(wezel.InnerText);
		}

		public SchemaString SymbolZadania_Podaj()
		{
			return SymbolZadania_Podaj(0);
		}

		public SchemaString SymbolZadania
		{
			get
			{
				return SymbolZadania_Podaj(0);
			}
		}

		public void SymbolZadania_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "SymbolZadania", indeks);
		}

		public void SymbolZadania_Usun()
		{
			SymbolZadania_Usun(0);
		}

		public void SymbolZadania_Dodaj(SchemaString nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "SymbolZadania", nowaWartosc.ToString());
		}
		public void SymbolZadania_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "SymbolZadania", indeks, nowaWartosc.ToString());
		}

		public void SymbolZadania_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "SymbolZadania", indeks, nowaWartosc.ToString());
		}

		public SymbolZadaniaCollection SymbolZadania_Kolekcja
		{
			get
			{
				return _SymbolZadania_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the CzescBudzetu children, yielding XmlCzescBudzetu2 values.
		/// </summary>
		public class CzescBudzetuCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public CzescBudzetuEnumerator PodajEnumerator()
			{
				return new CzescBudzetuEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for CzescBudzetu. Like every enumerator here, it depends on its collection
		/// having had its owner set first.
		/// </summary>
		public class CzescBudzetuEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public CzescBudzetuEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.CzescBudzetu_LiczbaWystapien);
			}

			public XmlCzescBudzetu2 Aktualny
			{
				get
				{
					return _wlasciciel.CzescBudzetu_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// CzescBudzetu bounds: optional, at most one.
		/// </summary>
		public static int CzescBudzetu_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int CzescBudzetu_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		public static int CzescBudzetu_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int CzescBudzetu_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int CzescBudzetu_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "CzescBudzetu");
		}

		public int CzescBudzetu_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "CzescBudzetu");
			}
		}

		public bool CzescBudzetu_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "CzescBudzetu");
		}

		public XmlCzescBudzetu2 CzescBudzetu_StworzNowyObiekt()
		{
			return new XmlCzescBudzetu2();
		}
		/// <summary>
		/// CzescBudzetu at index indeks, wrapped as XmlCzescBudzetu2 from the node value.
		/// </summary>
		public XmlCzescBudzetu2 CzescBudzetu_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "CzescBudzetu", indeks);
			return new XmlCzescBudzetu2(Node.GetDomNodeValue(wezel));
		}

		public XmlNode CzescBudzetu_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "CzescBudzetu");
		}

		public XmlNode CzescBudzetu_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "CzescBudzetu", wezel);
		}

		public XmlCzescBudzetu2 CzescBudzetu_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlCzescBudzetu2(wezel.InnerText);
		}

		public XmlCzescBudzetu2 CzescBudzetu_Podaj()
		{
			return CzescBudzetu_Podaj(0);
		}

		public XmlCzescBudzetu2 CzescBudzetu
		{
			get
			{
				return CzescBudzetu_Podaj(0);
			}
		}

		public void CzescBudzetu_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "CzescBudzetu", indeks);
		}

		public void CzescBudzetu_Usun()
		{
			CzescBudzetu_Usun(0);
		}

		public void CzescBudzetu_Dodaj(XmlCzescBudzetu2 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "CzescBudzetu", nowaWartosc.ToString());
		}
		public void CzescBudzetu_Wstaw(XmlCzescBudzetu2 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "CzescBudzetu", indeks, nowaWartosc.ToString());
		}

		public void CzescBudzetu_Zamien(XmlCzescBudzetu2 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "CzescBudzetu", indeks, nowaWartosc.ToString());
		}

		public CzescBudzetuCollection CzescBudzetu_Kolekcja
		{
			get
			{
				return _CzescBudzetu_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the Wartosc children, yielding XmlWartosc2 values.
		/// </summary>
		public class WartoscCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public WartoscEnumerator PodajEnumerator()
			{
				return new WartoscEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for Wartosc. For a well-formed element it yields exactly one item, since
		/// Wartosc is bounded to exactly one occurrence.
		/// </summary>
		public class WartoscEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public WartoscEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.Wartosc_LiczbaWystapien);
			}

			public XmlWartosc2 Aktualny
			{
				get
				{
					return _wlasciciel.Wartosc_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// Wartosc is the only text child with a minimum of 1, so it is required where every other
		/// text child is optional. The bound is reported here but not enforced: Wartosc_Usun can
		/// still remove the only Wartosc.
		/// </summary>
		public static int Wartosc_PodajMinimalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Wartosc_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// The maximum is also 1, so a well-formed element has exactly one Wartosc.
		/// </summary>
		public static int Wartosc_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		public static int Wartosc_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		public int Wartosc_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Wartosc");
		}

		public int Wartosc_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Wartosc");
			}
		}

		/// <summary>
		/// For an element that meets the minimum this returns true, but on a partially built
		/// element it can return false, so it is still worth checking before reading.
		/// </summary>
		public bool Wartosc_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Wartosc");
		}

		public XmlWartosc2 Wartosc_StworzNowyObiekt()
		{
			return new XmlWartosc2();
		}
		/// <summary>
		/// Wartosc at index indeks, wrapped as XmlWartosc2 from the node value.
		/// </summary>
		public XmlWartosc2 Wartosc_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Wartosc", indeks);
			return new XmlWartosc2(Node.GetDomNodeValue(wezel));
		}

		public XmlNode Wartosc_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Wartosc");
		}

		public XmlNode Wartosc_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Wartosc", wezel);
		}

		public XmlWartosc2 Wartosc_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			return new XmlWartosc2(wezel.InnerText);
		}

		public XmlWartosc2 Wartosc_Podaj()
		{
			return Wartosc_Podaj(0);
		}

		public XmlWartosc2 Wartosc
		{
			get
			{
				return Wartosc_Podaj(0);
			}
		}

		public void Wartosc_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Wartosc", indeks);
		}

		public void Wartosc_Usun()
		{
			Wartosc_Usun(0);
		}

		/// <summary>
		/// Appends a Wartosc text child unless the value reports IsNull. Calling it on an element
		/// that already has its one Wartosc produces two.
		/// </summary>
		public void Wartosc_Dodaj(XmlWartosc2 nowaWartosc)
		{
			if(!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "Wartosc", nowaWartosc.ToString());
		}
		public void Wartosc_Wstaw(XmlWartosc2 nowaWartosc, int indeks)
		{
			if(!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Wartosc", indeks, nowaWartosc.ToString());
		}

		public void Wartosc_Zamien(XmlWartosc2 nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Wartosc", indeks, nowaWartosc.ToString());
		}

		public WartoscCollection Wartosc_Kolekcja
		{
			get
			{
				return _Wartosc_Kolekcja;
			}
		}

		/// <summary>
		/// Enumerable view over the Rozbicie children. The XmlRozbicie items it yields are wrappers
		/// around the live child nodes.
		/// </summary>
		public class RozbicieCollection : System.Collections.IEnumerable
		{
			private Xmlt_PozycjaZRozbiciem _wlasciciel;

			public Xmlt_PozycjaZRozbiciem Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public RozbicieEnumerator PodajEnumerator()
			{
				return new RozbicieEnumerator(_wlasciciel);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}

		/// <summary>
		/// Enumerator for Rozbicie. Unlike the text enumerators, each item is built around the
		/// child node itself.
		/// </summary>
		public class RozbicieEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly Xmlt_PozycjaZRozbiciem _wlasciciel;

			public RozbicieEnumerator(Xmlt_PozycjaZRozbiciem wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}

			public void Reset()
			{
				_indeks = -1;
			}

			/// <summary>
			/// Example with three Rozbicie children: MoveNext returns true for indices 0, 1 and 2,
			/// then false at 3. Removing a child during the loop lowers the count that the next
			/// call compares against.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return(_indeks < _wlasciciel.Rozbicie_LiczbaWystapien);
			}

			/// <summary>
			/// Goes through Rozbicie_Podaj(int), so an index past the end reaches the null check in
			/// Rozbicie_Podaj(XmlNode).
			/// </summary>
			public XmlRozbicie Aktualny
			{
				get
				{
					return _wlasciciel.Rozbicie_Podaj(_indeks);
				}
			}

			public object Current
			{
				get
				{
					 return Aktualny;
				}
			}

		}

		/// <summary>
		/// Rozbicie is optional (minimum 0).
		/// </summary>
		public static int Rozbicie_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		public static int Rozbicie_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// int.MaxValue is used here as "no upper limit": any number of Rozbicie children is
		/// allowed.
		/// </summary>
		public static int Rozbicie_PodajMaksymalnaLiczbeWystapien()
		{
			return int.MaxValue;
		}

		public static int Rozbicie_MaksymalnaLiczbaWystapien
		{
			get
			{
				return int.MaxValue;
			}
		}

		/// <summary>
		/// Live count of direct Rozbicie children. The enumerator uses the property form of this
		/// count as its stop condition.
		/// </summary>
		public int Rozbicie_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Rozbicie");
		}

		public int Rozbicie_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Rozbicie");
			}
		}

		public bool Rozbicie_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Rozbicie");
		}

		/// <summary>
		/// Unlike the text children's *_StworzNowyObiekt methods, this one creates an actual DOM
		/// element, owned by the same document as this element but not yet inserted into the tree.
		/// </summary>
		public XmlRozbicie Rozbicie_StworzNowyObiekt()
		{
			// CreateElement with an empty namespace URI matches the "" namespace used to find
			// Rozbicie children, so the element is found by the accessors once it is appended.
			return new XmlRozbicie(domNode.OwnerDocument.CreateElement("Rozbicie", ""));
		}
		/// <summary>
		/// Finds the node at indeks, then delegates, so an index with no matching node ends in the
		/// out-of-range exception instead of an empty wrapper.
		/// </summary>
		public XmlRozbicie Rozbicie_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "Rozbicie", indeks);
			return Rozbicie_Podaj(wezel);
		}

		public XmlNode Rozbicie_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Rozbicie");
		}

		public XmlNode Rozbicie_PodajKolejnyWezel(XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Rozbicie", wezel);
		}

		/// <summary>
		/// Shared by the indexed read and the manual walk. It is the only point where a Rozbicie
		/// wrapper is built from an existing child.
		/// </summary>
		public XmlRozbicie Rozbicie_Podaj(XmlNode wezel)
		{
			if(wezel == null) throw new XmlException("Out of range");
			// The wrapper is built around the node itself, not its text, so changes made through
			// it act on this element's subtree.
			return new XmlRozbicie(wezel);
		}

		/// <summary>
		/// First Rozbicie, or the out-of-range exception when there is none.
		/// </summary>
		public XmlRozbicie Rozbicie_Podaj()
		{
			return Rozbicie_Podaj(0);
		}

		public XmlRozbicie Rozbicie
		{
			get
			{
				return Rozbicie_Podaj(0);
			}
		}

		/// <summary>
		/// Removes the Rozbicie at indeks among Rozbicie children. Later ones shift down by one.
		/// </summary>
		public void Rozbicie_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Rozbicie", indeks);
		}

		/// <summary>
		/// Clears every Rozbicie child, unlike the parameterless *_Usun methods for text children,
		/// which remove only the first.
		/// </summary>
		public void Rozbicie_Usun()
		{
			// Always removes index 0 until none is left. Example with three children: three
			// passes, each removing the current first one, then Rozbicie_CzyIstnieje returns
			// false.
			while(Rozbicie_CzyIstnieje())
				Rozbicie_Usun(0);
		}

		/// <summary>
		/// Appends the given wrapper's element as a Rozbicie child through the element-based base
		/// method. There is no IsNull guard, unlike the text adds.
		/// </summary>
		public void Rozbicie_Dodaj(XmlRozbicie nowaWartosc)
		{
			AppendDomElement("", "Rozbicie", nowaWartosc);
		}
		/// <summary>
		/// Inserts the wrapper's element before the Rozbicie currently at indeks.
		/// </summary>
		public void Rozbicie_Wstaw(XmlRozbicie nowaWartosc, int indeks)
		{
			InsertDomElementAt("", "Rozbicie", indeks, nowaWartosc);
		}

		/// <summary>
		/// Swaps the Rozbicie at indeks for the given wrapper's element.
		/// </summary>
		public void Rozbicie_Zamien(XmlRozbicie nowaWartosc, int indeks)
		{
			ReplaceDomElementAt("", "Rozbicie", indeks, nowaWartosc);
		}

		/// <summary>
		/// Returns the per-instance Rozbicie collection, usable in foreach once the constructor has
		/// set its owner.
		/// </summary>
		public RozbicieCollection Rozbicie_Kolekcja
		{
			get
			{
				return _Rozbicie_Kolekcja;
			}
		}

		/// <summary>
		/// Gives every nested collection a back-reference to this object. The collections are
		/// created by field initializers, which run before any constructor body, so they are never
		/// null here.
		/// </summary>
		private void UstawWlascicielaKolekcji()
		{
			// Each line wires one collection. A new child collection must be added both to the
			// fields below and to this list.
			_Dzial_Kolekcja.Wlasciciel = this;
			_Rozdzial_Kolekcja.Wlasciciel = this;
			_Grupa_Kolekcja.Wlasciciel = this;
			_Paragraf_Kolekcja.Wlasciciel = this;
			_P4_Kolekcja.Wlasciciel = this;
			_IDJednostki_Kolekcja.Wlasciciel = this;
			_SymbolJednostki_Kolekcja.Wlasciciel = this;
			_Rodzaj_Kolekcja.Wlasciciel = this;
			_NazwaZadania_Kolekcja.Wlasciciel = this;
			_SymbolZadania_Kolekcja.Wlasciciel = this;
			_CzescBudzetu_Kolekcja.Wlasciciel = this;
			_Wartosc_Kolekcja.Wlasciciel = this;
			_Rozbicie_Kolekcja.Wlasciciel = this;
		}

		/// <summary>
		/// One collection per child name, created once per instance and kept for its lifetime.
		/// readonly fixes the reference; only its owner is filled in later.
		/// </summary>
		private readonly DzialCollection _Dzial_Kolekcja = new DzialCollection();
		private readonly RozdzialCollection _Rozdzial_Kolekcja = new RozdzialCollection();
		private readonly GrupaCollection _Grupa_Kolekcja = new GrupaCollection();
		private readonly ParagrafCollection _Paragraf_Kolekcja = new ParagrafCollection();
		private readonly P4Collection _P4_Kolekcja = new P4Collection();
		private readonly IDJednostkiCollection _IDJednostki_Kolekcja = new IDJednostkiCollection();
		private readonly SymbolJednostkiCollection _SymbolJednostki_Kolekcja = new SymbolJednostkiCollection();
		private readonly RodzajCollection _Rodzaj_Kolekcja = new RodzajCollection();
		private readonly NazwaZadaniaCollection _NazwaZadania_Kolekcja = new NazwaZadaniaCollection();
		private readonly SymbolZadaniaCollection _SymbolZadania_Kolekcja = new SymbolZadaniaCollection();
		private readonly CzescBudzetuCollection _CzescBudzetu_Kolekcja = new CzescBudzetuCollection();
		private readonly WartoscCollection _Wartosc_Kolekcja = new WartoscCollection();
		private readonly RozbicieCollection _Rozbicie_Kolekcja = new RozbicieCollection();
	}
}
