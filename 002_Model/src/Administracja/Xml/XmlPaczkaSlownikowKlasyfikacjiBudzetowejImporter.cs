/*
 * Imports a budget classification dictionary package into the database, either from a local file
 * through Importuj(string) or from the distribution server through ImportujZSD. Both paths load
 * the package, check it against the schema and the package version, then Importuj(root) inserts
 * regulations, sections, chapters, paragraphs, paragraph financings, paragraph groups and group
 * links, then refreshes the classification and runs a data repair step. Each record is copied into
 * a one-row DataTable buffer, handed to the matching DB class and cleared; a failing record is
 * logged and counted without stopping the import.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using Velletec.DbWrapper;
using System.Data;
using Model.Komunikacja;
using DBWrapper;
using DBWrapper.Administracja;

using Model.Common;
using Model.Common.Altova;
using Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej;

namespace Model.Administracja.Xml
{
	/// <summary>
	/// Logging goes through Logger, which the public entry points start and finish themselves
	/// unless OuterLogger is set.
	/// </summary>
	class XmlPaczkaSlownikowKlasyfikacjiBudzetowejImporter : XmlPaczkaSlownikowKlasyfikacjiBudzetowejBase
	{
        /// <summary>
        /// Each table is a one-row buffer: an import method adds one row, passes Rows[0] to Dodaj
        /// and clears the table before the next record, so Rows[0] is always the current record.
        /// </summary>
        private DataTable dzialTable;
        private DataTable rozdzialTable;
        private DataTable rozporzadzenieTable;
        private DataTable paragrafTable;
        private DataTable finansowanieParagrafuTable;
        private DataTable grupaParagrafowTable;
        private DataTable paragrafyWGrupachTable;
        /// <summary>
        /// Totals of added and rejected records for the last run; Importuj(root) resets both to
        /// zero and the repair step adds one more to one of them.
        /// </summary>
        private uint powodzenie = 0;
        private uint niepowodzenie = 0;

        public XmlPaczkaSlownikowKlasyfikacjiBudzetowejImporter(Lista lista): base(lista)
        {
            // Rows.Add(object[]) fills columns by position, so the column order set here must
            // match the order of values in the matching import method exactly.
            this.dzialTable = new DataTable();
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.ID);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.ConstID);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.Symbol);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.Tekst);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.Uwagi);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.Wersja);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.DataOd);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.DataDo);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.rozp_ID);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.Atrybut);
            this.dzialTable.Columns.Add(NameFactory.ad_Dzial.WystepujeWTypieJednostki);

            this.rozdzialTable = new DataTable();
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.ID);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.ConstID);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.Symbol);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.Tekst);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.Uwagi);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.Wersja);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.DataOd);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.DataDo);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.SymbolDzialu);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.rozp_ID);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.Atrybut);
            this.rozdzialTable.Columns.Add(NameFactory.ad_Rozdzial.WystepujeWTypieJednostki);

            // Regulation rows have no ConstID, Wersja or date range columns, unlike the other
            // dictionary tables.
            this.rozporzadzenieTable = new DataTable();
            this.rozporzadzenieTable.Columns.Add(NameFactory.ad_Rozporzadzenie.ID);
            this.rozporzadzenieTable.Columns.Add(NameFactory.ad_Rozporzadzenie.DziennikUstaw);
            this.rozporzadzenieTable.Columns.Add(NameFactory.ad_Rozporzadzenie.DataPodjecia);
            this.rozporzadzenieTable.Columns.Add(NameFactory.ad_Rozporzadzenie.DataWejscia);
            this.rozporzadzenieTable.Columns.Add(NameFactory.ad_Rozporzadzenie.Status_slo_ID);
            this.rozporzadzenieTable.Columns.Add(NameFactory.ad_Rozporzadzenie.WSprawie);
            this.rozporzadzenieTable.Columns.Add(NameFactory.ad_Rozporzadzenie.OrganPodejmujacy);
            
            this.paragrafTable = new DataTable();
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.ID);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.ConstID);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.Symbol);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.Tekst);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.Uwagi);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.Wersja);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.DataOd);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.DataDo);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.Atrybut);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.rozp_ID);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.Typ_slo_ID);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.Kategoria);
            this.paragrafTable.Columns.Add(NameFactory.ad_Paragraf.WystepujeWTypieJednostki);

            this.finansowanieParagrafuTable = new DataTable();
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.ID);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.ConstID);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.Symbol);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.Tekst);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.Uwagi);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.Wersja);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.DataOd);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.DataDo);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.Atrybut);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.Rozp_ID);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.Typ_slo_ID);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.WystepujeWTypieJednostki);
            this.finansowanieParagrafuTable.Columns.Add(NameFactory.ad_FinansowanieParagrafu.WartoscBitowa);

            this.grupaParagrafowTable = new DataTable();
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.ID);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.ConstID);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.Symbol);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.Tekst);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.Uwagi);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.Wersja);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.DataOd);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.DataDo);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.Atrybut);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.rozp_ID);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.TypGrupy_slo_ID);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.RodzajGrupy_slo_ID);
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.WystepujeWTypieJednostki);
            // This column receives the parent group ID taken from NadrzednaID, or null when the
            // group has no parent.
            this.grupaParagrafowTable.Columns.Add(NameFactory.ad_GrupaParagrafow.gp_ID);

            this.paragrafyWGrupachTable = new DataTable();
            this.paragrafyWGrupachTable.Columns.Add(NameFactory.ad_GpPar.ID);
            this.paragrafyWGrupachTable.Columns.Add(NameFactory.ad_GpPar.par_ID);
            this.paragrafyWGrupachTable.Columns.Add(NameFactory.ad_GpPar.gp_ID);
            this.paragrafyWGrupachTable.Columns.Add(NameFactory.ad_GpPar.Atrybut4P);
        }

        /// <summary>
        /// With bezloggera set, no logger is started and errors are shown through onDomainDialog
        /// instead; ignorujDateOstOdbioru makes the server check ignore the time of the last
        /// download.
        /// </summary>
        public bool ImportujZSD(bool ignorujDateOstOdbioru, bool bezloggera)
		{
			// An outer logger is reused as is, and with bezloggera Logger may stay null, which is
			// why the later calls check it.
			if(!this.OuterLogger && !bezloggera) 
				this.Logger = this.Lista.UruchomLoggera();
            try
            {
                // Only XmlPaczkaSlownikowKlasyfikacjiBudzetowejException is caught here; other
                // exceptions leave this method unhandled.
                ImortujDaneZSD(ignorujDateOstOdbioru, bezloggera);
            }
            catch(XmlPaczkaSlownikowKlasyfikacjiBudzetowejException ex)
            {
                if(!bezloggera){
	                this.Logger.LogEvent(LogEventType.criticalError, ex.Message);
	                this.Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                }
                else{
                	// Without a logger the error text is the only feedback, so it goes to the
                	// domain dialog as an error.
                	this.onDomainDialog(ex.Message, Common.DomainDialog.MessageType.error);
                }
                
                // The logger is finished only if this method owns it and one was actually started.
                if(!this.OuterLogger && null != this.Logger)
                    this.Logger.FinishLogging();
                return false;
            }
            
            if(!bezloggera){
				this.Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
            }
            if(!this.OuterLogger && null != this.Logger)
                this.Logger.FinishLogging();
            
            // Also returns true when the server reports no dictionary, because ImortujDaneZSD then
            // returns early without throwing.
            return true;
        }

        /// <summary>
        /// Unlike ImportujZSD, a logger is always required here: either the outer one or one
        /// started below.
        /// </summary>
        public bool Importuj(string nazwaPliku)
        {
            if(!this.OuterLogger)
                this.Logger = this.Lista.UruchomLoggera();
            try
            {
                ImportujDane(nazwaPliku);
            }
            catch(XmlPaczkaSlownikowKlasyfikacjiBudzetowejException ex)
            {
                // A domain exception is reported as two critical entries and turned into a false
                // result.
                this.Logger.LogEvent(LogEventType.criticalError, ex.Message);
                this.Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                if(!this.OuterLogger)
                    this.Logger.FinishLogging();
                return false;
            }
            catch(Exception)
            {
                // Other exceptions still close an owned logger, then bare throw rethrows them with
                // their original stack trace.
                if(!this.OuterLogger)
                    this.Logger.FinishLogging();
                throw;
            }
            this.Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
            if(!this.OuterLogger)
                this.Logger.FinishLogging();
            return true;
        }

        /// <summary>
        /// Order: ask the server whether a dictionary is available, download and decompress it,
        /// check its version, parse it, validate, import, then confirm the download and store the
        /// receive time.
        /// </summary>
        private void ImortujDaneZSD(bool ignorujDateOstOdbioru, bool bezloggera)
        {
            KomSerwSettings komSerwFactory = new KomSerwSettings();
            DistributionServiceReference.DistributionService service = Komunikacja.KomunikacjaSD.Instance.Service(komSerwFactory);
			DistributionServiceReference.Naglowek nag = DistributionServiceHelper.Naglowek(komSerwFactory, TypSlownika);
			object ost = null;
			// ost stays null when the last receive time is ignored, so the server check does not
			// depend on an earlier download.
			if(!ignorujDateOstOdbioru)
                ost = Komunikacja.KomunikacjaSD.Instance.PobierzCzasOstOdbioru(TypSlownika);
			Exception err;
			// The result selects the branch: 0 means no dictionary on the server, a positive value
			// means one is ready, and a negative value means a communication error described by
			// err.
			var data_wersji = Komunikacja.KomunikacjaSD.Instance.SprawdzDaneDoOdebrania(komSerwFactory, TypSlownika, ost, out err);
			if(data_wersji == 0)
			{
	        	if(!bezloggera)
	 				Logger.LogEvent(LogEventType.error, "Nie znaleziono słownika na serwerze dystrybucyjnym" );
				// Returning here leaves the caller to report success, even though nothing was
				// imported.
				return;
			}
	        else if(data_wersji > 0)
	        {
	        	// In logger mode this case writes no entry; only dialog mode tells the user a
	        	// newer dictionary is about to be imported.
	        	if(bezloggera)
		        	this.onDomainDialog("Znaleziono na serwerze dystrybucyjnym nowszy słownik klasyfikacji budżetowej. Zostanie on teraz zaimportowany", Common.DomainDialog.MessageType.information);
				
	        }
	        else
	        {
	            // OpisBladuKomunikacji turns err into a readable message, and ImportujZSD catches
	            // this exception type.
	            throw new XmlPaczkaSlownikowKlasyfikacjiBudzetowejException(Komunikacja.KomunikacjaSD.Instance.OpisBladuKomunikacji(err));
	        }
			

			var czas_start = System.DateTime.Now;
			XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument doc = new XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument();
            // The new Guid is only a placeholder; PobierzSlownik overwrites registry_id through
            // its out parameter.
            var registry_id = new System.Guid();
            long wersja;

            // Besides the compressed package, the call returns registry_id, later needed to
            // confirm the download, and the package version.
            var paczka = service.PobierzSlownik(nag, out registry_id, out wersja);
            
            var stream = KomunikacjaSD.Instance.Kompresja.sDekompresuj(paczka);
            // The package version is checked before any parsing; for example, version 5 against a
            // WersjaPaczki of 4 throws, while an equal or lower version continues.
            if(wersja > WersjaPaczki)
            {
                string err_str = "Paczka ze słownikiem klasyfikacji budżetowej została utworzona w nowszej wersji oprogramowania dlatego nie może zostać zaimportowana.";
                throw new XmlPaczkaSlownikowKlasyfikacjiBudzetowejException(err_str + "\nWymagane jest zaktualizowanie oprogramowania.");
            }
			
			var xmldoc = new XmlDocument();
			// Each load builds a new MemoryStream from stream.ToArray(), so each reader starts at
			// the beginning of the same decompressed bytes.
			using(var xmlStream = new MemoryStream(stream.ToArray()))
			{
				xmldoc.Load(xmlStream);
			}
			
			var root = default(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2);
			var settings = new System.Xml.XmlReaderSettings();
			using(var xmlStream = new MemoryStream(stream.ToArray()))
			using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(xmlStream, settings))
			{
				// The typed root is built from what doc.Load returns for the reader, so doc is the
				// object later checked against the schema.
				root = new XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(doc.Load(reader));
			}
			
            // The schema check and the version check both run before any database insert, so a
            // package that fails them adds nothing.
            SprawdzZgodnoscZeSchematem(doc);
            SprawdzZgodnoscWersji(root);
			if(!bezloggera)
            	Logger.LogEvent(LogEventType.info, "Import danych.");
            Importuj(root);
            
            // The download is confirmed and the receive time stored only after Importuj(root)
            // returns, so an exception before this leaves both unchanged.
            service.ZatwierdzPobranie(registry_id);
            // The stored time is the local time after the import, which the next check uses unless
            // ignorujDateOstOdbioru is set.
            Komunikacja.KomunikacjaSD.Instance.UstawOstCzasOdbioru(TypSlownika, System.DateTime.Now);
            
            var czas_stop = System.DateTime.Now;

            if(!bezloggera)
            {
                // The counters include records rejected by the database, so a run reported as
                // successful may still list failures here.
                Logger.LogEvent(LogEventType.info, "Zakończonych powodzeniem: " + powodzenie.ToString() + " Zakończonych niepowodzeniem:" + niepowodzenie.ToString());
                Logger.LogEvent(LogEventType.info, "Czas wykonania operacji: " + (czas_stop - czas_start).ToString());
            }

			// This event log entry is written in both logger and dialog modes.
			EventLog.Instance.LogEvent("Zaimportowano słownik klasyfikacji budżetowej", EventDomain.Komunikacja, EventType.Normal);
        }

        /// <summary>
        /// The file path skips the server steps but keeps the same validate-then-import order as
        /// ImortujDaneZSD.
        /// </summary>
        private void ImportujDane(string nazwaPliku)
        {
            var czas_start = System.DateTime.Now;

            XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument doc = new XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument();
            // WczytajPlik also fills doc, which the schema check on the next line reads.
            var root = WczytajPlik(doc, nazwaPliku);
            SprawdzZgodnoscZeSchematem(doc);
            SprawdzZgodnoscWersji(root);
            Importuj(root);
            var czas_stop = System.DateTime.Now;

            // Logger is always set on this path, because Importuj(string) starts one unless an
            // outer logger is in use.
            Logger.LogEvent(LogEventType.info, "Zakończonych powodzeniem: " + powodzenie.ToString() + " Zakończonych niepowodzeniem:" + niepowodzenie.ToString());
            Logger.LogEvent(LogEventType.info, "Czas wykonania operacji: " + (czas_stop - czas_start).ToString());
        }

        private XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 WczytajPlik(XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument dokument, string nazwaPliku)
        {
            try
            {
                // The document reads the file and returns its contents as a stream, from which the
                // typed root is built.
                MemoryStream strumien = dokument.Load(nazwaPliku);
                XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root;
                root = new XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(strumien);
                return root;
            }
            catch(XmlPaczkaSlownikowKlasyfikacjiBudzetowejException ex)
            {
                throw ex;
            }
        }

        private void Importuj(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            // Seven progress steps are declared, and onProgressStop closes the progress display at
            // the end.
            Model.Common.AbstractDomainClass.onProgressStart("Import słownika klasyfikacji budżetowej...", 7, true);
            int licznik = 0;
            // Counters are reset here, so totals from an earlier run on the same instance are not
            // carried over.
            powodzenie = 0;
            niepowodzenie = 0;

		    Model.Common.AbstractDomainClass.onProgressChanged(licznik++, "Działy");
            // Regulations are added before sections, and sections before chapters, because later
            // rows carry a regulation ID and chapters carry a section symbol; changing the order
            // may make inserts refer to rows not yet added.
            ImportujRozporzadzenia(root);
            ImportujDzialy(root);

		    Model.Common.AbstractDomainClass.onProgressChanged(licznik++, "Rozdziały");
            ImortujRozdzialy(root);            
            
            Model.Common.AbstractDomainClass.onProgressChanged(licznik++, "Paragrafy");
            ImortujParagrafy(root);

            Model.Common.AbstractDomainClass.onProgressChanged(licznik++, "Finansowania paragrafów");
            ImortujFinansowaniaParagrafow(root);

            
            Model.Common.AbstractDomainClass.onProgressChanged(licznik++, "Grupu paragrafów");
            // Groups are added before the paragraph-to-group links, which refer to paragraphs and
            // groups by ID.
            ImortujGrupyParagrafow(root);

            Model.Common.AbstractDomainClass.onProgressChanged(licznik++, "Powiązania między grupami paragrafów a grupami");
            ImortujParagrafyWGrupach(root);

            Model.Common.AbstractDomainClass.onProgressChanged(licznik++);
            // The classification is refreshed only after every dictionary table has been written.
            Klasyfikacja.GetInstance().OdswiezKlasyfikacje();
            
            Model.Common.AbstractDomainClass.onProgressChanged(licznik++);
            // The repair step runs against the refreshed classification, after all inserts.
            NaprawaKlasyfikacjiWDanych();
            Model.Common.AbstractDomainClass.onProgressStop();
        }

        private void ImportujDzialy(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {

            // A package without a section list skips this step and leaves both counters unchanged.
            if(root.Dzialy_CzyIstnieje())
            {

                DBDzial dbDzial = new DBDzial();

                foreach (XmlDzia_ nowyDzial in root.Dzialy.Dzia__Kolekcja)
                {
                    
                    // Optional elements missing from the XML stay null, and a null array entry
                    // leaves that column at its default value.
                    object uwagi = null;
                    object dataDo = null;
                    if (nowyDzial.Uwagi_CzyIstnieje())
                    {
                        uwagi = nowyDzial.Uwagi;
                    }
                    if(nowyDzial.DataDo_CzyIstnieje())
                    {
                        dataDo = nowyDzial.DataDo;
                    }
                    // The values follow the column order set in the constructor, with
                    // RozporzadzenieID in the rozp_ID column.
                    dzialTable.Rows.Add(new object[] { nowyDzial.ID, nowyDzial.ConstID, nowyDzial.Symbol,  nowyDzial.Tekst, uwagi,
                        nowyDzial.Wersja, nowyDzial.DataOd, dataDo, nowyDzial.RozporzadzenieID, nowyDzial.Atrybut,
                        nowyDzial.AtrybutWystepujeWTypieJednostki});
                    try
                    {
                        // A database error on one record is caught so the rest of the list is
                        // still imported.
                        dbDzial.Dodaj(dzialTable.Rows[0]);
                        powodzenie++;
                    }
                    catch(Exception ex)
                    {
                        ZalogujBlad("Błąd dodawania działu: " + nowyDzial.Symbol + " Szczegóły: " + ex.Message);
                        niepowodzenie++;
                    }
                    // Clearing after each record, even a failed one, keeps Rows[0] pointing at the
                    // next record.
                    dzialTable.Clear();
                }

            }
        }

        private void ImortujRozdzialy(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            if(root.Rozdzialy_CzyIstnieje())
            {

                DBRozdzial dbRozdzial = new DBRozdzial();

                // Each chapter row also carries SymbolDzialu, the symbol of its section.
                foreach (XmlRozdzial nowyRozdzial in root.Rozdzialy.Rozdzial_Kolekcja)
                {
                    object uwagi = null;
                    object dataDo = null;
                    if (nowyRozdzial.Uwagi_CzyIstnieje())
                    {
                        uwagi = nowyRozdzial.Uwagi;
                    }
                    if(nowyRozdzial.DataDo_CzyIstnieje())
                    {
                        dataDo = nowyRozdzial.DataDo;
                    }
                    // SymbolDzialu comes before RozporzadzenieID here, matching the constructor's
                    // rozdzialTable column order.
                    rozdzialTable.Rows.Add(new object[] { nowyRozdzial.ID, nowyRozdzial.ConstID, nowyRozdzial.Symbol, nowyRozdzial.Tekst, uwagi,
                        nowyRozdzial.Wersja, nowyRozdzial.DataOd, dataDo, nowyRozdzial.SymbolDzialu, nowyRozdzial.RozporzadzenieID, nowyRozdzial.Atrybut,
                        nowyRozdzial.AtrybutWystepujeWTypieJednostki
                    });
                    try
                    {
                        dbRozdzial.Dodaj(rozdzialTable.Rows[0]);
                        powodzenie++;
                    }
                    catch(Exception ex)
                    {
                        ZalogujBlad("Błąd dodawania rozdziału: " + nowyRozdzial.Symbol + " Szczegóły: " + ex.Message);
                        niepowodzenie++;
                    }
                    rozdzialTable.Clear();
                }

            }
        }

        private void ImportujRozporzadzenia(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            if(root.Rozporzadzenia_CzyIstnieje())
            {

                DBRozporzadzenie dbRozporzadzenie = new DBRozporzadzenie();

                // Regulations have no optional elements, so every value is copied directly.
                foreach (XmlRozporzadzenie nowyRozporzadzenie in root.Rozporzadzenia.Rozporzadzenie_Kolekcja)
                {
                    rozporzadzenieTable.Rows.Add(new object[] { nowyRozporzadzenie.ID, 
                                                               nowyRozporzadzenie.DziennikUstaw, 
                                                               nowyRozporzadzenie.DataPodjecia, 
                                                               nowyRozporzadzenie.DataWejscia, 
                                                               nowyRozporzadzenie.StatusID, 
                                                               nowyRozporzadzenie.WSprawie, 
                                                               nowyRozporzadzenie.OrganPodejmujacy });
                    try
                    {
                        dbRozporzadzenie.Dodaj(rozporzadzenieTable.Rows[0]);
                        powodzenie++;
                    }
                    catch(Exception ex)
                    {
                        // Regulations are identified in the error text by DziennikUstaw, as they
                        // have no Symbol.
                        ZalogujBlad("Błąd dodawania rozporządzenia: " + nowyRozporzadzenie.DziennikUstaw + " Szczegóły: " + ex.Message);
                        niepowodzenie++;
                    }
                    rozporzadzenieTable.Clear();
                }

            }
        }

        private void ImortujParagrafy(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            if(root.Paragrafy_CzyIstnieje())
            {

                DBParagraf dbParagraf = new DBParagraf();

                foreach (XmlParagraf nowyParagraf in root.Paragrafy.Paragraf_Kolekcja)
                {
                    object uwagi = null;
                    object dataDo = null;
                    if (nowyParagraf.Uwagi_CzyIstnieje())
                    {
                        uwagi = nowyParagraf.Uwagi;
                    }
                    if(nowyParagraf.DataDo_CzyIstnieje())
                    {
                        dataDo = nowyParagraf.DataDo;
                    }
                    // In paragraph rows Atrybut comes before rozp_ID, matching the paragrafTable
                    // column order rather than the section layout.
                    paragrafTable.Rows.Add(new object[] { nowyParagraf.ID, nowyParagraf.ConstID, nowyParagraf.Symbol, nowyParagraf.Tekst,
                        uwagi, nowyParagraf.Wersja, nowyParagraf.DataOd, dataDo,  nowyParagraf.Atrybut,
                        nowyParagraf.RozporzadzenieID, nowyParagraf.TypID, nowyParagraf.AtrybutKategoria,
                        nowyParagraf.AtrybutWystepujeWTypieJednostki});
                    try
                    {
                        dbParagraf.Dodaj(paragrafTable.Rows[0]);
                        powodzenie++;
                    }
                    catch(Exception ex)
                    {
                        ZalogujBlad("Błąd dodawania paragrafu: " + nowyParagraf.Symbol + " Szczegóły: " + ex.Message);
                        niepowodzenie++;
                    }
                    paragrafTable.Clear();
                }

            }
        }

        private void ImortujFinansowaniaParagrafow(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            if(root.FinansowaniaParagrafow_CzyIstnieje())
            {

                DBFinansowanieParagrafu dbFinansowanieParagrafu = new DBFinansowanieParagrafu();

                // Financing rows also carry WartoscBitowa as their last column.
                foreach (XmlFinansowanieParagrafu nowaFinansowanieParagrafu in root.FinansowaniaParagrafow.FinansowanieParagrafu_Kolekcja)
                {
                    object uwagi = null;
                    object dataDo = null;
                    if (nowaFinansowanieParagrafu.Uwagi_CzyIstnieje())
                    {
                        uwagi = nowaFinansowanieParagrafu.Uwagi;
                    }
                    if(nowaFinansowanieParagrafu.DataDo_CzyIstnieje())
                    {
                        dataDo = nowaFinansowanieParagrafu.DataDo;
                    }
                    finansowanieParagrafuTable.Rows.Add(new object[] { nowaFinansowanieParagrafu.ID, nowaFinansowanieParagrafu.ConstID, 
                        nowaFinansowanieParagrafu.Symbol, nowaFinansowanieParagrafu.Tekst, uwagi,
                        nowaFinansowanieParagrafu.Wersja, nowaFinansowanieParagrafu.DataOd, dataDo, nowaFinansowanieParagrafu.Atrybut,
                        nowaFinansowanieParagrafu.RozporzadzenieID, nowaFinansowanieParagrafu.TypID,
                        nowaFinansowanieParagrafu.AtrybutWystepujeWTypieJednostki, nowaFinansowanieParagrafu.WartoscBitowa});

                    try
                    {
                        dbFinansowanieParagrafu.Dodaj(finansowanieParagrafuTable.Rows[0]);
                        powodzenie++;
                    }
                    catch(Exception ex)
                    {
                        // Financings are identified in the error text by Tekst instead of Symbol.
                        ZalogujBlad("Błąd dodawania finansowania paragrafu: " + nowaFinansowanieParagrafu.Tekst + " Szczegóły: " + ex.Message);
                        niepowodzenie++;
                    }
                    finansowanieParagrafuTable.Clear();
                }

            }
        }

        private void ImortujGrupyParagrafow(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            if(root.GrupyParagrafow_CzyIstnieje())
            {
                DBGrupaParagrafow dbGrupaParagrafow = new DBGrupaParagrafow();

                foreach (XmlGrupaParagrafu nowaGrupaParagrafow in root.GrupyParagrafow.GrupaParagrafu_Kolekcja)
                {
                    object uwagi = null;
                    object dataDo = null;
                    // NadrzednaID is optional in the same way as Uwagi and DataDo, so top-level
                    // groups keep a null parent.
                    object nadrzednaID = null;
                    if (nowaGrupaParagrafow.Uwagi_CzyIstnieje())
                    {
                        uwagi = nowaGrupaParagrafow.Uwagi;
                    }
                    if(nowaGrupaParagrafow.DataDo_CzyIstnieje())
                    {
                        dataDo = nowaGrupaParagrafow.DataDo;
                    }
                    if(nowaGrupaParagrafow.NadrzednaID_CzyIstnieje())
                    {
                        nadrzednaID = nowaGrupaParagrafow.NadrzednaID;
                    }
                    grupaParagrafowTable.Rows.Add(new object[] { nowaGrupaParagrafow.ID, nowaGrupaParagrafow.ConstID, nowaGrupaParagrafow.Symbol,
                        nowaGrupaParagrafow.Tekst, uwagi, nowaGrupaParagrafow.Wersja, nowaGrupaParagrafow.DataOd, dataDo,  nowaGrupaParagrafow.Atrybut,
                        nowaGrupaParagrafow.RozporzadzenieID, nowaGrupaParagrafow.TypID, nowaGrupaParagrafow.RodzajID,
                        nowaGrupaParagrafow.AtrybutWystepujeWTypieJednostki, nadrzednaID});
                    try
                    {
                        dbGrupaParagrafow.Dodaj(grupaParagrafowTable.Rows[0]);
                        powodzenie++;
                    }
                    catch(Exception ex)
                    {
                        ZalogujBlad("Błąd dodawania grupy paragrafu: " + nowaGrupaParagrafow.Symbol + " Szczegóły: " + ex.Message);
                        niepowodzenie++;
                    }
                    grupaParagrafowTable.Clear();
                }

            }
        }

        private void ImortujParagrafyWGrupach(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            if(root.ParagrafyWGrupach_CzyIstnieje())
            {
                DBParagrafWGrupie dbPAragrafWGrupie = new DBParagrafWGrupie();
                // WykonajPrzedImportem runs once before the first link is added, and only when the
                // package contains a link section.
                dbPAragrafWGrupie.WykonajPrzedImportem();

                foreach (XmlParagrafWGrupie nowaParagrafWGrupie in root.ParagrafyWGrupach.ParagrafWGrupie_Kolekcja)
                {
                    // A link row holds only its ID, the paragraph ID, the group ID and Atrybut4P.
                    paragrafyWGrupachTable.Rows.Add(new object[] { nowaParagrafWGrupie.ID,
                        nowaParagrafWGrupie.ParagrafID, nowaParagrafWGrupie.GrupaID,
                        nowaParagrafWGrupie.Atrybut4P});
                    try
                    {
                        dbPAragrafWGrupie.Dodaj(paragrafyWGrupachTable.Rows[0]);
                        powodzenie++;
                    }
                    catch(Exception ex)
                    {
                        // Link errors name no record, so only the database message identifies the
                        // failing link.
                        ZalogujBlad("Błąd dodawania powiązania paragrafu z grupą paragrafów." +
                            " Szczegóły: " + ex.Message);
                        niepowodzenie++;
                    }
                    paragrafyWGrupachTable.Clear();
                }
            }

        }

        /// <summary>
        /// The repair counts as a single record: one success, or one failure whose exception
        /// details are dropped and replaced by a fixed message.
        /// </summary>
        private void NaprawaKlasyfikacjiWDanych()
        {
            DBRozporzadzenie dbnaprawa = new DBRozporzadzenie();
            try
            {
                dbnaprawa.NaprawaKlasyfikacjiWDanych();
                powodzenie++;
            }
            catch (Exception)
            {
                ZalogujBlad("Wystąpił błąd w procedurze sprawdzenia istniejących danych korzystających ze słownika klasyfikacji budżetowej");
                niepowodzenie++;
            }
        }

        /// <summary>
        /// An import started without a logger (ImportujZSD with bezloggera) only counts the failure.
        /// </summary>
        private void ZalogujBlad(string komunikat)
        {
            // With no logger the message is dropped, and only the failure counter records the
            // error.
            if(null != this.Logger)
                this.Logger.LogEvent(Model.Common.LogEventType.error, komunikat);
        }
	}
}
