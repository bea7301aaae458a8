/*
 * Wraps one XML element as a typed view over two single-valued child elements, ID and
 * Odbiorca_ConstID. Both children are unqualified (empty namespace) and are read and written as
 * XmlIdentyfikator text. Every accessor reads or edits the wrapped DOM directly through the
 * inherited Node helpers, so nothing is cached and each call reflects the current document. Each
 * constructor links the two nested collection objects back to this instance, which lets foreach
 * walk the matching children through enumerators that look up the count and value by index on
 * every step.
 */
using Model.Common.Altova;
using System.Xml;
using System.Collections;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	public class XmlOdbiorcaJednostki : Node
	{
		/// <summary>
		/// Every constructor ends with UstawWlascicielaKolekcji; without it the collections would
		/// have no owner and their enumerators would throw a NullReferenceException on the first
		/// MoveNext.
		/// </summary>
		public 					XmlOdbiorcaJednostki(XmlDocument dokument) : base(dokument) {UstawWlascicielaKolekcji();}
		#pragma warning disable 0108
		public 					XmlOdbiorcaJednostki(XmlNode wezel) : base(wezel) {UstawWlascicielaKolekcji();}
		#pragma warning restore 0108
		public 					XmlOdbiorcaJednostki(Node wezel) : base(wezel) {UstawWlascicielaKolekcji();}
		public 					XmlOdbiorcaJednostki(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) {UstawWlascicielaKolekcji();}
		
		public bool CzyPosiadaWezlyPodrzedne()
		{
			return HasAnyDomChild();
		}
		
		/// <summary>
		/// Prefix adjustment covers only the ID and Odbiorca_ConstID children, passing each
		/// matching element to InternalAdjustPrefix with true; both hold plain text, so there is no
		/// recursion into them.
		/// </summary>
		public override void AdjustPrefix()
		{
			for (XmlNode index = GetDomFirstChild(NodeType.Element, "", "ID"); index != null; index = GetDomNextChild(NodeType.Element, "", "ID", index))
			{
				InternalAdjustPrefix(index, true);
			}
			for (XmlNode index = GetDomFirstChild(NodeType.Element, "", "Odbiorca_ConstID"); index != null; index = GetDomNextChild(NodeType.Element, "", "Odbiorca_ConstID", index))
			{
				InternalAdjustPrefix(index, true);
			}
		}
		
		/// <summary>
		/// Minimum and maximum are both 1, describing exactly one ID child; these are fixed values
		/// and the accessors below do not consult them.
		/// </summary>
		public static int ID_PodajMinimalnaLiczbeWystapien()
		{
			return 1;
		}
		
		
		public static int ID_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}
		
		
		public static int ID_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		
		public static int ID_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}
		
		
		/// <summary>
		/// The count is taken from the DOM on each call, so it changes as children are added or
		/// removed.
		/// </summary>
		public int ID_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "ID");
		}
		
		
		public int ID_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "ID");
			}
		}
		
		
		public bool ID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ID");
		}
		
		/// <summary>
		/// Returns a fresh value that is not attached to anything; it reaches the document only
		/// when passed to ID_Dodaj, ID_Wstaw or ID_Zamien.
		/// </summary>
		public XmlIdentyfikator ID_StworzNowyObiekt()
		{
			return new XmlIdentyfikator();
		}
		
		/// <summary>
		/// Reads the text of the indeks-th ID child (zero based) and wraps it in a new
		/// XmlIdentyfikator.
		/// </summary>
		public XmlIdentyfikator ID_Podaj(int indeks)
		{
			return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ID", indeks)));
		}
		
		
		
		public System.Xml.XmlNode ID_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "ID");
		}
		
		public System.Xml.XmlNode ID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "ID", wezel);
		}
		
		/// <summary>
		/// Takes a node that has already been found, for example from ID_PodajPierwszyWezel, and
		/// uses its InnerText; a null node, which ID_PodajKolejnyWezel returns after the last
		/// match, raises XmlException "Out of range".
		/// </summary>
		public XmlIdentyfikator ID_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range"); 
			return new XmlIdentyfikator(wezel.InnerText);
		}
		
		
		
		public XmlIdentyfikator ID_Podaj()
		{
			return ID_Podaj(0);
		}
		
		
		
		/// <summary>
		/// Shorthand for index 0, matching the single allowed occurrence.
		/// </summary>
		public XmlIdentyfikator ID
		{
			get
			{
				return ID_Podaj(0);
			}
		}
		
		public void ID_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "ID", indeks);
		}
		
		/// <summary>
		/// Removes only the first ID child; any others stay in place.
		/// </summary>
		public void ID_Usun()
		{
			ID_Usun(0);
		}
		
		/// <summary>
		/// A value whose IsNull is true is skipped, so adding a null identifier leaves the document
		/// unchanged; the element text comes from ToString.
		/// </summary>
		public void ID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "ID", nowaWartosc.ToString());
		}
		
		public void ID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Replaces the text of the child at indeks with the value's ToString; there is no IsNull
		/// check here.
		/// </summary>
		public void ID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ID", indeks, nowaWartosc.ToString());
		}
		
		
		/// <summary>
		/// Created once per instance and readonly; its owner is assigned in the constructor, not
		/// here.
		/// </summary>
		private readonly IDCollection _ID_Kolekcja = new IDCollection();
		public IDCollection ID_Kolekcja
		{
			get
			{
				return _ID_Kolekcja;
			}
		}
		/// <summary>
		/// Same 1..1 bounds as ID.
		/// </summary>
		public static int Odbiorca_ConstID_PodajMinimalnaLiczbeWystapien()
		{
			return 1;
		}
		
		
		public static int Odbiorca_ConstID_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}
		
		
		public static int Odbiorca_ConstID_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		
		public static int Odbiorca_ConstID_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}
		
		
		public int Odbiorca_ConstID_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Odbiorca_ConstID");
		}
		
		
		public int Odbiorca_ConstID_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Odbiorca_ConstID");
			}
		}
		
		
		public bool Odbiorca_ConstID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "Odbiorca_ConstID");
		}
		
		public XmlIdentyfikator Odbiorca_ConstID_StworzNowyObiekt()
		{
			return new XmlIdentyfikator();
		}
		
		public XmlIdentyfikator Odbiorca_ConstID_Podaj(int indeks)
		{
			return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Odbiorca_ConstID", indeks)));
		}
		
		
		
		public System.Xml.XmlNode Odbiorca_ConstID_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "Odbiorca_ConstID");
		}
		
		public System.Xml.XmlNode Odbiorca_ConstID_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "Odbiorca_ConstID", wezel);
		}
		
		public XmlIdentyfikator Odbiorca_ConstID_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range"); 
			return new XmlIdentyfikator(wezel.InnerText);
		}
		
		
		
		public XmlIdentyfikator Odbiorca_ConstID_Podaj()
		{
			return Odbiorca_ConstID_Podaj(0);
		}
		
		
		
		public XmlIdentyfikator Odbiorca_ConstID
		{
			get
			{
				return Odbiorca_ConstID_Podaj(0);
			}
		}
		
		public void Odbiorca_ConstID_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "Odbiorca_ConstID", indeks);
		}
		
		public void Odbiorca_ConstID_Usun()
		{
			Odbiorca_ConstID_Usun(0);
		}
		
		public void Odbiorca_ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull()) AppendDomChild(NodeType.Element, "", "Odbiorca_ConstID", nowaWartosc.ToString());
		}
		
		public void Odbiorca_ConstID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull()) InsertDomChildAt(NodeType.Element, "", "Odbiorca_ConstID", indeks, nowaWartosc.ToString());
		}
		
		public void Odbiorca_ConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Odbiorca_ConstID", indeks, nowaWartosc.ToString());
		}
		
		
		private readonly Odbiorca_ConstIDCollection _Odbiorca_ConstID_Kolekcja = new Odbiorca_ConstIDCollection();
		public Odbiorca_ConstIDCollection Odbiorca_ConstID_Kolekcja
		{
			get
			{
				return _Odbiorca_ConstID_Kolekcja;
			}
		}
		
		/// <summary>
		/// Must run before any enumeration, because the collections have no other link to this
		/// element.
		/// </summary>
		private void UstawWlascicielaKolekcji()
		{
			_ID_Kolekcja.Wlasciciel = this;
			_Odbiorca_ConstID_Kolekcja.Wlasciciel = this;
		}
				/// <summary>
				/// Enumerable view over the ID children so foreach can be used; each GetEnumerator
				/// call returns a new IDEnumerator positioned before the first element.
				/// </summary>
				public  class IDCollection : System.Collections.IEnumerable
		{
			
			private XmlOdbiorcaJednostki _wlasciciel;
			public XmlOdbiorcaJednostki Wlasciciel {set {_wlasciciel = value;}}
			public IDEnumerator PodajEnumerator()
			{
				return new IDEnumerator(_wlasciciel);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Walks the ID children by position rather than by node reference; starting at -1 with two
		/// ID children, MoveNext yields index 0 (true), 1 (true), then 2 (false). The count is
		/// re-read on each MoveNext, so removing children during a loop shortens it.
		/// </summary>
		public class IDEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlOdbiorcaJednostki _wlasciciel;
			
			public IDEnumerator(XmlOdbiorcaJednostki wlasciciel)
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
				return (_indeks < _wlasciciel.ID_LiczbaWystapien);
			}
			
			/// <summary>
			/// Built anew from the indeks-th child on each read; reading it before the first
			/// MoveNext asks for index -1.
			/// </summary>
			public XmlIdentyfikator Aktualny
			{
				get
				{
					
					return _wlasciciel.ID_Podaj(_indeks);
				}
			}
			
			
			public object Current
			{
				get { return Aktualny; }
			}
		}
		
		/// <summary>
		/// Follows the same pattern as IDCollection, bound to the Odbiorca_ConstID children.
		/// </summary>
		public 				 class Odbiorca_ConstIDCollection : System.Collections.IEnumerable
		{
			
			private XmlOdbiorcaJednostki _wlasciciel;
			public XmlOdbiorcaJednostki Wlasciciel {set {_wlasciciel = value;}}
			public Odbiorca_ConstIDEnumerator PodajEnumerator()
			{
				return new Odbiorca_ConstIDEnumerator(_wlasciciel);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Mirrors IDEnumerator, counting with Odbiorca_ConstID_LiczbaWystapien and reading through
		/// Odbiorca_ConstID_Podaj.
		/// </summary>
		public class Odbiorca_ConstIDEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlOdbiorcaJednostki _wlasciciel;
			
			public Odbiorca_ConstIDEnumerator(XmlOdbiorcaJednostki wlasciciel)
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
				return (_indeks < _wlasciciel.Odbiorca_ConstID_LiczbaWystapien);
			}
			
			public XmlIdentyfikator Aktualny
			{
				get
				{
					
					return _wlasciciel.Odbiorca_ConstID_Podaj(_indeks);
				}
			}
			
			
			public object Current
			{
				get { return Aktualny; }
			}
		}
	}
}
