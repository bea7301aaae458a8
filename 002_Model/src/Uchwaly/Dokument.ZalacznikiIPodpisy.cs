/*
 * Sets up a planning document, exports its content as XML and manages the XAdES electronic
 * signatures on that content: adding, removing, verifying, importing and exporting them. The
 * constructor picks the permission domain by category, loads dictionaries as of the entry date
 * when the record already exists, and then sets the layout and autosave options. To add a
 * signature, AddSignature first makes sure WyeksportowanyXml exists by calling
 * CreateAndSaveXmlContent. It then wraps those bytes in a one-entry EPackage, signs and verifies
 * it, and saves the signature inside a database transaction. On import, WczytajWyeksportowanyXml
 * and WczytajPodpisy fill WyeksportowanyXml and _podpisyXAdES from XML, and ZapiszPodpisy saves
 * those signatures under a new plan id. Each change to signatures clears _listaPodpisow so that
 * the list is read again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Xades;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Model.Finanse;
using Model.com.galvitix.cryptoverifier;
using System.Linq;
using DBWrapper;
using DBWrapper.ACL;
using DBWrapper.Uchwaly;
using Model.Helpers;
using System.Text;
using System.Xml;
using System.IO;
using Model.Administracja.SQLDependencyEx.Records;
using static Model.Administracja.Weryfikator;
using Model.Common.Validation;

namespace Model.Uchwaly {
    public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny {

        /// <summary>
        /// The permission domain depends on whether the document falls under the WPF category or
        /// its simulation; any other document uses the planning-document domain.
        /// </summary>
        public Dokument(Guid id) : base(id, new DBWrapper.Uchwaly.DBDokument()) {
            if (CzyNadkategoriaWPF || CzyNadkategoriaSymulacjaWPF) {
                PrawaDomain = WPF_Dokument.Domain;
            }
            else {
                PrawaDomain = Uchwaly_DokumentPlanistyczny.Domain;
            }
            KolekcjaZalacznikow = new KolekcjaZalacznikow();
            ustawStatusManager();
            // The unit id columns of the source table are set to accept DBNull.
            _sourceDataTable.Columns[NameFactory.uch_Plan.jst_ID].AllowDBNull = true;
            _sourceDataTable.Columns[NameFactory.uch_Plan.jstConstID].AllowDBNull = true;
            // An existing document loads its category, attachment, body and unit dictionaries as
            // of its entry date (DataWejscia); a new one is only marked as confirmed.
            if (!IsNew) {
                StanSlownikaNaDzien = Convert.ToDateTime(DataWejscia);
                ustawSlownikKategorii();
                ustawDostepneZalaczniki();
                ustawSlownikOrganow();
                ustawSlownikJednostek();
                ustawDateSlownika(DataWejscia);
                OdswiezOpisWzorca();
            }
            else {
                Potwierdzony = true;
            }
            // The layout, regulation dictionary, binding-signature dictionary and autosave options
            // are set for new and existing documents alike; UwzglednijOpcjeAutozapisu itself
            // excludes new documents.
            UstawUkladDokumentu();
            ustawSlowniRozporzadzen();
            ustawSlownikPodpisWiazacyPrawnie();
            UwzglednijOpcjeAutozapisu();
        }

        /// <summary>
        /// Forwards database change notifications to DokumentChanged subscribers, when there are
        /// any.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs) {
            if (DokumentChanged != null)
                DokumentChanged(this, dbargs);
        }

        public void onSloZalacznikiChanged() {
            if (SloZalacznikiChanged != null)
                SloZalacznikiChanged(this, EventArgs.Empty);
        }

        public void Weryfikuj() {
            Weryfikuj(false);
        }
        /// <summary>
        /// Returns at once in package recovery mode. The quiet flag is kept in _cichaWeryfikacja
        /// before the verifier runs, and the progress indicator is stopped only after a run that is
        /// not quiet.
        /// </summary>
        public void Weryfikuj(bool cicho) {
            if (Licencja.Instance.TrybOdzyskaniaPaczek)
                return;
            _cichaWeryfikacja = cicho;
            Weryfikator.Weryfikuj(true);
            if (!_cichaWeryfikacja)
                AbstractDomainClass.onProgressStop();
        }

        public bool SprawdzenieBledowBlokujacych() {
            // jeśli jest to JST i status dokumentu to "w pracowni" lub "przyjety do realizacji"
            // przed podpisaniem należy sprawdzic czy dokument nie posiada błędów blokujących zapis lub wysłanie
            if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JST) return true;
            // A status that carries the StatusUstwianyPoWysylce attribute also skips the check;
            // otherwise a quiet verification runs, and the result is false when blocking errors
            // were found.
            if (_statusManager.SprawdzAtrybut("StatusUstwianyPoWysylce")) return true;
            Weryfikuj(true);
            return !Weryfikator.PosiadaBlokujaceBledy;
        }

        public String PobierzIDForXml() {
            return IDForXml;
        }

        // metoda ustawia domyslny zalacznik, wywolana przy ustawianiu daty(OdSwiezDateSkladnika)
        public void ZaznaczDomyslneZalacznik() {
            // Only WPF-category documents get defaults. The bit values of the Tekst, WPF,
            // PrzedsiewzieciaWPF and Objasnienia attachment entries are summed as of
            // StanSlownikaNaDzien; the sum equals their combined mask when each entry has its own
            // bit, e.g. 1+2+4+8 = 15.
            if (CzyNadkategoriaWPF) {
                long zalaczniki = 0;
                zalaczniki += Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Tekst").WartoscBitowa;
                zalaczniki += Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPF").WartoscBitowa;
                zalaczniki += Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrzedsiewzieciaWPF").WartoscBitowa;
                zalaczniki += Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Objasnienia").WartoscBitowa;
                // The new bits are OR-ed into the existing mask, so attachments already marked
                // stay marked; the cast to Int64 needs the column to hold a number, not DBNull.
                Row[NameFactory.uch_Plan.Zalaczniki] = (Int64)Row[NameFactory.uch_Plan.Zalaczniki] | zalaczniki;
            }
        }

        // metoda wywolywana oddzielnie tylko dla dokumentu. Dla zalacznikow jest wywolywana w Dokument.createAndSave()
        public void CreateAndSaveXmlContent(bool xmlserializowanydlapaczkikomunikacyjnej = false) {
            // The layout positions are refreshed before export so that the XML reflects the
            // current layout.
            if (UkladDokumentu != null)
                UkladDokumentu.OdswiezPozycje();
            // The XML is built in memory as UTF-8 without a byte order mark, stored in
            // WyeksportowanyXml and saved, so signing and verification later work on exactly these
            // bytes.
            MemoryStream memoryStream = new MemoryStream();
            var xmlSettings = new XmlWriterSettings();
            //provide Encoding
            xmlSettings.Encoding = new UTF8Encoding(false);
            xmlSettings.OmitXmlDeclaration = true;
            using (var xmlWriter = new XmlTextWriter(memoryStream, xmlSettings.Encoding)) {
                // The default path writes the full document export; the communication-package
                // variant writes the content meant for signing.
                if (!xmlserializowanydlapaczkikomunikacyjnej)
                    EksportujDokument(xmlWriter);
                else
                    PobierzXmlDoPodpisania(xmlWriter);
            }
            // MemoryStream.ToArray still returns the buffer after the writer has disposed the
            // stream.
            WyeksportowanyXml = memoryStream.ToArray();
            ZapiszDoBazy();
        }

        /// <summary>
        /// Writes the stored export to a file in a fixed temp folder; does nothing when no export
        /// exists yet.
        /// </summary>
        public void ZapiszDoPlikuXNL_WyeksportowanyXml() {
            if (WyeksportowanyXml != null) {
                var data = new MemoryStream(WyeksportowanyXml);
                data.Seek(0, SeekOrigin.Begin);
                // The current time becomes part of the file name, with ':' and '/' replaced by
                // '.'; IDForXml, the unit type and a suffix follow it.
                string czas = System.DateTime.Now.ToString().Replace(':', '.').Replace('/', '.');
                var file = new FileStream(@"c:\temp\" + czas + IDForXml + "_" + Model.Common.Licencja.Instance.TypJednostki.ToString() + "_wyeksportowanyxml.xml", FileMode.Create);
                Utils.CopyStream(data, file);
                file.Close();
            }
        }
        /// <summary>
        /// Builds the signing XML fresh rather than using the stored export, and writes it to a
        /// file named the same way but without a suffix.
        /// </summary>
        public void ZapiszDoPlikuXNL_XmlContent() {
            MemoryStream memory = new MemoryStream();
            var xmlSettings = new XmlWriterSettings();
            //provide Encoding
            xmlSettings.Encoding = new UTF8Encoding(false);
            xmlSettings.OmitXmlDeclaration = true;
            using (var xmlWriter = XmlWriter.Create(memory, xmlSettings)) {
                PobierzXmlDoPodpisania(xmlWriter);
            }
            // The stream is rewound because writing left its position at the end, and the copy
            // reads from the current position.
            memory.Seek(0, SeekOrigin.Begin);
            string czas = System.DateTime.Now.ToString().Replace(':', '.').Replace('/', '.');
            var file = new FileStream(@"c:\temp\" + czas + IDForXml + "_" + Model.Common.Licencja.Instance.TypJednostki.ToString() + ".xml", FileMode.Create);
            Utils.CopyStream(memory, file);
            file.Close();
        }
        /// <summary>
        /// Loads each signature of this document by id from the database and writes its raw data to
        /// a file with the _podpisy suffix.
        /// </summary>
        public void ZapiszDoPlikuXNL_Podpisy() {
            var podpisy = ((DBDokument)dbWrapper).PodajListeIdPodpisow(this.ID);
            foreach (var podpis in podpisy) {
                var test = new PodpisXades(podpis);
                var data = new MemoryStream(test.Data);
                data.Seek(0, SeekOrigin.Begin);
                string czas = System.DateTime.Now.ToString().Replace(':', '.').Replace('/', '.');
                var file = new FileStream(@"c:\temp\" + czas + IDForXml + "_" + Model.Common.Licencja.Instance.TypJednostki.ToString() + "_podpisy.xml", FileMode.Create);
                Utils.CopyStream(data, file);
                file.Close();
            }
        }
        /// <summary>
        /// Signing is possible only while signatures may be managed and are not read-only;
        /// otherwise an error dialog is shown.
        /// </summary>
        public void AddSignature(List<Dokument> acceptedList) {
            if (AllowManageSignatures && !SignaturesReadOnly) {
                // An empty accepted list makes the method raise SprawdzenieDokumentowDoPodpisania
                // with only this document and return without signing.
                if (acceptedList.Count == 0) {
                    List<Dokument> lista = new List<Dokument> { this };
                    var args = new SprawdzenieDokumentowDoPodpisaniaEventArgs() {
                        Dokumenty = lista
                    };
                    if (SprawdzenieDokumentowDoPodpisania != null)
                        SprawdzenieDokumentowDoPodpisania(this, args);
                    return;
                }
                // Without a stored export, all attachments are loaded and the XML is built and
                // saved first, because the signature covers these bytes.
                if (WyeksportowanyXml == null) {
                    ZaladujWszystkieZalaczniki();
                    CreateAndSaveXmlContent(false);
                }

                // The package holds a single entry named IDForXml plus ".xml" that carries the
                // exported bytes; the later steps address it as Data[0].
                var package = new EPackage();
                package.Data.Add(new EPackage.DataEntry() {
                    Id = IDForXml + ".xml",
                    Name = NazwaDlaUzytkownika,
                    Data = WyeksportowanyXml
                });

                var packageForms = new XadesEPackageForms();
                // Cancelling the certificate choice ends signing with nothing saved.
                if (packageForms.ChooseCertificate() == null) return;
                WyborRoliEventArgs args2 = null;
                // When a role is required, candidate roles are taken from the treasurer, head of
                // unit and deciding body. A WyborRoli handler must set SelectedRole; with no
                // selection signing stops, and with one its name becomes the signer role.
                if (PodpisElektronicznyWymagaRoli) {
                    var role = PodpisXades.GetSignersRoles(StanSlownikaNaDzien, 2L, Jednostka.Skarbnik, Jednostka.Kierownik, OrganPodejmujacy, null);
                    args2 = new WyborRoliEventArgs() { CertSubject = PodpisXades.getSubjectName(packageForms.Certificate), Roles = role };
                    if (WyborRoli != null)
                        WyborRoli(this, args2);
                    if (args2.SelectedRole == null) return;
                    packageForms.Configuration.SignerRole = args2.SelectedRole.Name;
                }
                // A cryptographic failure is shown in a dialog and ends signing; any other
                // exception propagates to the caller.
                try {
                    packageForms.SignBestiaDataEntry256(package.Data[0]);
                }
                catch (System.Security.Cryptography.CryptographicException ce) {
                    onDomainDialog(ce.Message, DomainDialog.MessageType.error);
                    return;
                }
                catch (Exception) {
                    throw;
                }
                // A new forms object verifies the fresh signature. A failed check only shows a
                // dialog, and the signature is still saved afterwards.
                XadesEPackageForms xadesEPackageForms = new XadesEPackageForms();
                xadesEPackageForms.VerifyBestiaSignatures(package);
                if (!package.Data[0].Signatures[0].Valid.Value) {
                    onDomainDialog("Złożony podpis nie przeszedł weryfikacji." + Environment.NewLine + package.Data[0].Signatures[0].Message, DomainDialog.MessageType.error);
                }
                string infoXch;

                // The certificate is also checked against the current time; any status other than
                // Valid is shown and marks the signature invalid before it is saved.
                var status = Model.Administracja.PodpisXades.VerifyCertificateWithDate(packageForms.Certificate, out infoXch, DateTime.Now);
                if (status != VerificationStatus.Valid) {
                    onDomainDialog(infoXch, DomainDialog.MessageType.error);
                    package.Data[0].Signatures[0].Valid = false;

                }

                // The signature and the status features are saved in one transaction; when either
                // step throws, the exception is passed to RollbackTransaction.
                dbWrapper.BeginTransaction();
                try {

                    // The record gets an empty id, this document's ID as its plan, and the signing
                    // time read from the signature XML itself.
                    var myPodpis = new PodpisXades(package.Data[0].Signatures[0], Guid.Empty, ID, GetSignatureSignDate(((Microsoft.Xades.EPackage.DataEntry)package.Data[0].Signatures[0]).Data));
                    if (args2 != null)
                        myPodpis.Role_slo_ID = args2.SelectedRole.Id;
                    myPodpis.ZapiszDane();
                    StatusManager.ZapiszCechy();
                    dbWrapper.CommitTransaction();
                    // Clearing the cached list makes it reload; the refresh callback lets views
                    // show the new state.
                    _listaPodpisow = null;
                    if (OdswiezPoUsunieciuPodpisow != null)
                        OdswiezPoUsunieciuPodpisow();
                }
                catch (Exception e) {
                    dbWrapper.RollbackTransaction(e);
                }
            }
            else {
                onDomainDialog("Status dokumentu nie pozwala na zarządzanie jego podpisami.", DomainDialog.MessageType.error);
            }
        }

        /// <summary>
        /// Parses the signature bytes as XML with no resolver, takes the first xades:SigningTime
        /// element and parses its text with DateTime.Parse; if the element is absent, Item(0) is
        /// null and reading InnerText throws.
        /// </summary>
        private DateTime GetSignatureSignDate(byte[] data) {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(System.Text.Encoding.Default.GetString(data));
            return DateTime.Parse(document.GetElementsByTagName("xades:SigningTime").Item(0).InnerText.ToString());
        }

        /// <summary>
        /// After the user answers Yes, the signature row is deleted by id and the cached list is
        /// cleared; any other answer leaves everything unchanged.
        /// </summary>
        public void RemoveSignature(PodpisXades podpis) {
            if (AllowManageSignatures && !SignaturesReadOnly) {
                if (onDomainDialog("Czy napewno chcesz usunąć podpis " + podpis.SubjectShort + "?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes) {
                    ((DBDokument)dbWrapper).UsunPodpis(podpis.ID);
                    _listaPodpisow = null;
                    if (OdswiezPoUsunieciuPodpisow != null)
                        OdswiezPoUsunieciuPodpisow();
                }
            }
            else {
                onDomainDialog("Status dokumentu nie pozwala na zarządzanie jego podpisami.", DomainDialog.MessageType.error);
            }
        }
        /// <summary>
        /// Rebuilds a one-entry package from the stored export and the given signature, verifies
        /// it, and copies the signing time and the verification result into podpis. During an XML
        /// import this runs even when signatures cannot be managed, and the database save is
        /// skipped.
        /// </summary>
        public void VerifySignature(PodpisXades podpis, bool xmlImport = false) {
            if (AllowManageSignatures || xmlImport) {
                EPackage p = new EPackage();
                p.Data.Add(new EPackage.DataEntry() {
                    Id = IDForXml,
                    Name = NazwaDlaUzytkownika,
                    Data = WyeksportowanyXml,
                    Signatures = new List<EPackage.SignatureEntry>() {
                        new EPackage.SignatureEntry() {
                            Id = podpis.SignatureName,
                            Name = podpis.SignatureName,
                            Data = podpis.Data
                        }
                    }
                });
                var forms = new XadesEPackageForms();
                forms.VerifyBestiaSignatures(p);
                podpis.SignDate = GetSignatureSignDate(podpis.Data);
                podpis.UpdateVerData(p.Data[0].Signatures[0]);
                if (!xmlImport)
                    podpis.ZapiszDane();
                _listaPodpisow = null;
            }
            else {
                onDomainDialog("Status dokumentu nie pozwala na zarządzanie jego podpisami.", DomainDialog.MessageType.error);
            }
        }

        /// <summary>
        /// Reads one node from the reader and stores the outer XML of its first child as UTF-8
        /// bytes in the document passed in, which need not be this one.
        /// </summary>
        public void WczytajWyeksportowanyXml(XmlReader xml, Dokument dokument) {
            var xmlD = new XmlDocument();
            var xmlDoc = xmlD.ReadNode(xml);
            string tmpString = xmlDoc.FirstChild.OuterXml;
            // If the first child is only a byte order mark character, the second child is used
            // instead.
            if (tmpString == "\uFEFF") {
                tmpString = xmlDoc.ChildNodes[1].OuterXml;
            }
            dokument.WyeksportowanyXml = System.Text.Encoding.UTF8.GetBytes(tmpString);
        }


        /// <summary>
        /// Treats each element child as one signature, adds the results to _podpisyXAdES, and
        /// ignores a null element. The signature's Id plus ".xml" becomes its name, its references
        /// give the plan id, a claimed role sets the role, and the element's XML becomes its data.
        /// </summary>
        private void WczytajPodpisy(XmlElement podpisyXmlElement, Dictionary<string, Guid> xmlIdToDbIdMapping) {
            if (podpisyXmlElement == null) return;
            foreach (XmlNode childNode in podpisyXmlElement.ChildNodes) {
                if (childNode is XmlElement) {
                    var element = (XmlElement)childNode;
                    var podpisTemp = new PodpisXades();
                    podpisTemp.SignatureName = element.Attributes["Id"].Value + ".xml";
                    var elements = element.GetElementsByTagName("ds:Reference");
                    // Signatures written without the ds prefix are found by the bare Reference
                    // name.
                    if (elements.Count == 0) elements = element.GetElementsByTagName("Reference");
                    foreach (var item in elements) {
                        var node = item as XmlNode;
                        // References with no child nodes are skipped.
                        if (node.FirstChild == null)
                            continue;
                        var xmlId = node.Attributes["URI"].Value;
                        // A leading '#' is removed, e.g. "#Doc1.xml" gives "Doc1.xml". References
                        // to SignedProperties point at the signature's own properties and do not
                        // set a plan.
                        var uri = (xmlId.StartsWith("#")) ? xmlId.Substring(1) : xmlId;
                        if (!uri.StartsWith("SignedProperties")) {
                            // When the uri is not a key itself, the same uri without ".xml" is
                            // looked up; if neither is a key, the indexer throws
                            // KeyNotFoundException.
                            if (xmlIdToDbIdMapping.ContainsKey(uri)) //Slownik XMLId to DBId będzie zawsze gdy import odbywa się z PaczkiKomunikacyjnej lub gdy identyczny xml zostal ponownie wczytany po zapisaniu.
                                podpisTemp.PlanID = xmlIdToDbIdMapping[uri];
                            else
                                podpisTemp.PlanID = xmlIdToDbIdMapping[uri.Replace(".xml", "")];
                        }
                    }
                    // Only the first non-empty claimed role is used. Its dictionary id is inserted
                    // after the first nine characters of the name, so "Signature1.xml" with role
                    // id R becomes "Signature" + R + "_1.xml"; a name shorter than nine characters
                    // makes Substring throw.
                    elements = element.GetElementsByTagName("xades:ClaimedRoles");
                    foreach (XmlNode item in elements) {
                        if (item.FirstChild == null)
                            continue;
                        podpisTemp.Role_slo_ID = PodpisXades.GetSlownikRoleIdForName(StanSlownikaNaDzien, item.InnerText);
                        podpisTemp.SignatureName = string.Format("{0}{1}_{2}", podpisTemp.SignatureName.Substring(0, 9), podpisTemp.Role_slo_ID.ToString(), podpisTemp.SignatureName.Substring(9));
                        break;
                    }
                    // The data is the element's outer XML encoded as UTF-8.
                    podpisTemp.Data = Encoding.UTF8.GetBytes(childNode.OuterXml);
                    _podpisyXAdES.Add(podpisTemp);
                }
            }
        }
        /// <summary>
        /// Loads a whole XML document whose root children are signatures and handles them like the
        /// overload above. The differences: each non-SignedProperties reference assigns this
        /// document's ID, and empty nodes are not skipped.
        /// </summary>
        public void WczytajPodpisy(XmlReader xml) {
            var xmlD = new XmlDocument();
            xmlD.Load(xml);

            foreach (XmlNode childNode in xmlD.DocumentElement.ChildNodes) {
                if (childNode is XmlElement) {
                    var element = (XmlElement)childNode;
                    var podpisTemp = new PodpisXades();
                    podpisTemp.SignatureName = element.Attributes["Id"].Value + ".xml";
                    var elements = element.GetElementsByTagName("ds:Reference");
                    if (elements.Count == 0) elements = element.GetElementsByTagName("Reference");
                    foreach (var item in elements) {
                        var node = item as XmlNode;
                        var uri = node.Attributes["URI"].Value;
                        // Substring(1) removes the first character of the URI before the
                        // SignedProperties test.
                        if (!uri.Substring(1).StartsWith("SignedProperties")) {
                            podpisTemp.PlanID = ID;
                        }
                    }
                    elements = element.GetElementsByTagName("xades:ClaimedRoles");
                    foreach (XmlNode item in elements) {
                        podpisTemp.Role_slo_ID = PodpisXades.GetSlownikRoleIdForName(StanSlownikaNaDzien, item.InnerText);
                        podpisTemp.SignatureName = string.Format("{0}{1}_{2}", podpisTemp.SignatureName.Substring(0, 9), podpisTemp.Role_slo_ID.ToString(), podpisTemp.SignatureName.Substring(9));
                        break;
                    }

                    // The data is encoded as UTF-8 without a byte order mark.
                    podpisTemp.Data =
                        new UTF8Encoding(false).GetBytes(childNode.OuterXml);
                    _podpisyXAdES.Add(podpisTemp);
                }
            }
        }
        /// <summary>
        /// Assigns newId as the plan of each signature and saves them one at a time.
        /// </summary>
        public void ZapiszPodpisy(List<PodpisXades> podpisy, Guid oldId, Guid newId) {
            foreach (var item in podpisy) {
                item.PlanID = newId;
                item.ZapiszDane();
            }
        }
        /// <summary>
        /// Counts by fetching the id list from the database, so every call runs a query.
        /// </summary>
        public int PodajLiczbePodpisow() {
            return ((DBWrapper.Uchwaly.DBDokument)dbWrapper).PodajListeIdPodpisow(this.ID).Count;
        }
        /// <summary>
        /// Writes a Podpisy element holding the stored XML of each signature. WriteRaw inserts that
        /// text unescaped, so the signatures come out as nested elements that WczytajPodpisy can
        /// read back; the same writer is returned.
        /// </summary>
        public XmlWriter EksportXMLPodpisy(XmlWriter xml) {
            xml.WriteStartElement("Podpisy");
            var podpisy = ((DBWrapper.Uchwaly.DBDokument)dbWrapper).PodajListeIdPodpisow(this.ID);
            foreach (var podpis in podpisy) {
                var test = new PodpisXades(podpis);
                xml.WriteRaw(System.Text.Encoding.UTF8.GetString(test.Data, 0, test.Data.Length));
            }
            xml.WriteEndElement();
            return xml;
        }

        /// <summary>
        /// Sprawdza parametry użytkownika i ustawia parametry dla aktualnego dokumentu
        /// Jeżeli AutozapisPozycji=true oraz InterwałCzasuAutozapisu jest > 0 
        /// i dokument nie jest nowy wtedy ustawia autozapis i interwał co zapisuje do dokumentu
        /// </summary>
        /// <summary>
        /// Autozapis pozycji załączników co Interwal, według opcji użytkownika.
        /// </summary>
        public bool Autozapis { get; set; }

        /// <summary>
        /// The autosave interval from the user options; it is set only together with Autozapis.
        /// </summary>
        public int Interwal { get; set; }

        /// <summary>
        /// Turns autosave on only when the option is enabled, the interval is positive and the
        /// document is not new; otherwise both properties keep their current values.
        /// </summary>
        public void UwzglednijOpcjeAutozapisu() {
            if (Manager.OpcjeUzytkownika.AutozapisPozycji
                & (Manager.OpcjeUzytkownika.InterwałCzasuAutozapisu > 0)
                & !IsNew) {
                Autozapis = true;
                Interwal = Manager.OpcjeUzytkownika.InterwałCzasuAutozapisu;
            }
        }

        /// <summary>
        /// Ustawia domyślne wartości dla dokumentu
        /// </summary>
        public void UstawDomyslneWartosciDlaNowego() {
            // Without a category, no defaults are applied.
            if (Kategoria == null) return;
            // A version whose text is empty is set to 0.
            if (Wersja.ToString() == "")
                Wersja = 0;
            // A missing ConstID defaults to the document's own ID.
            if (Row[NameFactory.uch_Plan.ConstID] == DBNull.Value)
                ConstID = ID;
            #region podpisy elektroniczne
            if (IsNew) {
                PodpisaneElektronicznie = false;
            }
            #endregion
            if (IsNew) {
                Potwierdzony = true;
                // New budget resolutions, and new WPF documents that do not change another
                // document, start on 1 January of the budget year. During an import an entry date
                // that is already set is kept.
                Guid kategoria_budzet = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa").ID;
                if ((Guid)Kategoria == kategoria_budzet) {
                    if (!TrybImportuDokumentu || DataWejscia == DBNull.Value) {
                        DataWejscia = new DateTime(RokBudzetowy, 1, 1);
                    }
                }
                if (CzyNadkategoriaWPF && !CzyDokumentZmieniajacy) {
                    if (!TrybImportuDokumentu || DataWejscia == DBNull.Value) {
                        DataWejscia = new DateTime(RokBudzetowy, 1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when forced or when the category requires a layout definition. A layout
        /// already set is kept and a stored layout id is loaded directly; otherwise a template is
        /// looked up from the unit and the year.
        /// </summary>
        private void UstawUkladDokumentu() {
            if (!_wymusUkladDokumentu) {
                if (!CzyWymaganaDefinicjaUkladuDokumentu) {
                    return;
                }
            }
            Guid jednostkaDlaSzablonu = Guid.Empty;
            if (UkladDokumentu != null)
                return;
            if (UkladDokumentuID != null) {
                UkladDokumentu = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych((Guid)UkladDokumentuID);
                return;
            }
            if (Jednostka == null || Row[NameFactory.uch_Plan.Rok] == DBNull.Value) {
                return;
            }
            // A unit whose type code appears in "G,M,P,W,Z" uses its own ConstID for the template,
            // and any other unit uses its parent's. With neither, the layout stays unset.
            if (Jednostka.Typ != null && "G,M,P,W,Z".IndexOf(Jednostka.Typ.Kod.ToString()) != -1)
                jednostkaDlaSzablonu = Jednostka.ConstID;
            else if (Jednostka.JednostkaNadrzedna != null)
                jednostkaDlaSzablonu = Jednostka.JednostkaNadrzedna.ConstID;

            if (jednostkaDlaSzablonu != Guid.Empty) {
                // The template is chosen by unit, budget year and document type; a null result
                // leaves the layout unset.
                var uklad = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(jednostkaDlaSzablonu, RokBudzetowy, this.Typ, true);
                if (uklad != null) {
                    this.UkladDokumentu = uklad;
                }
            }

        }

        #region OpcjeUzytkownikaObslugaZdarzen

        /// <summary>
        /// Zdarzenie generowane po zmianie opcji użytkownika
        /// </summary>
        public void OnMozeUszczegolawiacInneDokumentyChanged() {
            // Raises MozeUszczegolawiacInneDokumentyChanged with empty arguments when there are
            // subscribers.
            if (MozeUszczegolawiacInneDokumentyChanged != null)
                MozeUszczegolawiacInneDokumentyChanged(this, EventArgs.Empty);
        }

        #endregion OpcjeUzytkownikaObslugaZdarzen

        #region Zaladowanie zalacznikow
        /// <summary>
        /// After loading, the title shows the number, plus the version for WPF documents. Editable
        /// attachments come from a copy of the attachment dictionary filtered to Zaznacz=true, and
        /// the related documents are read for this ID.
        /// </summary>
        protected override void WykonajPoZaladowaniuObiektu() {
            if (CzyNadkategoriaWPF || CzyNadkategoriaSymulacjaWPF) {
                Title = "Szczegóły dokumentu nr: " + Numer + " (wersja: " + Wersja?.ToString() + ")";
            }
            else {
                Title = "Szczegóły dokumentu nr: " + Numer;
            }
            _edytowalneZalaczniki = Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych);
            _edytowalneZalaczniki.DefaultView.RowFilter = "Zaznacz=true";
            var sqlParameters = new SimpleParameterCollection();
            sqlParameters.Add(new SimpleParameter("pl_ID", ID));
            DokumentyZwiazane = new DBWrapper.Uchwaly.DBDokumentZwiazany().GetExtendedTable(sqlParameters);
        }

        /// <summary>
        /// The short overloads pass false for force.
        /// </summary>
        public void ZaladujZalacznik(Guid typ) {
            ZaladujZalacznik(typ, false);
        }
        public void ZaladujZalacznik(String kod) {
            ZaladujZalacznik(kod, false);
        }

        /// <summary>
        /// A Guid type is turned into its dictionary code as of StanSlownikaNaDzien and loaded
        /// through the string overload.
        /// </summary>
        public void ZaladujZalacznik(Guid typ, bool force) {
            ZaladujZalacznik(Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(typ).Kod.ToString(), force);
        }
        #endregion
    }
}
