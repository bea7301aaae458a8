/*
 * Typed wrapper over an XML element whose repeated JednostkaPodlegla children, in the empty
 * namespace, are counted, read, added, inserted, replaced and removed through base Node helpers.
 * Each child is exposed as an XmlDanePodstawoweJednostki. Every constructor links the nested
 * collection back to this instance, so foreach over JednostkaPodlegla_Kolekcja walks the live
 * children through JednostkaPodleglaEnumerator. New children come from
 * JednostkaPodlegla_StworzNowyObiekt and are placed only by Dodaj, Wstaw or Zamien.
 */
#region Using Directives

using System;
using System.Xml;

using Model.Common.Altova;

#endregion

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
    public class XmlWersjeJednostkiPodleglej: Node
    {
        #region Constructors

        public XmlWersjeJednostkiPodleglej(XmlDocument dokument)
            : base(dokument)
        {
            UstawWlascicielaKolekcji();
        }

        public XmlWersjeJednostkiPodleglej(XmlNode wezel)
            : base(wezel)
        {
            UstawWlascicielaKolekcji();
        }

        public XmlWersjeJednostkiPodleglej(Node wezel)
            : base(wezel)
        {
            UstawWlascicielaKolekcji();
        }

        public XmlWersjeJednostkiPodleglej(Document dokument, string namespaceURI, string prefix, string nazwa)
            : base(dokument, namespaceURI, prefix, nazwa)
        {
            UstawWlascicielaKolekcji();
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Passes no node type or name, unlike JednostkaPodlegla_CzyIstnieje, so its answer is not
        /// narrowed to JednostkaPodlegla elements.
        /// </summary>
        public bool CzyPosiadaWezlyPodrzedne()
        {
            return HasAnyDomChild();
        }

        /// <summary>
        /// Walks the JednostkaPodlegla children node by node. For each one it adjusts the child's
        /// prefix, then calls AdjustPrefix on an XmlDanePodstawoweJednostki wrapper of that child.
        /// Children with other names are not visited.
        /// </summary>
        public override void AdjustPrefix()
        {
            for (var curDomChild = GetDomFirstChild(NodeType.Element, "", "JednostkaPodlegla"); curDomChild != null; curDomChild = GetDomNextChild(NodeType.Element, "", "JednostkaPodlegla", curDomChild))
            {
                InternalAdjustPrefix(curDomChild, true);
                new XmlDanePodstawoweJednostki(curDomChild).AdjustPrefix();
            }
        }
        #endregion

        /// <summary>
        /// Must run in every constructor. The collection field exists before the constructor body
        /// runs, but without an owner its enumerator would read a null owner on the first MoveNext.
        /// </summary>
        private void UstawWlascicielaKolekcji()
        {
            _JednostkaPodlegla_Kolekcja.Wlasciciel = this;
        }

        #region Cardinality
        /// <summary>
        /// The bounds of one to Int32.MaxValue are only reported. The add, insert and remove
        /// methods here do not consult them, so JednostkaPodlegla_Usun() can leave zero children.
        /// </summary>
        public static int JednostkaPodlegla_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        public static int JednostkaPodlegla_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        public static int JednostkaPodlegla_PodajMaksymalnaLiczbeWystapien()
        {
            return Int32.MaxValue;
        }

        public static int JednostkaPodlegla_MaksymalnaLiczbaWystapien
        {
            get
            {
                return Int32.MaxValue;
            }
        }

        /// <summary>
        /// Counts on every call, so the result follows additions and removals at once; the property
        /// below returns the same value.
        /// </summary>
        public int JednostkaPodlegla_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, "", "JednostkaPodlegla");
        }

        public int JednostkaPodlegla_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, "", "JednostkaPodlegla");
            }
        }

        public bool JednostkaPodlegla_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, "", "JednostkaPodlegla");
        }
        #endregion // Cardinality

        #region Factory methods

        /// <summary>
        /// Creates the element in this node's owner document without attaching it. Pass the result
        /// to JednostkaPodlegla_Dodaj, _Wstaw or _Zamien to place it.
        /// </summary>
        public XmlDanePodstawoweJednostki JednostkaPodlegla_StworzNowyObiekt()
        {
            return new XmlDanePodstawoweJednostki((XmlNode)domNode.OwnerDocument.CreateElement("JednostkaPodlegla", ""));
        }
        #endregion // Factory methods

        #region Get methods

        /// <summary>
        /// Looks up a child by its position among JednostkaPodlegla elements; for example, with two
        /// children, index 1 gives the second. A null lookup makes the XmlNode overload throw.
        /// </summary>
        public XmlDanePodstawoweJednostki JednostkaPodlegla_Podaj(int indeks)
        {
            XmlNode wynik = GetDomChildAt(NodeType.Element, "", "JednostkaPodlegla", indeks);
            return JednostkaPodlegla_Podaj(wynik);
        }

        /// <summary>
        /// With JednostkaPodlegla_PodajKolejnyWezel, this walks the children without index lookups;
        /// a null result ends the walk.
        /// </summary>
        public XmlNode JednostkaPodlegla_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, "", "JednostkaPodlegla");
        }

        public XmlNode JednostkaPodlegla_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, "", "JednostkaPodlegla", wezel);
        }

        public XmlDanePodstawoweJednostki JednostkaPodlegla_Podaj(XmlNode wezel)
        {
            // Null means no matching child was found, so every get method throws from this one
            // place.
            if (wezel == null)
            {
                throw new Model.Common.Altova.XmlException("Out of range");
            }

            return new XmlDanePodstawoweJednostki(wezel);
        }

        /// <summary>
        /// This overload and the property below both return the first child and throw when there is
        /// none.
        /// </summary>
        public XmlDanePodstawoweJednostki JednostkaPodlegla_Podaj()
        {
            return JednostkaPodlegla_Podaj(0);
        }

        public XmlDanePodstawoweJednostki JednostkaPodlegla
        {
            get {
                return JednostkaPodlegla_Podaj(0);
            }
        }
        #endregion // Get methods

        #region Remove methods

        public void JednostkaPodlegla_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, "", "JednostkaPodlegla", indeks);
        }

        /// <summary>
        /// Removes index 0 until no JednostkaPodlegla remains; with three children the loop runs
        /// three times.
        /// </summary>
        public void JednostkaPodlegla_Usun()
        {
            while (JednostkaPodlegla_CzyIstnieje())
            {
                JednostkaPodlegla_Usun(0);
            }
        }
        #endregion // Remove methods

        #region Add methods

        /// <summary>
        /// Add, insert and replace all write the given wrapper under the JednostkaPodlegla name in
        /// the empty namespace.
        /// </summary>
        public void JednostkaPodlegla_Dodaj(XmlDanePodstawoweJednostki nowaWartosc)
        {
            AppendDomElement("", "JednostkaPodlegla", nowaWartosc);
        }
        #endregion // Add methods

        #region Insert methods

        public void JednostkaPodlegla_Wstaw(XmlDanePodstawoweJednostki nowaWartosc, int indeks)
        {
            InsertDomElementAt("", "JednostkaPodlegla", indeks, nowaWartosc);
        }
        #endregion // Insert methods

        #region Replace methods

        public void JednostkaPodlegla_Zamien(XmlDanePodstawoweJednostki nowaWartosc, int indeks)
        {
            ReplaceDomElementAt("", "JednostkaPodlegla", indeks, nowaWartosc);
        }

        /// <summary>
        /// Supports foreach. The same collection instance is returned each time, and it is bound to
        /// this wrapper.
        /// </summary>
        public JednostkaPodleglaCollection JednostkaPodlegla_Kolekcja
        {
            get { return _JednostkaPodlegla_Kolekcja; }
        }
        #endregion // Replace Methods

        private readonly JednostkaPodleglaCollection _JednostkaPodlegla_Kolekcja = new JednostkaPodleglaCollection();

        #region Collections

        /// <summary>
        /// Each GetEnumerator call returns a fresh enumerator positioned before the first child.
        /// The owner can only be set, and the outer constructors set it.
        /// </summary>
        public class JednostkaPodleglaCollection : System.Collections.IEnumerable
        {
            private XmlWersjeJednostkiPodleglej _wlasciciel;
            public XmlWersjeJednostkiPodleglej Wlasciciel { set { _wlasciciel = value; } }

            public JednostkaPodleglaEnumerator PodajEnumerator()
            {
                return new JednostkaPodleglaEnumerator(_wlasciciel);
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        public class JednostkaPodleglaEnumerator : System.Collections.IEnumerator
        {
            private int _indeks;
            private readonly XmlWersjeJednostkiPodleglej _wlasciciel;

            /// <summary>
            /// Starting at -1 makes the first MoveNext land on index 0.
            /// </summary>
            public JednostkaPodleglaEnumerator(XmlWersjeJednostkiPodleglej wlasciciel)
            {
                _wlasciciel = wlasciciel;
                _indeks = -1;
            }

            public void Reset()
            {
                _indeks = -1;
            }

            /// <summary>
            /// Re-reads the child count on each step: with two children, MoveNext returns true,
            /// true, then false. Inserting or removing children during the loop shifts which
            /// element an index refers to.
            /// </summary>
            public bool MoveNext()
            {
                _indeks++;
                return _indeks < _wlasciciel.JednostkaPodlegla_LiczbaWystapien;
            }

            /// <summary>
            /// Builds a new wrapper on each read through JednostkaPodlegla_Podaj, so a lookup that
            /// yields null throws XmlException.
            /// </summary>
            public XmlDanePodstawoweJednostki Aktualny
            {
                get {
                    return _wlasciciel.JednostkaPodlegla_Podaj(_indeks);
                }
            }

            public object Current
            {
                get {
                    return Aktualny;
                }
            }
        }
        #endregion Collections
    }
}
