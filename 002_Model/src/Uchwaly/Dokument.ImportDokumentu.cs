/*
 * Reads an imported XML file into this document: it finds the Dokument element, takes its version
 * and constant identifier, then walks its children in file order. The Naglowek child checks the
 * unit and category and fills header fields. ParametryWydruku sets print options and saves them.
 * Each known child of Zalaczniki is handed to its own attachment object to import. Later steps
 * read state set by earlier ones, such as the chosen unit identifier, the category's layout and
 * the spending-limit year, so the element order in the file affects the result. Any rejection is
 * logged as a critical error and then raised as ImportException.
 */
using Model.Administracja;
using Model.Common;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Model.Uchwaly
{
    /// <summary>
    /// Dokument uchwały
    /// </summary>
	public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
	{
        /// <summary>
        /// Returns true when the whole file has been read. Returns false only when the category
        /// needs an attachment layout that is not yet defined for the year and unit. Rejections
        /// throw ImportException. The ref parameter hands the Dokument element's Id attribute back
        /// to the caller.
        /// </summary>
        public bool ImportujDokument(XmlDocument x, Logger logger, ref XmlAttribute idAttribute)
        {
            /// Szukamy właściwego elementu dokumentu
            XmlNode firstNode = null;

            /// Sprawdzamy, czy istnieje element nadrzędny dla elementu dokumentu
            if (x.ChildNodes[0].Name != "Dokument")
            {
                /// Jeżeli istnieje element nadrzędny - to wybierz element nadrzędny jako element pierwszy
                firstNode = x.DocumentElement.ChildNodes[0];
            }
            else
            {
                /// W przeciwnym razie - pozostaw element pierwszy bez zmian
                firstNode = x.ChildNodes[0];
            }

            // When the root is not "Dokument", the first child of the root element may be
            // whitespace text, so the element after it is taken instead. A file with fewer nodes
            // than this expects throws here rather than being rejected with a message.
            if (firstNode.NodeType == XmlNodeType.Text)
                firstNode = x.DocumentElement.ChildNodes[1];

            /// Sprawdzamy, czy faktycznie udało się wybrać właściwy element dokumentu
            if (firstNode.NodeType == XmlNodeType.Element && firstNode.Name == "Dokument")
            {
                // XmlAttributeCollection's string indexer gives null when the attribute is absent,
                // so the caller receives null for a file without Id.
                idAttribute = firstNode.Attributes["Id"];

                // With no Wersja attribute the version is set to zero, which the ConstId check
                // below treats as an original document.
                if (firstNode.Attributes["Wersja"] != null)
                {
                    // The version is stored as the attribute's text; the check below converts it
                    // with Convert.ToInt16, so a non-numeric value would throw there.
                    Wersja = firstNode.Attributes["Wersja"].Value;                 
                }
                else
                {
                    // Zero marks the document as an original version, so no earlier version is
                    // looked up in the database.
                    Wersja = 0;
                }
                
                // Without a ConstId attribute, ConstID keeps its current value; the end of the
                // method replaces a DBNull ConstID with ID.
                if (firstNode.Attributes["ConstId"] != null)
                {
                    // Guid.Parse throws FormatException on text that is not a GUID, before any
                    // logging happens.
                    ConstID = Guid.Parse(firstNode.Attributes["ConstId"].Value);
                    // A non-zero version is a later revision, so the document that shares its
                    // constant identifier must already exist in the database. For example, Wersja
                    // "2" with an unknown ConstId stops the import, while Wersja "0" skips the
                    // lookup.
                    if(Wersja != null && Convert.ToInt16(Wersja) != 0)
                    {
                        DBWrapper.Uchwaly.DBDokument dbDok = new DBWrapper.Uchwaly.DBDokument();
                        // A null result from the lookup means no stored document carries this
                        // constant identifier.
                        if (dbDok.CzyIstniejeConstID((Guid)this.ConstID) == null)
                        {
                            string message = "Importowany dokument nie posiada swojej pierwotnej wersji. Nie można kontynuować!";
                            logger.LogEvent(LogEventType.criticalError, message);
                            throw new ImportException(message);
                        }

                    }
                }
                /// Przeglądamy wszystkie podelementy wybranego elementu
                foreach (XmlNode node in firstNode.ChildNodes)
                {
                    #region Nagłówek
                    /// Dla każdego z tych podelementów - szukamy nagłówka, jednostki, tematu, podstawy prawnej, etc.
                    if (node.NodeType == XmlNodeType.Element && node.Name == "Naglowek")
                    {
                        /// Jak natrafimy na nagłówek - próbujemy poszczególne jego pola i przypisujemy je do atrybutów dokumentu
                        logger.LogEvent(LogEventType.info, "Wczytywanie nagłówka pliku.");
                        // Header children are handled one at a time in file order, and each region
                        // below tests the element name on its own. The Jednostka check therefore
                        // takes effect only if it comes before Kategoria, because Kategoria and
                        // Dotyczy use jstConstId.
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            #region Jednostka
                            // The unit block only compares the file's unit with the working
                            // context. It never writes header data itself, apart from possibly
                            // switching jstConstId.
                            if (child.NodeType == XmlNodeType.Element && child.Name == "Jednostka")
                            {
                                /// Otwórz jednostkę zapisaną w pliku
                                logger.LogEvent(LogEventType.info, "Identyfikacja jednostki");                                
                                // Collects the unit's sub-elements as name-to-text pairs.
                                // Hashtable.Add throws ArgumentException if two sub-elements share
                                // a name.
                                Hashtable unit = new Hashtable(4);
                                // Sub-elements with no child node, such as empty elements, are
                                // left out of the table.
                                foreach(XmlNode unitElem in child)
                                {
                                    if (child.NodeType == XmlNodeType.Element && unitElem.Name != String.Empty && unitElem.FirstChild !=null)
                                    {
                                        // FirstChild.Value is the text of the first child node, so
                                        // only elements whose content starts with text give a
                                        // usable value.
                                        unit.Add(unitElem.Name, unitElem.FirstChild.Value);
                                    }
                                }

                                // Typ, WK, PK and GK are required. A missing key yields null from
                                // the Hashtable, and ToString then throws NullReferenceException.
                                // Nazwa is optional and is used only in messages.
                                string unitType = unit["Typ"].ToString();
                                string unitName = string.Empty;
                                // Without Nazwa the messages below show an empty unit name.
                                if (unit.ContainsKey("Nazwa"))
                                    unitName = unit["Nazwa"].ToString();
                                /// Importowany plik mógł być wyeksportowany dla konkretnej jednostki
                                string unitGus = unit["WK"].ToString() + unit["PK"].ToString() + unit["GK"].ToString();

                                // Types outside this list go to the final else below and are
                                // rejected with a critical error.
                                if(unitType == "G" || unitType == "M" || unitType == "P" || unitType == "W" || unitType == "Z" || unitType == "JB" || unitType == "ORG" || unitType == "JP") 
                                {
                                    // A unit in the working context is required before the file's
                                    // unit can be compared with it.
                                    if (this.Jednostka == null)
                                    {
                                        string message = @"Niejednoznaczna identyfikacja jednostki w oknie kontekstowym lub brak jednostki, dla której można wczytać wybrany dokument.";
                                        logger.LogEvent(LogEventType.criticalError, message);
                                        throw new ImportException(message);
                                    }

                                    // The file's unit code is built by joining WK, PK and GK, and
                                    // it is compared with the first six characters of the context
                                    // unit's code. For example, WK "02", PK "61" and GK "01" give
                                    // "026101", which matches a context code "0261011". Substring
                                    // throws if the context code is shorter than six characters.
                                    if (unitGus == Jednostka.KodGus.Substring(0, 6))
                                    {
                                        /// Jeżeli jest - wszystko jest wporządku
                                        logger.LogEvent(LogEventType.success, @"Jednostka została poprawnie zidentyfikowana");
                                    }
                                    else
                                    {
                                        /// Jeżeli kod GUS się nie zgadza z tym w kontekście - sprawdź czy jest to inna, dostępna dla użytkownika jednostka
                                        Jednostka jstImportu = jstSelector.GetInstance().PodajJednostke(unitGus, StanSlownikaNaDzien);

                                        // A non-null result means the file's unit exists in the
                                        // dictionary for the document's dictionary date, so the
                                        // user may switch to it.
                                        if (jstImportu != null)
                                        {
                                            /// Jeżeli jest - spytaj, czy chce wczytać ten plik
                                            logger.LogEvent(LogEventType.warning, @"Jednostka jest inna, niż jednostka w kontekście której pracujesz");
                                            // A three-way choice. Yes imports for the unit named
                                            // in the file, No imports for the unit in the context,
                                            // and Cancel stops the import.
                                            DomainDialogEventArgs ddea = new DomainDialogEventArgs(
                                                    @"Plik został wygenerowany dla jednostki: " + unitName + ", kod: " + unitGus + Environment.NewLine
                                                    + @"Aktualnie pracujesz w kontekście jednostki: " + Jednostka.Nazwa + ", kod: " + Jednostka.KodGus + Environment.NewLine
                                                    + @"Kliknij Tak aby wczytać dokument dla jednostki dla której dokument był wygenerowany, " + Environment.NewLine
                                                    + @"Kliknij Nie aby wczytać dokument dla jednostki w konteście której pracujesz" + Environment.NewLine
                                                    + @"Kliknij Anuluj aby przerwać operację" + Environment.NewLine
                                                    + Environment.NewLine
                                                    + @"Czy chcesz wczytać dokument dla jednostki, dla której został wygenerowany?",
                                                    "Pytanie", DomainDialog.PossibleInput.YesNoCancel, DomainDialog.Icon.Exclamation);

                                            // Icon and caption are set on the dialog object again
                                            // after construction, even though the constructor was
                                            // given the same values.
                                            ddea.DomainDialog.DialogIcon = DomainDialog.Icon.Exclamation;
                                            ddea.DomainDialog.Caption = "Pytanie";

                                            // Raises the dialog through the event arguments. The
                                            // answer is read back from
                                            // ddea.DomainDialog.DialogResult, so it depends on the
                                            // handler setting that result.
                                            this.onDomainDialog(this, ddea);

                                            // On Cancel nothing has been changed yet by this
                                            // block, and the import ends with an exception.
                                            if (ddea.DomainDialog.DialogResult == DomainDialog.Result.Cancel)
                                            {
                                                logger.LogEvent(LogEventType.criticalError, @"Operacja przerwana przez użytkownika");
                                                throw new ImportException(@"Operacja przerwana przez użytkownika");
                                            }
                                            else
                                            {
                                                // On No, jstConstId keeps its current value, so the
                                                // document stays with the context unit.
                                                if (ddea.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                                                {
                                                    // Switching jstConstId changes which unit is used
                                                    // afterwards. The layout creation under Kategoria
                                                    // and the previous-year WPF query under Dotyczy both
                                                    // read it.
                                                    this.jstConstId = jstImportu.ConstID;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the file's unit is not in the
                                            // dictionary. The user can only continue with the
                                            // context unit or stop.
                                            string message = @"Plik został wygenerowany dla jednostki: " + unitName + ", kod: " + unitGus + ", która nie jest obsługiwana" +
                                                Environment.NewLine 
                                                + @"Czy chcesz wczytać dokument dla jednostki, w kontekście której pracujesz (" + Jednostka.Nazwa + ", kod: " + Jednostka.KodGus + ")?";
                                            // Only an explicit No stops the import. Any other
                                            // result continues with the context unit and leaves
                                            // jstConstId unchanged.
                                            if (this.onDomainDialog(message, DomainDialog.MessageType.alert) == DomainDialog.Result.No)
                                            {
                                                logger.LogEvent(LogEventType.criticalError, @"Operacja przerwana przez użytkownika");
                                                throw new ImportException(@"Operacja przerwana przez użytkownika");
                                            }
                                        }
                                    }
                                }
                                else if (unitType == "Z")
                                {
                                    string message = @"Nieprawidlowy typ jednostki";
                                    logger.LogEvent(LogEventType.criticalError, message);
                                    throw new ImportException(message);

                                }
                                else if (unitType == "JB" || unitType == "ORG")
                                {
                                    string message = @"Nieprawidlowy typ jednostki";
                                    logger.LogEvent(LogEventType.criticalError, message);
                                    throw new ImportException(message);
                                }
                                else
                                {
                                    // Any unit type not listed in the first condition ends here
                                    // with the same message.
                                    string message = @"Nieprawidlowy typ jednostki";
                                    logger.LogEvent(LogEventType.criticalError, message);
                                    throw new ImportException(message);
                                }
                            }
                            #endregion

                            #region Kategoria
                            // The category is resolved by its name in the planning-document
                            // categories dictionary. The category then decides whether an
                            // attachment layout is needed.
                            if (child.NodeType == XmlNodeType.Element && child.Name == "Kategoria")
                            {
                                // The element must have a child node; an empty Kategoria element
                                // throws NullReferenceException on FirstChild.
                                string nazwa = child.FirstChild.Value;

                                Guid kategoriaID = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, nazwa).ID;

                                // Sprawdza, czy istnieje kategoria, w ktorej mozna zapisac (dostepna w bind'zie)
                                DataView sloKategorie = new DataView(this.SloKategorie.Table);
                                sloKategorie.Sort = DBWrapper.NameFactory.ad_Slownik.ID;
                                // FindRows searches the Sort column, which is why Sort is set to
                                // the ID column just before this call. Zero matches means the
                                // category is not among those offered in SloKategorie.
                                if (sloKategorie.FindRows(kategoriaID).Length == 0)
                                {
                                    logger.LogEvent(LogEventType.criticalError, @"Nie możesz zaimportować dokumentu: " + nazwa + " do tego katalogu");
                                    // The document is closed before the exception, so the caller
                                    // receives an already closed object when the category is
                                    // refused.
                                    this.Close();
                                    throw new ImportException(@"Nie możesz zaimportować dokumentu: " + nazwa + " do tego katalogu");
                                }

                                // Tryb importu
                                this._trybImportuDokumentu = true;

                                // Ustaw kategorię
                                this.Kategoria = kategoriaID;

                                // A layout is created only when none is set and the category
                                // requires one. It is built for jstConstId, the unit chosen above,
                                // together with the budget year and type. The cast throws if
                                // jstConstId is null.
                                if (this.UkladDokumentu == null && this.CzyWymaganaDefinicjaUkladuDokumentu)
                                    this.UkladDokumentu = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych((Guid)this.jstConstId, this.RokBudzetowy, this.Typ, true);

                                // IsNew means the layout for this year and unit has not been saved
                                // yet. In that case the import stops with false whatever the user
                                // answers, and the fields set so far stay on the object.
                                if (this.CzyWymaganaDefinicjaUkladuDokumentu && this.UkladDokumentu.IsNew)
                                {
                                    if (this.onDomainDialog(@"Dla tego roku i zaznaczonej jednostki nie został jeszcze zdefiniowany układ załączników." +
                                        Environment.NewLine + @"Czy chcesz to zrobić teraz?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                                    {
                                        // On Yes the layout is handed on through
                                        // OnObiektWystrzelony so it can be defined, and the import
                                        // still returns false.
                                        this.OnObiektWystrzelony(this.UkladDokumentu);
                                        return false;
                                    }
                                    return false;
                                }
                            }
                            #endregion

                            #region RokBudzetowy

                            if (child.NodeType == XmlNodeType.Element && child.Name == "RokBudzetowy")
                            {
                                // The year is only checked here and is not stored. int.Parse
                                // throws on non-numeric text.
                                int rok = int.Parse(child.FirstChild.Value);
                                // Under the WPF supercategory, documents from 2021 or earlier
                                // cannot be imported into base year 2022 or later. For example,
                                // base year 2023 with file year 2021 throws, and file year 2022 is
                                // accepted. This throw is not logged first.
                                if (this.CzyNadkategoriaWPF && this.RokBudzetowy >= 2022 && rok <= 2021)
                                    throw new ImportException($"Nie możesz zaimportować dokumentu z roku {rok} do roku bazowego {this.RokBudzetowy}.");
                            }
                                
                            
                
                            #endregion

                             #region DataWejscia
              

                            if (child.NodeType == XmlNodeType.Element && child.Name == "DataWejscia")
                            {
                                // XmlConvert.ToDateTime parses XML Schema date formats, for
                                // example "2023-05-10" or "2023-05-10T00:00:00".
                                this.DataWejscia = System.Xml.XmlConvert.ToDateTime(child.FirstChild.Value.ToString());
                            }
                            #endregion

                            #region DataPodjecia                        
                           

                            if (child.NodeType == XmlNodeType.Element && child.Name == "DataPodjecia")
                            {
                                this.DataPodjecia = System.Xml.XmlConvert.ToDateTime(child.FirstChild.Value.ToString());
                            }
                            #endregion

                            #region Numer
                            

                            if (child.NodeType == XmlNodeType.Element && child.Name == "Numer")
                            {
                                // The number text is copied as given. It is also the value that
                                // Dotyczy entries are matched against in other documents.
                                this.Numer = child.FirstChild.Value.ToString();
                            }
                          
                            #endregion

                            #region OrganPodejmujący                              
                            
                            if (child.NodeType == XmlNodeType.Element && child.Name == "OrganPodejmujacy")
                            {
                                // If the organ name is not found in the organs dictionary,
                                // OrganPodejmujacy keeps its previous value and no message is
                                // logged.
                                PozycjaSlownika ps = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.organy, child.FirstChild.Value);
                                if (ps != null)
                                    this.OrganPodejmujacy = ps.ID;
                            }
                            
                            #endregion

                            #region OstatniRokLimituWydatkowWPF  
                            // Both years are parsed as integers. OstRokLimituWydatkowWPF set here
                            // is the limit that the project print year is clamped to under
                            // ParametryWydruku, which only works when Naglowek comes first in the
                            // file.
                            if (child.NodeType == XmlNodeType.Element)
                            {
                                if (child.Name == "OstRokLimituWydatkowWPF")
                                {
                                    this.OstRokLimituWydatkowWPF = int.Parse(child.FirstChild.Value);
                                }
                                if (child.Name == "OstRokPrognozyDluguWPF")
                                {
                                    this.OstRokPrognozyDluguWPF = int.Parse(child.FirstChild.Value);
                                }
                            }
                             
                            #endregion

                            #region PodstawaPrawnaProcNaprawczejWPF 
                            
                            if (child.NodeType == XmlNodeType.Element && child.Name == "PodstawaPrawnaProcNaprawczejWPF")
                            {
                                // If the name is not found in the dictionary, the field stays
                                // unchanged, as with the organ above.
                                PozycjaSlownika ps = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, child.FirstChild.Value);
                                if (ps != null)
                                    this.PodstawaPrawnaProcNaprawczejWPF = ps.ID;
                            }
                             
                            #endregion

                            #region DotyczyWPF   
                           
                            if (child.NodeType == XmlNodeType.Element && child.Name == "Dotyczy")
                            {
                               
                                // A separate entity context is opened for each Dotyczy element and
                                // disposed when the lookup ends.
                                using (Model.EF.Entities entities = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                                {
                                    // The WPF document type is looked up with the dictionary state
                                    // one year earlier, matching the previous year's document
                                    // being searched.
                                    Guid typDokDotyczy=SlownikHelper.GetInstance(StanSlownikaNaDzien.AddYears(-1)).PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF").ID;
                                    Model.EF.Dokument dok;
                                    // Looks for a WPF document of the same unit from the previous
                                    // budget year whose number equals the element text. Only the
                                    // highest version among documents sharing a ConstID is kept,
                                    // and the newest by entry date and then order is taken. For
                                    // example, with budget year 2024 only 2023 documents qualify.
                                    var mp = from d in entities.Dokumenty
                                             where d.JednostkaConstID == (Guid)this.jstConstId &&
                                                    d.Rok == (this.RokBudzetowy - 1) &&
                                                    d.Typ.ID == typDokDotyczy &&
                                                    d.Numer == child.FirstChild.Value &&
                                                    d.Wersja == entities.Dokumenty.Where(c1 => c1.ConstID == d.ConstID).Max(c2 => c2.Wersja)
                                             orderby d.DataWejscia descending, d.Kolejnosc descending
                                             select d;

                                   // FirstOrDefault yields null when nothing matches, which
                                   // rejects the import below.
                                   dok = mp.FirstOrDefault();
                                    if (dok == null)
                                    {
                                        string message = "Nie znaleziono dokumentu WPF z poprzedniego roku o numerze." + child.FirstChild.Value;
                                        logger.LogEvent(LogEventType.criticalError, message);
                                        throw new ImportException(message);
                                    }
                                    // The link stores the row ID of that specific version, not its
                                    // constant identifier.
                                    this.Dotyczy_pl_ID = dok.ID;
                                    string message2 = "Znaleziono dokument WPF w poprzednim roku o numerze." + child.FirstChild.Value;
                                    logger.LogEvent(LogEventType.info, message2);
                                }
                            }
                           
                            #endregion

                            #region Wybór średniej                           
                            
                            // The average-choice fields are read only when the applicable
                            // regulation allows that choice; otherwise these elements are ignored.
                            if (this.CzyRozporzadzenieUmozlwiaWyborSredniej)
                            {
                                
                                if (child.NodeType == XmlNodeType.Element && child.Name == "WyborSredniejNumer")
                                {
                                    this.WyborSredniejNumer = child.FirstChild.Value.ToString();
                                }

                                if (child.NodeType == XmlNodeType.Element && child.Name == "WyborSredniejData")
                                {
                                    this.WyborSredniejData = System.Xml.XmlConvert.ToDateTime(child.FirstChild.Value.ToString());
                                }

                                if (child.NodeType == XmlNodeType.Element && child.Name == "WyborSredniejSiedmioletniej")
                                {
                                    // XmlConvert.ToBoolean accepts "true", "false", "1" and "0"
                                    // and throws on other text.
                                    this.WyborSredniejSiedmioletniej = System.Xml.XmlConvert.ToBoolean(child.FirstChild.Value);
                                }
                                
                            }
                            #endregion
                        }                       
                    }

                    #endregion

                    #region ParametryWydruku

                    // Print parameters are applied to UstawieniaWydruku and then saved once all
                    // parameter groups have been read.
                    if (node.NodeType == XmlNodeType.Element && node.Name == "ParametryWydruku")
                    {

                        // Holds the bit weight of the last printed attachment. Only the sum in
                        // ZalacznikDruk matters afterwards.
                        long paramGenezy = 0;

                        logger.LogEvent(LogEventType.info, "Wczytywanie parametrów wydruku.");
                        foreach (XmlNode parametry in node.ChildNodes)
                        {

                            #region ParametryWPF                           

                           
                            if (parametry.NodeType == XmlNodeType.Element && parametry.Name == "ParametryWPF")
                            {
                                foreach (XmlNode parametryWPF in parametry)
                                {
                                    if (parametryWPF.NodeType == XmlNodeType.Element && parametryWPF.Name != String.Empty && parametryWPF.FirstChild != null)
                                    {
                                        // CzyDrukowac set to false adds nothing, so ZalacznikDruk
                                        // keeps the bits it had before the import.
                                        if (parametryWPF.Name == "CzyDrukowac")
                                        {
                                            if (System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value))
                                            {   
                                                // The WPF attachment's bit weight comes from the
                                                // attachments dictionary. PodajPozycjeSlownika must
                                                // return an entry here, or WartoscBitowa throws.
                                                paramGenezy = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPF").WartoscBitowa;
                                                // Marks the attachment for printing by adding its
                                                // weight. For example, weights 1 for WPF and 2 for
                                                // projects, both printed, give 3.
                                                this.ZalacznikDruk += paramGenezy;
                                            }
                                        }


                                        if (parametryWPF.Name == "PokazZmiane")
                                        {
                                            // Each recognised option overwrites one print setting.
                                            // Options missing from the file keep their current
                                            // values.
                                            this.UstawieniaWydruku.WPFPokazZmiane = System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value);
                                        }
                                        if (parametryWPF.Name == "PokazPoprzednieWykonanie")
                                        {
                                            this.UstawieniaWydruku.WPFPokazPoprzednieWykonanie = System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value);
                                        }

                                        if (parametryWPF.Name == "PokazPrzewidywaneWykonanie")
                                        {
                                            this.UstawieniaWydruku.WPFPokazPrzewidywaneWykonanie = System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value);
                                        }

                                        if(parametryWPF.Name == "PokazEOP")
                                        {
                                            // The file states whether to show EOP while the
                                            // setting stores whether to hide it, so the value is
                                            // inverted: "true" stores false.
                                            this.UstawieniaWydruku.WPFUkryjEOP = !System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value);
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region ParametryPrzedsiewzieciaWPF                           
                            
                            if (parametry.NodeType == XmlNodeType.Element && parametry.Name == "ParametryPrzedsiewzieciaWPF")
                            {
                                foreach (XmlNode parametryWPF in parametry)
                                {
                                    if (parametryWPF.NodeType == XmlNodeType.Element && parametryWPF.Name != String.Empty && parametryWPF.FirstChild != null)
                                    {
                                        if (parametryWPF.Name == "CzyDrukowac")
                                        {
                                            if (System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value))
                                            {
                                                paramGenezy = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrzedsiewzieciaWPF").WartoscBitowa;
                                                this.ZalacznikDruk += paramGenezy;
                                            }
                                        }


                                        // When OstatniRok is present, the project print range is
                                        // reset to start at the document's budget year.
                                        if (parametryWPF.Name == "OstatniRok")
                                        {
                                            this.UstawieniaWydruku.PrzedsPierwszyRok = this.RokBudzetowy;
                                            this.UstawieniaWydruku.PrzedsOstatniRok = System.Xml.XmlConvert.ToInt16(parametryWPF.FirstChild.Value);
                                            // The last print year may not exceed the
                                            // spending-limit year read from the header. For
                                            // example, 2035 with a limit of 2030 is lowered to
                                            // 2030 and a warning is logged.
                                            if(this.UstawieniaWydruku.PrzedsOstatniRok > this.OstRokLimituWydatkowWPF)
                                            {
                                                string message = "Uwaga: Skorygowano wartość dla " +
                                                    "[Parametry wydruku dokumentu elektronicznego] ostatni rok w [Przedsięwzięcia WPF] do wartości z " +
                                                    $"[Ostatni rok limitu wydatków] "+
                                                    $"to jest z roku {this.UstawieniaWydruku.PrzedsOstatniRok} na rok {this.OstRokLimituWydatkowWPF}";
                                                // The message is built before this assignment so
                                                // that it still shows the year from the file.
                                                this.UstawieniaWydruku.PrzedsOstatniRok = this.OstRokLimituWydatkowWPF;
                                                logger.LogEvent(LogEventType.warning, message);
                                            }                                                
                                        }


                                        if (parametryWPF.Name == "PokazZmiane")
                                        {
                                            this.UstawieniaWydruku.PrzedsPokazZmiane = System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value);
                                        }

                                        if (parametryWPF.Name == "UkryjRezygnacje")
                                        {
                                            this.UstawieniaWydruku.PrzedsUkryjRezygnacje = System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value);
                                        }

                                        if (parametryWPF.Name == "TylkoZmiany")
                                        {
                                            this.UstawieniaWydruku.PrzedsTylkoZmiany = System.Xml.XmlConvert.ToBoolean(parametryWPF.FirstChild.Value);
                                        }
                                    }
                                }
                            }

                                #endregion
                        }
                        // Persists the print settings right after the group is read, even when no
                        // recognised parameter was present.
                        ZapiszUstawieniaWydruku();
                    }

                    #endregion

                    #region Załączniki
                    /// Szukamy załączników
                    if (node.NodeType == XmlNodeType.Element && node.Name == "Zalaczniki")
                    {
                        // Called once before any attachment is read, so the attachment imports
                        // below run after the regulation has been set.
                        UstalRozporzadzenie();
                        logger.LogEvent(LogEventType.info, "Wczytywanie załączników");
                        // Each child element name is treated as an attachment code in the
                        // planning-document attachments dictionary.
                        foreach (XmlNode zalacznik in node)
                        {
                            if (zalacznik.NodeType == XmlNodeType.Element)
                            {
                                /// Jeżeli jest - sprawdź jakiego typu załączniki zawiera
                                PozycjaSlownika psz = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, zalacznik.Name);
                                // Elements whose name is not in the dictionary are skipped without
                                // any message.
                                if (psz != null)
                                {
                                    // Adds the attachment's bit to the document's attachment set,
                                    // in the same way as the print bits above.
                                    Zalaczniki += psz.WartoscBitowa;

                                    // Creates a fresh attachment under its dictionary code. A
                                    // second element with the same code replaces the first object,
                                    // while its bit weight has already been added twice.
                                    KolekcjaZalacznikow[psz.Kod.ToString()] = Zalacznik.MakeConcrete(this, psz.ID);
                                    // Serialises just this attachment element into memory as
                                    // UTF-8, so that the attachment's Importuj gets a reader over
                                    // its own subtree only.
                                    MemoryStream ms = new MemoryStream();
                                    XmlWriter xmlWriter = new XmlTextWriter(ms, Encoding.UTF8);
                                    zalacznik.WriteTo(xmlWriter);
                                    xmlWriter.Flush();
                                    // Rewinds the stream after flushing; without this the reader
                                    // would start at the end and see no content.
                                    ms.Position = 0;
                                    XmlReader xmlReader = new XmlTextReader(ms);
                                    logger.LogEvent(LogEventType.info, @"Wczytywanie załącznika: " + psz.Nazwa);
                                    // Parsing of the attachment body is left to the attachment
                                    // object, which reports through the same logger.
                                    KolekcjaZalacznikow[psz.Kod.ToString()].Importuj(xmlReader, logger);
                                    logger.LogEvent(LogEventType.success, @"Załącznik: " + psz.Nazwa + " został wczytany prawidłowo");
                                }
                            }
                        }
                    }
                    #endregion
                }

            }
            else
            {
                // Reached when neither the first node nor the selected child is a Dokument
                // element.
                string message = "Nie znaleziono elementu Dokument w importowanym pliku.";
                logger.LogEvent(LogEventType.criticalError, message);
                throw new ImportException(message);
            }
            // A file without ConstId leaves ConstID as DBNull, so the document becomes its own
            // first version by taking its ID as the constant identifier.
            if (this.ConstID == DBNull.Value)
                this.ConstID = ID;
            // True is returned only after every child of Dokument has been processed without an
            // early return or exception.
            return true;
        }
	}
}
