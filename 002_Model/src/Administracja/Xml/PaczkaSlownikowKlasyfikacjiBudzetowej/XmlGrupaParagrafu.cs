namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
    using System.Collections;
    using System.Xml;
    using Model.Common.Altova;
    using XmlException = Model.Common.Altova.XmlException;

    /// <summary>
    /// Wêze³ XmlGrupaParagrafu
    /// Root = false
    /// </summary>
    public class XmlGrupaParagrafu : Node
    {

        /// <summary>
        /// czy wêze³ posiada wêz³y podrzêdne
        /// </summary>
        public bool CzyPosiadaWezlyPodrzedne()
        {
            // This checks for any DOM child at all, not just the fourteen named elements, so a
            // stray text or other node also counts.
            return HasAnyDomChild();
        }


        /// <summary>
        /// Koryguje prefiksy dla wszystkich wêz³ów podrzêdnych nale¿¹cych do danej przestrzeni nazw
        /// </summary>
        public override void AdjustPrefix()
        {
            // There is one loop per child element name, in the same order as the regions below. A
            // name left out of this list keeps its old prefix after adjustment.
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"ID"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"ID", DomNode_local))
            {
                // The true argument is passed for every child element alike, so all fourteen kinds
                // get the same prefix treatment.
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"ConstID"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"ConstID", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"Symbol"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"Symbol", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"Tekst"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"Tekst", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"Uwagi"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"Uwagi", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"Wersja"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"Wersja", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"DataOd"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"DataOd", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"DataDo"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"DataDo", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"RozporzadzenieID"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"RozporzadzenieID", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"Atrybut"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"Atrybut", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"RodzajID"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"RodzajID", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"TypID"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"TypID", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
            // This is the last kind in the list. A new child element kind needs its own loop here
            // as well as its own region.
            for (XmlNode DomNode_local = GetDomFirstChild(NodeType.Element, @"", @"NadrzednaID"); DomNode_local != null; DomNode_local = GetDomNextChild(NodeType.Element, @"", @"NadrzednaID", DomNode_local))
            {
                InternalAdjustPrefix(DomNode_local, true);
            }
        }

        #region Metody i w³asoœci dla elementu Xml'a ID

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a ID
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a ID
        /// </returns>
        public static int ID_PodajMinimalnaLiczbeWystapien()
        {
            // The schema bounds are fixed constants, and nothing in this class enforces them.
            // Dodaj and Wstaw will happily create a second ID even though the maximum is 1.
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a ID
        /// </summary>
        public static int ID_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a ID
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a ID
        /// </returns>
        public static int ID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a ID
        /// </summary>
        public static int ID_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a ID
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a ID
        /// </returns>
        public int ID_PodajLiczbeWystapien()
        {
            // This is counted from the DOM on every call, not cached. It reflects every add and
            // remove at once and costs a scan of the children each time.
            return DomChildCount(NodeType.Element, @"", @"ID");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a ID
        /// </summary>
        public int ID_LiczbaWystapien
        {
            get
            {
                // The property and the method above return the same live count. The enumerators
                // rely on this property.
                return DomChildCount(NodeType.Element, @"", @"ID");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool ID_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"ID");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlIdentyfikator
        /// </summary>
        public XmlIdentyfikator ID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a ID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a ID
        /// </returns>
        public XmlIdentyfikator ID_Podaj(int indeks)
        {
            // An index outside 0..count-1 is handled by the base lookup, not checked here. For
            // example, with one ID present, only index 0 is valid.
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "ID", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a ID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a ID
        /// </returns>
        public XmlNode ID_PodajPierwszyWezel()
        {
            // This returns null when no ID child exists. Start a manual walk here and stop on null
            // from ID_PodajKolejnyWezel.
            return GetDomFirstChild(NodeType.Element, @"", "ID");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu ID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a ID
        /// </returns>
        public XmlNode ID_PodajKolejnyWezel(XmlNode wezel)
        {
            // This returns null after the last ID. Passing that null to ID_Podaj(XmlNode) throws,
            // so test for null before reading.
            return GetDomNextChild(NodeType.Element, @"", "ID", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a ID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a ID
        /// </returns>
        public XmlIdentyfikator ID_Podaj(XmlNode wezel)
        {
            // A null node is reported as "Out of range" because it is what the first/next walk
            // returns past the end.
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            // This reads the node's whole InnerText, so text inside any nested markup is joined
            // into the value.
            return new XmlIdentyfikator(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a ID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a ID
        /// </returns>
        public XmlIdentyfikator ID_Podaj()
        {
            // This always means the first occurrence. Since ID occurs at most once by schema, it
            // is the only one.
            return ID_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a ID
        /// </summary>
        public XmlIdentyfikator ID
        {
            get
            {
                return ID_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a ID o ile istnieje
        /// </summary>
        public void ID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "ID", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a ID
        /// </summary>
        public void ID_Usun()
        {
            // This passes index 0. With the schema maximum of 1 that is the only ID child, and any
            // later ones stay.
            ID_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie ID
        /// </summary>
        public void ID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            // A value that reports IsNull is skipped silently. The element count then stays the
            // same, and the caller gets no error.
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"ID", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie ID na danej pozycji
        /// </summary>
        public void ID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            // As with Dodaj, a null value inserts nothing, so later indexes do not shift.
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"ID", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void ID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            // Unlike Dodaj and Wstaw, this has no IsNull check. The value's ToString() text is
            // written as it is.
            ReplaceDomChildAt(NodeType.Element, @"", @"ID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów ID
        /// </summary>
        public IDCollection ID_Kolekcja
        {
            get
            {
                // The same collection instance is returned every time. Each GetEnumerator call
                // makes a fresh enumerator over the live DOM.
                return _ID_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów ID
        /// </summary>
        private IDCollection _ID_Kolekcja = new IDCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a ConstID

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a ConstID
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a ConstID
        /// </returns>
        public static int ConstID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a ConstID
        /// </summary>
        public static int ConstID_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a ConstID
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a ConstID
        /// </returns>
        public static int ConstID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a ConstID
        /// </summary>
        public static int ConstID_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a ConstID
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a ConstID
        /// </returns>
        public int ConstID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"ConstID");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a ConstID
        /// </summary>
        public int ConstID_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"ConstID");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool ConstID_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"ConstID");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlIdentyfikator
        /// </summary>
        public XmlIdentyfikator ConstID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a ConstID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a ConstID
        /// </returns>
        public XmlIdentyfikator ConstID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "ConstID", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a ConstID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a ConstID
        /// </returns>
        public XmlNode ConstID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "ConstID");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu ConstID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a ConstID
        /// </returns>
        public XmlNode ConstID_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "ConstID", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a ConstID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a ConstID
        /// </returns>
        public XmlIdentyfikator ConstID_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new XmlIdentyfikator(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a ConstID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a ConstID
        /// </returns>
        public XmlIdentyfikator ConstID_Podaj()
        {
            return ConstID_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a ConstID
        /// </summary>
        public XmlIdentyfikator ConstID
        {
            get
            {
                return ConstID_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a ConstID o ile istnieje
        /// </summary>
        public void ConstID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "ConstID", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a ConstID
        /// </summary>
        public void ConstID_Usun()
        {
            ConstID_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie ConstID
        /// </summary>
        public void ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"ConstID", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie ConstID na danej pozycji
        /// </summary>
        public void ConstID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"ConstID", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void ConstID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"ConstID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów ConstID
        /// </summary>
        public ConstIDCollection ConstID_Kolekcja
        {
            get
            {
                return _ConstID_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów ConstID
        /// </summary>
        private ConstIDCollection _ConstID_Kolekcja = new ConstIDCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a Symbol

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a Symbol
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a Symbol
        /// </returns>
        public static int Symbol_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a Symbol
        /// </summary>
        public static int Symbol_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a Symbol
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a Symbol
        /// </returns>
        public static int Symbol_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a Symbol
        /// </summary>
        public static int Symbol_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a Symbol
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a Symbol
        /// </returns>
        public int Symbol_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"Symbol");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a Symbol
        /// </summary>
        public int Symbol_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"Symbol");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool Symbol_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"Symbol");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlSymbolGrupyParagrafow
        /// </summary>
        public XmlSymbolGrupyParagrafow Symbol_StworzNowyObiekt()
        {
            return new XmlSymbolGrupyParagrafow();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Symbol
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Symbol
        /// </returns>
        public XmlSymbolGrupyParagrafow Symbol_Podaj(int indeks)
        {
            // The Symbol text is wrapped in XmlSymbolGrupyParagrafow. Any checking of the text is
            // left to that type.
            return new XmlSymbolGrupyParagrafow(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "Symbol", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a Symbol
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Symbol
        /// </returns>
        public XmlNode Symbol_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "Symbol");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Symbol
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Symbol
        /// </returns>
        public XmlNode Symbol_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "Symbol", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Symbol
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Symbol
        /// </returns>
        public XmlSymbolGrupyParagrafow Symbol_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new XmlSymbolGrupyParagrafow(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a Symbol
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Symbol
        /// </returns>
        public XmlSymbolGrupyParagrafow Symbol_Podaj()
        {
            return Symbol_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a Symbol
        /// </summary>
        public XmlSymbolGrupyParagrafow Symbol
        {
            get
            {
                return Symbol_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a Symbol o ile istnieje
        /// </summary>
        public void Symbol_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "Symbol", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a Symbol
        /// </summary>
        public void Symbol_Usun()
        {
            Symbol_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie Symbol
        /// </summary>
        public void Symbol_Dodaj(XmlSymbolGrupyParagrafow nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"Symbol", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie Symbol na danej pozycji
        /// </summary>
        public void Symbol_Wstaw(XmlSymbolGrupyParagrafow nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"Symbol", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void Symbol_Zamien(XmlSymbolGrupyParagrafow nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"Symbol", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Symbol
        /// </summary>
        public SymbolCollection Symbol_Kolekcja
        {
            get
            {
                return _Symbol_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Symbol
        /// </summary>
        private SymbolCollection _Symbol_Kolekcja = new SymbolCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a Tekst

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a Tekst
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a Tekst
        /// </returns>
        public static int Tekst_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a Tekst
        /// </summary>
        public static int Tekst_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a Tekst
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a Tekst
        /// </returns>
        public static int Tekst_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a Tekst
        /// </summary>
        public static int Tekst_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a Tekst
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a Tekst
        /// </returns>
        public int Tekst_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"Tekst");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a Tekst
        /// </summary>
        public int Tekst_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"Tekst");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool Tekst_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"Tekst");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlTekst
        /// </summary>
        public XmlTekst Tekst_StworzNowyObiekt()
        {
            return new XmlTekst();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Tekst
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Tekst
        /// </returns>
        public XmlTekst Tekst_Podaj(int indeks)
        {
            return new XmlTekst(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "Tekst", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a Tekst
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Tekst
        /// </returns>
        public XmlNode Tekst_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "Tekst");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Tekst
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Tekst
        /// </returns>
        public XmlNode Tekst_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "Tekst", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Tekst
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Tekst
        /// </returns>
        public XmlTekst Tekst_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new XmlTekst(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a Tekst
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Tekst
        /// </returns>
        public XmlTekst Tekst_Podaj()
        {
            return Tekst_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a Tekst
        /// </summary>
        public XmlTekst Tekst
        {
            get
            {
                return Tekst_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a Tekst o ile istnieje
        /// </summary>
        public void Tekst_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "Tekst", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a Tekst
        /// </summary>
        public void Tekst_Usun()
        {
            Tekst_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie Tekst
        /// </summary>
        public void Tekst_Dodaj(XmlTekst nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"Tekst", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie Tekst na danej pozycji
        /// </summary>
        public void Tekst_Wstaw(XmlTekst nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"Tekst", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void Tekst_Zamien(XmlTekst nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"Tekst", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Tekst
        /// </summary>
        public TekstCollection Tekst_Kolekcja
        {
            get
            {
                return _Tekst_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Tekst
        /// </summary>
        private TekstCollection _Tekst_Kolekcja = new TekstCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a Uwagi

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a Uwagi
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a Uwagi
        /// </returns>
        public static int Uwagi_PodajMinimalnaLiczbeWystapien()
        {
            // Uwagi is optional: 0 to 1 occurrences. Reading Uwagi or Uwagi_Podaj() when it is
            // absent goes to index 0 of an empty list.
            return 0;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a Uwagi
        /// </summary>
        public static int Uwagi_MinimalnaLiczbaWystapien
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a Uwagi
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a Uwagi
        /// </returns>
        public static int Uwagi_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a Uwagi
        /// </summary>
        public static int Uwagi_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a Uwagi
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a Uwagi
        /// </returns>
        public int Uwagi_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"Uwagi");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a Uwagi
        /// </summary>
        public int Uwagi_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"Uwagi");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool Uwagi_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"Uwagi");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu
        /// </summary>
        public SchemaString Uwagi_StworzNowyObiekt()
        {
            return new SchemaString();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Uwagi
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Uwagi
        /// </returns>
        public SchemaString Uwagi_Podaj(int indeks)
        {
            // Uwagi is free text read as SchemaString from the node's text value.
            return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "Uwagi", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a Uwagi
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Uwagi
        /// </returns>
        public XmlNode Uwagi_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "Uwagi");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Uwagi
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Uwagi
        /// </returns>
        public XmlNode Uwagi_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "Uwagi", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Uwagi
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Uwagi
        /// </returns>
        public SchemaString Uwagi_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new SchemaString(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a Uwagi
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Uwagi
        /// </returns>
        public SchemaString Uwagi_Podaj()
        {
            return Uwagi_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a Uwagi
        /// </summary>
        public SchemaString Uwagi
        {
            get
            {
                return Uwagi_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a Uwagi o ile istnieje
        /// </summary>
        public void Uwagi_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "Uwagi", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a Uwagi
        /// </summary>
        public void Uwagi_Usun()
        {
            Uwagi_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie Uwagi
        /// </summary>
        public void Uwagi_Dodaj(SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"Uwagi", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie Uwagi na danej pozycji
        /// </summary>
        public void Uwagi_Wstaw(SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"Uwagi", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void Uwagi_Zamien(SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"Uwagi", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Uwagi
        /// </summary>
        public UwagiCollection Uwagi_Kolekcja
        {
            get
            {
                return _Uwagi_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Uwagi
        /// </summary>
        private UwagiCollection _Uwagi_Kolekcja = new UwagiCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a Wersja

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a Wersja
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a Wersja
        /// </returns>
        public static int Wersja_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a Wersja
        /// </summary>
        public static int Wersja_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a Wersja
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a Wersja
        /// </returns>
        public static int Wersja_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a Wersja
        /// </summary>
        public static int Wersja_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a Wersja
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a Wersja
        /// </returns>
        public int Wersja_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"Wersja");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a Wersja
        /// </summary>
        public int Wersja_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"Wersja");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool Wersja_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"Wersja");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu
        /// </summary>
        public SchemaInt Wersja_StworzNowyObiekt()
        {
            return new SchemaInt();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Wersja
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Wersja
        /// </returns>
        public SchemaInt Wersja_Podaj(int indeks)
        {
            // The Wersja text is handed to SchemaInt as it stands. Non-numeric text is then that
            // type's concern, not this method's.
            return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "Wersja", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a Wersja
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Wersja
        /// </returns>
        public XmlNode Wersja_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "Wersja");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Wersja
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Wersja
        /// </returns>
        public XmlNode Wersja_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "Wersja", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Wersja
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Wersja
        /// </returns>
        public SchemaInt Wersja_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new SchemaInt(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a Wersja
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Wersja
        /// </returns>
        public SchemaInt Wersja_Podaj()
        {
            return Wersja_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a Wersja
        /// </summary>
        public SchemaInt Wersja
        {
            get
            {
                return Wersja_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a Wersja o ile istnieje
        /// </summary>
        public void Wersja_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "Wersja", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a Wersja
        /// </summary>
        public void Wersja_Usun()
        {
            Wersja_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie Wersja
        /// </summary>
        public void Wersja_Dodaj(SchemaInt nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"Wersja", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie Wersja na danej pozycji
        /// </summary>
        public void Wersja_Wstaw(SchemaInt nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"Wersja", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void Wersja_Zamien(SchemaInt nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"Wersja", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Wersja
        /// </summary>
        public WersjaCollection Wersja_Kolekcja
        {
            get
            {
                return _Wersja_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Wersja
        /// </summary>
        private WersjaCollection _Wersja_Kolekcja = new WersjaCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a DataOd

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a DataOd
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a DataOd
        /// </returns>
        public static int DataOd_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a DataOd
        /// </summary>
        public static int DataOd_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a DataOd
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a DataOd
        /// </returns>
        public static int DataOd_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a DataOd
        /// </summary>
        public static int DataOd_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a DataOd
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a DataOd
        /// </returns>
        public int DataOd_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"DataOd");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a DataOd
        /// </summary>
        public int DataOd_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"DataOd");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool DataOd_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"DataOd");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu
        /// </summary>
        public SchemaString DataOd_StworzNowyObiekt()
        {
            return new SchemaString();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a DataOd
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a DataOd
        /// </returns>
        public SchemaString DataOd_Podaj(int indeks)
        {
            // DataOd is kept and returned as a plain string. No date parsing happens here, so the
            // text format is whatever the document holds.
            return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "DataOd", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a DataOd
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a DataOd
        /// </returns>
        public XmlNode DataOd_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "DataOd");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu DataOd
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a DataOd
        /// </returns>
        public XmlNode DataOd_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "DataOd", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a DataOd
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a DataOd
        /// </returns>
        public SchemaString DataOd_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new SchemaString(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a DataOd
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a DataOd
        /// </returns>
        public SchemaString DataOd_Podaj()
        {
            return DataOd_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a DataOd
        /// </summary>
        public SchemaString DataOd
        {
            get
            {
                return DataOd_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a DataOd o ile istnieje
        /// </summary>
        public void DataOd_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "DataOd", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a DataOd
        /// </summary>
        public void DataOd_Usun()
        {
            DataOd_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie DataOd
        /// </summary>
        public void DataOd_Dodaj(SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"DataOd", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie DataOd na danej pozycji
        /// </summary>
        public void DataOd_Wstaw(SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"DataOd", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void DataOd_Zamien(SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"DataOd", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów DataOd
        /// </summary>
        public DataOdCollection DataOd_Kolekcja
        {
            get
            {
                return _DataOd_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów DataOd
        /// </summary>
        private DataOdCollection _DataOd_Kolekcja = new DataOdCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a DataDo

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a DataDo
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a DataDo
        /// </returns>
        public static int DataDo_PodajMinimalnaLiczbeWystapien()
        {
            // DataDo is optional: 0 to 1 occurrences. Check DataDo_CzyIstnieje before reading the
            // DataDo property.
            return 0;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a DataDo
        /// </summary>
        public static int DataDo_MinimalnaLiczbaWystapien
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a DataDo
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a DataDo
        /// </returns>
        public static int DataDo_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a DataDo
        /// </summary>
        public static int DataDo_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a DataDo
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a DataDo
        /// </returns>
        public int DataDo_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"DataDo");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a DataDo
        /// </summary>
        public int DataDo_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"DataDo");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool DataDo_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"DataDo");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu
        /// </summary>
        public SchemaString DataDo_StworzNowyObiekt()
        {
            return new SchemaString();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a DataDo
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a DataDo
        /// </returns>
        public SchemaString DataDo_Podaj(int indeks)
        {
            // DataDo is also a plain string, read the same way as DataOd.
            return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "DataDo", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a DataDo
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a DataDo
        /// </returns>
        public XmlNode DataDo_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "DataDo");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu DataDo
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a DataDo
        /// </returns>
        public XmlNode DataDo_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "DataDo", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a DataDo
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a DataDo
        /// </returns>
        public SchemaString DataDo_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new SchemaString(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a DataDo
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a DataDo
        /// </returns>
        public SchemaString DataDo_Podaj()
        {
            return DataDo_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a DataDo
        /// </summary>
        public SchemaString DataDo
        {
            get
            {
                return DataDo_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a DataDo o ile istnieje
        /// </summary>
        public void DataDo_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "DataDo", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a DataDo
        /// </summary>
        public void DataDo_Usun()
        {
            DataDo_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie DataDo
        /// </summary>
        public void DataDo_Dodaj(SchemaString nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"DataDo", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie DataDo na danej pozycji
        /// </summary>
        public void DataDo_Wstaw(SchemaString nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"DataDo", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void DataDo_Zamien(SchemaString nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"DataDo", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów DataDo
        /// </summary>
        public DataDoCollection DataDo_Kolekcja
        {
            get
            {
                return _DataDo_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów DataDo
        /// </summary>
        private DataDoCollection _DataDo_Kolekcja = new DataDoCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a RozporzadzenieID

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </returns>
        public static int RozporzadzenieID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </summary>
        public static int RozporzadzenieID_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </returns>
        public static int RozporzadzenieID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </summary>
        public static int RozporzadzenieID_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </returns>
        public int RozporzadzenieID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"RozporzadzenieID");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a RozporzadzenieID
        /// </summary>
        public int RozporzadzenieID_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"RozporzadzenieID");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool RozporzadzenieID_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"RozporzadzenieID");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlIdentyfikator
        /// </summary>
        public XmlIdentyfikator RozporzadzenieID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a RozporzadzenieID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a RozporzadzenieID
        /// </returns>
        public XmlIdentyfikator RozporzadzenieID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "RozporzadzenieID", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a RozporzadzenieID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a RozporzadzenieID
        /// </returns>
        public XmlNode RozporzadzenieID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "RozporzadzenieID");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu RozporzadzenieID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a RozporzadzenieID
        /// </returns>
        public XmlNode RozporzadzenieID_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "RozporzadzenieID", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a RozporzadzenieID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a RozporzadzenieID
        /// </returns>
        public XmlIdentyfikator RozporzadzenieID_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new XmlIdentyfikator(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a RozporzadzenieID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a RozporzadzenieID
        /// </returns>
        public XmlIdentyfikator RozporzadzenieID_Podaj()
        {
            return RozporzadzenieID_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a RozporzadzenieID
        /// </summary>
        public XmlIdentyfikator RozporzadzenieID
        {
            get
            {
                return RozporzadzenieID_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a RozporzadzenieID o ile istnieje
        /// </summary>
        public void RozporzadzenieID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "RozporzadzenieID", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a RozporzadzenieID
        /// </summary>
        public void RozporzadzenieID_Usun()
        {
            RozporzadzenieID_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie RozporzadzenieID
        /// </summary>
        public void RozporzadzenieID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"RozporzadzenieID", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie RozporzadzenieID na danej pozycji
        /// </summary>
        public void RozporzadzenieID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"RozporzadzenieID", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void RozporzadzenieID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"RozporzadzenieID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów RozporzadzenieID
        /// </summary>
        public RozporzadzenieIDCollection RozporzadzenieID_Kolekcja
        {
            get
            {
                return _RozporzadzenieID_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów RozporzadzenieID
        /// </summary>
        private RozporzadzenieIDCollection _RozporzadzenieID_Kolekcja = new RozporzadzenieIDCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a Atrybut

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a Atrybut
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a Atrybut
        /// </returns>
        public static int Atrybut_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a Atrybut
        /// </summary>
        public static int Atrybut_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a Atrybut
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a Atrybut
        /// </returns>
        public static int Atrybut_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a Atrybut
        /// </summary>
        public static int Atrybut_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a Atrybut
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a Atrybut
        /// </returns>
        public int Atrybut_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"Atrybut");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a Atrybut
        /// </summary>
        public int Atrybut_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"Atrybut");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool Atrybut_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"Atrybut");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu
        /// </summary>
        public SchemaLong Atrybut_StworzNowyObiekt()
        {
            return new SchemaLong();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Atrybut
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Atrybut
        /// </returns>
        public SchemaLong Atrybut_Podaj(int indeks)
        {
            // The Atrybut text goes to SchemaLong, so the value range is that of a 64-bit integer.
            return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "Atrybut", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a Atrybut
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Atrybut
        /// </returns>
        public XmlNode Atrybut_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "Atrybut");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Atrybut
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a Atrybut
        /// </returns>
        public XmlNode Atrybut_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "Atrybut", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a Atrybut
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Atrybut
        /// </returns>
        public SchemaLong Atrybut_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new SchemaLong(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a Atrybut
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a Atrybut
        /// </returns>
        public SchemaLong Atrybut_Podaj()
        {
            return Atrybut_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a Atrybut
        /// </summary>
        public SchemaLong Atrybut
        {
            get
            {
                return Atrybut_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a Atrybut o ile istnieje
        /// </summary>
        public void Atrybut_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "Atrybut", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a Atrybut
        /// </summary>
        public void Atrybut_Usun()
        {
            Atrybut_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie Atrybut
        /// </summary>
        public void Atrybut_Dodaj(SchemaLong nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"Atrybut", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie Atrybut na danej pozycji
        /// </summary>
        public void Atrybut_Wstaw(SchemaLong nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"Atrybut", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void Atrybut_Zamien(SchemaLong nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"Atrybut", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Atrybut
        /// </summary>
        public AtrybutCollection Atrybut_Kolekcja
        {
            get
            {
                return _Atrybut_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów Atrybut
        /// </summary>
        private AtrybutCollection _Atrybut_Kolekcja = new AtrybutCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a AtrybutWystepujeWTypieJednostki

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public static int AtrybutWystepujeWTypieJednostki_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        public static int AtrybutWystepujeWTypieJednostki_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public static int AtrybutWystepujeWTypieJednostki_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        public static int AtrybutWystepujeWTypieJednostki_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public int AtrybutWystepujeWTypieJednostki_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        public int AtrybutWystepujeWTypieJednostki_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool AtrybutWystepujeWTypieJednostki_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu
        /// </summary>
        public SchemaLong AtrybutWystepujeWTypieJednostki_StworzNowyObiekt()
        {
            return new SchemaLong();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(int indeks)
        {
            return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "AtrybutWystepujeWTypieJednostki", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public XmlNode AtrybutWystepujeWTypieJednostki_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "AtrybutWystepujeWTypieJednostki");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public XmlNode AtrybutWystepujeWTypieJednostki_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "AtrybutWystepujeWTypieJednostki", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new SchemaLong(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </returns>
        public SchemaLong AtrybutWystepujeWTypieJednostki_Podaj()
        {
            return AtrybutWystepujeWTypieJednostki_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        public SchemaLong AtrybutWystepujeWTypieJednostki
        {
            get
            {
                return AtrybutWystepujeWTypieJednostki_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a AtrybutWystepujeWTypieJednostki o ile istnieje
        /// </summary>
        public void AtrybutWystepujeWTypieJednostki_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "AtrybutWystepujeWTypieJednostki", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a AtrybutWystepujeWTypieJednostki
        /// </summary>
        public void AtrybutWystepujeWTypieJednostki_Usun()
        {
            AtrybutWystepujeWTypieJednostki_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie AtrybutWystepujeWTypieJednostki
        /// </summary>
        public void AtrybutWystepujeWTypieJednostki_Dodaj(SchemaLong nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie AtrybutWystepujeWTypieJednostki na danej pozycji
        /// </summary>
        public void AtrybutWystepujeWTypieJednostki_Wstaw(SchemaLong nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void AtrybutWystepujeWTypieJednostki_Zamien(SchemaLong nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"AtrybutWystepujeWTypieJednostki", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów AtrybutWystepujeWTypieJednostki
        /// </summary>
        public AtrybutWystepujeWTypieJednostkiCollection AtrybutWystepujeWTypieJednostki_Kolekcja
        {
            get
            {
                return _AtrybutWystepujeWTypieJednostki_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów AtrybutWystepujeWTypieJednostki
        /// </summary>
        private AtrybutWystepujeWTypieJednostkiCollection _AtrybutWystepujeWTypieJednostki_Kolekcja = new AtrybutWystepujeWTypieJednostkiCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a RodzajID

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a RodzajID
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a RodzajID
        /// </returns>
        public static int RodzajID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a RodzajID
        /// </summary>
        public static int RodzajID_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a RodzajID
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a RodzajID
        /// </returns>
        public static int RodzajID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a RodzajID
        /// </summary>
        public static int RodzajID_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a RodzajID
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a RodzajID
        /// </returns>
        public int RodzajID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"RodzajID");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a RodzajID
        /// </summary>
        public int RodzajID_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"RodzajID");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool RodzajID_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"RodzajID");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlIdentyfikator
        /// </summary>
        public XmlIdentyfikator RodzajID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a RodzajID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a RodzajID
        /// </returns>
        public XmlIdentyfikator RodzajID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "RodzajID", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a RodzajID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a RodzajID
        /// </returns>
        public XmlNode RodzajID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "RodzajID");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu RodzajID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a RodzajID
        /// </returns>
        public XmlNode RodzajID_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "RodzajID", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a RodzajID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a RodzajID
        /// </returns>
        public XmlIdentyfikator RodzajID_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new XmlIdentyfikator(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a RodzajID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a RodzajID
        /// </returns>
        public XmlIdentyfikator RodzajID_Podaj()
        {
            return RodzajID_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a RodzajID
        /// </summary>
        public XmlIdentyfikator RodzajID
        {
            get
            {
                return RodzajID_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a RodzajID o ile istnieje
        /// </summary>
        public void RodzajID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "RodzajID", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a RodzajID
        /// </summary>
        public void RodzajID_Usun()
        {
            RodzajID_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie RodzajID
        /// </summary>
        public void RodzajID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"RodzajID", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie RodzajID na danej pozycji
        /// </summary>
        public void RodzajID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"RodzajID", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void RodzajID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"RodzajID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów RodzajID
        /// </summary>
        public RodzajIDCollection RodzajID_Kolekcja
        {
            get
            {
                return _RodzajID_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów RodzajID
        /// </summary>
        private RodzajIDCollection _RodzajID_Kolekcja = new RodzajIDCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a TypID

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a TypID
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a TypID
        /// </returns>
        public static int TypID_PodajMinimalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a TypID
        /// </summary>
        public static int TypID_MinimalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a TypID
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a TypID
        /// </returns>
        public static int TypID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a TypID
        /// </summary>
        public static int TypID_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a TypID
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a TypID
        /// </returns>
        public int TypID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"TypID");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a TypID
        /// </summary>
        public int TypID_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"TypID");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool TypID_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"TypID");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlIdentyfikator
        /// </summary>
        public XmlIdentyfikator TypID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a TypID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a TypID
        /// </returns>
        public XmlIdentyfikator TypID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "TypID", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a TypID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a TypID
        /// </returns>
        public XmlNode TypID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "TypID");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu TypID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a TypID
        /// </returns>
        public XmlNode TypID_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "TypID", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a TypID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a TypID
        /// </returns>
        public XmlIdentyfikator TypID_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new XmlIdentyfikator(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a TypID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a TypID
        /// </returns>
        public XmlIdentyfikator TypID_Podaj()
        {
            return TypID_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a TypID
        /// </summary>
        public XmlIdentyfikator TypID
        {
            get
            {
                return TypID_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a TypID o ile istnieje
        /// </summary>
        public void TypID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "TypID", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a TypID
        /// </summary>
        public void TypID_Usun()
        {
            TypID_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie TypID
        /// </summary>
        public void TypID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"TypID", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie TypID na danej pozycji
        /// </summary>
        public void TypID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"TypID", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void TypID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"TypID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów TypID
        /// </summary>
        public TypIDCollection TypID_Kolekcja
        {
            get
            {
                return _TypID_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów TypID
        /// </summary>
        private TypIDCollection _TypID_Kolekcja = new TypIDCollection();
        #endregion

        #region Metody i w³asoœci dla elementu Xml'a NadrzednaID

        /// <summary>
        /// Podaje minimaln¹ liczbê wyst¹pieñ elementu Xml'a NadrzednaID
        /// </summary>
        /// <returns>
        /// minimalna liczba wyst¹pieñ elementu Xml'a NadrzednaID
        /// </returns>
        public static int NadrzednaID_PodajMinimalnaLiczbeWystapien()
        {
            // NadrzednaID is optional: 0 to 1 occurrences. Check NadrzednaID_CzyIstnieje before
            // reading NadrzednaID.
            return 0;
        }

        /// <summary>
        /// Minimalna liczba wyst¹pieñ elementu Xml'a NadrzednaID
        /// </summary>
        public static int NadrzednaID_MinimalnaLiczbaWystapien
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Podaje maksymaln¹ liczbê wyst¹pieñ elementu Xml'a NadrzednaID
        /// </summary>
        /// <returns>
        /// maksymalna liczba wyst¹pieñ elementu Xml'a NadrzednaID
        /// </returns>
        public static int NadrzednaID_PodajMaksymalnaLiczbeWystapien()
        {
            return 1;
        }

        /// <summary>
        /// Maksymalna liczba wyst¹pieñ elementu Xml'a NadrzednaID
        /// </summary>
        public static int NadrzednaID_MaksymalnaLiczbaWystapien
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Podaje aktualn¹ liczbê wyst¹pieñ elementu Xml'a NadrzednaID
        /// </summary>
        /// <returns>
        /// aktualna liczba wyst¹pieñ elementu Xml'a NadrzednaID
        /// </returns>
        public int NadrzednaID_PodajLiczbeWystapien()
        {
            return DomChildCount(NodeType.Element, @"", @"NadrzednaID");
        }

        /// <summary>
        /// Aktualna liczba wyst¹pieñ elementu Xml'a NadrzednaID
        /// </summary>
        public int NadrzednaID_LiczbaWystapien
        {
            get
            {
                return DomChildCount(NodeType.Element, @"", @"NadrzednaID");
            }
        }


        /// <summary>
        /// Sprawdza czy istnieje element o podanej nazwie
        /// </summary>
        public bool NadrzednaID_CzyIstnieje()
        {
            return HasDomChild(NodeType.Element, @"", @"NadrzednaID");
        }


        /// <summary>
        /// Tworzy nowy obiekt typu XmlIdentyfikator
        /// </summary>
        public XmlIdentyfikator NadrzednaID_StworzNowyObiekt()
        {
            return new XmlIdentyfikator();
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a NadrzednaID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a NadrzednaID
        /// </returns>
        public XmlIdentyfikator NadrzednaID_Podaj(int indeks)
        {
            return new XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element, @"", "NadrzednaID", indeks)));
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu Xml'a NadrzednaID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a NadrzednaID
        /// </returns>
        public XmlNode NadrzednaID_PodajPierwszyWezel()
        {
            return GetDomFirstChild(NodeType.Element, @"", "NadrzednaID");
        }


        /// <summary>
        /// Podaje wêze³ XML dla powtarzaj¹cego siê elementu NadrzednaID
        /// </summary>
        /// <returns>
        /// wêze³ XML elementu Xml'a NadrzednaID
        /// </returns>
        public XmlNode NadrzednaID_PodajKolejnyWezel(XmlNode wezel)
        {
            return GetDomNextChild(NodeType.Element, @"", "NadrzednaID", wezel);
        }


        /// <summary>
        /// Podaje wartoœæ elementu Xml'a NadrzednaID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a NadrzednaID
        /// </returns>
        public XmlIdentyfikator NadrzednaID_Podaj(XmlNode wezel)
        {
            if (wezel == null)
            {
                throw new XmlException(@"Out of range");
            }
            return new XmlIdentyfikator(wezel.InnerText);
        }


        /// <summary>
        /// Podaje wartoœæ pierwszego elementu Xml'a NadrzednaID
        /// </summary>
        /// <returns>
        /// wartoœæ elementu Xml'a NadrzednaID
        /// </returns>
        public XmlIdentyfikator NadrzednaID_Podaj()
        {
            return NadrzednaID_Podaj(0);
        }

        /// <summary>
        /// Wartoœæ pierwszego elementu Xml'a NadrzednaID
        /// </summary>
        public XmlIdentyfikator NadrzednaID
        {
            get
            {
                return NadrzednaID_Podaj(0);
            }
        }

        /// <summary>
        /// Usuwa wystêpuj¹cy pod podanym indesksem powtarzaj¹cy siê element Xml'a NadrzednaID o ile istnieje
        /// </summary>
        public void NadrzednaID_Usun(int indeks)
        {
            RemoveDomChildAt(NodeType.Element, @"", "NadrzednaID", indeks);
        }

        /// <summary>
        /// Usuwa wszystkie powtarzaj¹ce siê elementy Xml'a NadrzednaID
        /// </summary>
        public void NadrzednaID_Usun()
        {
            NadrzednaID_Usun(0);
        }

        /// <summary>
        /// Dodaje element o nazwie NadrzednaID
        /// </summary>
        public void NadrzednaID_Dodaj(XmlIdentyfikator nowaWartosc)
        {
            if (!nowaWartosc.IsNull())
            {
                AppendDomChild(NodeType.Element, @"", @"NadrzednaID", nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Wstawia element o nazwie NadrzednaID na danej pozycji
        /// </summary>
        public void NadrzednaID_Wstaw(XmlIdentyfikator nowaWartosc, int indeks)
        {
            if (!nowaWartosc.IsNull())
            {
                InsertDomChildAt(NodeType.Element, @"", @"NadrzednaID", indeks, nowaWartosc.ToString());
            }
        }

        /// <summary>
        /// Zmienia element na danej pozycji
        /// </summary>
        public void NadrzednaID_Zamien(XmlIdentyfikator nowaWartosc, int indeks)
        {
            ReplaceDomChildAt(NodeType.Element, @"", @"NadrzednaID", indeks, nowaWartosc.ToString());
        }

        /// <summary>
        /// Typ kolekcyjny do elementów NadrzednaID
        /// </summary>
        public NadrzednaIDCollection NadrzednaID_Kolekcja
        {
            get
            {
                return _NadrzednaID_Kolekcja;
            }
        }

        /// <summary>
        /// Typ kolekcyjny do elementów NadrzednaID
        /// </summary>
        private NadrzednaIDCollection _NadrzednaID_Kolekcja = new NadrzednaIDCollection();
        #endregion

        #region Konstruktory

        // konstruktor pusty - tzn. z wolnych elementów
        public XmlGrupaParagrafu(XmlDocument dokument) : base(dokument)
        {
            // The base class is built first, then the collections are tied to this instance.
            // Without this call, enumerating any *_Kolekcja would fail.
            UstawWlascicielaKolekcji();
        }

        // konstruktor wczytuj¹cy wartoœci z elementu XML zazwyczaj u¿ywany wewnêtrznie
        public XmlGrupaParagrafu(XmlNode wezel) : base(wezel)
        {
            // This is the same wiring as the other constructors. Whatever node the base wraps, the
            // collections read it through this instance.
            UstawWlascicielaKolekcji();
        }

        // konstruktor wczytuj¹cy wartoœci z elementu XML zazwyczaj u¿ywany wewnêtrznie
        public XmlGrupaParagrafu(Node wezel) : base(wezel)
        {
            // The collections are bound here too, so a node wrapped from another Node enumerates
            // the same children that object sees.
            UstawWlascicielaKolekcji();
        }

        // konstruktor wczytuj¹cy wartoœci z dokumentu
        public XmlGrupaParagrafu(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa)
        {
            // This is the same wiring for a node created inside a Document with the given
            // namespace, prefix and name.
            UstawWlascicielaKolekcji();
        }
        #endregion

        #region Kolekcje

        /// <summary>
        /// Every constructor calls this because the collection fields are created by field
        /// initialisers with no owner set. A collection whose owner is never set hands its
        /// enumerator a null owner, and the first MoveNext then fails.
        /// </summary>
        private void UstawWlascicielaKolekcji()
        {
            // The order does not matter; each collection only needs a reference back to this node
            // before anyone enumerates it.
            _ID_Kolekcja.Wlasciciel = this;
            _ConstID_Kolekcja.Wlasciciel = this;
            _Symbol_Kolekcja.Wlasciciel = this;
            _Tekst_Kolekcja.Wlasciciel = this;
            _Uwagi_Kolekcja.Wlasciciel = this;
            _Wersja_Kolekcja.Wlasciciel = this;
            _DataOd_Kolekcja.Wlasciciel = this;
            _DataDo_Kolekcja.Wlasciciel = this;
            _RozporzadzenieID_Kolekcja.Wlasciciel = this;
            _Atrybut_Kolekcja.Wlasciciel = this;
            _AtrybutWystepujeWTypieJednostki_Kolekcja.Wlasciciel = this;
            _RodzajID_Kolekcja.Wlasciciel = this;
            _TypID_Kolekcja.Wlasciciel = this;
            _NadrzednaID_Kolekcja.Wlasciciel = this;
        }

        /// <summary>
        /// Kolekcja dla ID
        /// </summary>
        public class IDCollection : IEnumerable
        {
            /// <summary>
            /// This stays null until the owning node sets it in its constructor. The setter is
            /// write-only, so the owner cannot be read back.
            /// </summary>
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu IDEnumerator
            /// </summary>
            public IDEnumerator PodajEnumerator()
            {
                // The enumerator captures the owner at creation. Setting a different owner later
                // does not affect enumerators already made.
                return new IDEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu IDEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class IDEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public IDEnumerator(XmlGrupaParagrafu wlasciciel)
            {
                _wlasciciel = wlasciciel;
                // The index starts at -1 so the first MoveNext moves to 0. Reading Aktualny before
                // MoveNext asks for index -1.
                _indeks = -1;
            }

            public void Reset()
            {
                // Reset returns to -1, so the next MoveNext starts again from the first ID.
                _indeks = -1;
            }

            public bool MoveNext()
            {
                _indeks++;
                // The count is read again on every step. If IDs are added or removed while
                // iterating, the walk follows the new count. For example, removing index 0 after
                // reaching index 0 makes the old index 1 the next one skipped.
                return _indeks < _wlasciciel.ID_LiczbaWystapien;
            }

            public XmlIdentyfikator Aktualny
            {
                get
                {
                    // Each read builds a new XmlIdentyfikator from the current DOM text, so
                    // reading twice gives two separate objects.
                    return _wlasciciel.ID_Podaj(_indeks);
                }
            }

            public object Current
            {
                get
                {
                    // The non-generic Current boxes the same value that Aktualny returns.
                    return Aktualny;
                }
            }
        }

        /// <summary>
        /// Kolekcja dla ConstID
        /// </summary>
        public class ConstIDCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu ConstIDEnumerator
            /// </summary>
            public ConstIDEnumerator PodajEnumerator()
            {
                return new ConstIDEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu ConstIDEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class ConstIDEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public ConstIDEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live count as in IDEnumerator, so changes to ConstID children during
                // iteration change where the walk ends.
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
        /// Kolekcja dla Symbol
        /// </summary>
        public class SymbolCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu SymbolEnumerator
            /// </summary>
            public SymbolEnumerator PodajEnumerator()
            {
                return new SymbolEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu SymbolEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class SymbolEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public SymbolEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live Symbol count, re-read on each step.
                return _indeks < _wlasciciel.Symbol_LiczbaWystapien;
            }

            public XmlSymbolGrupyParagrafow Aktualny
            {
                get
                {
                    return _wlasciciel.Symbol_Podaj(_indeks);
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
        /// Kolekcja dla Tekst
        /// </summary>
        public class TekstCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu TekstEnumerator
            /// </summary>
            public TekstEnumerator PodajEnumerator()
            {
                return new TekstEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu TekstEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class TekstEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public TekstEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live Tekst count, re-read on each step.
                return _indeks < _wlasciciel.Tekst_LiczbaWystapien;
            }

            public XmlTekst Aktualny
            {
                get
                {
                    return _wlasciciel.Tekst_Podaj(_indeks);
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
        /// Kolekcja dla Uwagi
        /// </summary>
        public class UwagiCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu UwagiEnumerator
            /// </summary>
            public UwagiEnumerator PodajEnumerator()
            {
                return new UwagiEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu UwagiEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class UwagiEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public UwagiEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // Uwagi may be absent. A count of 0 makes the first MoveNext return false.
                return _indeks < _wlasciciel.Uwagi_LiczbaWystapien;
            }

            public SchemaString Aktualny
            {
                get
                {
                    return _wlasciciel.Uwagi_Podaj(_indeks);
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
        /// Kolekcja dla Wersja
        /// </summary>
        public class WersjaCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu WersjaEnumerator
            /// </summary>
            public WersjaEnumerator PodajEnumerator()
            {
                return new WersjaEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu WersjaEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class WersjaEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public WersjaEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live Wersja count, re-read on each step.
                return _indeks < _wlasciciel.Wersja_LiczbaWystapien;
            }

            public SchemaInt Aktualny
            {
                get
                {
                    return _wlasciciel.Wersja_Podaj(_indeks);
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
        /// Kolekcja dla DataOd
        /// </summary>
        public class DataOdCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu DataOdEnumerator
            /// </summary>
            public DataOdEnumerator PodajEnumerator()
            {
                return new DataOdEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu DataOdEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class DataOdEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public DataOdEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live DataOd count, re-read on each step.
                return _indeks < _wlasciciel.DataOd_LiczbaWystapien;
            }

            public SchemaString Aktualny
            {
                get
                {
                    return _wlasciciel.DataOd_Podaj(_indeks);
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
        /// Kolekcja dla DataDo
        /// </summary>
        public class DataDoCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu DataDoEnumerator
            /// </summary>
            public DataDoEnumerator PodajEnumerator()
            {
                return new DataDoEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu DataDoEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class DataDoEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public DataDoEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // DataDo may be absent. A count of 0 ends enumeration at once.
                return _indeks < _wlasciciel.DataDo_LiczbaWystapien;
            }

            public SchemaString Aktualny
            {
                get
                {
                    return _wlasciciel.DataDo_Podaj(_indeks);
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
        /// Kolekcja dla RozporzadzenieID
        /// </summary>
        public class RozporzadzenieIDCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu RozporzadzenieIDEnumerator
            /// </summary>
            public RozporzadzenieIDEnumerator PodajEnumerator()
            {
                return new RozporzadzenieIDEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu RozporzadzenieIDEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class RozporzadzenieIDEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public RozporzadzenieIDEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live RozporzadzenieID count, re-read on each step.
                return _indeks < _wlasciciel.RozporzadzenieID_LiczbaWystapien;
            }

            public XmlIdentyfikator Aktualny
            {
                get
                {
                    return _wlasciciel.RozporzadzenieID_Podaj(_indeks);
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
        /// Kolekcja dla Atrybut
        /// </summary>
        public class AtrybutCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu AtrybutEnumerator
            /// </summary>
            public AtrybutEnumerator PodajEnumerator()
            {
                return new AtrybutEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu AtrybutEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class AtrybutEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public AtrybutEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live Atrybut count, re-read on each step.
                return _indeks < _wlasciciel.Atrybut_LiczbaWystapien;
            }

            public SchemaLong Aktualny
            {
                get
                {
                    return _wlasciciel.Atrybut_Podaj(_indeks);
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
        /// Kolekcja dla AtrybutWystepujeWTypieJednostki
        /// </summary>
        public class AtrybutWystepujeWTypieJednostkiCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu AtrybutWystepujeWTypieJednostkiEnumerator
            /// </summary>
            public AtrybutWystepujeWTypieJednostkiEnumerator PodajEnumerator()
            {
                return new AtrybutWystepujeWTypieJednostkiEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu AtrybutWystepujeWTypieJednostkiEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class AtrybutWystepujeWTypieJednostkiEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public AtrybutWystepujeWTypieJednostkiEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live AtrybutWystepujeWTypieJednostki count, re-read on each step.
                return _indeks < _wlasciciel.AtrybutWystepujeWTypieJednostki_LiczbaWystapien;
            }

            public SchemaLong Aktualny
            {
                get
                {
                    return _wlasciciel.AtrybutWystepujeWTypieJednostki_Podaj(_indeks);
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
        /// Kolekcja dla RodzajID
        /// </summary>
        public class RodzajIDCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu RodzajIDEnumerator
            /// </summary>
            public RodzajIDEnumerator PodajEnumerator()
            {
                return new RodzajIDEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu RodzajIDEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class RodzajIDEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public RodzajIDEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live RodzajID count, re-read on each step.
                return _indeks < _wlasciciel.RodzajID_LiczbaWystapien;
            }

            public XmlIdentyfikator Aktualny
            {
                get
                {
                    return _wlasciciel.RodzajID_Podaj(_indeks);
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
        /// Kolekcja dla TypID
        /// </summary>
        public class TypIDCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu TypIDEnumerator
            /// </summary>
            public TypIDEnumerator PodajEnumerator()
            {
                return new TypIDEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu TypIDEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class TypIDEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public TypIDEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // This is the live TypID count, re-read on each step.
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
        /// Kolekcja dla NadrzednaID
        /// </summary>
        public class NadrzednaIDCollection : IEnumerable
        {
            private XmlGrupaParagrafu _wlasciciel = null;
            /// <summary>
            /// Ustawia w³aœciciela kolekcji
            /// </summary>
            public XmlGrupaParagrafu Wlasciciel
            {
                set
                {
                    _wlasciciel = value;
                }
            }

            /// <summary>
            /// Tworzy nowy obiekt typu NadrzednaIDEnumerator
            /// </summary>
            public NadrzednaIDEnumerator PodajEnumerator()
            {
                return new NadrzednaIDEnumerator(_wlasciciel);
            }

            /// <summary>
            /// Tworzy nowy obiekt typu NadrzednaIDEnumerator
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return PodajEnumerator();
            }
        }

        /// <summary>
        /// wyliczenie metod i w³asnoœci dla kolekcji elementów
        /// </summary>
        public class NadrzednaIDEnumerator : IEnumerator
        {
            private int _indeks;
            private readonly XmlGrupaParagrafu _wlasciciel;

            public NadrzednaIDEnumerator(XmlGrupaParagrafu wlasciciel)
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
                // NadrzednaID may be absent. A count of 0 ends enumeration at once.
                return _indeks < _wlasciciel.NadrzednaID_LiczbaWystapien;
            }

            public XmlIdentyfikator Aktualny
            {
                get
                {
                    // The value is read by index from the owner, so it sees any replacement made
                    // since MoveNext.
                    return _wlasciciel.NadrzednaID_Podaj(_indeks);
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
        #endregion Kolekcje
    }
}
