#pragma warning disable 1591

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	
	public partial class XmlDanePodstawoweJednostki : Model.Common.Altova.Node
	{
		#region Sequence DataLikwidacji
		/// <summary>
		/// Finds the indeks-th DataLikwidacji child element and wraps its node value in a
		/// SchemaString. Position 0 is the first occurrence, which is what the parameterless
		/// overload and the property both pass.
		/// </summary>
		public Model.Common.Altova.SchemaString DataLikwidacji_Podaj(int indeks)
		{
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DataLikwidacji", indeks)));
		}

		/// <summary>
		/// Together with DataLikwidacji_PodajKolejnyWezel this walks the elements as raw XmlNode
		/// objects rather than by index: fetch the first node, then pass each node back in to get
		/// the one after it.
		/// </summary>
		public System.Xml.XmlNode DataLikwidacji_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "DataLikwidacji");
		}

		/// <summary>
		/// Starts from the given node and looks for the next sibling element with the same name, so
		/// the node passed in must be one returned by the first or next call.
		/// </summary>
		public System.Xml.XmlNode DataLikwidacji_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "DataLikwidacji", wezel);
		}

		/// <summary>
		/// Reads InnerText straight from a node obtained by the first or next walk instead of
		/// looking up a position. A null node, such as the result of walking past the last element,
		/// raises XmlException with "Out of range" rather than returning an empty value.
		/// </summary>
		public Model.Common.Altova.SchemaString DataLikwidacji_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");

			return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}
		
		/// <summary>
		/// Shorthand for position 0, so it reads the first DataLikwidacji element even when several
		/// exist.
		/// </summary>
		public Model.Common.Altova.SchemaString DataLikwidacji_Podaj()
		{
			return DataLikwidacji_Podaj(0);
		}
		/// <summary>
		/// Same read as DataLikwidacji_Podaj(), exposed as a property. Each access queries the DOM
		/// again.
		/// </summary>
		public Model.Common.Altova.SchemaString DataLikwidacji
		{
			get
			{
				return DataLikwidacji_Podaj(0);
			}
		}

		/// <summary>
		/// Removes the indeks-th DataLikwidacji element. Later elements move down one position, so
		/// removing by ascending index inside a loop skips every other element.
		/// </summary>
		public void DataLikwidacji_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "DataLikwidacji", indeks);
		}
		
		/// <summary>
		/// Removes only the first occurrence.
		/// </summary>
		public void DataLikwidacji_Usun()
		{
			DataLikwidacji_Usun(0);
		}

		/// <summary>
		/// A value whose IsNull is true is skipped silently, so calling Dodaj with an unset value
		/// leaves the element count unchanged. Otherwise the ToString text becomes a new last
		/// child.
		/// </summary>
		public void DataLikwidacji_Dodaj(Model.Common.Altova.SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "DataLikwidacji", nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Same null rule as Dodaj. A value inserted at position 1 becomes the second
		/// DataLikwidacji element and the former second shifts to position 2.
		/// </summary>
		public void DataLikwidacji_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "DataLikwidacji", indeks, nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Unlike Dodaj and Wstaw, no IsNull check comes first, so the value's ToString text is
		/// always handed to ReplaceDomChildAt.
		/// </summary>
		public void DataLikwidacji_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "DataLikwidacji", indeks, nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Returns the shared collection object for this element. It can only be enumerated after
		/// UstawWlascicielaKolekcji has given it its owner.
		/// </summary>
		public DataLikwidacjiCollection DataLikwidacji_Kolekcja
		{
			get
			{
				return _DataLikwidacji_Kolekcja;
			}
		}
		#endregion

		#region Sequence AdresNazwaOdbiorca (0..1)
		
		/// <summary>
		/// Schema bounds 0..1 mean AdresNazwaOdbiorca is optional and may appear at most once.
		/// These values are only reported; the mutators below never check them, so two Dodaj calls
		/// produce two elements.
		/// </summary>
		public static int AdresNazwaOdbiorca_PodajMinimalnaLiczbeWystapien()
		{
			return 0;
		}
		
		/// <summary>
		/// Property form of the minimum, fixed at 0.
		/// </summary>
		public static int AdresNazwaOdbiorca_MinimalnaLiczbaWystapien
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Upper bound of one occurrence, reported as a constant.
		/// </summary>
		public static int AdresNazwaOdbiorca_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int AdresNazwaOdbiorca_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		
		/// <summary>
		/// Counts the AdresNazwaOdbiorca children in the DOM at the time of the call. The property
		/// below gives the same number.
		/// </summary>
		public int AdresNazwaOdbiorca_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "AdresNazwaOdbiorca");
		}

		/// <summary>
		/// Recomputed on every access. Enumerators compare against this on each MoveNext, so
		/// elements added or removed during a loop change where it stops.
		/// </summary>
		public int AdresNazwaOdbiorca_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "AdresNazwaOdbiorca");
			}
		}

		/// <summary>
		/// Presence test that does not build a value object. Use it before the property to avoid
		/// reading a missing optional element.
		/// </summary>
		public bool AdresNazwaOdbiorca_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "AdresNazwaOdbiorca");
		}
		
		/// <summary>
		/// Builds a detached SchemaString with its default constructor. Nothing is added to the
		/// document until it is passed to Dodaj, Wstaw or Zamien.
		/// </summary>
		public Model.Common.Altova.SchemaString AdresNazwaOdbiorca_StworzNowyObiekt()
		{
			return new Model.Common.Altova.SchemaString();
		}
		
		/// <summary>
		/// Same index-based lookup as DataLikwidacji_Podaj(int), but for AdresNazwaOdbiorca. Since
		/// the element is optional, check existence first when position 0 may be absent.
		/// </summary>
		public Model.Common.Altova.SchemaString AdresNazwaOdbiorca_Podaj(int indeks)
		{
			return new Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AdresNazwaOdbiorca", indeks)));
		}

		public System.Xml.XmlNode AdresNazwaOdbiorca_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "AdresNazwaOdbiorca");
		}

		public System.Xml.XmlNode AdresNazwaOdbiorca_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "AdresNazwaOdbiorca", wezel);
		}

		/// <summary>
		/// Throws XmlException "Out of range" for a null node, in the same way as the
		/// DataLikwidacji variant.
		/// </summary>
		public Model.Common.Altova.SchemaString AdresNazwaOdbiorca_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");

			return new Model.Common.Altova.SchemaString(wezel.InnerText);
		}
		
		public Model.Common.Altova.SchemaString AdresNazwaOdbiorca_Podaj()
		{
			return AdresNazwaOdbiorca_Podaj(0);
		}
		/// <summary>
		/// Reads position 0 on every access, which is the only occurrence permitted by the 0..1
		/// bounds.
		/// </summary>
		public Model.Common.Altova.SchemaString AdresNazwaOdbiorca
		{
			get
			{
				return AdresNazwaOdbiorca_Podaj(0);
			}
		}

		/// <summary>
		/// Removes by position; with the 0..1 bounds the usual call is with 0.
		/// </summary>
		public void AdresNazwaOdbiorca_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "AdresNazwaOdbiorca", indeks);
		}
		
		public void AdresNazwaOdbiorca_Usun()
		{
			AdresNazwaOdbiorca_Usun(0);
		}

		/// <summary>
		/// Skips a null value, so passing a fresh object from AdresNazwaOdbiorca_StworzNowyObiekt
		/// with nothing set may add nothing.
		/// </summary>
		public void AdresNazwaOdbiorca_Dodaj(Model.Common.Altova.SchemaString nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "AdresNazwaOdbiorca", nowaWartosc.ToString());
		}
		
		public void AdresNazwaOdbiorca_Wstaw(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AdresNazwaOdbiorca", indeks, nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Writes ToString text with no IsNull check, as for the other replace methods.
		/// </summary>
		public void AdresNazwaOdbiorca_Zamien(Model.Common.Altova.SchemaString nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "AdresNazwaOdbiorca", indeks, nowaWartosc.ToString());
		}
		
		public AdresNazwaOdbiorcaCollection AdresNazwaOdbiorca_Kolekcja
		{
			get
			{
				return _AdresNazwaOdbiorca_Kolekcja;
			}
		}
		#endregion

		#region Sequence ZamknietaSystemowo
		
		/// <summary>
		/// Bounds 1..1 mark ZamknietaSystemowo as required exactly once. The helpers below can
		/// still leave zero or several elements, because the bounds are not enforced.
		/// </summary>
		public static int ZamknietaSystemowo_PodajMinimalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int ZamknietaSystemowo_MinimalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}
		
		public static int ZamknietaSystemowo_PodajMaksymalnaLiczbeWystapien()
		{
			return 1;
		}
		
		public static int ZamknietaSystemowo_MaksymalnaLiczbaWystapien
		{
			get
			{
				return 1;
			}
		}

		
		/// <summary>
		/// Live count of ZamknietaSystemowo children. Under the 1..1 bounds a valid document gives
		/// 1.
		/// </summary>
		public int ZamknietaSystemowo_PodajLiczbeWystapien()
		{
			return DomChildCount(NodeType.Element, "", "ZamknietaSystemowo");
		}

		public int ZamknietaSystemowo_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "ZamknietaSystemowo");
			}
		}

		/// <summary>
		/// Lets callers detect a document that lacks the required element before reading it.
		/// </summary>
		public bool ZamknietaSystemowo_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ZamknietaSystemowo");
		}
		
		/// <summary>
		/// Creates a detached SchemaBoolean; it has no effect on the DOM until it is added.
		/// </summary>
		public Model.Common.Altova.SchemaBoolean ZamknietaSystemowo_StworzNowyObiekt()
		{
			return new Model.Common.Altova.SchemaBoolean();
		}
		
		/// <summary>
		/// Parses the element's node value through the SchemaBoolean string constructor, so the
		/// value comes from the XML text.
		/// </summary>
		public Model.Common.Altova.SchemaBoolean ZamknietaSystemowo_Podaj(int indeks)
		{
			return new Model.Common.Altova.SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ZamknietaSystemowo", indeks)));
		}

		public System.Xml.XmlNode ZamknietaSystemowo_PodajPierwszyWezel()
		{
			return GetDomFirstChild(NodeType.Element, "", "ZamknietaSystemowo");
		}

		public System.Xml.XmlNode ZamknietaSystemowo_PodajKolejnyWezel(System.Xml.XmlNode wezel)
		{
			return GetDomNextChild(NodeType.Element, "", "ZamknietaSystemowo", wezel);
		}

		/// <summary>
		/// Builds the boolean from the node's InnerText. A null node raises XmlException "Out of
		/// range".
		/// </summary>
		public Model.Common.Altova.SchemaBoolean ZamknietaSystemowo_Podaj(System.Xml.XmlNode wezel)
		{
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");

			return new Model.Common.Altova.SchemaBoolean(wezel.InnerText);
		}
		
		public Model.Common.Altova.SchemaBoolean ZamknietaSystemowo_Podaj()
		{
			return ZamknietaSystemowo_Podaj(0);
		}
		/// <summary>
		/// Reads position 0, the single occurrence the schema requires.
		/// </summary>
		public Model.Common.Altova.SchemaBoolean ZamknietaSystemowo
		{
			get
			{
				return ZamknietaSystemowo_Podaj(0);
			}
		}

		public void ZamknietaSystemowo_Usun(int indeks)
		{
			RemoveDomChildAt(NodeType.Element, "", "ZamknietaSystemowo", indeks);
		}
		
		public void ZamknietaSystemowo_Usun()
		{
			ZamknietaSystemowo_Usun(0);
		}

		/// <summary>
		/// Writes the SchemaBoolean's ToString text as element content. A null boolean is skipped
		/// and adds no element.
		/// </summary>
		public void ZamknietaSystemowo_Dodaj(Model.Common.Altova.SchemaBoolean nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "ZamknietaSystemowo", nowaWartosc.ToString());
		}
		
		public void ZamknietaSystemowo_Wstaw(Model.Common.Altova.SchemaBoolean nowaWartosc, int indeks)
		{
			if (!nowaWartosc.IsNull())
				InsertDomChildAt(NodeType.Element, "", "ZamknietaSystemowo", indeks, nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Replaces the element at indeks with the boolean's text, with no null check.
		/// </summary>
		public void ZamknietaSystemowo_Zamien(Model.Common.Altova.SchemaBoolean nowaWartosc, int indeks)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ZamknietaSystemowo", indeks, nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Collection view over ZamknietaSystemowo elements; it depends on the owner link set
		/// below.
		/// </summary>
		public ZamknietaSystemowoCollection ZamknietaSystemowo_Kolekcja
		{
			get
			{
				return _ZamknietaSystemowo_Kolekcja;
			}
		}
		#endregion

		/// <summary>
		/// Points every collection field back at this object. Until this runs, a collection's owner
		/// reference stays null, and the first MoveNext of its enumerator would throw
		/// NullReferenceException when it reads the owner's count.
		/// </summary>
		void UstawWlascicielaKolekcji()
		{
			_ID_Kolekcja.Wlasciciel = this;
			_ConstID_Kolekcja.Wlasciciel = this;
			_NazwaSkrocona_Kolekcja.Wlasciciel = this;
			_Nazwa_Kolekcja.Wlasciciel = this;
			_WK_Kolekcja.Wlasciciel = this;
			_PK_Kolekcja.Wlasciciel = this;
			_GK_Kolekcja.Wlasciciel = this;
			_GT_Kolekcja.Wlasciciel = this;
			_PT_Kolekcja.Wlasciciel = this;
			_TypID_Kolekcja.Wlasciciel = this;
			_PodtypID_Kolekcja.Wlasciciel = this;
			_KodGUS_Kolekcja.Wlasciciel = this;
			_KodMSWiA_Kolekcja.Wlasciciel = this;
			_Regon_Kolekcja.Wlasciciel = this;
			_NIP_Kolekcja.Wlasciciel = this;
			_Wersja_Kolekcja.Wlasciciel = this;
			_DataOd_Kolekcja.Wlasciciel = this;
			_DataDo_Kolekcja.Wlasciciel = this;
			_Atrybut_Kolekcja.Wlasciciel = this;
			_AdresNazwa_Kolekcja.Wlasciciel = this;
			_AdresMiejscowosc_Kolekcja.Wlasciciel = this;
			_AdresKodPocztowy_Kolekcja.Wlasciciel = this;
			_AdresUlica_Kolekcja.Wlasciciel = this;
			_AdresTelefon_Kolekcja.Wlasciciel = this;
			_AdresFax_Kolekcja.Wlasciciel = this;
			_AdresEmail_Kolekcja.Wlasciciel = this;
			_OsobaKontaktowa_Kolekcja.Wlasciciel = this;
			_TelefonOsobyKontaktowej_Kolekcja.Wlasciciel = this;
			_PrzewodniczacyRady_Kolekcja.Wlasciciel = this;
			_PrzewodniczacyZarzadu_Kolekcja.Wlasciciel = this;
			_Skarbnik_Kolekcja.Wlasciciel = this;
			_Kierownik_Kolekcja.Wlasciciel = this;
			_StareID_Kolekcja.Wlasciciel = this;
			_PoprzedniaWersjaID_Kolekcja.Wlasciciel = this;
			_DzialID_Kolekcja.Wlasciciel = this;
			_RozdzialID_Kolekcja.Wlasciciel = this;
			_TypOdbiorcyID_Kolekcja.Wlasciciel = this;
			_JednostkaNadrzednaConstID_Kolekcja.Wlasciciel = this;
			_NumerRachunku_Kolekcja.Wlasciciel = this;
			_Bank_Kolekcja.Wlasciciel = this;
			_NazwaRachunku_Kolekcja.Wlasciciel = this;
			_CzescBudzetowa_Kolekcja.Wlasciciel = this;
			_OrganWykonawczyID_Kolekcja.Wlasciciel = this;
			_Aktywna_Kolekcja.Wlasciciel = this;
			_PodlegaLikwidacji_Kolekcja.Wlasciciel = this;
			_DataLikwidacji_Kolekcja.Wlasciciel = this;
			_AdresNazwaOdbiorca_Kolekcja.Wlasciciel = this;
			_ZamknietaSystemowo_Kolekcja.Wlasciciel = this;
		}
		/// <summary>
		/// Enumerable view of the ID elements. It keeps no items itself, and each GetEnumerator
		/// call creates a fresh enumerator, so nested or repeated foreach loops keep separate
		/// positions.
		/// </summary>
		public class IDCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			/// <summary>
			/// Set-only property. It is assigned from UstawWlascicielaKolekcji and cannot be read
			/// back from outside.
			/// </summary>
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			/// <summary>
			/// Typed factory. Callers wanting XmlIdentyfikator items can use it instead of the
			/// object-returning GetEnumerator.
			/// </summary>
			public IDEnumerator PodajEnumerator()
			{
				return new IDEnumerator(_wlasciciel);
			}
		
			/// <summary>
			/// Used by foreach; it returns the same kind of enumerator as PodajEnumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Index-based cursor over the owner's ID elements, holding only the current position and
		/// the owner.
		/// </summary>
		public class IDEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public IDEnumerator(XmlDanePodstawoweJednostki wlasciciel)
			{
				_wlasciciel = wlasciciel;
				// Starts before the first element, as IEnumerator requires, so the first MoveNext
				// lands on position 0.
				_indeks = -1;
			}
			
			/// <summary>
			/// Goes back to before the first element; the next MoveNext reads position 0 again.
			/// </summary>
			public void Reset()
			{
				_indeks = -1;
			}
			
			/// <summary>
			/// Increments first, then compares with the live count. With two ID elements the calls
			/// give positions 0 and 1 as true, then 2 as false. Once past the end each further call
			/// keeps incrementing and stays false unless elements are added.
			/// </summary>
			public bool MoveNext()
			{
				_indeks++;
				return _indeks < _wlasciciel.ID_LiczbaWystapien;
			}
			
			/// <summary>
			/// Fetches the item afresh from the owner at the current position. It is meaningful
			/// only after MoveNext has returned true.
			/// </summary>
			public XmlIdentyfikator Aktualny
			{
				get
				{
					return _wlasciciel.ID_Podaj(_indeks);
				}
			}
			
			/// <summary>
			/// Non-generic IEnumerator access that returns the same value as Aktualny.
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
		/// Same pattern as IDCollection, for ConstID elements.
		/// </summary>
		public class ConstIDCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public ConstIDEnumerator PodajEnumerator()
			{
				return new ConstIDEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Walks ConstID elements by position, yielding XmlIdentyfikator values.
		/// </summary>
		public class ConstIDEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public ConstIDEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				// Compares with ConstID_LiczbaWystapien on each step, so the loop bound follows
				// the current DOM.
				return _indeks < _wlasciciel.ConstID_LiczbaWystapien;
			}
			
			public XmlIdentyfikator Aktualny
			{
				get
				{
					return _wlasciciel.ConstID_Podaj(_indeks);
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
		/// Collection over NazwaSkrocona elements, yielding SchemaString items.
		/// </summary>
		public class NazwaSkroconaCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public NazwaSkroconaEnumerator PodajEnumerator()
			{
				return new NazwaSkroconaEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for NazwaSkrocona. It stores no values and fetches each item from the owner
		/// on demand.
		/// </summary>
		public class NazwaSkroconaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public NazwaSkroconaEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				// Stops once the position reaches NazwaSkrocona_LiczbaWystapien.
				return _indeks < _wlasciciel.NazwaSkrocona_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.NazwaSkrocona_Podaj(_indeks);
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
		/// Collection over Nazwa elements, following the same owner-reference pattern.
		/// </summary>
		public class NazwaCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public NazwaEnumerator PodajEnumerator()
			{
				return new NazwaEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Cursor over Nazwa elements, starting at -1.
		/// </summary>
		public class NazwaEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public NazwaEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.Nazwa_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					// Each read calls Nazwa_Podaj again, so reading Current twice queries the DOM
					// twice.
					return _wlasciciel.Nazwa_Podaj(_indeks);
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
		/// Collection over WK elements with SchemaString items.
		/// </summary>
		public class WKCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public WKEnumerator PodajEnumerator()
			{
				return new WKEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for WK, bounded by WK_LiczbaWystapien.
		/// </summary>
		public class WKEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public WKEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.WK_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.WK_Podaj(_indeks);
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
		/// Collection over PK elements.
		/// </summary>
		public class PKCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public PKEnumerator PodajEnumerator()
			{
				return new PKEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for PK; fetches each item with PK_Podaj.
		/// </summary>
		public class PKEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public PKEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.PK_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.PK_Podaj(_indeks);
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
		/// Collection over GK elements.
		/// </summary>
		public class GKCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public GKEnumerator PodajEnumerator()
			{
				return new GKEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for GK with a live count check on each step.
		/// </summary>
		public class GKEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public GKEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.GK_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.GK_Podaj(_indeks);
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
		/// Collection over GT elements.
		/// </summary>
		public class GTCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public GTEnumerator PodajEnumerator()
			{
				return new GTEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for GT; its position starts at -1, and after Reset too.
		/// </summary>
		public class GTEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public GTEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.GT_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.GT_Podaj(_indeks);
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
		/// Collection over PT elements.
		/// </summary>
		public class PTCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public PTEnumerator PodajEnumerator()
			{
				return new PTEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for PT, reading each item through PT_Podaj.
		/// </summary>
		public class PTEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public PTEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.PT_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.PT_Podaj(_indeks);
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
		/// Collection over TypID elements. Unlike the string collections, its items are
		/// XmlIdentyfikator objects.
		/// </summary>
		public class TypIDCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public TypIDEnumerator PodajEnumerator()
			{
				return new TypIDEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for TypID; the current item comes from TypID_Podaj.
		/// </summary>
		public class TypIDEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public TypIDEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.TypID_LiczbaWystapien;
			}
			
			public XmlIdentyfikator Aktualny
			{
				get
				{
					return _wlasciciel.TypID_Podaj(_indeks);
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
		/// Collection over PodtypID elements, also yielding XmlIdentyfikator.
		/// </summary>
		public class PodtypIDCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public PodtypIDEnumerator PodajEnumerator()
			{
				return new PodtypIDEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for PodtypID, bounded by PodtypID_LiczbaWystapien.
		/// </summary>
		public class PodtypIDEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public PodtypIDEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.PodtypID_LiczbaWystapien;
			}
			
			public XmlIdentyfikator Aktualny
			{
				get
				{
					return _wlasciciel.PodtypID_Podaj(_indeks);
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
		/// Collection over KodGUS elements with SchemaString items.
		/// </summary>
		public class KodGUSCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public KodGUSEnumerator PodajEnumerator()
			{
				return new KodGUSEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for KodGUS, reading items on demand from the owner.
		/// </summary>
		public class KodGUSEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public KodGUSEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.KodGUS_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.KodGUS_Podaj(_indeks);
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
		/// Collection over KodMSWiA elements.
		/// </summary>
		public class KodMSWiACollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public KodMSWiAEnumerator PodajEnumerator()
			{
				return new KodMSWiAEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator for KodMSWiA using the same increment-then-compare step.
		/// </summary>
		public class KodMSWiAEnumerator : System.Collections.IEnumerator
		{
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			public KodMSWiAEnumerator(XmlDanePodstawoweJednostki wlasciciel)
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
				return _indeks < _wlasciciel.KodMSWiA_LiczbaWystapien;
			}
			
			public Model.Common.Altova.SchemaString Aktualny
			{
				get
				{
					return _wlasciciel.KodMSWiA_Podaj(_indeks);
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
		/// Collection over Regon elements, handing out RegonEnumerator instances.
		/// </summary>
		public class RegonCollection : System.Collections.IEnumerable
		{
			XmlDanePodstawoweJednostki _wlasciciel;
			public XmlDanePodstawoweJednostki Wlasciciel
			{
				set
				{
					_wlasciciel = value;
				}
			}

			public RegonEnumerator PodajEnumerator()
			{
				return new RegonEnumerator(_wlasciciel);
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return PodajEnumerator();
			}
		}
		
		public partial class RegonEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Current position, with -1 meaning before the first Regon element.
			/// </summary>
			int _indeks;
			readonly XmlDanePodstawoweJednostki _wlasciciel;
			
			/// <summary>
			/// Captures the owner passed in by RegonCollection. The owner cannot be changed
			/// afterward because the field is readonly.
			/// </summary>
			public RegonEnumerator(XmlDanePodstawoweJednostki wlasciciel)
			{
				_wlasciciel = wlasciciel;
				_indeks = -1;
			}
			
			/// <summary>
			/// Returns the cursor to before the first Regon element.
			/// </summary>
			public void Reset()
			{
				_indeks = -1;
			}
		}
	}
}
#pragma warning restore 1591
