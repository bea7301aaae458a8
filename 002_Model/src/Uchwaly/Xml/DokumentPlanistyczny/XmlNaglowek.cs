/*
 * Wraps one header XML element and gives typed read, count and edit access to its twelve child
 * element kinds, each found by a fixed local name in the empty namespace through DOM helpers
 * inherited from Node. One kind, Jednostka, is a nested structure: it is returned as an
 * Xmlt_Jednostka built around the live child node. The other eleven are simple values, read from
 * the child's text into a value object and written back from that object's ToString(). Every
 * constructor calls UstawWlascicielaKolekcji, so each nested collection points back at this
 * instance, and their enumerators then read the DOM by index on every step. AdjustPrefix walks all
 * twelve kinds in a fixed order and descends further only into Jednostka.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Xml;

	using Model.Common.Altova;

	using XmlException = Model.Common.Altova.XmlException;

	/// <summary>
	/// No child data is stored in this class. Every getter, counter and mutator asks the DOM again
	/// through the inherited helpers, so results follow the current XML tree, including edits made
	/// through other wrappers over the same nodes. The occurrence limits are published only as
	/// constants, and the add and insert methods here do not consult them. Keeping a single
	/// Jednostka, a single Kategoria and so on is therefore up to the caller.
	/// </summary>
	public class XmlNaglowek : Node
	{

		// Konstruktory

		public XmlNaglowek( XmlDocument dokument ) : base( dokument )
		{
			// Field initializers run before any constructor body, so all twelve collection objects
			// already exist here. Wiring their owner at this point makes them usable right after
			// construction, whichever of the four constructors was used.
			UstawWlascicielaKolekcji();
		}

		public XmlNaglowek( XmlNode wezel ) : base( wezel )
		{
			UstawWlascicielaKolekcji();
		}

		public XmlNaglowek( Node wezel ) : base( wezel )
		{
			UstawWlascicielaKolekcji();
		}

		/// <summary>
		/// The namespace, prefix and name go to the base constructor unchanged; owner wiring
		/// follows exactly as in the other constructors.
		/// </summary>
		public XmlNaglowek( Document dokument, string namespaceURI, string prefix, string nazwa ) : base( dokument, namespaceURI, prefix, nazwa )
		{
			UstawWlascicielaKolekcji();
		}

		/// <summary>
		/// Metoda zwraca informację czy węzeł posiada dzieci.
		/// </summary>
		/// <returns>Zwraca informację czy węzeł posiada dzieci.</returns>
		public bool CzyPosiadaWezlyPodrzedne()
		{
			// Unlike the per-kind CzyIstnieje checks, this passes no node type or name. It answers
			// for the element as a whole rather than for any one of the twelve kinds.
			return HasAnyDomChild();
		}

		/// <summary>
		/// Visits the children kind by kind in this order: Jednostka, Typ, Kategoria, RokBudzetowy,
		/// Numer, DataWejscia, DataPodjecia, OrganPodejmujacy, OstRokLimituWydatkowWPF,
		/// OstRokPrognozyDluguWPF, PodstawaPrawnaProcNaprawczejWPF, Dotyczy. Each match goes to
		/// InternalAdjustPrefix with true. Children whose names are not among these twelve are
		/// never visited.
		/// </summary>
		public override void AdjustPrefix()
		{
			// Each loop uses the first/next pair rather than indexes. It walks matching siblings
			// in document order and ends when GetDomNextChild yields null. When there is no
			// matching child, the body never runs.
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "Jednostka" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "Jednostka", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
				// Jednostka is the only kind wrapped as a structured node, so after its own prefix
				// is set its subtree is handled by a fresh Xmlt_Jednostka over the same node.
				new Xmlt_Jednostka( wezelPotomny ).AdjustPrefix();
			}
			// From here on, each kind is treated as a text value elsewhere in the class. Only the
			// element itself is passed to InternalAdjustPrefix, with no deeper walk.
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "Typ" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "Typ", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "Kategoria" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "Kategoria", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "RokBudzetowy" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "RokBudzetowy", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "Numer" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "Numer", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "DataWejscia" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "DataWejscia", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "DataPodjecia" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "DataPodjecia", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "OrganPodejmujacy" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "OrganPodejmujacy", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "OstRokLimituWydatkowWPF" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "OstRokLimituWydatkowWPF", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "OstRokPrognozyDluguWPF" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "OstRokPrognozyDluguWPF", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
			for ( XmlNode wezelPotomny = GetDomFirstChild( NodeType.Element, "", "Dotyczy" ); wezelPotomny != null; wezelPotomny = GetDomNextChild( NodeType.Element, "", "Dotyczy", wezelPotomny ) )
			{
				InternalAdjustPrefix( wezelPotomny, true );
			}
		}

		// <Jednostka>
		public static int Jednostka_PodajMinimalnaLiczbeWystapien()
		{
			// A lower bound of 1 means a header is expected to carry a Jednostka. Nothing in this
			// class re-checks the bound when Jednostka_Usun removes the child.
			return 1;
		}


		/// <summary>
		/// Property form of the same constant as the method above. The two always agree because
		/// both return the literal 1.
		/// </summary>
		public static int Jednostka_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		/// <summary>
		/// With an upper bound of 1, the parameterless accessors and Jednostka_Usun() below work
		/// only on index 0.
		/// </summary>
		public static int Jednostka_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int Jednostka_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		/// <summary>
		/// Counts element children named Jednostka in the empty namespace. Because nothing is
		/// cached, each call asks the DOM again, so the count tracks additions and removals
		/// immediately.
		/// </summary>
		public int Jednostka_PodajLiczbeWystapien()
		{
			return DomChildCount( NodeType.Element, "", "Jednostka" );
		}

		/// <summary>
		/// The Jednostka enumerator reads this property as its loop bound on every MoveNext.
		/// </summary>
		public int Jednostka_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "Jednostka" );
			}
		}


		/// <summary>
		/// Check this before reading Jednostka. If GetDomChildAt yields null for a missing child,
		/// the node overload of Jednostka_Podaj turns that into an XmlException.
		/// </summary>
		public bool Jednostka_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "Jednostka" );
		}



		/// <summary>
		/// Creates a new Jednostka element in the empty namespace and wraps it, without attaching
		/// it to this header. It joins the tree only when passed to Jednostka_Dodaj,
		/// Jednostka_Wstaw or Jednostka_Zamien. Taking the element from domNode.OwnerDocument keeps
		/// it in the document that this header's node belongs to.
		/// </summary>
		public Xmlt_Jednostka Jednostka_StworzNowyObiekt()
		{
			return new Xmlt_Jednostka( domNode.OwnerDocument.CreateElement( "Jednostka", "" ) );
		}


		public Xmlt_Jednostka Jednostka_Podaj( int indeks )
		{
			// Only element children named Jednostka are numbered, so indeks 0 means the first
			// Jednostka even when children of other kinds come before it.
			XmlNode wezel = GetDomChildAt( NodeType.Element, "", "Jednostka", indeks );
			// Delegating to the node overload keeps the null check, and so the XmlException, in
			// one place for both ways of reading.
			return Jednostka_Podaj( wezel );
		}


		/// <summary>
		/// Starts a manual walk. Pair it with Jednostka_PodajKolejnyWezel and stop on null, as the
		/// loops in AdjustPrefix do.
		/// </summary>
		public XmlNode Jednostka_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "Jednostka" );
		}


		/// <summary>
		/// Pass the node returned by the previous call. The result is the next sibling with the
		/// same name, or null after the last one.
		/// </summary>
		public XmlNode Jednostka_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "Jednostka", wezel );
		}

		/// <summary>
		/// Any non-null node is wrapped as given. It is not checked to be a Jednostka, or even a
		/// child of this header.
		/// </summary>
		public Xmlt_Jednostka Jednostka_Podaj( XmlNode wezel )
		{
			// A null here comes either from an index with no matching child or from running off
			// the end of a first/next walk.
			if ( wezel == null )
			{
				// This XmlException is the alias imported from Model.Common.Altova, not
				// System.Xml's type of the same name. Catch blocks must name that type to catch
				// it.
				throw new XmlException( "Out of range" );
			}
			return new Xmlt_Jednostka( wezel );
		}

		public Xmlt_Jednostka Jednostka_Podaj()
		{
			// Index 0 is the only occurrence that the upper bound allows.
			return Jednostka_Podaj( 0 );
		}

		public Xmlt_Jednostka Jednostka
		{
			get
			{
				// Each read builds a new wrapper, so two reads of this property give two distinct
				// objects over the same DOM node.
				return Jednostka_Podaj( 0 );
			}
		}


		public void Jednostka_Usun( int indeks )
		{
			// Removing a child moves later Jednostka children down one place. With three children,
			// calling Jednostka_Usun(0) twice leaves only the one that was third.
			RemoveDomChildAt( NodeType.Element, "", "Jednostka", indeks );
		}


		public void Jednostka_Usun()
		{
			// Removes the first Jednostka only. If the DOM holds more than one, the rest stay in
			// place.
			Jednostka_Usun( 0 );
		}


		public void Jednostka_Dodaj( Xmlt_Jednostka nowaWartosc )
		{
			// Appends the wrapper's element after the existing children. No count is checked, so
			// calling this twice gives two Jednostka elements despite the upper bound of 1.
			AppendDomElement( "", "Jednostka", nowaWartosc );
		}


		public void Jednostka_Wstaw( Xmlt_Jednostka nowaWartosc, int indeks )
		{
			// Name and namespace are fixed here, so the caller supplies only the wrapper and the
			// position.
			InsertDomElementAt( "", "Jednostka", indeks, nowaWartosc );
		}

		public void Jednostka_Zamien( Xmlt_Jednostka nowaWartosc, int indeks )
		{
			// Puts the given wrapper's element in place of the Jednostka child at indeks.
			ReplaceDomElementAt( "", "Jednostka", indeks, nowaWartosc );
		}

		// Kolekcja
		private readonly JednostkaCollection _Jednostka_Kolekcja = new JednostkaCollection();
		/// <summary>
		/// Returns the same collection object on every call. It holds no items, only a link to this
		/// header, so iterating it reads the DOM as it is at that moment.
		/// </summary>
		public JednostkaCollection Jednostka_Kolekcja
		{
			get
			{
				return _Jednostka_Kolekcja;
			}
		}

		// <Typ>
		public static int Typ_PodajMinimalnaLiczbeWystapien()
		{
			// A lower bound of 0 makes Typ optional. Check Typ_CzyIstnieje before reading Typ,
			// because reading index 0 of a header without one cannot return a stored value.
			return 0;
		}


		public static int Typ_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int Typ_PodajMaksymalnaLiczbeWystapien()
		{
			// At most one Typ is expected, which is why the parameterless forms below use index 0.
			return 1;
		}


		public static int Typ_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int Typ_PodajLiczbeWystapien()
		{
			// Counts only element children named Typ in the empty namespace. A same-named child in
			// another namespace is not counted.
			return DomChildCount( NodeType.Element, "", "Typ" );
		}

		public int Typ_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "Typ" );
			}
		}


		public bool Typ_CzyIstnieje()
		{
			// Presence check for the optional Typ. It matches Typ_PodajLiczbeWystapien() being
			// greater than zero.
			return HasDomChild( NodeType.Element, "", "Typ" );
		}



		/// <summary>
		/// Unlike Jednostka_StworzNowyObiekt, this creates only an empty XmlTyp2 value and does not
		/// touch the DOM. Nothing is written until the value is passed to Typ_Dodaj, Typ_Wstaw or
		/// Typ_Zamien.
		/// </summary>
		public XmlTyp2 Typ_StworzNowyObiekt()
		{
			return new XmlTyp2();
		}


		public XmlTyp2 Typ_Podaj( int indeks )
		{
			// This overload skips the null check of the node overload and hands the node straight
			// to GetDomNodeValue. What it yields for a missing index therefore depends on that
			// helper.
			return new XmlTyp2( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "Typ", indeks ) ) );
		}


		public XmlNode Typ_PodajPierwszyWezel()
		{
			// Start of a first/next walk over Typ children. The end is marked by null.
			return GetDomFirstChild( NodeType.Element, "", "Typ" );
		}


		public XmlNode Typ_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "Typ", wezel );
		}

		public XmlTyp2 Typ_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// InnerText joins all descendant text, so for a simple element this is its text
			// content. That text becomes the XmlTyp2 value.
			return new XmlTyp2( wezel.InnerText );
		}

		public XmlTyp2 Typ_Podaj()
		{
			// Reads the first Typ through the index overload, not the node overload.
			return Typ_Podaj( 0 );
		}

		public XmlTyp2 Typ
		{
			get
			{
				return Typ_Podaj( 0 );
			}
		}


		public void Typ_Usun( int indeks )
		{
			// Later Typ children, if any, move down one place after removal.
			RemoveDomChildAt( NodeType.Element, "", "Typ", indeks );
		}


		public void Typ_Usun()
		{
			Typ_Usun( 0 );
		}


		public void Typ_Dodaj( XmlTyp2 nowaWartosc )
		{
			// A value whose IsNull() is true is dropped without any signal. No element is added
			// and the header is left unchanged.
			if ( !nowaWartosc.IsNull() )
			{
				// The value is stored as its ToString() text. Typ_Podaj reads the same text back
				// into an XmlTyp2.
				AppendDomChild( NodeType.Element, "", "Typ", nowaWartosc.ToString() );
			}
		}


		public void Typ_Wstaw( XmlTyp2 nowaWartosc, int indeks )
		{
			// The same IsNull rule as in Typ_Dodaj: a null value leaves the header unchanged
			// rather than inserting an empty element.
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "Typ", indeks, nowaWartosc.ToString() );
			}
		}

		public void Typ_Zamien( XmlTyp2 nowaWartosc, int indeks )
		{
			// No IsNull test is made on this path, so the value's ToString() is written whatever
			// its state.
			ReplaceDomChildAt( NodeType.Element, "", "Typ", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly TypCollection _Typ_Kolekcja = new TypCollection();
		/// <summary>
		/// Same owner-linked collection object on every call; its enumerator reads Typ children
		/// live from the DOM.
		/// </summary>
		public TypCollection Typ_Kolekcja
		{
			get
			{
				return _Typ_Kolekcja;
			}
		}

		// <Kategoria>
		public static int Kategoria_PodajMinimalnaLiczbeWystapien()
		{
			// Kategoria is required: its lower and upper bounds are both 1, so exactly one is
			// expected.
			return 1;
		}


		public static int Kategoria_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public static int Kategoria_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int Kategoria_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int Kategoria_PodajLiczbeWystapien()
		{
			// Live count of Kategoria children. The Kategoria enumerator uses this as its bound.
			return DomChildCount( NodeType.Element, "", "Kategoria" );
		}

		public int Kategoria_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "Kategoria" );
			}
		}


		public bool Kategoria_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "Kategoria" );
		}



		/// <summary>
		/// Creates only an empty XmlKategoria value, with no DOM change.
		/// </summary>
		public XmlKategoria Kategoria_StworzNowyObiekt()
		{
			return new XmlKategoria();
		}


		public XmlKategoria Kategoria_Podaj( int indeks )
		{
			// Converts the child's node value into an XmlKategoria; the null handling is left to
			// GetDomNodeValue, as in the other index overloads.
			return new XmlKategoria( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "Kategoria", indeks ) ) );
		}


		public XmlNode Kategoria_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "Kategoria" );
		}


		public XmlNode Kategoria_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "Kategoria", wezel );
		}

		public XmlKategoria Kategoria_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Builds the value from the child's full text content after the null check.
			return new XmlKategoria( wezel.InnerText );
		}

		public XmlKategoria Kategoria_Podaj()
		{
			return Kategoria_Podaj( 0 );
		}

		public XmlKategoria Kategoria
		{
			get
			{
				// Reads the single expected Kategoria at index 0.
				return Kategoria_Podaj( 0 );
			}
		}


		public void Kategoria_Usun( int indeks )
		{
			// Removing the only Kategoria leaves the header below its lower bound of 1. Nothing
			// here prevents that.
			RemoveDomChildAt( NodeType.Element, "", "Kategoria", indeks );
		}


		public void Kategoria_Usun()
		{
			Kategoria_Usun( 0 );
		}


		public void Kategoria_Dodaj( XmlKategoria nowaWartosc )
		{
			// IsNull values are skipped here, as for the other simple kinds.
			if ( !nowaWartosc.IsNull() )
			{
				AppendDomChild( NodeType.Element, "", "Kategoria", nowaWartosc.ToString() );
			}
		}


		public void Kategoria_Wstaw( XmlKategoria nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "Kategoria", indeks, nowaWartosc.ToString() );
			}
		}

		public void Kategoria_Zamien( XmlKategoria nowaWartosc, int indeks )
		{
			// Writes the value's ToString() text over the Kategoria child at indeks, with no
			// IsNull test.
			ReplaceDomChildAt( NodeType.Element, "", "Kategoria", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly KategoriaCollection _Kategoria_Kolekcja = new KategoriaCollection();
		public KategoriaCollection Kategoria_Kolekcja
		{
			get
			{
				return _Kategoria_Kolekcja;
			}
		}

		// <RokBudzetowy>
		public static int RokBudzetowy_PodajMinimalnaLiczbeWystapien()
		{
			// RokBudzetowy is required, with lower and upper bounds both 1.
			return 1;
		}


		public static int RokBudzetowy_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public static int RokBudzetowy_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int RokBudzetowy_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int RokBudzetowy_PodajLiczbeWystapien()
		{
			// Live count, re-read on each call and on each MoveNext of the RokBudzetowy
			// enumerator.
			return DomChildCount( NodeType.Element, "", "RokBudzetowy" );
		}

		public int RokBudzetowy_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "RokBudzetowy" );
			}
		}


		public bool RokBudzetowy_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "RokBudzetowy" );
		}



		/// <summary>
		/// Creates only an empty XmlRokBudzetowy value; the DOM is not touched.
		/// </summary>
		public XmlRokBudzetowy RokBudzetowy_StworzNowyObiekt()
		{
			return new XmlRokBudzetowy();
		}


		public XmlRokBudzetowy RokBudzetowy_Podaj( int indeks )
		{
			// Text is read from the indeks-th RokBudzetowy child and parsed by the XmlRokBudzetowy
			// constructor.
			return new XmlRokBudzetowy( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "RokBudzetowy", indeks ) ) );
		}


		public XmlNode RokBudzetowy_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "RokBudzetowy" );
		}


		public XmlNode RokBudzetowy_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "RokBudzetowy", wezel );
		}

		public XmlRokBudzetowy RokBudzetowy_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Wraps the child's InnerText. A null node is rejected by the XmlException above.
			return new XmlRokBudzetowy( wezel.InnerText );
		}

		public XmlRokBudzetowy RokBudzetowy_Podaj()
		{
			return RokBudzetowy_Podaj( 0 );
		}

		public XmlRokBudzetowy RokBudzetowy
		{
			get
			{
				// Reads the single expected RokBudzetowy at index 0.
				return RokBudzetowy_Podaj( 0 );
			}
		}


		public void RokBudzetowy_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "RokBudzetowy", indeks );
		}


		public void RokBudzetowy_Usun()
		{
			RokBudzetowy_Usun( 0 );
		}


		public void RokBudzetowy_Dodaj( XmlRokBudzetowy nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// The value's ToString() form is the text stored in the element, and
				// RokBudzetowy_Podaj parses it back.
				AppendDomChild( NodeType.Element, "", "RokBudzetowy", nowaWartosc.ToString() );
			}
		}


		public void RokBudzetowy_Wstaw( XmlRokBudzetowy nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "RokBudzetowy", indeks, nowaWartosc.ToString() );
			}
		}

		public void RokBudzetowy_Zamien( XmlRokBudzetowy nowaWartosc, int indeks )
		{
			// Overwrites the RokBudzetowy child at indeks with the value's text.
			ReplaceDomChildAt( NodeType.Element, "", "RokBudzetowy", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly RokBudzetowyCollection _RokBudzetowy_Kolekcja = new RokBudzetowyCollection();
		public RokBudzetowyCollection RokBudzetowy_Kolekcja
		{
			get
			{
				return _RokBudzetowy_Kolekcja;
			}
		}

		// <Numer>
		public static int Numer_PodajMinimalnaLiczbeWystapien()
		{
			// Numer is required, with bounds 1 and 1.
			return 1;
		}


		public static int Numer_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public static int Numer_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int Numer_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int Numer_PodajLiczbeWystapien()
		{
			// Live count of Numer children, with no caching.
			return DomChildCount( NodeType.Element, "", "Numer" );
		}

		public int Numer_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "Numer" );
			}
		}


		public bool Numer_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "Numer" );
		}



		/// <summary>
		/// Numer is held as a plain SchemaString, so no format is imposed on its text by this
		/// class.
		/// </summary>
		public SchemaString Numer_StworzNowyObiekt()
		{
			return new SchemaString();
		}


		public SchemaString Numer_Podaj( int indeks )
		{
			// Reads the Numer text at indeks through GetDomNodeValue into a SchemaString.
			return new SchemaString( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "Numer", indeks ) ) );
		}


		public XmlNode Numer_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "Numer" );
		}


		public XmlNode Numer_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "Numer", wezel );
		}

		public SchemaString Numer_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// A SchemaString over the child's whole text content.
			return new SchemaString( wezel.InnerText );
		}

		public SchemaString Numer_Podaj()
		{
			return Numer_Podaj( 0 );
		}

		public SchemaString Numer
		{
			get
			{
				// Reads the single expected Numer at index 0.
				return Numer_Podaj( 0 );
			}
		}


		public void Numer_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "Numer", indeks );
		}


		public void Numer_Usun()
		{
			Numer_Usun( 0 );
		}


		public void Numer_Dodaj( SchemaString nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// A null SchemaString adds nothing. Any other value is appended as its ToString()
				// text.
				AppendDomChild( NodeType.Element, "", "Numer", nowaWartosc.ToString() );
			}
		}


		public void Numer_Wstaw( SchemaString nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "Numer", indeks, nowaWartosc.ToString() );
			}
		}

		public void Numer_Zamien( SchemaString nowaWartosc, int indeks )
		{
			// Overwrites the Numer child at indeks with the value's text.
			ReplaceDomChildAt( NodeType.Element, "", "Numer", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly NumerCollection _Numer_Kolekcja = new NumerCollection();
		public NumerCollection Numer_Kolekcja
		{
			get
			{
				return _Numer_Kolekcja;
			}
		}

		// <DataWejscia>
		public static int DataWejscia_PodajMinimalnaLiczbeWystapien()
		{
			// DataWejscia is optional: lower bound 0, upper bound 1.
			return 0;
		}


		public static int DataWejscia_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int DataWejscia_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int DataWejscia_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int DataWejscia_PodajLiczbeWystapien()
		{
			// Live count of DataWejscia children.
			return DomChildCount( NodeType.Element, "", "DataWejscia" );
		}

		public int DataWejscia_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "DataWejscia" );
			}
		}


		public bool DataWejscia_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "DataWejscia" );
		}



		/// <summary>
		/// DataWejscia is carried as a SchemaString rather than a date type, so this class neither
		/// parses nor checks its text.
		/// </summary>
		public SchemaString DataWejscia_StworzNowyObiekt()
		{
			return new SchemaString();
		}


		public SchemaString DataWejscia_Podaj( int indeks )
		{
			// Reads the DataWejscia text at indeks into a SchemaString, unchanged.
			return new SchemaString( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "DataWejscia", indeks ) ) );
		}


		public XmlNode DataWejscia_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "DataWejscia" );
		}


		public XmlNode DataWejscia_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "DataWejscia", wezel );
		}

		public SchemaString DataWejscia_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Raw InnerText goes into the SchemaString. No trimming or date conversion happens
			// here.
			return new SchemaString( wezel.InnerText );
		}

		public SchemaString DataWejscia_Podaj()
		{
			return DataWejscia_Podaj( 0 );
		}

		public SchemaString DataWejscia
		{
			get
			{
				// Reads the optional single DataWejscia at index 0; check DataWejscia_CzyIstnieje
				// first.
				return DataWejscia_Podaj( 0 );
			}
		}


		public void DataWejscia_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "DataWejscia", indeks );
		}


		public void DataWejscia_Usun()
		{
			DataWejscia_Usun( 0 );
		}


		public void DataWejscia_Dodaj( SchemaString nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// A null value adds nothing. Any other value is stored as its ToString() text.
				AppendDomChild( NodeType.Element, "", "DataWejscia", nowaWartosc.ToString() );
			}
		}


		public void DataWejscia_Wstaw( SchemaString nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "DataWejscia", indeks, nowaWartosc.ToString() );
			}
		}

		public void DataWejscia_Zamien( SchemaString nowaWartosc, int indeks )
		{
			// Overwrites the DataWejscia child at indeks with the value's text, with no IsNull
			// test.
			ReplaceDomChildAt( NodeType.Element, "", "DataWejscia", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly DataWejsciaCollection _DataWejscia_Kolekcja = new DataWejsciaCollection();
		public DataWejsciaCollection DataWejscia_Kolekcja
		{
			get
			{
				return _DataWejscia_Kolekcja;
			}
		}

		// <DataPodjecia>
		public static int DataPodjecia_PodajMinimalnaLiczbeWystapien()
		{
			// DataPodjecia is optional: lower bound 0, upper bound 1.
			return 0;
		}


		public static int DataPodjecia_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int DataPodjecia_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int DataPodjecia_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int DataPodjecia_PodajLiczbeWystapien()
		{
			// Live count of DataPodjecia children.
			return DomChildCount( NodeType.Element, "", "DataPodjecia" );
		}

		public int DataPodjecia_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "DataPodjecia" );
			}
		}


		public bool DataPodjecia_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "DataPodjecia" );
		}



		/// <summary>
		/// Held as a SchemaString, like DataWejscia, so its text is stored as given.
		/// </summary>
		public SchemaString DataPodjecia_StworzNowyObiekt()
		{
			return new SchemaString();
		}


		public SchemaString DataPodjecia_Podaj( int indeks )
		{
			// Reads the DataPodjecia text at indeks through GetDomNodeValue.
			return new SchemaString( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "DataPodjecia", indeks ) ) );
		}


		public XmlNode DataPodjecia_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "DataPodjecia" );
		}


		public XmlNode DataPodjecia_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "DataPodjecia", wezel );
		}

		public SchemaString DataPodjecia_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// The child's text becomes a SchemaString without conversion.
			return new SchemaString( wezel.InnerText );
		}

		public SchemaString DataPodjecia_Podaj()
		{
			return DataPodjecia_Podaj( 0 );
		}

		public SchemaString DataPodjecia
		{
			get
			{
				// Reads the optional DataPodjecia at index 0; pair with DataPodjecia_CzyIstnieje.
				return DataPodjecia_Podaj( 0 );
			}
		}


		public void DataPodjecia_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "DataPodjecia", indeks );
		}


		public void DataPodjecia_Usun()
		{
			DataPodjecia_Usun( 0 );
		}


		public void DataPodjecia_Dodaj( SchemaString nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// A null value is skipped. Otherwise the ToString() text is appended as a new
				// DataPodjecia element.
				AppendDomChild( NodeType.Element, "", "DataPodjecia", nowaWartosc.ToString() );
			}
		}


		public void DataPodjecia_Wstaw( SchemaString nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "DataPodjecia", indeks, nowaWartosc.ToString() );
			}
		}

		public void DataPodjecia_Zamien( SchemaString nowaWartosc, int indeks )
		{
			// Replaces the DataPodjecia child at indeks with the value's text.
			ReplaceDomChildAt( NodeType.Element, "", "DataPodjecia", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly DataPodjeciaCollection _DataPodjecia_Kolekcja = new DataPodjeciaCollection();
		public DataPodjeciaCollection DataPodjecia_Kolekcja
		{
			get
			{
				return _DataPodjecia_Kolekcja;
			}
		}

		// <OrganPodejmujacy>
		public static int OrganPodejmujacy_PodajMinimalnaLiczbeWystapien()
		{
			// OrganPodejmujacy is optional, with at most one.
			return 0;
		}


		public static int OrganPodejmujacy_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int OrganPodejmujacy_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int OrganPodejmujacy_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int OrganPodejmujacy_PodajLiczbeWystapien()
		{
			// Live count of OrganPodejmujacy children.
			return DomChildCount( NodeType.Element, "", "OrganPodejmujacy" );
		}

		public int OrganPodejmujacy_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "OrganPodejmujacy" );
			}
		}


		public bool OrganPodejmujacy_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "OrganPodejmujacy" );
		}



		public XmlOrganPodejmujacy OrganPodejmujacy_StworzNowyObiekt()
		{
			// Creates only an empty XmlOrganPodejmujacy value, with no DOM change.
			return new XmlOrganPodejmujacy();
		}


		public XmlOrganPodejmujacy OrganPodejmujacy_Podaj( int indeks )
		{
			// Converts the indeks-th child's node value through the XmlOrganPodejmujacy
			// constructor.
			return new XmlOrganPodejmujacy( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "OrganPodejmujacy", indeks ) ) );
		}


		public XmlNode OrganPodejmujacy_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "OrganPodejmujacy" );
		}


		public XmlNode OrganPodejmujacy_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "OrganPodejmujacy", wezel );
		}

		public XmlOrganPodejmujacy OrganPodejmujacy_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Built from the child's InnerText after the null check.
			return new XmlOrganPodejmujacy( wezel.InnerText );
		}

		public XmlOrganPodejmujacy OrganPodejmujacy_Podaj()
		{
			return OrganPodejmujacy_Podaj( 0 );
		}

		public XmlOrganPodejmujacy OrganPodejmujacy
		{
			get
			{
				// Reads the optional OrganPodejmujacy at index 0.
				return OrganPodejmujacy_Podaj( 0 );
			}
		}


		public void OrganPodejmujacy_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "OrganPodejmujacy", indeks );
		}


		public void OrganPodejmujacy_Usun()
		{
			OrganPodejmujacy_Usun( 0 );
		}


		public void OrganPodejmujacy_Dodaj( XmlOrganPodejmujacy nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// The value is written only when IsNull() is false.
				AppendDomChild( NodeType.Element, "", "OrganPodejmujacy", nowaWartosc.ToString() );
			}
		}


		public void OrganPodejmujacy_Wstaw( XmlOrganPodejmujacy nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "OrganPodejmujacy", indeks, nowaWartosc.ToString() );
			}
		}

		public void OrganPodejmujacy_Zamien( XmlOrganPodejmujacy nowaWartosc, int indeks )
		{
			// Writes the value's ToString() over the child at indeks.
			ReplaceDomChildAt( NodeType.Element, "", "OrganPodejmujacy", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly OrganPodejmujacyCollection _OrganPodejmujacy_Kolekcja = new OrganPodejmujacyCollection();
		public OrganPodejmujacyCollection OrganPodejmujacy_Kolekcja
		{
			get
			{
				return _OrganPodejmujacy_Kolekcja;
			}
		}

		// <OstRokLimituWydatkowWPF>
		public static int OstRokLimituWydatkowWPF_PodajMinimalnaLiczbeWystapien()
		{
			// OstRokLimituWydatkowWPF is optional, with at most one.
			return 0;
		}


		public static int OstRokLimituWydatkowWPF_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int OstRokLimituWydatkowWPF_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int OstRokLimituWydatkowWPF_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int OstRokLimituWydatkowWPF_PodajLiczbeWystapien()
		{
			// Live count of OstRokLimituWydatkowWPF children.
			return DomChildCount( NodeType.Element, "", "OstRokLimituWydatkowWPF" );
		}

		public int OstRokLimituWydatkowWPF_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "OstRokLimituWydatkowWPF" );
			}
		}


		public bool OstRokLimituWydatkowWPF_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "OstRokLimituWydatkowWPF" );
		}



		public XmlOstRokLimituWydatkowWPF OstRokLimituWydatkowWPF_StworzNowyObiekt()
		{
			// Creates only an empty XmlOstRokLimituWydatkowWPF value.
			return new XmlOstRokLimituWydatkowWPF();
		}


		public XmlOstRokLimituWydatkowWPF OstRokLimituWydatkowWPF_Podaj( int indeks )
		{
			// Parses the indeks-th child's node value into XmlOstRokLimituWydatkowWPF.
			return new XmlOstRokLimituWydatkowWPF( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "OstRokLimituWydatkowWPF", indeks ) ) );
		}


		public XmlNode OstRokLimituWydatkowWPF_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "OstRokLimituWydatkowWPF" );
		}


		public XmlNode OstRokLimituWydatkowWPF_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "OstRokLimituWydatkowWPF", wezel );
		}

		public XmlOstRokLimituWydatkowWPF OstRokLimituWydatkowWPF_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Built from InnerText once the node is known to be non-null.
			return new XmlOstRokLimituWydatkowWPF( wezel.InnerText );
		}

		public XmlOstRokLimituWydatkowWPF OstRokLimituWydatkowWPF_Podaj()
		{
			return OstRokLimituWydatkowWPF_Podaj( 0 );
		}

		public XmlOstRokLimituWydatkowWPF OstRokLimituWydatkowWPF
		{
			get
			{
				// Reads the optional single child at index 0.
				return OstRokLimituWydatkowWPF_Podaj( 0 );
			}
		}


		public void OstRokLimituWydatkowWPF_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "OstRokLimituWydatkowWPF", indeks );
		}


		public void OstRokLimituWydatkowWPF_Usun()
		{
			OstRokLimituWydatkowWPF_Usun( 0 );
		}


		public void OstRokLimituWydatkowWPF_Dodaj( XmlOstRokLimituWydatkowWPF nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// A null value is skipped; otherwise its text is appended.
				AppendDomChild( NodeType.Element, "", "OstRokLimituWydatkowWPF", nowaWartosc.ToString() );
			}
		}


		public void OstRokLimituWydatkowWPF_Wstaw( XmlOstRokLimituWydatkowWPF nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "OstRokLimituWydatkowWPF", indeks, nowaWartosc.ToString() );
			}
		}

		public void OstRokLimituWydatkowWPF_Zamien( XmlOstRokLimituWydatkowWPF nowaWartosc, int indeks )
		{
			// Replaces the child at indeks with the value's text.
			ReplaceDomChildAt( NodeType.Element, "", "OstRokLimituWydatkowWPF", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly OstRokLimituWydatkowWPFCollection _OstRokLimituWydatkowWPF_Kolekcja = new OstRokLimituWydatkowWPFCollection();
		public OstRokLimituWydatkowWPFCollection OstRokLimituWydatkowWPF_Kolekcja
		{
			get
			{
				return _OstRokLimituWydatkowWPF_Kolekcja;
			}
		}

		// <OstRokPrognozyDluguWPF>
		public static int OstRokPrognozyDluguWPF_PodajMinimalnaLiczbeWystapien()
		{
			// OstRokPrognozyDluguWPF is optional, with at most one.
			return 0;
		}


		public static int OstRokPrognozyDluguWPF_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int OstRokPrognozyDluguWPF_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int OstRokPrognozyDluguWPF_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int OstRokPrognozyDluguWPF_PodajLiczbeWystapien()
		{
			// Live count of OstRokPrognozyDluguWPF children.
			return DomChildCount( NodeType.Element, "", "OstRokPrognozyDluguWPF" );
		}

		public int OstRokPrognozyDluguWPF_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "OstRokPrognozyDluguWPF" );
			}
		}


		public bool OstRokPrognozyDluguWPF_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "OstRokPrognozyDluguWPF" );
		}



		public XmlOstRokPrognozyDluguWPF OstRokPrognozyDluguWPF_StworzNowyObiekt()
		{
			// Creates only an empty XmlOstRokPrognozyDluguWPF value.
			return new XmlOstRokPrognozyDluguWPF();
		}


		public XmlOstRokPrognozyDluguWPF OstRokPrognozyDluguWPF_Podaj( int indeks )
		{
			// Parses the indeks-th child's node value into XmlOstRokPrognozyDluguWPF.
			return new XmlOstRokPrognozyDluguWPF( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "OstRokPrognozyDluguWPF", indeks ) ) );
		}


		public XmlNode OstRokPrognozyDluguWPF_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "OstRokPrognozyDluguWPF" );
		}


		public XmlNode OstRokPrognozyDluguWPF_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "OstRokPrognozyDluguWPF", wezel );
		}

		public XmlOstRokPrognozyDluguWPF OstRokPrognozyDluguWPF_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Built from InnerText after the null check.
			return new XmlOstRokPrognozyDluguWPF( wezel.InnerText );
		}

		public XmlOstRokPrognozyDluguWPF OstRokPrognozyDluguWPF_Podaj()
		{
			return OstRokPrognozyDluguWPF_Podaj( 0 );
		}

		public XmlOstRokPrognozyDluguWPF OstRokPrognozyDluguWPF
		{
			get
			{
				// Reads the optional single child at index 0.
				return OstRokPrognozyDluguWPF_Podaj( 0 );
			}
		}


		public void OstRokPrognozyDluguWPF_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "OstRokPrognozyDluguWPF", indeks );
		}


		public void OstRokPrognozyDluguWPF_Usun()
		{
			OstRokPrognozyDluguWPF_Usun( 0 );
		}


		public void OstRokPrognozyDluguWPF_Dodaj( XmlOstRokPrognozyDluguWPF nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// A null value is skipped; otherwise its text is appended.
				AppendDomChild( NodeType.Element, "", "OstRokPrognozyDluguWPF", nowaWartosc.ToString() );
			}
		}


		public void OstRokPrognozyDluguWPF_Wstaw( XmlOstRokPrognozyDluguWPF nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "OstRokPrognozyDluguWPF", indeks, nowaWartosc.ToString() );
			}
		}

		public void OstRokPrognozyDluguWPF_Zamien( XmlOstRokPrognozyDluguWPF nowaWartosc, int indeks )
		{
			// Replaces the child at indeks with the value's text.
			ReplaceDomChildAt( NodeType.Element, "", "OstRokPrognozyDluguWPF", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly OstRokPrognozyDluguWPFCollection _OstRokPrognozyDluguWPF_Kolekcja = new OstRokPrognozyDluguWPFCollection();
		public OstRokPrognozyDluguWPFCollection OstRokPrognozyDluguWPF_Kolekcja
		{
			get
			{
				return _OstRokPrognozyDluguWPF_Kolekcja;
			}
		}

		// <PodstawaPrawnaProcNaprawczejWPF>
		public static int PodstawaPrawnaProcNaprawczejWPF_PodajMinimalnaLiczbeWystapien()
		{
			// PodstawaPrawnaProcNaprawczejWPF is optional, with at most one.
			return 0;
		}


		public static int PodstawaPrawnaProcNaprawczejWPF_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int PodstawaPrawnaProcNaprawczejWPF_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int PodstawaPrawnaProcNaprawczejWPF_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int PodstawaPrawnaProcNaprawczejWPF_PodajLiczbeWystapien()
		{
			// Live count of PodstawaPrawnaProcNaprawczejWPF children.
			return DomChildCount( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF" );
		}

		public int PodstawaPrawnaProcNaprawczejWPF_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF" );
			}
		}


		public bool PodstawaPrawnaProcNaprawczejWPF_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF" );
		}



		public XmlPodstawaPrawnaProcNaprawczejWPF PodstawaPrawnaProcNaprawczejWPF_StworzNowyObiekt()
		{
			// Creates only an empty XmlPodstawaPrawnaProcNaprawczejWPF value.
			return new XmlPodstawaPrawnaProcNaprawczejWPF();
		}


		public XmlPodstawaPrawnaProcNaprawczejWPF PodstawaPrawnaProcNaprawczejWPF_Podaj( int indeks )
		{
			// Converts the indeks-th child's node value into XmlPodstawaPrawnaProcNaprawczejWPF.
			return new XmlPodstawaPrawnaProcNaprawczejWPF( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF", indeks ) ) );
		}


		public XmlNode PodstawaPrawnaProcNaprawczejWPF_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF" );
		}


		public XmlNode PodstawaPrawnaProcNaprawczejWPF_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF", wezel );
		}

		public XmlPodstawaPrawnaProcNaprawczejWPF PodstawaPrawnaProcNaprawczejWPF_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Built from InnerText after the null check.
			return new XmlPodstawaPrawnaProcNaprawczejWPF( wezel.InnerText );
		}

		public XmlPodstawaPrawnaProcNaprawczejWPF PodstawaPrawnaProcNaprawczejWPF_Podaj()
		{
			return PodstawaPrawnaProcNaprawczejWPF_Podaj( 0 );
		}

		public XmlPodstawaPrawnaProcNaprawczejWPF PodstawaPrawnaProcNaprawczejWPF
		{
			get
			{
				// Reads the optional single child at index 0.
				return PodstawaPrawnaProcNaprawczejWPF_Podaj( 0 );
			}
		}


		public void PodstawaPrawnaProcNaprawczejWPF_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF", indeks );
		}


		public void PodstawaPrawnaProcNaprawczejWPF_Usun()
		{
			PodstawaPrawnaProcNaprawczejWPF_Usun( 0 );
		}


		public void PodstawaPrawnaProcNaprawczejWPF_Dodaj( XmlPodstawaPrawnaProcNaprawczejWPF nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// A null value is skipped; otherwise its text is appended.
				AppendDomChild( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF", nowaWartosc.ToString() );
			}
		}


		public void PodstawaPrawnaProcNaprawczejWPF_Wstaw( XmlPodstawaPrawnaProcNaprawczejWPF nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF", indeks, nowaWartosc.ToString() );
			}
		}

		public void PodstawaPrawnaProcNaprawczejWPF_Zamien( XmlPodstawaPrawnaProcNaprawczejWPF nowaWartosc, int indeks )
		{
			// Replaces the child at indeks with the value's text.
			ReplaceDomChildAt( NodeType.Element, "", "PodstawaPrawnaProcNaprawczejWPF", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly PodstawaPrawnaProcNaprawczejWPFCollection _PodstawaPrawnaProcNaprawczejWPF_Kolekcja = new PodstawaPrawnaProcNaprawczejWPFCollection();
		public PodstawaPrawnaProcNaprawczejWPFCollection PodstawaPrawnaProcNaprawczejWPF_Kolekcja
		{
			get
			{
				return _PodstawaPrawnaProcNaprawczejWPF_Kolekcja;
			}
		}

		// <Dotyczy>
		public static int Dotyczy_PodajMinimalnaLiczbeWystapien()
		{
			// Dotyczy is optional, with at most one.
			return 0;
		}


		public static int Dotyczy_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}


		public static int Dotyczy_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}


		public static int Dotyczy_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}


		public int Dotyczy_PodajLiczbeWystapien()
		{
			// Live count of Dotyczy children.
			return DomChildCount( NodeType.Element, "", "Dotyczy" );
		}

		public int Dotyczy_LiczbaWystapien
		{
			get
			{
				return DomChildCount( NodeType.Element, "", "Dotyczy" );
			}
		}


		public bool Dotyczy_CzyIstnieje()
		{
			return HasDomChild( NodeType.Element, "", "Dotyczy" );
		}



		public XmlDotyczy Dotyczy_StworzNowyObiekt()
		{
			// Creates only an empty XmlDotyczy value.
			return new XmlDotyczy();
		}


		public XmlDotyczy Dotyczy_Podaj( int indeks )
		{
			// Converts the indeks-th child's node value into XmlDotyczy.
			return new XmlDotyczy( GetDomNodeValue( GetDomChildAt( NodeType.Element, "", "Dotyczy", indeks ) ) );
		}


		public XmlNode Dotyczy_PodajPierwszyWezel()
		{
			return GetDomFirstChild( NodeType.Element, "", "Dotyczy" );
		}


		public XmlNode Dotyczy_PodajKolejnyWezel( XmlNode wezel )
		{
			return GetDomNextChild( NodeType.Element, "", "Dotyczy", wezel );
		}

		public XmlDotyczy Dotyczy_Podaj( XmlNode wezel )
		{
			if ( wezel == null )
			{
				throw new XmlException( "Out of range" );
			}
			// Built from InnerText after the null check.
			return new XmlDotyczy( wezel.InnerText );
		}

		public XmlDotyczy Dotyczy_Podaj()
		{
			return Dotyczy_Podaj( 0 );
		}

		public XmlDotyczy Dotyczy
		{
			get
			{
				// Reads the optional Dotyczy at index 0.
				return Dotyczy_Podaj( 0 );
			}
		}


		public void Dotyczy_Usun( int indeks )
		{
			RemoveDomChildAt( NodeType.Element, "", "Dotyczy", indeks );
		}


		public void Dotyczy_Usun()
		{
			Dotyczy_Usun( 0 );
		}


		public void Dotyczy_Dodaj( XmlDotyczy nowaWartosc )
		{
			if ( !nowaWartosc.IsNull() )
			{
				// A null value is skipped; otherwise its text is appended.
				AppendDomChild( NodeType.Element, "", "Dotyczy", nowaWartosc.ToString() );
			}
		}


		public void Dotyczy_Wstaw( XmlDotyczy nowaWartosc, int indeks )
		{
			if ( !nowaWartosc.IsNull() )
			{
				InsertDomChildAt( NodeType.Element, "", "Dotyczy", indeks, nowaWartosc.ToString() );
			}
		}

		public void Dotyczy_Zamien( XmlDotyczy nowaWartosc, int indeks )
		{
			// Replaces the Dotyczy child at indeks with the value's text.
			ReplaceDomChildAt( NodeType.Element, "", "Dotyczy", indeks, nowaWartosc.ToString() );
		}

		// Kolekcja
		private readonly DotyczyCollection _Dotyczy_Kolekcja = new DotyczyCollection();
		public DotyczyCollection Dotyczy_Kolekcja
		{
			get
			{
				return _Dotyczy_Kolekcja;
			}
		}

		// <h2> Wlasciciel kolekcji

		private void UstawWlascicielaKolekcji()
		{
			// All four constructors call this. Until it runs, each collection's owner is null, and
			// an enumerator made from it would fail on its first MoveNext. The order of the twelve
			// assignments does not matter, since each one touches a separate object.
			_Jednostka_Kolekcja.Wlasciciel = this;
			_Typ_Kolekcja.Wlasciciel = this;
			_Kategoria_Kolekcja.Wlasciciel = this;
			_RokBudzetowy_Kolekcja.Wlasciciel = this;
			_Numer_Kolekcja.Wlasciciel = this;
			_DataWejscia_Kolekcja.Wlasciciel = this;
			_DataPodjecia_Kolekcja.Wlasciciel = this;
			_OrganPodejmujacy_Kolekcja.Wlasciciel = this;
			_OstRokLimituWydatkowWPF_Kolekcja.Wlasciciel = this;
			_OstRokPrognozyDluguWPF_Kolekcja.Wlasciciel = this;
			_PodstawaPrawnaProcNaprawczejWPF_Kolekcja.Wlasciciel = this;
			_Dotyczy_Kolekcja.Wlasciciel = this;
		}
		// </h2> Klasy wewnetrzne

		public class JednostkaCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Set only through the Wlasciciel setter. There is no getter, so the link cannot be
			/// read back from outside.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// Each call returns a new enumerator positioned before the first item. Nested or
			/// repeated foreach loops over the same collection therefore keep separate positions.
			/// </summary>
			public JednostkaEnumerator PodajEnumerator()
			{
				return new JednostkaEnumerator( _wlasciciel );
			}

			/// <summary>
			/// Lets foreach work on the collection. Items come back typed as object through
			/// Current, while PodajEnumerator gives typed access through Aktualny.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class JednostkaEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// A value of -1 means before the first item. MoveNext must succeed before Aktualny is
			/// read.
			/// </summary>
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public JednostkaEnumerator( XmlNaglowek wlasciciel )
			{
				_wlasciciel = wlasciciel;
				// Starting at -1 makes the first MoveNext land on index 0.
				_indeks = -1;
			}

			public void Reset()
			{
				// Puts the position back before the first item, so the next MoveNext starts again
				// at index 0.
				_indeks = -1;
			}

			public bool MoveNext()
			{
				_indeks++;
				// The bound is re-read from the DOM on every step. With two Jednostka children:
				// index 0 < 2 is true, 1 < 2 is true, and 2 < 2 is false, ending the loop. If
				// children are added during the loop, the larger count is used.
				return ( _indeks < _wlasciciel.Jednostka_LiczbaWystapien );
			}

			public Xmlt_Jednostka Aktualny
			{
				get
				{
					// Each read builds a new wrapper for the child at the current index. Removing
					// that child mid-loop moves the next one down to the same index, so the
					// following MoveNext passes over it.
					return _wlasciciel.Jednostka_Podaj( _indeks );
				}
			}

			public object Current
			{
				get
				{
					// Non-generic access for foreach. It returns the same object as Aktualny,
					// boxed as object.
					return Aktualny;
				}
			}

		}
		public class TypCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Linked by UstawWlascicielaKolekcji. It stays null for a TypCollection created
			/// anywhere else.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, so separate loops over Typ do not share a position.
			/// </summary>
			public TypEnumerator PodajEnumerator()
			{
				return new TypEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class TypEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// A value of -1 means before the first item, as in the Jednostka enumerator.
			/// </summary>
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public TypEnumerator( XmlNaglowek wlasciciel )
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
				// Typ_LiczbaWystapien is read on every step. With no Typ child, the first call
				// compares 0 < 0 and returns false at once.
				return ( _indeks < _wlasciciel.Typ_LiczbaWystapien );
			}

			public XmlTyp2 Aktualny
			{
				get
				{
					// Goes through the index overload of Typ_Podaj, so the text is read fresh from
					// the DOM on each access.
					return _wlasciciel.Typ_Podaj( _indeks );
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
		public class KategoriaCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public KategoriaEnumerator PodajEnumerator()
			{
				return new KategoriaEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class KategoriaEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public KategoriaEnumerator( XmlNaglowek wlasciciel )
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
				// The bound is re-read on each step. With the expected single Kategoria, exactly
				// one item is produced.
				return ( _indeks < _wlasciciel.Kategoria_LiczbaWystapien );
			}

			public XmlKategoria Aktualny
			{
				get
				{
					// Reads the Kategoria at the current index fresh on each access.
					return _wlasciciel.Kategoria_Podaj( _indeks );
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
		public class RokBudzetowyCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public RokBudzetowyEnumerator PodajEnumerator()
			{
				return new RokBudzetowyEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class RokBudzetowyEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public RokBudzetowyEnumerator( XmlNaglowek wlasciciel )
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
				// RokBudzetowy_LiczbaWystapien is queried on each step, so DOM changes during the
				// loop change where it stops.
				return ( _indeks < _wlasciciel.RokBudzetowy_LiczbaWystapien );
			}

			public XmlRokBudzetowy Aktualny
			{
				get
				{
					// Reads the RokBudzetowy at the current index on each access.
					return _wlasciciel.RokBudzetowy_Podaj( _indeks );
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
		public class NumerCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public NumerEnumerator PodajEnumerator()
			{
				return new NumerEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class NumerEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public NumerEnumerator( XmlNaglowek wlasciciel )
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
				// The bound is the live Numer count. With one Numer, the second MoveNext compares
				// 1 < 1 and ends the loop.
				return ( _indeks < _wlasciciel.Numer_LiczbaWystapien );
			}

			public SchemaString Aktualny
			{
				get
				{
					// Each access yields a new SchemaString from the Numer text at the current
					// index.
					return _wlasciciel.Numer_Podaj( _indeks );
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
		public class DataWejsciaCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public DataWejsciaEnumerator PodajEnumerator()
			{
				return new DataWejsciaEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class DataWejsciaEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public DataWejsciaEnumerator( XmlNaglowek wlasciciel )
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
				// Since DataWejscia is optional, this often returns false on the first call,
				// comparing 0 < 0.
				return ( _indeks < _wlasciciel.DataWejscia_LiczbaWystapien );
			}

			public SchemaString Aktualny
			{
				get
				{
					// Reads the DataWejscia text at the current index on each access.
					return _wlasciciel.DataWejscia_Podaj( _indeks );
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
		public class DataPodjeciaCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public DataPodjeciaEnumerator PodajEnumerator()
			{
				return new DataPodjeciaEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class DataPodjeciaEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public DataPodjeciaEnumerator( XmlNaglowek wlasciciel )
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
				// Live bound from DataPodjecia_LiczbaWystapien, re-read each step.
				return ( _indeks < _wlasciciel.DataPodjecia_LiczbaWystapien );
			}

			public SchemaString Aktualny
			{
				get
				{
					// Reads the DataPodjecia text at the current index on each access.
					return _wlasciciel.DataPodjecia_Podaj( _indeks );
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
		public class OrganPodejmujacyCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public OrganPodejmujacyEnumerator PodajEnumerator()
			{
				return new OrganPodejmujacyEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class OrganPodejmujacyEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public OrganPodejmujacyEnumerator( XmlNaglowek wlasciciel )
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
				// Live bound from OrganPodejmujacy_LiczbaWystapien, re-read each step.
				return ( _indeks < _wlasciciel.OrganPodejmujacy_LiczbaWystapien );
			}

			public XmlOrganPodejmujacy Aktualny
			{
				get
				{
					// Builds a new value from the child at the current index on each access.
					return _wlasciciel.OrganPodejmujacy_Podaj( _indeks );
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
		public class OstRokLimituWydatkowWPFCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public OstRokLimituWydatkowWPFEnumerator PodajEnumerator()
			{
				return new OstRokLimituWydatkowWPFEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class OstRokLimituWydatkowWPFEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public OstRokLimituWydatkowWPFEnumerator( XmlNaglowek wlasciciel )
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
				// Live bound from OstRokLimituWydatkowWPF_LiczbaWystapien, re-read each step.
				return ( _indeks < _wlasciciel.OstRokLimituWydatkowWPF_LiczbaWystapien );
			}

			public XmlOstRokLimituWydatkowWPF Aktualny
			{
				get
				{
					// Builds a new value from the child at the current index on each access.
					return _wlasciciel.OstRokLimituWydatkowWPF_Podaj( _indeks );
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
		public class OstRokPrognozyDluguWPFCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public OstRokPrognozyDluguWPFEnumerator PodajEnumerator()
			{
				return new OstRokPrognozyDluguWPFEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class OstRokPrognozyDluguWPFEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public OstRokPrognozyDluguWPFEnumerator( XmlNaglowek wlasciciel )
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
				// Live bound from OstRokPrognozyDluguWPF_LiczbaWystapien, re-read each step.
				return ( _indeks < _wlasciciel.OstRokPrognozyDluguWPF_LiczbaWystapien );
			}

			public XmlOstRokPrognozyDluguWPF Aktualny
			{
				get
				{
					// Builds a new value from the child at the current index on each access.
					return _wlasciciel.OstRokPrognozyDluguWPF_Podaj( _indeks );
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
		public class PodstawaPrawnaProcNaprawczejWPFCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public PodstawaPrawnaProcNaprawczejWPFEnumerator PodajEnumerator()
			{
				return new PodstawaPrawnaProcNaprawczejWPFEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class PodstawaPrawnaProcNaprawczejWPFEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public PodstawaPrawnaProcNaprawczejWPFEnumerator( XmlNaglowek wlasciciel )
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
				// Live bound from PodstawaPrawnaProcNaprawczejWPF_LiczbaWystapien, re-read each
				// step.
				return ( _indeks < _wlasciciel.PodstawaPrawnaProcNaprawczejWPF_LiczbaWystapien );
			}

			public XmlPodstawaPrawnaProcNaprawczejWPF Aktualny
			{
				get
				{
					// Builds a new value from the child at the current index on each access.
					return _wlasciciel.PodstawaPrawnaProcNaprawczejWPF_Podaj( _indeks );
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
		public class DotyczyCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Owner link set by UstawWlascicielaKolekcji.
			/// </summary>
			private XmlNaglowek _wlasciciel;

			public XmlNaglowek Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// A new enumerator per call, with its own position.
			/// </summary>
			public DotyczyEnumerator PodajEnumerator()
			{
				return new DotyczyEnumerator( _wlasciciel );
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}

		}
		public class DotyczyEnumerator : System.Collections.IEnumerator
		{
			private int _indeks;
			private readonly XmlNaglowek _wlasciciel;

			public DotyczyEnumerator( XmlNaglowek wlasciciel )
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
				// Live bound from Dotyczy_LiczbaWystapien. With no Dotyczy child, the first call
				// compares 0 < 0 and returns false.
				return ( _indeks < _wlasciciel.Dotyczy_LiczbaWystapien );
			}

			public XmlDotyczy Aktualny
			{
				get
				{
					// Builds a new XmlDotyczy from the child at the current index on each access.
					return _wlasciciel.Dotyczy_Podaj( _indeks );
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

	}
}
