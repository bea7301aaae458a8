/*
 * Gives typed access to the OdbiorcaJednostki child elements of one wrapped DOM element, matched
 * with an empty namespace. It counts, reads, creates, adds, inserts, replaces and removes them
 * through the base Node DOM helpers, and wraps each child it finds in a new XmlOdbiorcaJednostki.
 * Every constructor hands this instance to the nested collection, so foreach can walk the
 * children. The enumerator reads children by position and rechecks the live child count on each
 * step, so adding or removing children during enumeration changes what is visited.
 */
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna {

	public class XmlOdbiorcyJednostki : Node {

		/// <summary>
		/// Created once per wrapper; every constructor sets its owner, so it can be enumerated
		/// right after construction.
		/// </summary>
		private readonly OdbiorcaJednostkiCollection _OdbiorcaJednostki_Kolekcja = new OdbiorcaJednostkiCollection();

		public XmlOdbiorcyJednostki(XmlDocument dokument) : base(dokument) { UstawWlascicielaKolekcji(); }
		public XmlOdbiorcyJednostki(XmlNode wezel) : base(wezel) { UstawWlascicielaKolekcji(); }
		public XmlOdbiorcyJednostki(Node wezel) : base(wezel) { UstawWlascicielaKolekcji(); }
		public XmlOdbiorcyJednostki(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { UstawWlascicielaKolekcji();}

		public bool CzyPosiadaWezlyPodrzedne() { return HasAnyDomChild(); }

		/// <summary>
		/// Walks the matching children in document order, fixing each child's own prefix and then
		/// letting its wrapper fix that child's descendants. The next match is found from the
		/// current node, so the loop ends when no further match follows.
		/// </summary>
		public override void AdjustPrefix() {
			XmlNode wezelPodrzedny = GetDomFirstChild(NodeType.Element, "", "OdbiorcaJednostki");
			while (wezelPodrzedny != null) {
				InternalAdjustPrefix(wezelPodrzedny, true);
				XmlOdbiorcaJednostki XmlOdbiorcaJednostki = new XmlOdbiorcaJednostki(wezelPodrzedny);
				XmlOdbiorcaJednostki.AdjustPrefix();
				wezelPodrzedny = GetDomNextChild(NodeType.Element, "", "OdbiorcaJednostki", wezelPodrzedny);    
			}
		}

		/// <summary>
		/// The occurrence bounds are only static constants here; none of the shown adders or
		/// removers check them, so removing every child leaves the count below the minimum of 1.
		/// </summary>
		public static int OdbiorcaJednostki_PodajMinimalnaLiczbeWystapien() { return 1; }

		public static int OdbiorcaJednostki_MinimalnaLiczbaWystapien { get { return 1; } }

		public static int OdbiorcaJednostki_PodajMaksymalnaLiczbeWystapien() { return int.MaxValue; }

		public static int OdbiorcaJednostki_MaksymalnaLiczbaWystapien { get { return int.MaxValue; } }

		public int OdbiorcaJednostki_PodajLiczbeWystapien() { return DomChildCount(NodeType.Element, "", "OdbiorcaJednostki"); }

		public int OdbiorcaJednostki_LiczbaWystapien { get { return DomChildCount(NodeType.Element, "", "OdbiorcaJednostki"); } }

		public bool OdbiorcaJednostki_CzyIstnieje() { return HasDomChild(NodeType.Element, "", "OdbiorcaJednostki");  }

		/// <summary>
		/// The new element belongs to the owner document but is not attached to the tree; pass it
		/// to Dodaj, Wstaw or Zamien to place it.
		/// </summary>
		public XmlOdbiorcaJednostki OdbiorcaJednostki_StworzNowyObiekt() { return new XmlOdbiorcaJednostki(domNode.OwnerDocument.CreateElement("OdbiorcaJednostki", "")); }

		/// <summary>
		/// Looks up the child by its position among matching elements and passes it to the node
		/// overload, which throws if the node is null.
		/// </summary>
		public XmlOdbiorcaJednostki OdbiorcaJednostki_Podaj(int indeks) {
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "OdbiorcaJednostki", indeks);
			return OdbiorcaJednostki_Podaj(wezel);
		}

		public XmlNode OdbiorcaJednostki_PodajPierwszyWezel() { return GetDomFirstChild(NodeType.Element, "", "OdbiorcaJednostki"); }

		public XmlNode OdbiorcaJednostki_PodajKolejnyWezel(XmlNode wezel) { return GetDomNextChild(NodeType.Element, "", "OdbiorcaJednostki", wezel); }

		public XmlOdbiorcaJednostki OdbiorcaJednostki_Podaj(XmlNode wezel) {
			if (wezel == null) { throw new Model.Common.Altova.XmlException("Out of range"); }
			return new XmlOdbiorcaJednostki(wezel);
		}

		public XmlOdbiorcaJednostki OdbiorcaJednostki_Podaj() { return OdbiorcaJednostki_Podaj(0); }

		public XmlOdbiorcaJednostki OdbiorcaJednostki { get { return OdbiorcaJednostki_Podaj(0); } }

		public void OdbiorcaJednostki_Usun(int indeks) { RemoveDomChildAt(NodeType.Element, "", "OdbiorcaJednostki", indeks); }

		/// <summary>
		/// Always removes position 0 until no match is left, so with three children it loops three
		/// times and leaves none.
		/// </summary>
		public void OdbiorcaJednostki_Usun() { while (OdbiorcaJednostki_CzyIstnieje()) OdbiorcaJednostki_Usun(0); }

		public void OdbiorcaJednostki_Dodaj(XmlOdbiorcaJednostki nowaWartosc) { AppendDomElement("", "OdbiorcaJednostki", nowaWartosc); }

		public void OdbiorcaJednostki_Wstaw(XmlOdbiorcaJednostki nowaWartosc, int indeks) { InsertDomElementAt("", "OdbiorcaJednostki", indeks, nowaWartosc); }

		public void OdbiorcaJednostki_Zamien(XmlOdbiorcaJednostki nowaWartosc, int indeks) { ReplaceDomElementAt("", "OdbiorcaJednostki", indeks, nowaWartosc); }

		public OdbiorcaJednostkiCollection OdbiorcaJednostki_Kolekcja { get { return _OdbiorcaJednostki_Kolekcja; } }
		void UstawWlascicielaKolekcji() { _OdbiorcaJednostki_Kolekcja.Wlasciciel = this; }

		public class OdbiorcaJednostkiCollection : System.Collections.IEnumerable {
			
			private XmlOdbiorcyJednostki _wlasciciel;
			public XmlOdbiorcyJednostki Wlasciciel { set {  _wlasciciel = value; } }
			public OdbiorcaJednostkiEnumerator PodajEnumerator() { return new OdbiorcaJednostkiEnumerator(_wlasciciel); }
			public System.Collections.IEnumerator GetEnumerator() { return PodajEnumerator(); }
		}
		public class OdbiorcaJednostkiEnumerator : System.Collections.IEnumerator {
			private int _indeks;
			private readonly XmlOdbiorcyJednostki _wlasciciel;
			/// <summary>
			/// Starts before the first child, so MoveNext must be called before Aktualny is read.
			/// </summary>
			public OdbiorcaJednostkiEnumerator(XmlOdbiorcyJednostki wlasciciel) { _wlasciciel = wlasciciel; _indeks = -1; }
			public void Reset() { _indeks = -1; }
			/// <summary>
			/// With two children, successive calls return true for indexes 0 and 1 and false at 2;
			/// the count is reread on every call.
			/// </summary>
			public bool MoveNext() { _indeks++; return (_indeks < _wlasciciel.OdbiorcaJednostki_LiczbaWystapien); }
			/// <summary>
			/// Builds a new wrapper on every read instead of caching one.
			/// </summary>
			public XmlOdbiorcaJednostki Aktualny { get { return _wlasciciel.OdbiorcaJednostki_Podaj(_indeks); } }
			public object Current { get { return Aktualny; } }
		}
	}

}
