/*
 * Wraps an element that holds a repeatable list of OkresRachunku children, each exposed as an
 * XmlOkresRachunku wrapper rather than as text. Accessors locate children by local name in the
 * empty namespace through the inherited Node helpers and build a new wrapper around the node they
 * find, so edits made through a wrapper land in this document. The constructors attach the nested
 * collection to this instance so that foreach can enumerate the children by index.
 */
using Model.Common.Altova;
using System.Xml;
using System;
using System.Collections;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	public class XmlOkresyRachunku : Node
	{
		public 					XmlOkresyRachunku(XmlDocument dokument) : base(dokument) {UstawWlascicielaKolekcji();}
		#pragma warning disable 0108
		public 					XmlOkresyRachunku(XmlNode wezel) : base(wezel) {UstawWlascicielaKolekcji();}
		#pragma warning restore 0108
		public 					XmlOkresyRachunku(Node wezel) : base(wezel) {UstawWlascicielaKolekcji();}
		public 					XmlOkresyRachunku(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) {UstawWlascicielaKolekcji();}
		
		public bool CzyPosiadaWezlyPodrzedne()
		{
			return HasAnyDomChild();
		}
		
		/// <summary>
		/// Adjusts the prefix of each OkresRachunku child, then wraps it and calls its own
		/// AdjustPrefix, so the child's nested content is handled by XmlOkresRachunku.
		/// </summary>
		public override void AdjustPrefix()
		{
			for (XmlNode index = GetDomFirstChild(NodeType.Element, "", "OkresRachunku"); index != null; index = GetDomNextChild(NodeType.Element, "", "OkresRachunku", index))
			{
				InternalAdjustPrefix(index, true);
				new XmlOkresRachunku(index).AdjustPrefix();
			}
		}
		
		/// <summary>
		/// Bounds of 0 to Int32.MaxValue describe an optional, unbounded list.
		/// </summary>
		public static int OkresRachunku_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		
		public static int OkresRachunku_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}
		
		
		public static int OkresRachunku_PodajMaksymalnaLiczbeWystapien()
		{
			return System.Int32.MaxValue;
		}
		
		
		public static int OkresRachunku_MaksymalnaLiczbaWystapien
		{
			get
			{
				return System.Int32.MaxValue;
			}
		}
		
		
		public int OkresRachunku_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "OkresRachunku");
		}
		
		
		public int OkresRachunku_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "OkresRachunku");
			}
		}
		
		
		public bool OkresRachunku_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "OkresRachunku");
		}
		
		/// <summary>
		/// Creates the element through the owner document with the name OkresRachunku and an empty
		/// namespace; it is not yet in the tree, so it appears only after being passed to
		/// OkresRachunku_Dodaj, OkresRachunku_Wstaw or OkresRachunku_Zamien.
		/// </summary>
		public XmlOkresRachunku OkresRachunku_StworzNowyObiekt()
		{
			return new XmlOkresRachunku((XmlNode) domNode.OwnerDocument.CreateElement("OkresRachunku", ""));
		}
		
		/// <summary>
		/// If the index lookup yields null, the node overload below throws XmlException "Out of
		/// range".
		/// </summary>
		public XmlOkresRachunku OkresRachunku_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "OkresRachunku", indeks);
			return OkresRachunku_Podaj(wezel);
		}
		
		
		
		public System.Xml.XmlNode OkresRachunku_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "OkresRachunku");
		}
		
		public System.Xml.XmlNode OkresRachunku_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "OkresRachunku", wezel);
		}
		
		public XmlOkresRachunku OkresRachunku_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null) throw new Model.Common.Altova.XmlException("Out of range"); 
			return new XmlOkresRachunku(wezel);
		}
		
		
		
		public XmlOkresRachunku OkresRachunku_Podaj()
		{
			return OkresRachunku_Podaj(0);
		}
		
		
		
		/// <summary>
		/// Shorthand for the first child; with an empty list the request goes through the null
		/// check in the node overload.
		/// </summary>
		public XmlOkresRachunku OkresRachunku
		{
			get
			{
				return OkresRachunku_Podaj(0);
			}
		}
		
		public void OkresRachunku_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "OkresRachunku", indeks);
		}
		
		/// <summary>
		/// Loops until no OkresRachunku child remains, removing index 0 each time as the later
		/// children shift down; with three children it runs three times.
		/// </summary>
		public void OkresRachunku_Usun()
		{
			while (OkresRachunku_CzyIstnieje())
				OkresRachunku_Usun(0);
		}
		
		/// <summary>
		/// Appends the wrapper's element rather than a text value, so the child keeps its inner
		/// structure.
		/// </summary>
		public void OkresRachunku_Dodaj(XmlOkresRachunku nowaWartosc)
		{
			AppendDomElement("", "OkresRachunku", nowaWartosc);
		}
		
		public void OkresRachunku_Wstaw(XmlOkresRachunku nowaWartosc, int indeks)
		{
			InsertDomElementAt("", "OkresRachunku", indeks, nowaWartosc);
		}
		
		public void OkresRachunku_Zamien(XmlOkresRachunku nowaWartosc, int indeks)
		{
			ReplaceDomElementAt("", "OkresRachunku", indeks, nowaWartosc);
		}
		
		
		private readonly OkresRachunkuCollection _OkresRachunku_Kolekcja = new OkresRachunkuCollection();
		public OkresRachunkuCollection OkresRachunku_Kolekcja
		{
			get
			{
				return _OkresRachunku_Kolekcja;
			}
		}
		
		private void UstawWlascicielaKolekcji()
		{
			_OkresRachunku_Kolekcja.Wlasciciel = this;
		}
				public  class OkresRachunkuCollection : System.Collections.IEnumerable
		{
			
			private XmlOkresyRachunku _wlasciciel;
			public XmlOkresyRachunku Wlasciciel {set {_wlasciciel = value;}}
			public OkresRachunkuEnumerator PodajEnumerator()
			{
				return new OkresRachunkuEnumerator(_wlasciciel);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Positions start at -1; MoveNext compares against the live count, and Aktualny wraps the
		/// child at the current index in a new XmlOkresRachunku on each read.
		/// </summary>
		public class OkresRachunkuEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlOkresyRachunku _wlasciciel;
			
			public OkresRachunkuEnumerator(XmlOkresyRachunku wlasciciel)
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
				return (_indeks < _wlasciciel.OkresRachunku_LiczbaWystapien);
			}
			
			public XmlOkresRachunku Aktualny
			{
				get
				{
					
					return _wlasciciel.OkresRachunku_Podaj(_indeks);
				}
			}
			
			
			public object Current
			{
				get { return Aktualny; }
			}
		}
	}
}
