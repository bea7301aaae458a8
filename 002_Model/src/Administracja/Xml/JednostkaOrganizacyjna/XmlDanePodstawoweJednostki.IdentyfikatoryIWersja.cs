using System;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	public partial class XmlDanePodstawoweJednostki : Node
	{
		#region Optional Simple element KodGUS

		/// <summary>
		/// Returns the maximum number of KodGUS occurrences (1) 
		/// /// </summary>
		public static int KodGUS_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of KodGUS occurrences (1) 
		/// </summary>
		public static int KodGUS_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of KodGUS occurrences
		/// </summary>
		public int KodGUS_PodajLiczbeWystapien()
		{
			// Counts direct child elements named KodGUS with an empty namespace URI. Elements with
			// the same name in another namespace are not counted.
			return DomChildCount(NodeType.Element, "", "KodGUS");
		}
		
		/// <summary>
		/// Gets the number of KodGUS occurrences
		/// </summary>
		public int KodGUS_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "KodGUS");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of KodGUS
		/// </summary>
		public bool KodGUS_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "KodGUS");
		}
		
		/// <summary>
		/// Creates a new KodGUS element
		/// </summary>
		public SchemaString KodGUS_StworzNowyObiekt() 
		{
			return new SchemaString();
		}
		/// <summary>
		/// Returns element KodGUS[index]. (Index is zero-based)
		/// </summary>
		public SchemaString KodGUS_Podaj(int indeks)
		{
			// Zero-based. For index 0 with one KodGUS present, this returns that element's text
			// wrapped in a SchemaString.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "KodGUS", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode KodGUS_PodajPierwszyWezel() 
		{			
		   // Together with KodGUS_PodajKolejnyWezel, this walks KodGUS children in document order.
		   // The first call yields null when none exist.
		   return (GetDomFirstChild(NodeType.Element, "", "KodGUS"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode KodGUS_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "KodGUS", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaString KodGUS_Podaj(XmlNode wezel) 
		{
			// A null node is what PodajKolejnyWezel yields past the last KodGUS, so loops must
			// stop on null before calling this overload, or it throws XmlException "Out of range".
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			// The value is read from InnerText, so the text of any nested markup is concatenated
			// into the string.
			return (new SchemaString(wezel.InnerText));
		}

		/// <summary>
		/// Returns element KodGUS[0]  
		/// </summary>
		public SchemaString KodGUS_Podaj() 
		{
			// This is a shortcut for index 0, which is the only valid index while the schema
			// maximum of 1 holds.
			return KodGUS_Podaj(0);
		}
		
		/// <summary>
		/// Gets element KodGUS[0]  
		/// </summary>
		public SchemaString KodGUS
		{ 
			get 
			{ 
				return KodGUS_Podaj(0);
			} 
		}
		
		#region KodGUS_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void KodGUS_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "KodGUS", indeks);
		}
		
		/// <summary>
		/// Removes all KodGUS elements
		/// </summary>
		public void KodGUS_Usun() 
		{				
			// This removes only the child at index 0. With a maximum of one occurrence, that is
			// the whole set.
			KodGUS_Usun(0);
		}
		#endregion // KodGUS_Remove methods
				
		#region KodGUS_Dodaj methods
		
		/// <summary>
		/// Adds the element KodGUS
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void KodGUS_Dodaj(SchemaString nowaWartosc)
		{
			// A null SchemaString is skipped without error, so no empty KodGUS element is written
			// and the count stays unchanged.
			if (!nowaWartosc.IsNull())
			{
				// The maximum of 1 is not checked here, so callers should test KodGUS_CzyIstnieje
				// first. Appending to a node that already has one leaves a count of 2.
				AppendDomChild(NodeType.Element, "", "KodGUS", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element KodGUS at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void KodGUS_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			// As in KodGUS_Dodaj, a null value inserts nothing.
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "KodGUS", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the KodGUS element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void KodGUS_Zamien(SchemaString nowaWartosc, int indeks)
		{
			// Unlike Dodaj and Wstaw, this path writes nowaWartosc.ToString() without first
			// testing IsNull.
			ReplaceDomChildAt(NodeType.Element, "", "KodGUS", indeks, nowaWartosc.ToString());
		}
		#endregion // KodGUS_Add methods
		
		/// <summary>
		/// Returns the field as stored. It is not built from the current DOM on each read.
		/// </summary>
		public KodGUSCollection KodGUS_Kolekcja
		{
			get
			{
				return _KodGUS_Kolekcja;
			}
		}		
		#endregion // End Optional Simple element KodGUS

		#region Optional Simple element KodMSWiA

		/// <summary>
		/// Returns the minimum number of KodMSWiA occurrences (0) 
		/// /// </summary>
		public static int KodMSWiA_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		/// <summary>
		/// Returns the minimum number of KodMSWiA occurrences (0) 
		/// </summary>
		public static int KodMSWiA_MinimalnaLiczbaWystapien
		{
			get
			{
			return 0;
			}
		}
		/// <summary>
		/// Returns the maximum number of KodMSWiA occurrences (1) 
		/// /// </summary>
		public static int KodMSWiA_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of KodMSWiA occurrences (1) 
		/// </summary>
		public static int KodMSWiA_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of KodMSWiA occurrences
		/// </summary>
		public int KodMSWiA_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "KodMSWiA");
		}
		
		/// <summary>
		/// Gets the number of KodMSWiA occurrences
		/// </summary>
		public int KodMSWiA_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "KodMSWiA");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of KodMSWiA
		/// </summary>
		public bool KodMSWiA_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "KodMSWiA");
		}
		
		/// <summary>
		/// Creates a new KodMSWiA element
		/// </summary>
		public SchemaString KodMSWiA_StworzNowyObiekt() 
		{
			return new SchemaString();
		}
		/// <summary>
		/// Returns element KodMSWiA[index]. (Index is zero-based)
		/// </summary>
		public SchemaString KodMSWiA_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "KodMSWiA", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode KodMSWiA_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "KodMSWiA"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode KodMSWiA_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "KodMSWiA", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaString KodMSWiA_Podaj(XmlNode wezel) 
		{
			// A null node ends iteration from KodMSWiA_PodajPierwszyWezel and
			// KodMSWiA_PodajKolejnyWezel. Passing it here throws XmlException "Out of range".
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			return (new SchemaString(wezel.InnerText));
		}

		/// <summary>
		/// Returns element KodMSWiA[0]  
		/// </summary>
		public SchemaString KodMSWiA_Podaj() 
		{
			return KodMSWiA_Podaj(0);
		}
		
		/// <summary>
		/// Gets element KodMSWiA[0]  
		/// </summary>
		public SchemaString KodMSWiA
		{ 
			get 
			{ 
				return KodMSWiA_Podaj(0);
			} 
		}
		
		#region KodMSWiA_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void KodMSWiA_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "KodMSWiA", indeks);
		}
		
		/// <summary>
		/// Removes all KodMSWiA elements
		/// </summary>
		public void KodMSWiA_Usun() 
		{				
			// Removes only index 0, which covers the single allowed occurrence.
			KodMSWiA_Usun(0);
		}
		#endregion // KodMSWiA_Remove methods
				
		#region KodMSWiA_Dodaj methods
		
		/// <summary>
		/// Adds the element KodMSWiA
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void KodMSWiA_Dodaj(SchemaString nowaWartosc)
		{
			// A null value is ignored, so the optional KodMSWiA stays absent rather than being
			// written empty.
			if (!nowaWartosc.IsNull())
			{
				// Nothing here enforces the maximum of 1; check KodMSWiA_CzyIstnieje before
				// appending.
				AppendDomChild(NodeType.Element, "", "KodMSWiA", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element KodMSWiA at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void KodMSWiA_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "KodMSWiA", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the KodMSWiA element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void KodMSWiA_Zamien(SchemaString nowaWartosc, int indeks)
		{
			// The value is written without the IsNull test used by Dodaj and Wstaw.
			ReplaceDomChildAt(NodeType.Element, "", "KodMSWiA", indeks, nowaWartosc.ToString());
		}
		#endregion // KodMSWiA_Add methods
		
		public KodMSWiACollection KodMSWiA_Kolekcja
		{
			get
			{
				return _KodMSWiA_Kolekcja;
			}
		}		
		#endregion // End Optional Simple element KodMSWiA

		#region Optional Simple element Regon

		/// <summary>
		/// Returns the minimum number of Regon occurrences (0) 
		/// /// </summary>
		public static int Regon_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		/// <summary>
		/// Returns the minimum number of Regon occurrences (0) 
		/// </summary>
		public static int Regon_MinimalnaLiczbaWystapien
		{
			get
			{
			return 0;
			}
		}
		/// <summary>
		/// Returns the maximum number of Regon occurrences (1) 
		/// /// </summary>
		public static int Regon_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of Regon occurrences (1) 
		/// </summary>
		public static int Regon_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of Regon occurrences
		/// </summary>
		public int Regon_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Regon");
		}
		
		/// <summary>
		/// Gets the number of Regon occurrences
		/// </summary>
		public int Regon_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Regon");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of Regon
		/// </summary>
		public bool Regon_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "Regon");
		}
		
		/// <summary>
		/// Creates a new Regon element
		/// </summary>
		public SchemaString Regon_StworzNowyObiekt() 
		{
			return new SchemaString();
		}
		/// <summary>
		/// Returns element Regon[index]. (Index is zero-based)
		/// </summary>
		public SchemaString Regon_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Regon", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode Regon_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "Regon"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode Regon_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "Regon", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaString Regon_Podaj(XmlNode wezel) 
		{
			// Throws XmlException "Out of range" on null, so test the result of
			// Regon_PodajKolejnyWezel before passing it on.
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			return (new SchemaString(wezel.InnerText));
		}

		/// <summary>
		/// Returns element Regon[0]  
		/// </summary>
		public SchemaString Regon_Podaj() 
		{
			return Regon_Podaj(0);
		}
		
		/// <summary>
		/// Gets element Regon[0]  
		/// </summary>
		public SchemaString Regon
		{ 
			get 
			{ 
				return Regon_Podaj(0);
			} 
		}
		
		#region Regon_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void Regon_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "Regon", indeks);
		}
		
		/// <summary>
		/// Removes all Regon elements
		/// </summary>
		public void Regon_Usun() 
		{				
			// Removes only the first Regon, which is enough under the maximum of one.
			Regon_Usun(0);
		}
		#endregion // Regon_Remove methods
				
		#region Regon_Dodaj methods
		
		/// <summary>
		/// Adds the element Regon
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void Regon_Dodaj(SchemaString nowaWartosc)
		{
			// A null Regon is skipped, so the optional element is left out instead of written
			// empty.
			if (!nowaWartosc.IsNull())
			{
				// The maximum of 1 is not enforced on append; a second call leaves two Regon
				// children.
				AppendDomChild(NodeType.Element, "", "Regon", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element Regon at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void Regon_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "Regon", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the Regon element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void Regon_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Regon", indeks, nowaWartosc.ToString());
		}
		#endregion // Regon_Add methods
		
		public RegonCollection Regon_Kolekcja
		{
			get
			{
				return _Regon_Kolekcja;
			}
		}		
		#endregion // End Optional Simple element Regon

		#region Optional Simple element NIP

		/// <summary>
		/// Returns the minimum number of NIP occurrences (0) 
		/// /// </summary>
		public static int NIP_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		/// <summary>
		/// Returns the minimum number of NIP occurrences (0) 
		/// </summary>
		public static int NIP_MinimalnaLiczbaWystapien
		{
			get
			{
			return 0;
			}
		}
		/// <summary>
		/// Returns the maximum number of NIP occurrences (1) 
		/// /// </summary>
		public static int NIP_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of NIP occurrences (1) 
		/// </summary>
		public static int NIP_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of NIP occurrences
		/// </summary>
		public int NIP_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "NIP");
		}
		
		/// <summary>
		/// Gets the number of NIP occurrences
		/// </summary>
		public int NIP_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "NIP");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of NIP
		/// </summary>
		public bool NIP_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "NIP");
		}
		
		/// <summary>
		/// Creates a new NIP element
		/// </summary>
		public SchemaString NIP_StworzNowyObiekt() 
		{
			return new SchemaString();
		}
		/// <summary>
		/// Returns element NIP[index]. (Index is zero-based)
		/// </summary>
		public SchemaString NIP_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "NIP", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode NIP_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "NIP"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode NIP_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "NIP", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaString NIP_Podaj(XmlNode wezel) 
		{
			// Null is the end marker of NIP_PodajKolejnyWezel and is rejected here with
			// XmlException "Out of range".
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			return (new SchemaString(wezel.InnerText));
		}

		/// <summary>
		/// Returns element NIP[0]  
		/// </summary>
		public SchemaString NIP_Podaj() 
		{
			return NIP_Podaj(0);
		}
		
		/// <summary>
		/// Gets element NIP[0]  
		/// </summary>
		public SchemaString NIP
		{ 
			get 
			{ 
				return NIP_Podaj(0);
			} 
		}
		
		#region NIP_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void NIP_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "NIP", indeks);
		}
		
		/// <summary>
		/// Removes all NIP elements
		/// </summary>
		public void NIP_Usun() 
		{				
			// Removes only index 0, the single allowed occurrence.
			NIP_Usun(0);
		}
		#endregion // NIP_Remove methods
				
		#region NIP_Dodaj methods
		
		/// <summary>
		/// Adds the element NIP
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void NIP_Dodaj(SchemaString nowaWartosc)
		{
			// A null NIP is skipped silently.
			if (!nowaWartosc.IsNull())
			{
				// Appending does not check the maximum of 1; test NIP_CzyIstnieje first.
				AppendDomChild(NodeType.Element, "", "NIP", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element NIP at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void NIP_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "NIP", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the NIP element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void NIP_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NIP", indeks, nowaWartosc.ToString());
		}
		#endregion // NIP_Add methods
		
		public NIPCollection NIP_Kolekcja
		{
			get
			{
				return _NIP_Kolekcja;
			}
		}		
		#endregion // End Optional Simple element NIP

		#region Required Simple element Wersja

		/// <summary>
		/// Returns the minimum number of Wersja occurrences (1) 
		/// /// </summary>
		public static int Wersja_PodajMinimalnaLiczbeWystapien()
		{
			// Wersja is required, so a valid document holds exactly one: minimum 1 and maximum 1.
			return 1;
		}

		/// <summary>
		/// Returns the minimum number of Wersja occurrences (1) 
		/// </summary>
		public static int Wersja_MinimalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		/// <summary>
		/// Returns the maximum number of Wersja occurrences (1) 
		/// /// </summary>
		public static int Wersja_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of Wersja occurrences (1) 
		/// </summary>
		public static int Wersja_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of Wersja occurrences
		/// </summary>
		public int Wersja_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Wersja");
		}
		
		/// <summary>
		/// Gets the number of Wersja occurrences
		/// </summary>
		public int Wersja_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Wersja");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of Wersja
		/// </summary>
		public bool Wersja_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "Wersja");
		}
		
		/// <summary>
		/// Creates a new Wersja element
		/// </summary>
		public SchemaInt Wersja_StworzNowyObiekt() 
		{
			return new SchemaInt();
		}
		/// <summary>
		/// Returns element Wersja[index]. (Index is zero-based)
		/// </summary>
		public SchemaInt Wersja_Podaj(int indeks)
		{
			// The text is parsed through the SchemaInt constructor, so Wersja holds an integer
			// rather than a string, unlike the code fields.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Wersja", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode Wersja_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "Wersja"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode Wersja_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "Wersja", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaInt Wersja_Podaj(XmlNode wezel) 
		{
			// Null is rejected with XmlException "Out of range", as for the string elements.
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			// The node's InnerText is handed to SchemaInt, so non-numeric text is handled by that
			// type's parsing.
			return (new SchemaInt(wezel.InnerText));
		}

		/// <summary>
		/// Returns element Wersja[0]  
		/// </summary>
		public SchemaInt Wersja_Podaj() 
		{
			return Wersja_Podaj(0);
		}
		
		/// <summary>
		/// Gets element Wersja[0]  
		/// </summary>
		public SchemaInt Wersja
		{ 
			get 
			{ 
				return Wersja_Podaj(0);
			} 
		}
		
		#region Wersja_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void Wersja_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "Wersja", indeks);
		}
		
		/// <summary>
		/// Removes all Wersja elements
		/// </summary>
		public void Wersja_Usun() 
		{				
			// Removing index 0 deletes the only allowed Wersja and drops the count below the
			// required minimum of 1.
			Wersja_Usun(0);
		}
		#endregion // Wersja_Remove methods
				
		#region Wersja_Dodaj methods
		
		/// <summary>
		/// Adds the element Wersja
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void Wersja_Dodaj(SchemaInt nowaWartosc)
		{
			// A null SchemaInt writes nothing, which leaves the required Wersja missing if none
			// existed before.
			if (!nowaWartosc.IsNull())
			{
				// SchemaInt.ToString() supplies the stored text. No count check is made against
				// the maximum of 1.
				AppendDomChild(NodeType.Element, "", "Wersja", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element Wersja at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void Wersja_Wstaw(SchemaInt nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the Wersja element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void Wersja_Zamien(SchemaInt nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Wersja", indeks, nowaWartosc.ToString());
		}
		#endregion // Wersja_Add methods
		
		public WersjaCollection Wersja_Kolekcja
		{
			get
			{
				return _Wersja_Kolekcja;
			}
		}		
		#endregion // End Required Simple element Wersja

		#region Required Simple element DataOd

		/// <summary>
		/// Returns the minimum number of DataOd occurrences (1) 
		/// /// </summary>
		public static int DataOd_PodajMinimalnaLiczbeWystapien()
		{
			// DataOd is required, with exactly one occurrence (minimum 1, maximum 1).
			return 1;
		}

		/// <summary>
		/// Returns the minimum number of DataOd occurrences (1) 
		/// </summary>
		public static int DataOd_MinimalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		/// <summary>
		/// Returns the maximum number of DataOd occurrences (1) 
		/// /// </summary>
		public static int DataOd_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of DataOd occurrences (1) 
		/// </summary>
		public static int DataOd_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of DataOd occurrences
		/// </summary>
		public int DataOd_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "DataOd");
		}
		
		/// <summary>
		/// Gets the number of DataOd occurrences
		/// </summary>
		public int DataOd_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "DataOd");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of DataOd
		/// </summary>
		public bool DataOd_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "DataOd");
		}
		
		/// <summary>
		/// Creates a new DataOd element
		/// </summary>
		public SchemaString DataOd_StworzNowyObiekt() 
		{
			return new SchemaString();
		}
		/// <summary>
		/// Returns element DataOd[index]. (Index is zero-based)
		/// </summary>
		public SchemaString DataOd_Podaj(int indeks)
		{
			// The date is kept as a SchemaString, so its format is whatever text the document
			// holds; no date parsing happens here.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataOd", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode DataOd_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "DataOd"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode DataOd_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "DataOd", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaString DataOd_Podaj(XmlNode wezel) 
		{
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			return (new SchemaString(wezel.InnerText));
		}

		/// <summary>
		/// Returns element DataOd[0]  
		/// </summary>
		public SchemaString DataOd_Podaj() 
		{
			return DataOd_Podaj(0);
		}
		
		/// <summary>
		/// Gets element DataOd[0]  
		/// </summary>
		public SchemaString DataOd
		{ 
			get 
			{ 
				return DataOd_Podaj(0);
			} 
		}
		
		#region DataOd_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void DataOd_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "DataOd", indeks);
		}
		
		/// <summary>
		/// Removes all DataOd elements
		/// </summary>
		public void DataOd_Usun() 
		{				
			// Deleting index 0 removes the only DataOd and breaks the required minimum of 1.
			DataOd_Usun(0);
		}
		#endregion // DataOd_Remove methods
				
		#region DataOd_Dodaj methods
		
		/// <summary>
		/// Adds the element DataOd
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void DataOd_Dodaj(SchemaString nowaWartosc)
		{
			// A null value adds nothing, so the required DataOd may remain absent.
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "DataOd", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element DataOd at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void DataOd_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the DataOd element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void DataOd_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "DataOd", indeks, nowaWartosc.ToString());
		}
		#endregion // DataOd_Add methods
		
		public DataOdCollection DataOd_Kolekcja
		{
			get
			{
				return _DataOd_Kolekcja;
			}
		}		
		#endregion // End Required Simple element DataOd

		#region Optional Simple element DataDo

		/// <summary>
		/// Returns the minimum number of DataDo occurrences (0) 
		/// /// </summary>
		public static int DataDo_PodajMinimalnaLiczbeWystapien()
		{
			// DataDo is optional (minimum 0), while DataOd is required. A range may therefore have
			// a start without an end.
			return 0;
		}

		/// <summary>
		/// Returns the minimum number of DataDo occurrences (0) 
		/// </summary>
		public static int DataDo_MinimalnaLiczbaWystapien
		{
			get
			{
			return 0;
			}
		}
		/// <summary>
		/// Returns the maximum number of DataDo occurrences (1) 
		/// /// </summary>
		public static int DataDo_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of DataDo occurrences (1) 
		/// </summary>
		public static int DataDo_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of DataDo occurrences
		/// </summary>
		public int DataDo_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "DataDo");
		}
		
		/// <summary>
		/// Gets the number of DataDo occurrences
		/// </summary>
		public int DataDo_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "DataDo");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of DataDo
		/// </summary>
		public bool DataDo_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "DataDo");
		}
		
		/// <summary>
		/// Creates a new DataDo element
		/// </summary>
		public SchemaString DataDo_StworzNowyObiekt() 
		{
			return new SchemaString();
		}
		/// <summary>
		/// Returns element DataDo[index]. (Index is zero-based)
		/// </summary>
		public SchemaString DataDo_Podaj(int indeks)
		{
			// Like DataOd, this value is returned as unparsed text.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataDo", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode DataDo_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "DataDo"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode DataDo_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "DataDo", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaString DataDo_Podaj(XmlNode wezel) 
		{
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			return (new SchemaString(wezel.InnerText));
		}

		/// <summary>
		/// Returns element DataDo[0]  
		/// </summary>
		public SchemaString DataDo_Podaj() 
		{
			return DataDo_Podaj(0);
		}
		
		/// <summary>
		/// Gets element DataDo[0]  
		/// </summary>
		public SchemaString DataDo
		{ 
			get 
			{ 
				return DataDo_Podaj(0);
			} 
		}
		
		#region DataDo_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void DataDo_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "DataDo", indeks);
		}
		
		/// <summary>
		/// Removes all DataDo elements
		/// </summary>
		public void DataDo_Usun() 
		{				
			DataDo_Usun(0);
		}
		#endregion // DataDo_Remove methods
				
		#region DataDo_Dodaj methods
		
		/// <summary>
		/// Adds the element DataDo
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void DataDo_Dodaj(SchemaString nowaWartosc)
		{
			// A null value is skipped, which keeps the optional DataDo absent.
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "DataDo", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element DataDo at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void DataDo_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the DataDo element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void DataDo_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "DataDo", indeks, nowaWartosc.ToString());
		}
		#endregion // DataDo_Add methods
		
		public DataDoCollection DataDo_Kolekcja
		{
			get
			{
				return _DataDo_Kolekcja;
			}
		}		
		#endregion // End Optional Simple element DataDo

		#region Required Simple element Atrybut

		/// <summary>
		/// Returns the minimum number of Atrybut occurrences (1) 
		/// /// </summary>
		public static int Atrybut_PodajMinimalnaLiczbeWystapien()
		{
			// Atrybut is required, with exactly one occurrence.
			return 1;
		}

		/// <summary>
		/// Returns the minimum number of Atrybut occurrences (1) 
		/// </summary>
		public static int Atrybut_MinimalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		/// <summary>
		/// Returns the maximum number of Atrybut occurrences (1) 
		/// /// </summary>
		public static int Atrybut_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of Atrybut occurrences (1) 
		/// </summary>
		public static int Atrybut_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of Atrybut occurrences
		/// </summary>
		public int Atrybut_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "Atrybut");
		}
		
		/// <summary>
		/// Gets the number of Atrybut occurrences
		/// </summary>
		public int Atrybut_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Atrybut");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of Atrybut
		/// </summary>
		public bool Atrybut_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "Atrybut");
		}
		
		/// <summary>
		/// Creates a new Atrybut element
		/// </summary>
		public SchemaLong Atrybut_StworzNowyObiekt() 
		{
			return new SchemaLong();
		}
		/// <summary>
		/// Returns element Atrybut[index]. (Index is zero-based)
		/// </summary>
		public SchemaLong Atrybut_Podaj(int indeks)
		{
			// The text is parsed into a SchemaLong, so values beyond the int range used by Wersja
			// still fit.
			return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Atrybut", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode Atrybut_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "Atrybut"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode Atrybut_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "Atrybut", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaLong Atrybut_Podaj(XmlNode wezel) 
		{
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			// InnerText goes to SchemaLong; null nodes are rejected just above with XmlException
			// "Out of range".
			return (new SchemaLong(wezel.InnerText));
		}

		/// <summary>
		/// Returns element Atrybut[0]  
		/// </summary>
		public SchemaLong Atrybut_Podaj() 
		{
			return Atrybut_Podaj(0);
		}
		
		/// <summary>
		/// Gets element Atrybut[0]  
		/// </summary>
		public SchemaLong Atrybut
		{ 
			get 
			{ 
				return Atrybut_Podaj(0);
			} 
		}
		
		#region Atrybut_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void Atrybut_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "Atrybut", indeks);
		}
		
		/// <summary>
		/// Removes all Atrybut elements
		/// </summary>
		public void Atrybut_Usun() 
		{				
			// Removing index 0 deletes the only Atrybut, taking the count below the required 1.
			Atrybut_Usun(0);
		}
		#endregion // Atrybut_Remove methods
				
		#region Atrybut_Dodaj methods
		
		/// <summary>
		/// Adds the element Atrybut
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void Atrybut_Dodaj(SchemaLong nowaWartosc)
		{
			// A null SchemaLong adds nothing, so the required Atrybut may stay missing.
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "Atrybut", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element Atrybut at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void Atrybut_Wstaw(SchemaLong nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the Atrybut element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void Atrybut_Zamien(SchemaLong nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Atrybut", indeks, nowaWartosc.ToString());
		}
		#endregion // Atrybut_Add methods
		
		public AtrybutCollection Atrybut_Kolekcja
		{
			get
			{
				return _Atrybut_Kolekcja;
			}
		}		
		#endregion // End Required Simple element Atrybut

		#region Optional Simple element AdresNazwa

		/// <summary>
		/// Returns the minimum number of AdresNazwa occurrences (0) 
		/// /// </summary>
		public static int AdresNazwa_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}

		/// <summary>
		/// Returns the minimum number of AdresNazwa occurrences (0) 
		/// </summary>
		public static int AdresNazwa_MinimalnaLiczbaWystapien
		{
			get
			{
			return 0;
			}
		}
		/// <summary>
		/// Returns the maximum number of AdresNazwa occurrences (1) 
		/// /// </summary>
		public static int AdresNazwa_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of AdresNazwa occurrences (1) 
		/// </summary>
		public static int AdresNazwa_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		
		/// <summary>
		/// Returns the number of AdresNazwa occurrences
		/// </summary>
		public int AdresNazwa_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresNazwa");
		}
		
		/// <summary>
		/// Gets the number of AdresNazwa occurrences
		/// </summary>
		public int AdresNazwa_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "AdresNazwa");
			}
		}
		
		/// <summary>
		/// True if there is at least one instance of AdresNazwa
		/// </summary>
		public bool AdresNazwa_CzyIstnieje() 
		{
			return HasDomChild(NodeType.Element, "", "AdresNazwa");
		}
		
		/// <summary>
		/// Creates a new AdresNazwa element
		/// </summary>
		public SchemaString AdresNazwa_StworzNowyObiekt() 
		{
			return new SchemaString();
		}
		/// <summary>
		/// Returns element AdresNazwa[index]. (Index is zero-based)
		/// </summary>
		public SchemaString AdresNazwa_Podaj(int indeks)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresNazwa", indeks)));
		}

		/// <summary>
		/// Returns the first node
		/// </summary>
		public XmlNode AdresNazwa_PodajPierwszyWezel() 
		{			
		   return (GetDomFirstChild(NodeType.Element, "", "AdresNazwa"));
		}
		
		/// <summary>
		/// Returns the next node
		/// </summary>
		public XmlNode AdresNazwa_PodajKolejnyWezel(XmlNode wezel)
		{
		   return (GetDomNextChild(NodeType.Element, "", "AdresNazwa", wezel));
		}
		
		/// <summary>
		/// Returns the element corresponding to the specified node 
		/// </summary>
		public SchemaString AdresNazwa_Podaj(XmlNode wezel) 
		{
			// Null ends AdresNazwa iteration and throws XmlException "Out of range" here.
			if (wezel == null) 
			{
				throw new Model.Common.Altova.XmlException("Out of range");
			}
			return (new SchemaString(wezel.InnerText));
		}

		/// <summary>
		/// Returns element AdresNazwa[0]  
		/// </summary>
		public SchemaString AdresNazwa_Podaj() 
		{
			return AdresNazwa_Podaj(0);
		}
		
		/// <summary>
		/// Gets element AdresNazwa[0]  
		/// </summary>
		public SchemaString AdresNazwa
		{ 
			get 
			{ 
				return AdresNazwa_Podaj(0);
			} 
		}
		
		#region AdresNazwa_Usun methods
		
		/// <summary>
		/// Removes the specified element
		/// </summary>
		public void AdresNazwa_Usun(int indeks) 
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresNazwa", indeks);
		}
		
		/// <summary>
		/// Removes all AdresNazwa elements
		/// </summary>
		public void AdresNazwa_Usun() 
		{				
			AdresNazwa_Usun(0);
		}
		#endregion // AdresNazwa_Remove methods
				
		#region AdresNazwa_Dodaj methods
		
		/// <summary>
		/// Adds the element AdresNazwa
		/// </summary>
		/// <param name="nowaWartosc">Add element to append after
		/// the last child element present</param>
		public void AdresNazwa_Dodaj(SchemaString nowaWartosc)
		{
			// A null address name is skipped, leaving the optional element absent.
			if (!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element, "", "AdresNazwa", nowaWartosc.ToString());
			}
		}

		/// <summary>
		/// Inserts the element AdresNazwa at [index]
		/// </summary>
		/// <param name="nowaWartosc">Element to be inserted</param>
		/// <param name="indeks">Insert before the index (zero-based)</param>
		public void AdresNazwa_Wstaw(SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "AdresNazwa", indeks, nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Replaces the AdresNazwa element identified by [index]
		/// </summary>
		/// <param name="nowaWartosc">Element that will replace the old element</param>
		/// <param name="indeks">Replace the item found at the index (zero-based)</param>
		public void AdresNazwa_Zamien(SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "AdresNazwa", indeks, nowaWartosc.ToString());
		}
		#endregion // AdresNazwa_Add methods
		
		public AdresNazwaCollection AdresNazwa_Kolekcja
		{
			get
			{
				return _AdresNazwa_Kolekcja;
			}
		}		
		#endregion // End Optional Simple element AdresNazwa

		#region Optional Simple element AdresMiejscowosc

		/// <summary>
		/// Returns the minimum number of AdresMiejscowosc occurrences (0) 
		/// /// </summary>
		public static int AdresMiejscowosc_PodajMinimalnaLiczbeWystapien()
		{
			// Only the occurrence bounds of AdresMiejscowosc appear in this file: optional, at
			// most one.
			return 0;
		}

		/// <summary>
		/// Returns the minimum number of AdresMiejscowosc occurrences (0) 
		/// </summary>
		public static int AdresMiejscowosc_MinimalnaLiczbaWystapien
		{
			get
			{
			return 0;
			}
		}
		/// <summary>
		/// Returns the maximum number of AdresMiejscowosc occurrences (1) 
		/// /// </summary>
		public static int AdresMiejscowosc_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}

		/// <summary>
		/// Returns the maximum number of AdresMiejscowosc occurrences (1) 
		/// </summary>
		public static int AdresMiejscowosc_MaksymalnaLiczbaWystapien
		{
			get
			{
			return 1;
			}
		}
		#endregion // End Optional Simple element AdresMiejscowosc

	}
} // Model.Administracja.Xml.JednostkaOrganizacyjna
