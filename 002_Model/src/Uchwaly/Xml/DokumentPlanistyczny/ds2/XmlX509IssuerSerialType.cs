/*
 * Typed wrapper over an XML Signature X509IssuerSerialType element. It reads and writes the
 * X509IssuerName string child and the X509SerialNumber long child directly in the underlying DOM.
 * Each child has a fixed occurrence range of exactly one, index-based get, insert, replace and
 * remove calls, node-walking helpers and an enumerable collection. The collections read through
 * their owner on every step, so every constructor binds them before use. Nothing is cached, so
 * each read reflects the current DOM.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny.ds2 {
    #region Using directives
    
using System;
using System.Xml;
using Model.Common.Altova;
    #endregion
    
    
    /// <summary>
    /// <para>XML Schema element: <c>{http://www.w3.org/2000/09/xmldsig#}X509IssuerSerialType</c></para>
    /// </summary>
    public class XmlX509IssuerSerialType : Node {

        /// <summary>
        /// Each constructor wraps the given document or node through the base, then binds both
        /// child collections to this instance so enumeration has an owner to read from.
        /// </summary>
        public XmlX509IssuerSerialType(XmlDocument dokument) : base(dokument) {
			UstawWlascicielaKolekcji();
		}

        public XmlX509IssuerSerialType(XmlNode wezel) : base(wezel) {
			UstawWlascicielaKolekcji();
		}

        public XmlX509IssuerSerialType(Node wezel) : base(wezel) {
			UstawWlascicielaKolekcji();
		}

        public XmlX509IssuerSerialType(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) {
			UstawWlascicielaKolekcji();
		}

        /// <summary>
        /// True when the element has any DOM child at all, not only the two schema children.
        /// </summary>
        public Boolean CzyPosiadaWezlyPodrzedne() {
            return HasAnyDomChild();
        }

        /// <summary>
        /// Walks every child of both kinds and adjusts its namespace prefix; children with other
        /// names are left untouched.
        /// </summary>
        public override void AdjustPrefix() {
            for (XmlNode dzieckoDomu = GetDomFirstChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName"); dzieckoDomu != null; dzieckoDomu = GetDomNextChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName", dzieckoDomu)) {
                InternalAdjustPrefix(dzieckoDomu, true);
            }
            for (XmlNode dzieckoDomu = GetDomFirstChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber"); dzieckoDomu != null; dzieckoDomu = GetDomNextChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber", dzieckoDomu)) {
                InternalAdjustPrefix(dzieckoDomu, true);
            }
        }

        /// <summary>
        /// Schema bounds say the issuer name appears exactly once, so minimum and maximum are both
        /// 1; these do not look at the DOM.
        /// </summary>
        public static int X509IssuerName_PodajMinimalnaLiczbeWystapien() {
            return 1;
        }

        public static int X509IssuerName_MinimalnaLiczbaWystapien {
            get {
                return 1;
            }
        }

        public static int X509IssuerName_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }

        public static int X509IssuerName_MaksymalnaLiczbaWystapien {
            get {
                return 1;
            }
        }

        /// <summary>
        /// Counts matching element children in the DOM on each call, so a document outside the
        /// schema can give 0 or more than 1.
        /// </summary>
        public int X509IssuerName_PodajLiczbeWystapien() {
            return DomChildCount(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName");
        }

        public int X509IssuerName_LiczbaWystapien {
            get {
                return DomChildCount(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName");
            }
        }

        public Boolean X509IssuerName_CzyIstnieje() {
            return HasDomChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName");
        }

        public SchemaString X509IssuerName_StworzNowyObiekt() {
            return new SchemaString();
        }

        /// <summary>
        /// The index is zero-based among X509IssuerName elements only, and the element's value
        /// becomes a SchemaString.
        /// </summary>
        public SchemaString X509IssuerName_Podaj(int indeks) {
            return new SchemaString(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName", indeks)));
        }

        /// <summary>
        /// Starts a node walk; pair it with X509IssuerName_PodajKolejnyWezel, which steps until it
        /// returns null.
        /// </summary>
        public XmlNode X509IssuerName_PodajPierwszyWezel() {
            return GetDomFirstChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName");
        }

        /// <summary>
        /// Returns the next X509IssuerName sibling after the given node, or null when none remain,
        /// which ends loops like the one in AdjustPrefix.
        /// </summary>
        public XmlNode X509IssuerName_PodajKolejnyWezel(XmlNode wezel) {
            return GetDomNextChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName", wezel);
        }

        /// <summary>
        /// A null node is reported as out of range, so a walk that ran past the last node fails
        /// here instead of yielding an empty value.
        /// </summary>
        public SchemaString X509IssuerName_Podaj(XmlNode wezel) {
            if (wezel == null) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            return new SchemaString(wezel.InnerText);
        }

        public SchemaString X509IssuerName_Podaj() {
            return X509IssuerName_Podaj(0);
        }

        /// <summary>
        /// Shortcut for the first and, under the schema, only occurrence.
        /// </summary>
        public SchemaString X509IssuerName {
            get {
                return X509IssuerName_Podaj(0);
            }
        }

        /// <summary>
        /// The index counts only X509IssuerName elements; X509SerialNumber children are not
        /// affected.
        /// </summary>
        public void X509IssuerName_Usun(int indeks) {
            RemoveDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName", indeks);
        }

        public void X509IssuerName_Usun() {
            X509IssuerName_Usun(0);
        }

        /// <summary>
        /// A null value adds nothing and raises no error; otherwise the element is appended after
        /// the existing children.
        /// </summary>
        public void X509IssuerName_Dodaj(SchemaString nowaWartosc) {
            if (!(nowaWartosc.IsNull())) {
			AppendDomChild(NodeType.Element,"http://www.w3.org/2000/09/xmldsig#", "X509IssuerName", nowaWartosc.ToString());
			}
        }

        /// <summary>
        /// Also skipped on a null value; the index counts only X509IssuerName siblings.
        /// </summary>
        public void X509IssuerName_Wstaw(SchemaString nowaWartosc, int indeks) {
            if (!(nowaWartosc.IsNull())) {
			InsertDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName", indeks, nowaWartosc.ToString());
			}
        }

        /// <summary>
        /// Writes the value's string form into the element at that index.
        /// </summary>
        public void X509IssuerName_Zamien(SchemaString nowaWartosc, int indeks) {
            ReplaceDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509IssuerName", indeks, nowaWartosc.ToString());
        }

        public X509IssuerNameCollection X509IssuerName_Kolekcja {
            get {
                return _X509IssuerName_Kolekcja;
            }
        }

        /// <summary>
        /// Created with the instance and bound to it in UstawWlascicielaKolekcji.
        /// </summary>
        private readonly X509IssuerNameCollection _X509IssuerName_Kolekcja = new X509IssuerNameCollection();

        /// <summary>
        /// Holds only the owner; each enumeration gets a fresh enumerator, so several loops can run
        /// at once.
        /// </summary>
        public class X509IssuerNameCollection : System.Collections.IEnumerable {
            public XmlX509IssuerSerialType Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }

            public X509IssuerNameEnumerator PodajEnumerator() {
                return new X509IssuerNameEnumerator(_wlasciciel);
            }

            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }

            private XmlX509IssuerSerialType _wlasciciel;
        }

        public class X509IssuerNameEnumerator : System.Collections.IEnumerator {
            public X509IssuerNameEnumerator(XmlX509IssuerSerialType wlasciciel) {
                _wlasciciel = wlasciciel;
                _indeks = -1;
            }

            public void Reset() {
                _indeks = -1;
            }

            /// <summary>
            /// The count is re-read on every step. With one issuer name, the first call moves to
            /// index 0 and returns true; the second moves to 1 and returns false.
            /// </summary>
            public bool MoveNext() {
                _indeks++;
                return _indeks < _wlasciciel.X509IssuerName_LiczbaWystapien;
            }

            /// <summary>
            /// Reads the element at the current index from the DOM each time; it is meaningful only
            /// after MoveNext has returned true.
            /// </summary>
            public SchemaString Aktualny {
                get {
                    return _wlasciciel.X509IssuerName_Podaj(_indeks);
                }
            }

            public Object Current {
                get {
                    return Aktualny;
                }
            }

            private int _indeks;
            private readonly XmlX509IssuerSerialType _wlasciciel;
        }

        /// <summary>
        /// The serial number has the same fixed bounds: exactly one occurrence.
        /// </summary>
        public static int X509SerialNumber_PodajMinimalnaLiczbeWystapien() {
            return 1;
        }

        public static int X509SerialNumber_MinimalnaLiczbaWystapien {
            get {
                return 1;
            }
        }

        public static int X509SerialNumber_PodajMaksymalnaLiczbeWystapien() {
            return 1;
        }

        public static int X509SerialNumber_MaksymalnaLiczbaWystapien {
            get {
                return 1;
            }
        }

        public int X509SerialNumber_PodajLiczbeWystapien() {
            return DomChildCount(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber");
        }

        public int X509SerialNumber_LiczbaWystapien {
            get {
                return DomChildCount(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber");
            }
        }

        public Boolean X509SerialNumber_CzyIstnieje() {
            return HasDomChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber");
        }

        public SchemaLong X509SerialNumber_StworzNowyObiekt() {
            return new SchemaLong();
        }

        /// <summary>
        /// The element text is parsed as a SchemaLong.
        /// </summary>
        public SchemaLong X509SerialNumber_Podaj(int indeks) {
            return new SchemaLong(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber", indeks)));
        }

        public XmlNode X509SerialNumber_PodajPierwszyWezel() {
            return GetDomFirstChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber");
        }

        public XmlNode X509SerialNumber_PodajKolejnyWezel(XmlNode wezel) {
            return GetDomNextChild(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber", wezel);
        }

        /// <summary>
        /// Applies the same null rule as the issuer name: a missing node is reported as out of
        /// range.
        /// </summary>
        public SchemaLong X509SerialNumber_Podaj(XmlNode wezel) {
            if (wezel == null) {
                throw new Model.Common.Altova.XmlException("Out of range");
            }
            return new SchemaLong(wezel.InnerText);
        }

        public SchemaLong X509SerialNumber_Podaj() {
            return X509SerialNumber_Podaj(0);
        }

        public SchemaLong X509SerialNumber {
            get {
                return X509SerialNumber_Podaj(0);
            }
        }

        public void X509SerialNumber_Usun(int indeks) {
            RemoveDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber", indeks);
        }

        public void X509SerialNumber_Usun() {
            X509SerialNumber_Usun(0);
        }

        /// <summary>
        /// Null values are skipped, and the long is written in its string form.
        /// </summary>
        public void X509SerialNumber_Dodaj(SchemaLong nowaWartosc) {
            if (!(nowaWartosc.IsNull())) {
			AppendDomChild(NodeType.Element,"http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber", nowaWartosc.ToString());
			}
        }

        public void X509SerialNumber_Wstaw(SchemaLong nowaWartosc, int indeks) {
            if (!(nowaWartosc.IsNull())) {
			InsertDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber", indeks, nowaWartosc.ToString());
			}
        }

        public void X509SerialNumber_Zamien(SchemaLong nowaWartosc, int indeks) {
            ReplaceDomChildAt(NodeType.Element, "http://www.w3.org/2000/09/xmldsig#", "X509SerialNumber", indeks, nowaWartosc.ToString());
        }

        public X509SerialNumberCollection X509SerialNumber_Kolekcja {
            get {
                return _X509SerialNumber_Kolekcja;
            }
        }

        private readonly X509SerialNumberCollection _X509SerialNumber_Kolekcja = new X509SerialNumberCollection();

        /// <summary>
        /// Same design as the issuer name collection: it keeps only the owner and hands out a new
        /// enumerator per loop.
        /// </summary>
        public class X509SerialNumberCollection : System.Collections.IEnumerable {
            public XmlX509IssuerSerialType Wlasciciel {
                set {
                    _wlasciciel = value;
                }
            }

            public X509SerialNumberEnumerator PodajEnumerator() {
                return new X509SerialNumberEnumerator(_wlasciciel);
            }

            public System.Collections.IEnumerator GetEnumerator() {
                return PodajEnumerator();
            }

            private XmlX509IssuerSerialType _wlasciciel;
        }

        public class X509SerialNumberEnumerator : System.Collections.IEnumerator {
            public X509SerialNumberEnumerator(XmlX509IssuerSerialType wlasciciel) {
                _wlasciciel = wlasciciel;
                _indeks = -1;
            }

            public void Reset() {
                _indeks = -1;
            }

            /// <summary>
            /// The index starts at -1, so the first call lands on 0; iteration stops once the index
            /// reaches the live count of serial numbers.
            /// </summary>
            public bool MoveNext() {
                _indeks++;
                return _indeks < _wlasciciel.X509SerialNumber_LiczbaWystapien;
            }

            public SchemaLong Aktualny {
                get {
                    return _wlasciciel.X509SerialNumber_Podaj(_indeks);
                }
            }

            public Object Current {
                get {
                    return Aktualny;
                }
            }

            private int _indeks;
            private readonly XmlX509IssuerSerialType _wlasciciel;
        }

        /// <summary>
        /// Runs at the end of every constructor, when the collection fields already exist and only
        /// their owner link is missing.
        /// </summary>
        private void UstawWlascicielaKolekcji() {
            _X509IssuerName_Kolekcja.Wlasciciel = this;
            _X509SerialNumber_Kolekcja.Wlasciciel = this;
        }
    }

}
