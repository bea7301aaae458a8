/*
 * Keeps the list of enterprise records (Przedsiewziecie) for the current domain, and imports those
 * records from an XML planning document. The constructor subscribes to two static change events,
 * loads the data and sets the DBPrzedsiewziecie wrapper. Close removes both handlers again. Bulk
 * and single operations load a Przedsiewziecie by ID, change or delete it, and report through
 * progress events, domain dialogs or a Logger passed to OnObiektWystrzelony. Import runs in a
 * chain: the path overload opens a reader, the XmlReader overload loads and schema-validates the
 * whole document, and for the matching attachment it calls the streaming overload. That overload
 * matches template positions and builds one PrzedsiewziecieImporter per record, with all steps
 * writing to one shared Logger.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Linq;
using System.Xml.XPath;

using DBWrapper;
using DBWrapper.UchwalyWPF;
using DBWrapper.Uchwaly;
using DBWrapper.Ogolne;

using Model.Administracja;
using Model.Common;
using System.Reflection;
using System.Windows.Forms;
using Model.Uchwaly;

namespace Model.UchwalyWPF
{
    public class ListaPrzedsiewziec : Lista
	{


        /// <summary>
        /// The streaming Importuj returns at once when this is false. The document-level Importuj
        /// also uses it to decide whether to log that the dictionary was loaded.
        /// </summary>
        public virtual bool CzyDostepnyImport { get { return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST; } }


		/// <summary>
		/// Konstruktor objektu listy przedsięwzięć
		/// </summary>
		public ListaPrzedsiewziec() : base(DBWrapper.ACL.WPF_Przedsiewziecie.Domain)
        {
			// Both events are reached through type names, so they are static and hold a reference
			// to this list until Close removes the handlers. Removal works with a new delegate
			// because delegates compare equal on target and method.
			Przedsiewziecie.DatabaseChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged += new SelectionChangedEventHandler(jstSelector_SelectionChanged);

			NazwaListy = "Przedsięwzięcia";
			// The wrapper is created before PobierzDane. Usun casts it to DBPrzedsiewziecie, so it
			// must keep this type.
			dbWrapper = new DBPrzedsiewziecie();
			PobierzDane();

		}

		/// <summary>
		/// Each row's entity is reloaded by ID. The year is set only when RokZamknieciaEdytowalny
		/// holds, and then the entity is saved, with one log entry per outcome. An empty array
		/// returns before any progress event starts.
		/// </summary>
		public void UstawRokZamkniecia(DataRow[] selectedRows, int rok)
		{
			if (selectedRows.Count() == 0)
				return;

			onProgressStart("Ustawienie roku zamknięcia", selectedRows.Count(), true, false, false, this);
			int i = 0;
			Logger logger = new Logger();
			foreach (DataRow dr in selectedRows)
			{
				Przedsiewziecie przedsiewziecie = new Przedsiewziecie((Guid)dr[NameFactory.uch_Przedsiewziecie.ID]);
				String nazwa = przedsiewziecie.Nazwa;

				// Progress is reported with i before the work and with ++i after it. A row skipped
				// by continue does not advance i, so i counts only rows that reached the save.
				onProgressChanged(i, nazwa);
				if (przedsiewziecie.RokZamknieciaEdytowalny)
				{
						przedsiewziecie.RokZamkniecia = rok;
				}
				else
				{
					logger.LogEvent(LogEventType.error, String.Format("Nie można zmienić roku zamknięcia w przedsięwzięciu '{0}'.", nazwa));
					// continue skips both the save and the result logging for this row, so only
					// the error above is recorded for it.
					continue;
				}
				przedsiewziecie.ZapiszDane();

				// Save problems are read from ErrorList, not caught as exceptions. Each error is
				// logged indented under one warning line.
				if (przedsiewziecie.ErrorList.Count > 0)
				{
					logger.LogEvent(LogEventType.warning, "Wystąpił błąd w trakcie próby ustawienia roku zakończenia w przedsięwzięciu '" + nazwa + " ' na " + rok.ToString());
					foreach (Error err in przedsiewziecie.ErrorList)
					{
						logger.LogEvent(LogEventType.error, String.Format("        ( {0} )", err.ErrorMessage));
					}
				}
				else
				{
					logger.LogEvent(LogEventType.success, String.Format("Ustawiono rok zamknięcia w przedsięwzięciu '{0}' na {1}", nazwa, rok.ToString()));
				}
				onProgressChanged(++i, nazwa);
			}
			onProgressStop();
			// Every row in the loop logs at least one event, so the logger is passed on whenever
			// the array was not empty.
			if (logger.LogEventCollection.Count > 0)
				OnObiektWystrzelony(logger);

		}


		/// <summary>
		/// A new record is an entity built with Guid.Empty. Edytuj uses the same constructor with
		/// an existing ID.
		/// </summary>
		public override Element Dodaj()
		{
			return new Przedsiewziecie(Guid.Empty);
		}


		/// <summary>
		/// The task check runs before the WPF attachment check, so a record with both gets only the
		/// task warning. Deletion runs only when the dialog result read afterwards is Yes.
		/// </summary>
		public override void Usun(Guid ID)
		{
            DomainDialogEventArgs e;
            if (((DBPrzedsiewziecie)dbWrapper).MaZadania(ID))
                e = new DomainDialogEventArgs("Nie można usunąć przedsięwzięcia, dla którego istnieją zadania.", DomainDialog.MessageType.warning);
            else if (((DBPrzedsiewziecie)dbWrapper).MaWPF(ID))
                e = new DomainDialogEventArgs("Nie można usuwać przedsięwzięć użytych w załącznikach WPF.", DomainDialog.MessageType.warning);
            else
                e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć przedsięwzięcie?", DomainDialog.MessageType.question);
            // The result is read from e.DomainDialog after this call, so whoever handles the event
            // must fill it in before returning.
            onDomainDialog(this, e);

            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                new Przedsiewziecie(ID).Usun();
            }
		}

		public override Element Edytuj(Guid ID)
		{
			return new Przedsiewziecie(ID);
		}


        /// <summary>
        /// Both handlers are removed before base.Close. Without this step the static events would
        /// keep calling into a closed list.
        /// </summary>
        public override void Close()
        {
            Przedsiewziecie.DatabaseChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
            Model.Administracja.jstSelector.SelectionChanged -= new SelectionChangedEventHandler(jstSelector_SelectionChanged);
            base.Close();
        }

        /// <summary>
        /// When the unit selection changes, the extended table is refilled in place through the
        /// wrapper instead of being rebuilt.
        /// </summary>
        void jstSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            dbWrapper.RefillExtendedTable(Tabela);
        }

		/// <summary>
		/// Wczytanie pliku xml z wykazem przedsięwzięć zgodnym ze specyfikacją BR
		/// </summary>
		/// <param name="path"></param>
		public void Importuj(String path)
        {
            // The file is opened read-only. Only ImportException is turned into an error dialog;
            // any other exception propagates, and the finally block closes the reader and the
            // stream in both cases.
            Stream xmlStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            XmlTextReader xml = new XmlTextReader(xmlStream);
            // Prohibit makes the reader throw on a DOCTYPE declaration instead of processing it.
            xml.DtdProcessing = DtdProcessing.Prohibit;
            try
            {
                Importuj(xml);
            }
            catch (Model.Uchwaly.ImportException ex)
            {
                onDomainDialog("Import słownika nie powiódł się: " + Environment.NewLine + ex.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                xml.Close();
                xmlStream.Close();
            }


        }

		/// <summary>
		/// The whole document is loaded, validated, and then searched for the matching attachment.
		/// Failures are thrown as ImportException, and the method returns true whenever it
		/// finishes.
		/// </summary>
		public bool Importuj(XmlReader xml)
        {
            //Walidacja wzkazanego pliku
            XmlSchema xSchema;
            // The main schema comes from a named resource through ResourceManager. The signature
            // schema is read separately from the assembly manifest further down.
            using (var strumienSchematu = Resources.ResourceManager.GetResource("XML.Uchwaly.DokumentPlanistyczny.xsd"))
            {
                xSchema = XmlSchema.Read(strumienSchematu, null);
            }
            Logger logger = new Logger();

            // The logger is handed out before any event is logged, so receivers get the same
            // instance that fills during the import.
            OnObiektWystrzelony(logger);

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                logger.LogEvent(LogEventType.info, "Wczytywanie pliku xml");
                // Load consumes the whole reader, which is closed right after a successful load.
                xmlDoc.Load(xml);
                xml.Close();
                logger.LogEvent(LogEventType.success, "Plik xml wczytany prawidłowo");

            }
            catch (Exception ex)
            {
                logger.LogEvent(LogEventType.criticalError, "Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml");
                // This is the list's own Close, so it unsubscribes the static event handlers
                // before the exception leaves the method.
                Close();
                throw new ImportException("Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml", ex);
            }

            // The loaded document is saved to memory and rewound so the validating reader can run
            // over it from the start.
            MemoryStream stream = new MemoryStream();
            xmlDoc.Save(stream);
            stream.Position = 0;

            XmlValidatingReader xValidator = new XmlValidatingReader(new XmlTextReader(stream));
            xValidator.Schemas.Add(XmlSchema.Read(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.xmldsig-core-schema.xsd"), null));
            xValidator.Schemas.Add(xSchema);
            xValidator.ValidationType = ValidationType.Schema;
            // The handler throws on Error severity, so the first schema error escapes Read and
            // lands in the catch below. Warnings do not stop validation.
            xValidator.ValidationEventHandler += new ValidationEventHandler(xValidator_ValidationEventHandler);

            try
            {
                logger.LogEvent(LogEventType.info, "Sprawdzanie zgodności pliku z obowiązującym schematem");
                while (xValidator.Read()) { };
                logger.LogEvent(LogEventType.success, "Plik jest zgodny z obowiązującym schematem.");
            }
            catch (Exception exc)
            {
                // The handler's exception carries a general message, and its InnerException holds
                // the actual schema error, which is logged separately.
                logger.LogEvent(LogEventType.criticalError, "Plik nie posiada prawidłowej struktury XML.");
                logger.LogEvent(LogEventType.criticalError, exc.Message);
                if (exc.InnerException != null)
                    logger.LogEvent(LogEventType.criticalError, "Komunikat weryfikacji xml: " + exc.InnerException.Message);
                Close();
                throw new ImportException(exc.Message);
            }

            // The planning document is taken as the first child of the root element.
            XmlNode xmlDokPlan = xmlDoc.DocumentElement.ChildNodes[0];
            // The flag becomes true only when a matching attachment is processed while import is
            // available.
            bool zaimportowano = false;
            foreach (XmlNode nodeZal in xmlDokPlan.ChildNodes)
            {
                if (nodeZal.NodeType == XmlNodeType.Element)
                    if (nodeZal.Name == "Zalaczniki")
                    {
                        logger.LogEvent(LogEventType.info, "Import słownika przedsięwzięć");
                        foreach (XmlNode nodeWzo in nodeZal)
                        {
                            if (nodeWzo.NodeType == XmlNodeType.Element)
                            {
                                // Each element name under Zalaczniki is looked up in the
                                // planning-document attachment dictionary as of
                                // StanSlownikaNaDzien. Only the item whose Kod is
                                // PrzedsiewzieciaWPF is imported, and other attachments are passed
                                // over.
                                Model.Administracja.PozycjaSlownika pozZal = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, nodeWzo.Name);
                                if (pozZal != null && pozZal.Kod.ToString() == "PrzedsiewzieciaWPF")
                                {
                                    // The attachment element is written to a UTF-8 memory stream
                                    // and read back with a fresh reader. This way the streaming
                                    // overload sees only this subtree.
                                    MemoryStream ms = new MemoryStream();
                                    XmlWriter wr = new XmlTextWriter(ms, Encoding.UTF8);
                                    nodeWzo.WriteTo(wr);
                                    wr.Flush();
                                    ms.Position = 0;
                                    XmlReader xr = new XmlTextReader(ms);
                                    Importuj(xr, logger);
                                    // With |= the flag stays true once set, even if several
                                    // matching attachments appear.
                                    zaimportowano |= CzyDostepnyImport;
                                }
                            }
                        }
                    }
            }
            if (zaimportowano)
                logger.LogEvent(LogEventType.success, "Słownik przedsięwzięć został wczytany do bazy");
            // The validator is closed only on this path. The failure paths leave through the
            // throws above.
            xValidator.Close();
            return true;
        }

        /// <summary>
        /// Builds sorted lookup views first, then reads the XML forward once. Records are counted
        /// as added, changed or failed, and the totals are logged at the end.
        /// </summary>
        public void Importuj(XmlReader xml, Logger logger)
        {
            if (!CzyDostepnyImport)
                return;

            //Sprawdzenie obowiązujących rozporządzeń
            bool pop = false;
            DataRow wpfPozRow = null;
            // Only the first regulation row and the first template row are used. If either table
            // is empty, Rows[0] throws IndexOutOfRangeException and the import stops.
            DataTable tRozporzadzenia = new DBDokument().PodajObowiazujeceRozporzadzeniaWPF(DateTime.Now);
            DataTable tWzorzec = new DBWPFWzorzec().PodajWzorceNaDzien("uch_WPFPrzedsiewziecia", System.DateTime.Now.Year, DateTime.Now, tRozporzadzenia.Rows[0][NameFactory.uch_Rozporzadzenie.ID]);
            DataTable tPozWzorca = new DBWPFWzorzec().PodajPozycjeWzorca((Guid)tWzorzec.Rows[0][NameFactory.uch_WPFWzorzec.ID]);
            DataView dvKategorie = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.KategoriaPrzedsiewziecia);
            // FindRows searches on the view's sort key, so categories are matched by WartoscBitowa
            // and template positions by Symbol.
            dvKategorie.Sort = NameFactory.ad_Slownik.WartoscBitowa;
            DataView tPozWzlist = new DataView(tPozWzorca);
            tPozWzlist.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;
            DataView dvPrzedsiewziecia = Klasyfikacja.GetInstance().PodajPrzedsiewziecia(Licencja.Instance.ConstID);
            DataRowView[] dra;
            Guid WPFKat = Guid.Empty;

            // Candidates for the responsible unit: subordinate units of six type codes under the
            // licensed unit. They are sorted by Nazwa so the name from the file can be matched.
            ArrayList JednostkiTyp = new ArrayList();
            JednostkiTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"));
            JednostkiTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB"));
            JednostkiTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP"));
            JednostkiTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "SS"));
            JednostkiTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC"));
            JednostkiTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "RDW"));
            DataView dvJednostkiPodrzedne = jstSelector.GetInstance().PodajJednostki(JednostkiTyp, Licencja.Instance.JstID, jstSelector.GetInstance().DataSlownika);
            dvJednostkiPodrzedne.Sort = NameFactory.ad_Jednostka.Nazwa;

            // A second lookup among selected units of five type codes. A match here only
            // suppresses the warning and does not set an ID.
            ArrayList parentJstTyp = new ArrayList();//JEDNOSTKA NADRZĘDNĄ
            parentJstTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "W"));
            parentJstTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "P"));
            parentJstTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"));
            parentJstTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "M"));
            parentJstTyp.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z"));
            DataView dvJDParentJsts = jstSelector.GetInstance().PodajZaznaczone(parentJstTyp);
            dvJDParentJsts.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;


            DataView allRozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy(StanSlownikaNaDzien);
            allRozdzialy.Sort = DBWrapper.NameFactory.ad_Rozdzial.Symbol;


            int iPrzedsiewziecia = 0;
            int iDodano = 0;
            int iZmieniono = 0;
            int iBlad = 0;

            // After Skip the reader already stands on the next node and pop is true, so the loop
            // handles that node without Read. For example, an unknown Pozycja is skipped and its
            // following sibling is processed next instead of being stepped over.
            while ((pop && !xml.EOF) || xml.Read())
            {
                pop = false;
                if (xml.NodeType == XmlNodeType.Element)
                {
                    //Ustalenie i weryfikacja pozycji wzorca WPF
                    if (xml.Name == "Pozycja")
                    {
                        // A Pozycja is used only if its Symbol matches exactly one template
                        // position. With no match or with duplicates, the whole subtree is
                        // skipped, including its records.
                        dra = tPozWzlist.FindRows(xml.GetAttribute("Symbol"));
                        if (dra.Length == 1)
                        {
                            wpfPozRow = dra[0].Row;
                            // The category search uses the KategoriaPodrzednych value of the
                            // template position, matched against WartoscBitowa, which is the sort
                            // key of dvKategorie. If the lookup does not give exactly one row,
                            // WPFKat is cleared to Guid.Empty.
                            DataRowView[] drv = dvKategorie.FindRows(wpfPozRow[NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych]);
                            if (drv.Length == 1)
                                WPFKat = new Guid(drv[0][NameFactory.ad_Slownik.ID].ToString());
                            else
                                WPFKat = Guid.Empty;
                        }
                        else
                        {
                            // Skip moves past the entire element, so no records inside an
                            // unmatched Pozycja are imported.
                            xml.Skip();
                            pop = true;
                            continue;
                        }
                    }

                    //Weryfikacja pozycji limitów
                    if (xml.Name == "Limit")
                        XmlConvert.ToInt16(xml.GetAttribute("Rok"));
                    // The Limit check above parses Rok only for its exception: text that is not a
                    // valid Int16 throws and ends the import. A fresh importer is created here and
                    // replaced when a Przedsiewziecie start tag is read.
                    PrzedsiewziecieImporter li = new PrzedsiewziecieImporter();


                    //Import przedsięwzięć
                    if (xml.Name == "Przedsiewziecia")
                    {
                        // An empty Przedsiewziecia element has no end tag for the inner loop to
                        // stop at, so it is passed over.
                        if (!xml.IsEmptyElement)
                        {
                            while ((pop && !xml.EOF) || xml.Read())
                            {
                                pop = false;

                                // The inner loop ends at the closing tag of the collection. The
                                // outer loop then goes on reading from there.
                                if (xml.Name == "Przedsiewziecia" && xml.NodeType == XmlNodeType.EndElement)
                                    break;

                                //Zakończenie wczytywania węzła przedsięwzięcia
                                if (xml.Name == "Przedsiewziecie" && xml.NodeType == XmlNodeType.EndElement)
                                {
                                    // At each record's end tag, the collected fields are imported
                                    // with the shared logger. Every record adds to the total, and
                                    // only the three listed statuses add to their own counters.
                                    PrzedsiewziecieImporter.StatusImportuEnum istat = li.Import(logger);
                                    iPrzedsiewziecia++;
                                    switch (istat)
                                    {
                                        case PrzedsiewziecieImporter.StatusImportuEnum.dodano:
                                            iDodano++;
                                            break;
                                        case PrzedsiewziecieImporter.StatusImportuEnum.zmieniono:
                                            iZmieniono++;
                                            break;
                                        case PrzedsiewziecieImporter.StatusImportuEnum.bład:
                                            iBlad++;
                                            break;
                                    }
                                }
                                //Pobieranie danych z pliku
                                if (xml.NodeType == XmlNodeType.Element)
                                {
                                    // Each record takes its category from the Pozycja most
                                    // recently matched. Records therefore inherit WPFKat from
                                    // their enclosing position, or Guid.Empty if no single
                                    // category matched.
                                    if (xml.Name == "Przedsiewziecie")
                                        li = new PrzedsiewziecieImporter()
                                        {
                                            ID = xml.GetAttribute("ID"),
                                            Symbol = xml.GetAttribute("Symbol"),
                                            Nazwa = xml.GetAttribute("Nazwa"),
                                            Cel = xml.GetAttribute("Cel"),
                                            Kategoria_slo_ID = WPFKat
                                        };
                                    // ReadString returns the text content and leaves the reader on
                                    // the end tag, which the next Read moves past.
                                    if (xml.Name == "NazwaCel")
                                        li.NazwaCel = xml.ReadString();
                                    if (xml.Name == "JednostkaOdpowiedzialna")
                                    {
                                        // The ID attribute is read before the text, because
                                        // ReadString moves the reader to the end tag.
                                        li.JednostkaOdpowiedzialnaID = xml.GetAttribute("ID");
                                        li.JednostkaOdpowiedzialnaNazwa = xml.ReadString();
                                        // Without an ID attribute, the name is matched against
                                        // subordinate units first, taking ConstID on a single hit.
                                        // Otherwise the parent list is checked, and a warning is
                                        // logged unless exactly one unit matches there.
                                        if (li.JednostkaOdpowiedzialnaID == null)
                                        {
                                            dra = dvJednostkiPodrzedne.FindRows(li.JednostkaOdpowiedzialnaNazwa);
                                            if (dra.Length == 1)
                                                li.JednostkaOdpowiedzialnaID = dra[0][NameFactory.ad_Jednostka.ConstID];
                                            else
                                            {
                                                dra = dvJDParentJsts.FindRows(li.JednostkaOdpowiedzialnaNazwa);
                                                if (dra.Length != 1)
                                                    logger.LogEvent(LogEventType.warning, String.Format("Nieudana próba identyfikacji jednostki ({0})", li.JednostkaOdpowiedzialnaNazwa));
                                            }
                                        }
                                    }
                                    if (xml.Name == "RokOd")
                                        li.RokOd = xml.ReadString();
                                    if (xml.Name == "RokDo")
                                        li.RokDo = xml.ReadString();
                                    if (xml.Name == "Naklady")
                                        li.Naklady = xml.ReadString();
                                    // XmlConvert parses with invariant rules, so "1500.50" gives
                                    // 1500.50m. Text with a comma separator or letters throws, and
                                    // the import stops. The other year and cost fields stay as
                                    // strings.
                                    if (xml.Name == "LimitZobowiazan")
                                        li.Limit = XmlConvert.ToDecimal(xml.ReadString());
                                }
                            }
                        }
                    }
                }
            }

            // The four counters are logged even when nothing was found, for example all zeros for
            // a file without records.
            logger.LogEvent(LogEventType.info, "Ilość pozycji w pliku źródłowym " + iPrzedsiewziecia.ToString());
            logger.LogEvent(LogEventType.info, "Ilość dodanych pozycji " + iDodano.ToString());
            logger.LogEvent(LogEventType.info, "Ilość zmienionych pozycji " + iZmieniono.ToString());
            logger.LogEvent(LogEventType.info, "Ilość błędnych pozycji " + iBlad.ToString());
        }



		/// <summary>
		/// Wyzwalacz dla walidacji pliku xml z obowiązującym schematem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void xValidator_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Only Error severity throws. The schema exception is wrapped as InnerException, which
            // the XmlReader overload logs as the verification message.
            if (e.Severity == XmlSeverityType.Error)
                throw new Exception("Wskazany plik xml jest niezgodny z obowiązującym schematem." + Environment.NewLine
                    + "Aktualnie obowiązujący schemat opublikowany jest na stronach BIP Ministerstwa Finansów",e.Exception);

        }

	}
}
