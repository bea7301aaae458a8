/*
 * Gives typed read and write access to the child elements of one XML element, with one block of
 * members per child element name, each working on the underlying DOM through the base node's
 * helpers with an empty namespace. Values go in as SchemaString or XmlIdentyfikator and are
 * written as their ToString text. They come back out by wrapping either the value from
 * GetDomNodeValue (index access) or a node's InnerText (node access). Occurrence bounds are static
 * constants, while counts, existence tests and the first/next node walk query the DOM on every
 * call, so reads always see the current document.
 */
namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
    public partial class XmlDanePodstawoweJednostki : global::Model.Common.Altova.Node
    {
		#region XmlDanePodstawoweJednostki ConstID Collection

        /// <summary>
        /// The index goes to RemoveDomChildAt together with the element node type and the ConstID
        /// name. The parameterless overload below passes 0, the first ConstID.
        /// </summary>
        public void ConstID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "ConstID", indeks);
        }

        public void ConstID_Usun() 
            => ConstID_Usun(0);
        
        /// <summary>
        /// Appends a ConstID element whose text is nowaWartosc.ToString(). A value whose IsNull()
        /// is true adds nothing and raises nothing, so the call alone does not tell the caller
        /// whether a node was created.
        /// </summary>
        public void ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "ConstID", nowaWartosc.ToString());
        }

        /// <summary>
        /// Same IsNull rule as ConstID_Dodaj, but the new element is placed at indeks rather than
        /// appended after the last one.
        /// </summary>
        public void ConstID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Overwrites the ConstID at indeks with the value's text. Unlike Dodaj and Wstaw, it calls
        /// ToString without checking IsNull first.
        /// </summary>
        public void ConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) 
            => ReplaceDomChildAt(NodeType.Element, "", "ConstID", indeks, nowaWartosc.ToString());

        /// <summary>
        /// Returns the _ConstID_Kolekcja field as it is. This getter creates nothing and runs no
        /// DOM query.
        /// </summary>
        public ConstIDCollection ConstID_Kolekcja
            => _ConstID_Kolekcja;

 #endregion
        #region XmlDanePodstawoweJednostki NazwaSkrocona Collection

        /// <summary>
        /// Each bound has a method form and a property form, and both return the same constant.
        /// NazwaSkrocona may appear zero times or once.
        /// </summary>
        public static int NazwaSkrocona_PodajMinimalnaLiczbeWystapien() => 0;
        public static int NazwaSkrocona_MinimalnaLiczbaWystapien => 0;
        
        public static int NazwaSkrocona_PodajMaksymalnaLiczbeWystapien() => 1;
        public static int NazwaSkrocona_MaksymalnaLiczbaWystapien => 1;
        
        /// <summary>
        /// Counts the NazwaSkrocona children afresh on each call, and the property below gives the
        /// same number. Example: with one NazwaSkrocona present this returns 1, already equal to
        /// the maximum of 1, so a further NazwaSkrocona_Dodaj would make it 2.
        /// </summary>
        public int NazwaSkrocona_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "NazwaSkrocona");

        public int NazwaSkrocona_LiczbaWystapien
            => DomChildCount(NodeType.Element, "", "NazwaSkrocona");

        /// <summary>
        /// True when at least one NazwaSkrocona element exists. The minimum is 0, so this tells
        /// whether there is anything to read by index.
        /// </summary>
        public bool NazwaSkrocona_CzyIstnieje() 
            => HasDomChild(NodeType.Element, "", "NazwaSkrocona");

        /// <summary>
        /// Builds a SchemaString that is not attached to the DOM. It enters the document only when
        /// passed to NazwaSkrocona_Dodaj or NazwaSkrocona_Wstaw.
        /// </summary>
        public global::Model.Common.Altova.SchemaString NazwaSkrocona_StworzNowyObiekt() 
            => new global::Model.Common.Altova.SchemaString();

        /// <summary>
        /// Index path: GetDomChildAt picks the element, GetDomNodeValue extracts its value, and the
        /// result is wrapped in a new SchemaString. The returned object holds the value, not the
        /// node, so writing a change back needs NazwaSkrocona_Zamien.
        /// </summary>
        public global::Model.Common.Altova.SchemaString NazwaSkrocona_Podaj(int indeks)
        {
			global::Model.Common.Altova.SchemaString schemaString = new global::Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "NazwaSkrocona", indeks)));
            return schemaString;
		}

        /// <summary>
        /// Starts a node walk. Pass the result to NazwaSkrocona_PodajKolejnyWezel to move to the
        /// next NazwaSkrocona, and to NazwaSkrocona_Podaj(XmlNode) to read each node.
        /// </summary>
        public global::System.Xml.XmlNode NazwaSkrocona_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "NazwaSkrocona");

        public global::System.Xml.XmlNode NazwaSkrocona_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "NazwaSkrocona", wezel);
        
        /// <summary>
        /// Node path: reads wezel.InnerText directly, so the text of any nested descendants is
        /// concatenated. A null node throws XmlException with the message Out of range instead of
        /// being read.
        /// </summary>
        public global::Model.Common.Altova.SchemaString NazwaSkrocona_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new global::Model.Common.Altova.SchemaString(wezel.InnerText);
        }

        /// <summary>
        /// This overload and the NazwaSkrocona property both read index 0, the first NazwaSkrocona
        /// element. Whether a missing element is tolerated depends on GetDomChildAt, and
        /// NazwaSkrocona_CzyIstnieje tells whether one exists.
        /// </summary>
        public global::Model.Common.Altova.SchemaString NazwaSkrocona_Podaj() 
            => NazwaSkrocona_Podaj(0);

        public global::Model.Common.Altova.SchemaString NazwaSkrocona 
            => NazwaSkrocona_Podaj(0);

        /// <summary>
        /// Removes by position. NazwaSkrocona_Usun() passes 0, which, with a maximum of one
        /// occurrence, is the only element when one is present.
        /// </summary>
        public void NazwaSkrocona_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "NazwaSkrocona", indeks);
        }

        public void NazwaSkrocona_Usun() 
            => NazwaSkrocona_Usun(0);

        /// <summary>
        /// Appends at the end only when IsNull() is false; otherwise the DOM is left unchanged.
        /// </summary>
        public void NazwaSkrocona_Dodaj(global::Model.Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "NazwaSkrocona", nowaWartosc.ToString());
        }

        public void NazwaSkrocona_Wstaw(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "NazwaSkrocona", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Replaces by position with no IsNull check, so the value's ToString text is written
        /// whatever it is.
        /// </summary>
        public void NazwaSkrocona_Zamien(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "NazwaSkrocona", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Returns the stored _NazwaSkrocona_Kolekcja field without creating or refreshing it.
        /// </summary>
        public NazwaSkroconaCollection NazwaSkrocona_Kolekcja
            => _NazwaSkrocona_Kolekcja;

        #endregion
        #region XmlDanePodstawoweJednostki Nazwa Collection

        /// <summary>
        /// Nazwa has both bounds set to 1. It is the only minimum of 1 declared in these members,
        /// so a complete element carries exactly one Nazwa.
        /// </summary>
        public static int Nazwa_PodajMinimalnaLiczbeWystapien() => 1;
        public static int Nazwa_MinimalnaLiczbaWystapien => 1;
        
        public static int Nazwa_PodajMaksymalnaLiczbeWystapien() => 1;
        public static int Nazwa_MaksymalnaLiczbaWystapien => 1;
        
        /// <summary>
        /// Live count of Nazwa children, to compare against the bounds of 1. For example, a result
        /// of 0 means the required Nazwa is absent, and 2 means one too many.
        /// </summary>
        public int Nazwa_PodajLiczbeWystapien() 
            => DomChildCount(NodeType.Element, "", "Nazwa");

        public int Nazwa_LiczbaWystapien 
            => DomChildCount(NodeType.Element, "", "Nazwa");

        /// <summary>
        /// Existence test by name. For Nazwa a false result means the minimum of 1 is not met.
        /// </summary>
        public bool Nazwa_CzyIstnieje() 
            => HasDomChild(NodeType.Element, "", "Nazwa");

        public global::Model.Common.Altova.SchemaString Nazwa_StworzNowyObiekt() 
            => new global::Model.Common.Altova.SchemaString();

        /// <summary>
        /// Wraps the GetDomNodeValue result for the indexed Nazwa in a new SchemaString;
        /// Nazwa_Podaj(XmlNode) reads InnerText instead.
        /// </summary>
        public global::Model.Common.Altova.SchemaString Nazwa_Podaj(int indeks)
        {
			global::Model.Common.Altova.SchemaString schemaString = new global::Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Nazwa", indeks)));
            return schemaString;
		}

        public global::System.Xml.XmlNode Nazwa_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "Nazwa");

        /// <summary>
        /// Takes the previous Nazwa node and hands it to GetDomNextChild with the same name, so
        /// only Nazwa siblings are visited.
        /// </summary>
        public global::System.Xml.XmlNode Nazwa_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "Nazwa", wezel);

        /// <summary>
        /// Null is rejected with XmlException Out of range before InnerText is touched.
        /// </summary>
        public global::Model.Common.Altova.SchemaString Nazwa_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new global::Model.Common.Altova.SchemaString(wezel.InnerText);
        }

        public global::Model.Common.Altova.SchemaString Nazwa_Podaj() 
            => Nazwa_Podaj(0);

        /// <summary>
        /// Reads the first Nazwa through the index path, the same as Nazwa_Podaj().
        /// </summary>
        public global::Model.Common.Altova.SchemaString Nazwa 
            => Nazwa_Podaj(0);

        /// <summary>
        /// Removing the sole Nazwa drops the count from 1 to 0, below the minimum of 1. A following
        /// Nazwa_Dodaj with a non-null value restores it.
        /// </summary>
        public void Nazwa_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "Nazwa", indeks);
        }

        public void Nazwa_Usun() 
            => Nazwa_Usun(0);

        /// <summary>
        /// If IsNull() is true nothing is appended, so a required Nazwa stays missing when the
        /// supplied value is null.
        /// </summary>
        public void Nazwa_Dodaj(global::Model.Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "Nazwa", nowaWartosc.ToString());
        }

        public void Nazwa_Wstaw(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "Nazwa", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Overwrites in place, keeping the count at 1 when the single Nazwa is replaced at index
        /// 0.
        /// </summary>
        public void Nazwa_Zamien(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "Nazwa", indeks, nowaWartosc.ToString());
        }

        public NazwaCollection Nazwa_Kolekcja
            => _Nazwa_Kolekcja;

        #endregion
        #region XmlDanePodstawoweJednostki WK Collection

        /// <summary>
        /// WK is optional and single: minimum 0, maximum 1.
        /// </summary>
        public static int WK_PodajMinimalnaLiczbeWystapien() => 0;
        public static int WK_MinimalnaLiczbaWystapien => 0;
        
        public static int WK_PodajMaksymalnaLiczbeWystapien() => 1;
        public static int WK_MaksymalnaLiczbaWystapien => 1;
        
        /// <summary>
        /// Recounted from the DOM each call; the method and the property return the same value.
        /// </summary>
        public int WK_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "WK");

        public int WK_LiczbaWystapien
            => DomChildCount(NodeType.Element, "", "WK");

        public bool WK_CzyIstnieje() 
            => HasDomChild(NodeType.Element, "", "WK");

        /// <summary>
        /// Returns a detached SchemaString that must be passed to WK_Dodaj or WK_Wstaw to be
        /// stored.
        /// </summary>
        public global::Model.Common.Altova.SchemaString WK_StworzNowyObiekt() 
            => new global::Model.Common.Altova.SchemaString();

        /// <summary>
        /// Builds the result from GetDomNodeValue on the indexed child, while WK_Podaj(XmlNode)
        /// uses InnerText, so the two read paths go through different members.
        /// </summary>
        public global::Model.Common.Altova.SchemaString WK_Podaj(int indeks)
        {
			global::Model.Common.Altova.SchemaString schemaString = new global::Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "WK", indeks)));
            return schemaString;
		}

        /// <summary>
        /// First WK node for a walk continued with WK_PodajKolejnyWezel.
        /// </summary>
        public global::System.Xml.XmlNode WK_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "WK");

        public global::System.Xml.XmlNode WK_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "WK", wezel);

        /// <summary>
        /// A null node throws XmlException Out of range; a non-null node's InnerText becomes the
        /// SchemaString.
        /// </summary>
        public global::Model.Common.Altova.SchemaString WK_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new global::Model.Common.Altova.SchemaString(wezel.InnerText);
        }

        public global::Model.Common.Altova.SchemaString WK_Podaj() 
            => WK_Podaj(0);

        /// <summary>
        /// Shorthand for WK_Podaj(0), the first WK.
        /// </summary>
        public global::Model.Common.Altova.SchemaString WK 
            => WK_Podaj(0);

        /// <summary>
        /// Positional removal; WK_Usun() passes 0.
        /// </summary>
        public void WK_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "WK", indeks);
        }

        public void WK_Usun() 
            => WK_Usun(0);

        /// <summary>
        /// Skipped entirely for a value whose IsNull() is true.
        /// </summary>
        public void WK_Dodaj(global::Model.Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "WK", nowaWartosc.ToString());
        }

        public void WK_Wstaw(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "WK", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Writes the value's ToString text at indeks without checking IsNull.
        /// </summary>
        public void WK_Zamien(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "WK", indeks, nowaWartosc.ToString());
        }

        public WKCollection WK_Kolekcja
            => _WK_Kolekcja;

        #endregion
        #region XmlDanePodstawoweJednostki PK Collection

        /// <summary>
        /// PK bounds: may be absent, at most one.
        /// </summary>
        public static int PK_PodajMinimalnaLiczbeWystapien() => 0;
        public static int PK_MinimalnaLiczbaWystapien => 0;
        
        public static int PK_PodajMaksymalnaLiczbeWystapien() => 1;
        public static int PK_MaksymalnaLiczbaWystapien => 1;
        
        /// <summary>
        /// Fresh DOM count each call. For example, after one PK_Dodaj on an element without PK this
        /// goes from 0 to 1, the maximum.
        /// </summary>
        public int PK_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "PK");

        public int PK_LiczbaWystapien
             => DomChildCount(NodeType.Element, "", "PK");

        public bool PK_CzyIstnieje()
            => HasDomChild(NodeType.Element, "", "PK");

        public global::Model.Common.Altova.SchemaString PK_StworzNowyObiekt() 
            => new global::Model.Common.Altova.SchemaString();

        /// <summary>
        /// Reads through GetDomChildAt and GetDomNodeValue and returns a new SchemaString holding
        /// that value.
        /// </summary>
        public global::Model.Common.Altova.SchemaString PK_Podaj(int indeks)
        {
			global::Model.Common.Altova.SchemaString schemaString = new global::Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PK", indeks)));
            return schemaString;
		}

        public global::System.Xml.XmlNode PK_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "PK");

        /// <summary>
        /// Steps from the given PK node to the next PK node via GetDomNextChild.
        /// </summary>
        public global::System.Xml.XmlNode PK_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "PK", wezel);

        /// <summary>
        /// Rejects null with XmlException Out of range and otherwise wraps InnerText.
        /// </summary>
        public global::Model.Common.Altova.SchemaString PK_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new global::Model.Common.Altova.SchemaString(wezel.InnerText);
        }

        public global::Model.Common.Altova.SchemaString PK_Podaj() 
            => PK_Podaj(0);

        /// <summary>
        /// Reads index 0, the same as PK_Podaj().
        /// </summary>
        public global::Model.Common.Altova.SchemaString PK 
            => PK_Podaj(0);

        public void PK_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "PK", indeks);
        }

        public void PK_Usun() 
            => PK_Usun(0);

        /// <summary>
        /// Appends only a value whose IsNull() is false.
        /// </summary>
        public void PK_Dodaj(global::Model.Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "PK", nowaWartosc.ToString());
        }

        /// <summary>
        /// Inserts at indeks under the same IsNull rule as PK_Dodaj.
        /// </summary>
        public void PK_Wstaw(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "PK", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Replaces at indeks, with no IsNull check.
        /// </summary>
        public void PK_Zamien(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "PK", indeks, nowaWartosc.ToString());
        }

        public PKCollection PK_Kolekcja
            => _PK_Kolekcja;

        #endregion
        #region XmlDanePodstawoweJednostki GK Collection

        /// <summary>
        /// GK bounds are 0 and 1, reported by both a method and a property.
        /// </summary>
        public static int GK_PodajMinimalnaLiczbeWystapien() =>  0;
        public static int GK_MinimalnaLiczbaWystapien => 0;
        
        public static int GK_PodajMaksymalnaLiczbeWystapien() =>  1;
        public static int GK_MaksymalnaLiczbaWystapien => 1;
        
        public int GK_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "GK");

        public int GK_LiczbaWystapien
            => DomChildCount(NodeType.Element, "", "GK");

        /// <summary>
        /// True when any GK child exists; with a maximum of 1 that is the same as a count of 1 in a
        /// document that keeps the bounds.
        /// </summary>
        public bool GK_CzyIstnieje() 
            => HasDomChild(NodeType.Element, "", "GK");

        public global::Model.Common.Altova.SchemaString GK_StworzNowyObiekt() 
            => new global::Model.Common.Altova.SchemaString();

        /// <summary>
        /// Index read: the value from GetDomNodeValue is wrapped in a new SchemaString.
        /// </summary>
        public global::Model.Common.Altova.SchemaString GK_Podaj(int indeks)
        {
			global::Model.Common.Altova.SchemaString schemaString = new global::Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "GK", indeks)));
            return schemaString;
		}

        public global::System.Xml.XmlNode GK_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "GK");

        public global::System.Xml.XmlNode GK_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "GK", wezel);
        
        /// <summary>
        /// Null node throws XmlException Out of range; otherwise the node's InnerText is wrapped.
        /// </summary>
        public global::Model.Common.Altova.SchemaString GK_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new global::Model.Common.Altova.SchemaString(wezel.InnerText);
        }

        public global::Model.Common.Altova.SchemaString GK_Podaj() 
            => GK_Podaj(0);

        public global::Model.Common.Altova.SchemaString GK 
            => GK_Podaj(0);

        /// <summary>
        /// Removes the GK at indeks; GK_Usun() passes 0.
        /// </summary>
        public void GK_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "GK", indeks);
        }

        public void GK_Usun() 
            => GK_Usun(0);

        /// <summary>
        /// Does nothing when IsNull() is true.
        /// </summary>
        public void GK_Dodaj(global::Model.Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "GK", nowaWartosc.ToString());
        }

        public void GK_Wstaw(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "GK", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Writes at indeks without an IsNull check.
        /// </summary>
        public void GK_Zamien(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "GK", indeks, nowaWartosc.ToString());
        }

        public GKCollection GK_Kolekcja
            => _GK_Kolekcja;

        #endregion
        #region XmlDanePodstawoweJednostki GT Collection

        /// <summary>
        /// GT is optional and single: bounds 0 and 1.
        /// </summary>
        public static int GT_PodajMinimalnaLiczbeWystapien() =>  0;
        public static int GT_MinimalnaLiczbaWystapien => 0;
        
        public static int GT_PodajMaksymalnaLiczbeWystapien() =>  1;
        public static int GT_MaksymalnaLiczbaWystapien => 1;
        
        /// <summary>
        /// Live count of GT children taken from the DOM.
        /// </summary>
        public int GT_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "GT");

        public int GT_LiczbaWystapien
            => DomChildCount(NodeType.Element, "", "GT");

        public bool GT_CzyIstnieje() 
            => HasDomChild(NodeType.Element, "", "GT");

        public global::Model.Common.Altova.SchemaString GT_StworzNowyObiekt() 
            => new global::Model.Common.Altova.SchemaString();

        /// <summary>
        /// Wraps GetDomNodeValue of the GT at indeks in a new SchemaString.
        /// </summary>
        public global::Model.Common.Altova.SchemaString GT_Podaj(int indeks)
        {
			global::Model.Common.Altova.SchemaString schemaString = new global::Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "GT", indeks)));
            return schemaString;
		}

        public global::System.Xml.XmlNode GT_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "GT");

        /// <summary>
        /// Continues a GT walk begun with GT_PodajPierwszyWezel.
        /// </summary>
        public global::System.Xml.XmlNode GT_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "GT", wezel);
        
        /// <summary>
        /// Throws XmlException Out of range for a null node before reading InnerText.
        /// </summary>
        public global::Model.Common.Altova.SchemaString GT_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new global::Model.Common.Altova.SchemaString(wezel.InnerText);
        }

        public global::Model.Common.Altova.SchemaString GT_Podaj() 
            => GT_Podaj(0);

        /// <summary>
        /// First GT through the index path.
        /// </summary>
        public global::Model.Common.Altova.SchemaString GT
            => GT_Podaj(0);

        public void GT_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "GT", indeks);
        }

        public void GT_Usun() 
            => GT_Usun(0);

        /// <summary>
        /// Appends only non-null values as judged by IsNull().
        /// </summary>
        public void GT_Dodaj(global::Model.Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "GT", nowaWartosc.ToString());
        }

        public void GT_Wstaw(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "GT", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Replaces by position, writing ToString with no IsNull check.
        /// </summary>
        public void GT_Zamien(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "GT", indeks, nowaWartosc.ToString());
        }

        public GTCollection GT_Kolekcja
            => _GT_Kolekcja;

        #endregion
        #region XmlDanePodstawoweJednostki PT Collection

        /// <summary>
        /// PT bounds are 0 and 1.
        /// </summary>
        public static int PT_PodajMinimalnaLiczbeWystapien() =>  0;
        public static int PT_MinimalnaLiczbaWystapien => 0;
        
        public static int PT_PodajMaksymalnaLiczbeWystapien() =>  1;
        public static int PT_MaksymalnaLiczbaWystapien => 1;
        /// <summary>
        /// Counted from the DOM on every call; compare with PT_MaksymalnaLiczbaWystapien, 1.
        /// </summary>
        public int PT_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "PT");

        public int PT_LiczbaWystapien
            => DomChildCount(NodeType.Element, "", "PT");

        public bool PT_CzyIstnieje()
            => HasDomChild(NodeType.Element, "", "PT");

        public global::Model.Common.Altova.SchemaString PT_StworzNowyObiekt() 
            => new global::Model.Common.Altova.SchemaString();

        /// <summary>
        /// Index read through GetDomChildAt and GetDomNodeValue.
        /// </summary>
        public global::Model.Common.Altova.SchemaString PT_Podaj(int indeks)
        {
			global::Model.Common.Altova.SchemaString schemaString = new global::Model.Common.Altova.SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PT", indeks)));
            return schemaString;
		}

        public global::System.Xml.XmlNode PT_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "PT");

        public global::System.Xml.XmlNode PT_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "PT", wezel);
        
        /// <summary>
        /// A null node throws XmlException Out of range; a non-null one yields its InnerText.
        /// </summary>
        public global::Model.Common.Altova.SchemaString PT_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new global::Model.Common.Altova.SchemaString(wezel.InnerText);
        }

        public global::Model.Common.Altova.SchemaString PT_Podaj() 
            => PT_Podaj(0);

        public global::Model.Common.Altova.SchemaString PT 
            => PT_Podaj(0);

        /// <summary>
        /// Positional removal; PT_Usun() passes index 0.
        /// </summary>
        public void PT_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "PT", indeks);
        }

        public void PT_Usun() 
            => PT_Usun(0);

        /// <summary>
        /// A value whose IsNull() is true is silently skipped.
        /// </summary>
        public void PT_Dodaj(global::Model.Common.Altova.SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "PT", nowaWartosc.ToString());
        }

        public void PT_Wstaw(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "PT", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Replaces at indeks without checking IsNull.
        /// </summary>
        public void PT_Zamien(global::Model.Common.Altova.SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, "", "PT", indeks, nowaWartosc.ToString());
        }

        public PTCollection PT_Kolekcja
            => _PT_Kolekcja;

        #endregion
 #region XmlDanePodstawoweJednostki TypID Collection

        /// <summary>
        /// TypID follows the same pattern as the text elements but is typed as XmlIdentyfikator
        /// throughout, with bounds 0 and 1.
        /// </summary>
        public static int TypID_PodajMinimalnaLiczbeWystapien() => 0;
        public static int TypID_MinimalnaLiczbaWystapien => 0;
        
        public static int TypID_PodajMaksymalnaLiczbeWystapien() => 1;
        public static int TypID_MaksymalnaLiczbaWystapien => 1;
        
        /// <summary>
        /// DOM count of TypID children, recomputed on each call.
        /// </summary>
        public int TypID_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "TypID");

        public int TypID_LiczbaWystapien
            => DomChildCount(NodeType.Element, "", "TypID");

        public bool TypID_CzyIstnieje() 
            => HasDomChild(NodeType.Element, "", "TypID");

        /// <summary>
        /// Returns a detached XmlIdentyfikator, stored only once passed to TypID_Dodaj or
        /// TypID_Wstaw.
        /// </summary>
        public XmlIdentyfikator TypID_StworzNowyObiekt()
            => new XmlIdentyfikator();

        /// <summary>
        /// Wraps the GetDomNodeValue result of the indexed TypID in a new XmlIdentyfikator.
        /// </summary>
        public XmlIdentyfikator TypID_Podaj(int indeks)
        {
            XmlIdentyfikator schemaString = new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TypID", indeks)));
            return schemaString;
        }

        public global::System.Xml.XmlNode TypID_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "TypID");

        public global::System.Xml.XmlNode TypID_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "TypID", wezel);
        
        /// <summary>
        /// Null throws XmlException Out of range; otherwise the node's InnerText is wrapped in an
        /// XmlIdentyfikator.
        /// </summary>
        public XmlIdentyfikator TypID_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new XmlIdentyfikator(wezel.InnerText);
        }

        public XmlIdentyfikator TypID_Podaj()
            => TypID_Podaj(0);
        
        /// <summary>
        /// Reads the first TypID, the same as TypID_Podaj().
        /// </summary>
        public XmlIdentyfikator TypID 
            => TypID_Podaj(0);

        public void TypID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "TypID", indeks);
        }

        public void TypID_Usun() 
            => TypID_Usun(0);

        /// <summary>
        /// Appends the identifier's ToString text only when IsNull() is false.
        /// </summary>
        public void TypID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "TypID", nowaWartosc.ToString());
        }

        public void TypID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "TypID", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Replaces at indeks without an IsNull check.
        /// </summary>
        public void TypID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) 
            => ReplaceDomChildAt(NodeType.Element, "", "TypID", indeks, nowaWartosc.ToString());

        public TypIDCollection TypID_Kolekcja
            => _TypID_Kolekcja;

 #endregion
        #region XmlDanePodstawoweJednostki PodtypID Collection

        /// <summary>
        /// PodtypID mirrors TypID: XmlIdentyfikator values, minimum 0, maximum 1.
        /// </summary>
        public static int PodtypID_PodajMinimalnaLiczbeWystapien() => 0;
        public static int PodtypID_MinimalnaLiczbaWystapien => 0;
        
        public static int PodtypID_PodajMaksymalnaLiczbeWystapien() => 1;
        public static int PodtypID_MaksymalnaLiczbaWystapien => 1;
        
        /// <summary>
        /// Live count of PodtypID children.
        /// </summary>
        public int PodtypID_PodajLiczbeWystapien()
            => DomChildCount(NodeType.Element, "", "PodtypID");

        public int PodtypID_LiczbaWystapien
            => DomChildCount(NodeType.Element, "", "PodtypID");

        public bool PodtypID_CzyIstnieje() 
            => HasDomChild(NodeType.Element, "", "PodtypID");

        public XmlIdentyfikator PodtypID_StworzNowyObiekt()
            => new XmlIdentyfikator();

        /// <summary>
        /// Index read via GetDomChildAt and GetDomNodeValue, wrapped in a new XmlIdentyfikator.
        /// </summary>
        public XmlIdentyfikator PodtypID_Podaj(int indeks)
        {
            XmlIdentyfikator schemaString = new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PodtypID", indeks)));
            return schemaString;
        }

        public global::System.Xml.XmlNode PodtypID_PodajPierwszyWezel()
            => GetDomFirstChild(NodeType.Element, "", "PodtypID");

        /// <summary>
        /// Steps to the next PodtypID after the given node.
        /// </summary>
        public global::System.Xml.XmlNode PodtypID_PodajKolejnyWezel(global::System.Xml.XmlNode wezel)
            => GetDomNextChild(NodeType.Element, "", "PodtypID", wezel);
        
        /// <summary>
        /// Rejects null with XmlException Out of range, then wraps InnerText.
        /// </summary>
        public XmlIdentyfikator PodtypID_Podaj(global::System.Xml.XmlNode wezel)
        {
            if (wezel == null)
                throw new Model.Common.Altova.XmlException("Out of range");

            return new XmlIdentyfikator(wezel.InnerText);
        }

        public XmlIdentyfikator PodtypID_Podaj()
            => PodtypID_Podaj(0);
        
        public XmlIdentyfikator PodtypID 
            => PodtypID_Podaj(0);

        /// <summary>
        /// Removes the PodtypID at indeks; PodtypID_Usun() passes 0.
        /// </summary>
        public void PodtypID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "PodtypID", indeks);
        }

        public void PodtypID_Usun() 
            => PodtypID_Usun(0);

        /// <summary>
        /// Skips values whose IsNull() is true.
        /// </summary>
        public void PodtypID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
                AppendDomChild(NodeType.Element, "", "PodtypID", nowaWartosc.ToString());
        }

        public void PodtypID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
                InsertDomChildAt(NodeType.Element, "", "PodtypID", indeks, nowaWartosc.ToString());
        }
        /// <summary>
        /// Writes at indeks with no IsNull check.
        /// </summary>
        public void PodtypID_Zamien(XmlIdentyfikator nowaWartosc, int indeks) 
            => ReplaceDomChildAt(NodeType.Element, "", "PodtypID", indeks, nowaWartosc.ToString());

        public PodtypIDCollection PodtypID_Kolekcja
            => _PodtypID_Kolekcja;

        #endregion
        #region XmlDanePodstawoweJednostki KodGUS Collection

        /// <summary>
        /// For KodGUS, these members declare only the minimum occurrence, 0, in method and property
        /// form.
        /// </summary>
        public static int KodGUS_PodajMinimalnaLiczbeWystapien() => 0;
        public static int KodGUS_MinimalnaLiczbaWystapien => 0;

        #endregion
    }
}
