/*
 * Signs, verifies and removes XAdES signatures on a report and builds the XML that is signed or
 * sent out. The signed content is the exported XML held as bytes in the row column behind
 * WyeksportowanyXml. CreateAndSaveXmlContent fills that column; AddSignature and VerifySignature
 * wrap it in an EPackage for XadesEPackageForms, and CreateXmlForTrezor reuses it when its first
 * element is Naglowek or Okres. AllowManageSignatures and SignaturesReadOnly, driven by status
 * attributes and the licence unit type, gate every change. After a change, the cached
 * _listaPodpisow is cleared so ListaPodpisow reloads, and the in-system signature placement flag
 * is recomputed against a required count of two.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DBWrapper;
using DBWrapper.Sprawozdania;
using Microsoft.Xades;
using Model.Administracja;
using PDFSignDll;
using Model.com.galvitix.cryptoverifier;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;

namespace Model.Sprawozdania
{
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        public bool CzyWyeksportowanyXmlWejsciaWyjscia
        {
            get
            {
                // Callers test WyeksportowanyXml for null first, because a null array makes the
                // MemoryStream constructor throw before the try block is reached.
                XmlTextReader reader = new XmlTextReader(new MemoryStream(WyeksportowanyXml));
                // With no resolver, external DTDs and entities are not fetched while the stored
                // bytes are parsed.
                reader.XmlResolver = null;
                XmlDocument document = new XmlDocument();
                try
                {
                    document.Load(reader);
                    reader.Close();
                    // The XML declaration and comments have no children and are skipped, so the
                    // first node with a child (normally the root) decides the result, e.g. a root
                    // whose first child is Okres gives true.
                    foreach (XmlNode node in document.ChildNodes)
                    {
                        if (node.FirstChild != null)
                            return node.FirstChild.Name == "Naglowek" || node.FirstChild.Name == "Okres";
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // Any parse failure closes this object and is rethrown as ImportXMLException,
                    // with the original exception kept as the inner one.
                    Close();
                    throw new ImportXMLException("Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml.", ex);
                }
            }
        }

        public byte[] WyeksportowanyXml
        {
            get
            {
                // A database null maps to a null array, which is the signal used throughout this
                // class that the XML has not been exported yet.
                if (Row[NameFactory.sb_Sprawozdanie.WyeksportowanyXml] == DBNull.Value)
                    return null;
                return (byte[])Row[NameFactory.sb_Sprawozdanie.WyeksportowanyXml];
            }
            set
            {
                Row[NameFactory.sb_Sprawozdanie.WyeksportowanyXml] = value;
            }
        }

        public int LiczbaPodpisow
        {
            get
            {
                return (int)Row[NameFactory.sb_Sprawozdanie.LiczbaPodpisow];
            }
            set
            {
                Row[NameFactory.sb_Sprawozdanie.LiczbaPodpisow] = value;
            }
        }

        public bool AllowManageSignatures
        {
            get
            {
                // Signatures can be managed when the status carries this attribute, or at any
                // status for RIO and MF licences; AddSignature and RemoveSignature also require
                // SignaturesReadOnly to be false.
                return _statusManager.SprawdzAtrybut("SprawozdaniePosiadaWyodrebnioneDaneWPostaciXML")
                    || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO
                    || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF;
            }
        }

        public bool SignaturesReadOnly
        {
            get
            {
                // For JO units, a single status attribute check decides the result, and the
                // licence type is not consulted.
                if (Jednostka.CzyJO)
                    return _statusManager.SprawdzAtrybut2("Zaznaczenie jest nieodwracalne");
                // For other units, the signatures are read-only under the enum's default licence
                // type, under a RIO licence, or when the status allows sending the report.
                return Licencja.Instance.TypJednostki == default(Licencja.TypJednostkiEnum)
                    || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO
                    || _statusManager.SprawdzAtrybut("UmozliwiaWyslanieSprawozdania");
            }
        }

        protected void AddXmlIdForSignature(XmlWriter xmlWriter)
        {
            // XmlWriter accepts attributes only before any child content, so this must be called
            // right after the element is opened.
            xmlWriter.WriteAttributeString("Id", IDForXml);
        }

        public static bool Testy_Podpisow
        {
            get
            {
                // A missing key or a value that is not a bool makes GetValue throw, and that is
                // read as false. When the result is true, AddSignature skips the check for a
                // certificate that has already been used.
                try
                {
                    AppSettingsReader settingsReader = new AppSettingsReader();
                    return (bool)settingsReader.GetValue("TestyPodpisow", typeof(bool));
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool Testy_EdycjaSprawozdanZbiorczych
        {
            get
            {
                // Same pattern as Testy_Podpisow, reading the TestyEdycjaSprawozdanZbiorczych key
                // and defaulting to false.
                try
                {
                    AppSettingsReader settingsReader = new AppSettingsReader();
                    return (bool)settingsReader.GetValue("TestyEdycjaSprawozdanZbiorczych", typeof(bool));
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool Testy_IgnorowanieDatySystemowej
        {
            get
            {
                // Same pattern, reading the TestyIgnorowanieDatySystemowej key and defaulting to
                // false.
                try
                {
                    AppSettingsReader settingsReader = new AppSettingsReader();
                    return (bool)settingsReader.GetValue("TestyIgnorowanieDatySystemowej", typeof(bool));
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public void AddSignature(List<Sprawozdanie> acceptedList)
        {
            // An ordinary signature, not a refusal to sign.
            AddSignature(acceptedList, false);
        }

        public void AddSignature(List<Sprawozdanie> acceptedList, bool rejection)
        {
            if (AllowManageSignatures && !SignaturesReadOnly)
            {
                // A refusal goes ahead only when CzyDostepnaOdmowaPodpisu allows it; otherwise
                // nothing happens and no message is shown.
                if (rejection && !CzyDostepnaOdmowaPodpisu)
                    return;

                List<Sprawozdanie> doPodpisania = new List<Sprawozdanie>();
                // With an empty list, nothing is signed here. The report is only handed to
                // SprawdzenieSprawozdanDoPodpisania subscribers. Apart from this count check, the
                // contents of acceptedList are not read.
                if (acceptedList.Count == 0 && !rejection)
                {
                    doPodpisania.Add(this);
                    SprawdzenieSprawozdanDoPodpisaniaEventArgs sprawdzenieArgs = new SprawdzenieSprawozdanDoPodpisaniaEventArgs { Sprawozdania = doPodpisania };
                    if (SprawdzenieSprawozdanDoPodpisania != null)
                        SprawdzenieSprawozdanDoPodpisania(this, sprawdzenieArgs);
                    return;
                }

                // The signature covers the stored XML, so it is exported first if absent. The
                // false argument selects the EksportXMLKonkretnegoSprawozdania format.
                if (WyeksportowanyXml == null)
                    CreateAndSaveXmlContent(false);

                EPackage package = new EPackage();
                package.Data.Add(new EPackage.DataEntry { Id = IDForXml + ".xml", Name = NazwaDlaUzytkownika, Data = WyeksportowanyXml });
                XadesEPackageForms forms = new XadesEPackageForms();
                // A refusal needs no certificate and keeps this empty instance. For a signature,
                // cancelling the certificate choice (null) aborts before anything is stored.
                X509Certificate2 certificate = new X509Certificate2();
                if (!rejection)
                {
                    certificate = forms.ChooseCertificate();
                    if (certificate == null)
                        return;
                }

                WyborRoliEventArgs wyborRoliArgs = null;
                // The report type's bit value, taken from the dictionary as of
                // StanSlownikaNaDzien, is passed on to filter the offered roles.
                long typSprBitowo = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajWartoscBitowaPozycjiSlownika((Guid)TypSpr);
                // The conditional operator binds last, so the argument is 1 for a non-JO report or
                // a JO report of a unit coded ORG, and 4 otherwise, e.g. a JO report of any other
                // unit type gives 4.
                List<PodpisXades.SignRole> roles = PodpisXades.GetSignersRoles(StanSlownikaNaDzien,
                    !CzySprawozdanieJo || CzySprawozdanieJo && Jednostka.Typ.Kod.ToString() == "ORG" ? 1 : 4,
                    Jednostka.Skarbnik, Jednostka.Kierownik, null, typSprBitowo);
                // For a refusal, the dialog receives the distinct identifiers already used in
                // refusals for this period and JstConstId.
                List<string> rejectionNames = rejection
                    ? ((DBSprawozdanie)dbWrapper).PodajListeRoznychIdentyfikatorowWOdmowachPodpisow(this.Okres.ID, (Guid)JstConstId)
                    : null;
                wyborRoliArgs = new WyborRoliEventArgs
                {
                    Account = this,
                    CertSubject = PodpisXades.getSubjectName(forms.Certificate),
                    Roles = roles,
                    Rejection = rejection,
                    RejectionNames = rejectionNames
                };
                // Role selection is delegated to event subscribers. With no subscriber, or no role
                // chosen, SelectedRole stays null and the method returns without saving.
                if (WyborRoli != null)
                    WyborRoli(this, wyborRoliArgs);
                if (wyborRoliArgs.SelectedRole == null)
                    return;

                // The chosen role name is set before signing so that it is written into the
                // signature as the signer role.
                forms.Configuration.SignerRole = wyborRoliArgs.SelectedRole.Name;

                if (!rejection)
                {
                    string verificationMessage;
                    VerificationStatus verificationStatus;
                    try
                    {
                        // A CryptographicException during signing is shown to the user and ends
                        // the method before anything is persisted.
                        forms.SignBestiaDataEntry256(package.Data[0]);
                    }
                    catch (CryptographicException ex)
                    {
                        onDomainDialog(ex.Message, DomainDialog.MessageType.error);
                        return;
                    }
                    // The new signature is verified at once. A failed check is reported but does
                    // not stop the save; the Valid flag carried into PodpisXades records the
                    // outcome.
                    new XadesEPackageForms().VerifyBestiaSignatures(package);
                    if (!package.Data[0].Signatures[0].Valid.Value)
                    {
                        onDomainDialog("Złożony podpis nie przeszedł weryfikacji." + Environment.NewLine + package.Data[0].Signatures[0].Message, DomainDialog.MessageType.error);
                    }
                    verificationMessage = string.Empty;
                    // The certificate is also checked against the current time. Any status other
                    // than Valid marks the signature entry invalid before it becomes a
                    // PodpisXades.
                    verificationStatus = PodpisXades.VerifyCertificateWithDate(forms.Certificate, out verificationMessage, DateTime.Now);
                    if (verificationStatus != VerificationStatus.Valid)
                    {
                        onDomainDialog(verificationMessage, DomainDialog.MessageType.error);
                        package.Data[0].Signatures[0].Valid = false;
                    }
                }

                PodpisXades podpis = null;
                // For a signature, the date comes from xades:SigningTime inside the signature XML.
                // A refusal uses the dialog's data and name, the current time and a false final
                // argument.
                if (!rejection)
                    podpis = new PodpisXades(package.Data[0].Signatures[0], ID, Guid.Empty, GetSignatureSignDate(package.Data[0].Signatures[0].Data));
                else
                    podpis = new PodpisXades(wyborRoliArgs.Data, ID, Guid.Empty, DateTime.Now, wyborRoliArgs.Name, false);

                // Comparing certificate serial numbers stops the same certificate from signing one
                // report twice. Refusals are not checked, and the check is skipped when
                // Testy_Podpisow is true.
                if (!rejection && !Testy_Podpisow)
                {
                    foreach (PodpisXades istniejacy in ListaPodpisow)
                    {
                        if (podpis.CertificateSN == istniejacy.CertificateSN)
                        {
                            onDomainDialog("Sprawozdanie zostało już wcześniej podpisane przy użyciu tego certyfikatu !" + Environment.NewLine + package.Data[0].Signatures[0].Message, DomainDialog.MessageType.error);
                            return;
                        }
                    }
                }

                ((AbstractMSSQLWrapper)dbWrapper).BeginTransaction();
                // The signature record and the status features are saved in one transaction. On
                // any exception the transaction is rolled back with the exception passed in.
                try
                {
                    if (wyborRoliArgs != null)
                        podpis.Role_slo_ID = wyborRoliArgs.SelectedRole.Id;
                    podpis.ZapiszDane();
                    StatusManager.ZapiszCechy();
                    ((AbstractMSSQLWrapper)dbWrapper).CommitTransaction();
                    // Clearing the cache makes both the refresh callback and the count check below
                    // see the newly saved signature.
                    _listaPodpisow = null;
                    if (OdswiezListePodpisow != null)
                        OdswiezListePodpisow();
                    // When in-system placement is required and at least two signatures exist, the
                    // report is marked as signed in the system and the manual change user and date
                    // are cleared.
                    if (CzyUmiejscowieniePodpisowWSystemieWymagane && CzyWystarczajacaLiczbaPodpisowWSystemie(null))
                    {
                        PodpisyWSystemie = true;
                        ZmUmiejscPodpisowUzytkownik = null;
                        DataZmUmiejscPodpisow = null;
                        onPropertyChanged();
                    }
                }
                catch (Exception ex)
                {
                    ((AbstractMSSQLWrapper)dbWrapper).RollbackTransaction(ex);
                }

                // Only for the report type with this fixed id, and only for real signatures, a PDF
                // rendering is signed with the same certificate as the XML.
                if (!rejection && TypSpr.ToString() == "b459eb9c-1f9a-4334-8594-9f22f5b9eb99")
                {
                    if (certificate == null)
                        return;
                    AbstractDomainClass.onProgressStart("Trwa generowanie raportu.", 0);
                    PDFSign pdfSign = new PDFSign("PDFSIGN_LICENSE_KEY");
                    string sciezkaRaportu = Application.StartupPath + "\\raportSP1.pdf";
                    ReportEngine reportEngine = new ReportEngine();
                    Guid raportId = new Guid("d5c51e2e-4093-410f-8359-d4aa4ac73452");
                    SimpleParameterCollection parameters = new SimpleParameterCollection();
                    parameters.Add(new SimpleParameter("ID", ID));
                    pdfSign.DigitalSignatureCertificate = certificate;
                    pdfSign.VisibleSignature = false;
                    // From the second signature on, the PDF already stored in the database is
                    // loaded, another signature is applied and the stored copy is replaced. The
                    // first signature generates the report to a file instead.
                    if (ZwrocIloscPodpisowSprawozdania() > 1)
                    {
                        byte[] podpisanyPdf = ((DBSprawozdanie)dbWrapper).ZwrocPodpisanyRaportPdf(ID);
                        pdfSign.LoadPDFDocument(podpisanyPdf);
                        byte[] nowyPodpisanyPdf = pdfSign.ApplyDigitalSignature();
                        ((DBSprawozdanie)dbWrapper).ZaktualizujPodpisanyPdf(ID, nowyPodpisanyPdf);
                    }
                    else
                    {
                        // When OkreslAdresata returns false, the PDF is not produced and the
                        // progress indicator is stopped before returning.
                        if (!OkreslAdresata())
                        {
                            AbstractDomainClass.onProgressStop();
                            return;
                        }
                        if (!reportEngine.GenerateReportToPdf(raportId, parameters, sciezkaRaportu))
                        {
                            AbstractDomainClass.onProgressStop();
                            return;
                        }
                        pdfSign.LoadPDFDocument(sciezkaRaportu);
                        byte[] podpisanyPdf = pdfSign.ApplyDigitalSignature();
                        ((DBSprawozdanie)dbWrapper).ZapiszPodpisanyPdf(ID, podpisanyPdf);
                    }
                    // File.Delete does not throw for a missing file, so this also holds in the
                    // branch that never created one.
                    File.Delete(sciezkaRaportu);
                    AbstractDomainClass.onProgressStop();
                }
            }
            else
            {
                onDomainDialog("Status sprawozdania nie pozwala na zarządzanie jego podpisami.", DomainDialog.MessageType.error);
            }
        }

        public bool CzyWystarczajacaLiczbaPodpisowWSystemie(object count = null)
        {
            // Two signatures is the required minimum, e.g. a count of 1 gives false and 2 gives
            // true.
            int wymaganaLiczba = 2;
            // A supplied count must be a boxed int, because any other type fails the unboxing
            // cast. Without one, the list is reloaded and its size is used.
            if (count != null)
                return (int)count >= wymaganaLiczba;
            WymusOdswiezenieListyPodpisow();
            return ListaPodpisow.Count >= wymaganaLiczba;
        }

        private DateTime GetSignatureSignDate(byte[] data)
        {
            XmlDocument document = new XmlDocument();
            // The bytes are decoded with Encoding.Default, the element is looked up by the exact
            // prefixed name xades:SigningTime, and the text is parsed with the current culture;
            // the element has to be present.
            document.LoadXml(Encoding.Default.GetString(data));
            return DateTime.Parse(document.GetElementsByTagName("xades:SigningTime").Item(0).InnerText.ToString());
        }

        public bool RemoveSignature(PodpisXades podpis)
        {
            if (AllowManageSignatures && !SignaturesReadOnly)
            {
                // Nothing changes unless the user confirms. Declining returns false.
                if (onDomainDialog("Czy napewno chcesz usunąć " + (podpis.Rejection ? "odmowę podpisu " : "podpis ") + podpis.SubjectShort + "?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                {
                    DataTable odmowy = null;
                    // Refusals on reports other than BilansWykonania and BilansSkonsolidowany are
                    // linked across all reports of the period that have the same subject, role and
                    // JstConstId, so they are removed together.
                    if (podpis.Rejection && !(this is BilansWykonania) && !(this is BilansSkonsolidowany))
                    {
                        odmowy = ((DBSprawozdanie)dbWrapper).PodajListeOdmowPodpisowWOkresie(this.Okres.ID, podpis.SubjectShort, podpis.Role_slo_ID, (Guid)JstConstId);
                        string zablokowane = string.Empty;
                        string doUsuniecia = string.Empty;
                        string komunikat = string.Empty;
                        foreach (DataRow row in odmowy.Rows)
                        {
                            // The current report's own row is left out of both lists, because its
                            // refusal is removed below.
                            if (!((Guid)row[NameFactory.sb_Sprawozdanie.ID] == ID))
                            {
                                Sprawozdanie sprawozdanie = new Sprawozdanie((Guid)row[NameFactory.sb_Sprawozdanie.ID]);
                                if (sprawozdanie.AllowManageSignatures && !sprawozdanie.SignaturesReadOnly)
                                    doUsuniecia = doUsuniecia + Environment.NewLine + sprawozdanie.PobierzNazwe();
                                else
                                    zablokowane = zablokowane + Environment.NewLine + sprawozdanie.PobierzNazwe();
                            }
                        }
                        // A single linked report whose status blocks changes cancels the whole
                        // removal, and nothing is deleted.
                        if (zablokowane != string.Empty)
                        {
                            komunikat = komunikat + "Znaleziono odmowy podpisów w następujacych sprawozdaniach:" + zablokowane + Environment.NewLine + " ale ich usunięcie nie jest możliwe ponieważ status sprawozdań na to nie pozwolił.";
                            onDomainDialog(komunikat, DomainDialog.MessageType.error);
                            return false;
                        }
                        if (doUsuniecia != string.Empty)
                        {
                            komunikat = "Zostaną usunięte również odmowy podpisów w następujących sprawzdaniach:" + doUsuniecia + Environment.NewLine + "Czy kontynuować ?";
                            // The user is asked again before refusals in other reports are
                            // deleted; any answer but Yes returns false.
                            if (onDomainDialog(komunikat, DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                                return false;
                        }
                    }
                    // For the PDF-signing report type, the stored signed PDF is dropped along with
                    // the signature.
                    if (TypSpr.ToString() == "b459eb9c-1f9a-4334-8594-9f22f5b9eb99")
                        ((DBSprawozdanie)dbWrapper).UsunPodpisanyPdf(ID);
                    ((DBSprawozdanie)dbWrapper).UsunPodpis(podpis.ID);
                    if (podpis.Rejection && !(this is BilansWykonania) && !(this is BilansSkonsolidowany))
                    {
                        // Linked refusals are deleted by the PodpisXades id column of each row,
                        // again only in reports whose status allows it.
                        foreach (DataRow row in odmowy.Rows)
                        {
                            Sprawozdanie sprawozdanie = new Sprawozdanie((Guid)row[NameFactory.sb_Sprawozdanie.ID]);
                            if (sprawozdanie.AllowManageSignatures && !sprawozdanie.SignaturesReadOnly)
                                new DBSprawozdanie().UsunPodpis((Guid)row[NameFactory.ad_PodpisXades.ID]);
                        }
                    }
                    _listaPodpisow = null;
                    if (OdswiezListePodpisow != null)
                        OdswiezListePodpisow();
                    // Once the count falls below two, the placement flag is reset to null and the
                    // change user and date are recorded again.
                    if (CzyUmiejscowieniePodpisowWSystemieWymagane && !CzyWystarczajacaLiczbaPodpisowWSystemie(null))
                    {
                        PodpisyWSystemie = null;
                        uakutalnijUmiejscPodpisowKtoKiedy();
                        onPropertyChanged();
                    }
                    // True only on this path, after a deletion has been carried out.
                    return true;
                }
            }
            else
            {
                onDomainDialog("Status sprawozdania nie pozwala na zarządzanie jego podpisami.", DomainDialog.MessageType.error);
            }
            return false;
        }

        public void WymusOdswiezenieListyPodpisow()
        {
            // Only clears the cache, so the next ListaPodpisow read goes back to the data source.
            _listaPodpisow = null;
        }

        public void VerifySignature(PodpisXades podpis, bool xmlImport = false)
        {
            // An XML import may verify even when the status would not allow managing signatures.
            // Refusals carry no cryptographic signature and are skipped.
            if (AllowManageSignatures || xmlImport)
            {
                if (podpis.Rejection)
                    return;
                // A missing XML is exported here with the true flag, which selects the
                // PobierzXmlDoPodpisania format.
                if (WyeksportowanyXml == null)
                    CreateAndSaveXmlContent(true);
                EPackage package = new EPackage();
                package.Data.Add(new EPackage.DataEntry
                {
                    Id = IDForXml,
                    Name = NazwaDlaUzytkownika,
                    Data = WyeksportowanyXml,
                    Signatures = new List<EPackage.SignatureEntry>
                    {
                        new EPackage.SignatureEntry { Id = podpis.SignatureName, Name = podpis.SignatureName, Data = podpis.Data }
                    }
                });
                // The package holds the stored XML and just this one signature, so Signatures[0]
                // below is always the signature being checked.
                new XadesEPackageForms().VerifyBestiaSignatures(package);
                podpis.SignDate = GetSignatureSignDate(podpis.Data);
                podpis.UpdateVerData(package.Data[0].Signatures[0]);
                // During an import the verification results stay in memory and are not saved.
                if (!xmlImport)
                    podpis.ZapiszDane();
                _listaPodpisow = null;
                return;
            }
            onDomainDialog("Status sprawozdania nie pozwala na zarządzanie jego podpisami.", DomainDialog.MessageType.error);
        }

        public void CreateAndSaveXmlContent(bool xmlserializowanydlapaczkikomunikacyjnej = false)
        {
            ((DBSprawozdanie)dbWrapper).UpdateAll(_sourceDataTable, _detailDataSourceList);
            OdswiezPozycje();
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            // No BOM and no XML declaration, so the bytes can later be inserted with WriteRaw into
            // a larger document, as CreateXmlForTrezor does.
            settings.Encoding = new UTF8Encoding(false);
            settings.OmitXmlDeclaration = true;
            // Disposing the writer flushes it, which is why ToArray is called only after the using
            // block.
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                if (!xmlserializowanydlapaczkikomunikacyjnej)
                    EksportXMLKonkretnegoSprawozdania(writer);
                else
                    PobierzXmlDoPodpisania(writer);
            }
            // The second UpdateAll persists the new WyeksportowanyXml column value.
            WyeksportowanyXml = stream.ToArray();
            ((DBSprawozdanie)dbWrapper).UpdateAll(_sourceDataTable, _detailDataSourceList);
        }

        public void ZapiszUmiejscoweniaNaPodpisyWsystemie()
        {
            ((DBSprawozdanie)dbWrapper).UpdateAll(_sourceDataTable, _detailDataSourceList);
            // Same save, refresh and save pattern as CreateAndSaveXmlContent, here setting the
            // in-system placement flag and clearing the manual change user and date.
            OdswiezPozycje();
            PodpisyWSystemie = true;
            ZmUmiejscPodpisowUzytkownik = null;
            DataZmUmiejscPodpisow = null;
            ((DBSprawozdanie)dbWrapper).UpdateAll(_sourceDataTable, _detailDataSourceList);
        }

        public byte[] CreateXmlForTrezor(bool eksportPodpisow = false)
        {
            // Unlike CreateAndSaveXmlContent, the declaration is kept here because this output is
            // a complete document.
            OdswiezPozycje();
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                // Start and Koniec calls must stay nested in reverse order: PaczkaSprawozdan, an
                // empty Okres, Jednostki, Jednostka, Sprawozdania, then the report itself.
                ZapiszElementXML(writer, ElementXML.PaczkaSprawozdan, TypZapisuElementuXML.Start, null, null);
                ZapiszElementXML(writer, ElementXML.Okres, TypZapisuElementuXML.Start, this.Okres, null);
                ZapiszElementXML(writer, ElementXML.Okres, TypZapisuElementuXML.Koniec, null, null);
                ZapiszElementXML(writer, ElementXML.Jednostki, TypZapisuElementuXML.Start, null, null);
                ZapiszElementXML(writer, ElementXML.Jednostka, TypZapisuElementuXML.Start, Jednostka, this);
                ZapiszElementXML(writer, ElementXML.Sprawozdania, TypZapisuElementuXML.Start, null, null);
                // The stored bytes are reused only when they exist and begin with Naglowek or
                // Okres; otherwise the report is exported again into the same writer.
                if (WyeksportowanyXml == null || !CzyWyeksportowanyXmlWejsciaWyjscia)
                    EksportXMLKonkretnegoSprawozdania(writer);
                else
                    writer.WriteRaw(Encoding.UTF8.GetString(WyeksportowanyXml, 0, WyeksportowanyXml.Length));
                ZapiszElementXML(writer, ElementXML.Sprawozdania, TypZapisuElementuXML.Koniec, null, null);
                // Signatures are written after Sprawozdania, still inside Jednostka, and only when
                // the stored XML was the content used.
                if (eksportPodpisow && WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia)
                    EksportXMLPodpisy(writer);
                ZapiszElementXML(writer, ElementXML.Jednostka, TypZapisuElementuXML.Koniec, null, null);
                ZapiszElementXML(writer, ElementXML.Jednostki, TypZapisuElementuXML.Koniec, null, null);
                ZapiszElementXML(writer, ElementXML.PaczkaSprawozdan, TypZapisuElementuXML.Koniec, null, null);
                writer.WriteEndDocument();
            }
            return stream.ToArray();
        }

        public bool SprawodzSpojnoscAgregacji(bool cicho = false)
        {
            // Each row is a JO report that should be aggregated into this one; a row counts as
            // covered when Agregacje holds this report's ID with the row's version and REGON.
            DataTable doAgregacji = (DataTable)AgrSprawozdaniaJODoAgregacji(default(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania));
            List<string> brakujace = new List<string>();
            using (EF.Entities entities = new EF.Entities(EF.Entities.ConnectionString))
            {
                foreach (DataRow row in doAgregacji.Rows)
                {
                    int wersja = (int)row[NameFactory.sb_Sprawozdanie.Wersja];
                    string regon = row[NameFactory.ad_Jednostka.Regon].ToString();
                    if (entities.Agregacje.Where(agragacja => agragacja.SprawozdanieID == ID && agragacja.Wersja == wersja && agragacja.Regon == regon).FirstOrDefault() == null)
                    {
                        Sprawozdanie sprawozdanie = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, (Guid)row[NameFactory.sb_Sprawozdanie.ID], (Guid)TypSpr, rodzajAkcji.Podaj);
                        brakujace.Add(sprawozdanie.NazwaDlaUzytkownikaBezOkresu);
                    }
                }
                // In quiet mode any gap returns false. Otherwise the missing names are listed;
                // answering Yes returns false, and any other answer returns true.
                if (brakujace.Count() > 0)
                {
                    if (cicho)
                        return false;
                    string komunikat = MSG_BRAK_SPOJNOSCI_WYSYLKI_AGREGWANYCH;
                    komunikat += "\nBrakujące:\n";
                    foreach (string nazwa in brakujace)
                        komunikat += nazwa + "\n";
                    if (onDomainDialog(komunikat, DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                        return false;
                }
            }
            return true;
        }

        public byte[] CreateXmlForGus(bool eksportPodpisow = false)
        {
            ListaSprawozdanJST listaSprawozdan = new ListaSprawozdanJST(new ListaSprawozdanParameters { Rok = Convert.ToInt32(this.Okres.Rok), OkresId = this.Okres.ID });
            List<Guid> identyfikatory = new List<Guid>();
            using (EF.Entities entities = new EF.Entities(EF.Entities.ConnectionString))
            {
                // Collects unit reports of the same period and type that match an Agregacje entry
                // of this report by version and REGON and whose status has bit 512 set. Distinct
                // removes duplicates from the cross join.
                IQueryable<Guid> jednostkowe =
                    (from sprawozdanieJednostkowe in entities.Sprawozdania
                     from agragacja in entities.Agregacje
                     where agragacja.SprawozdanieID == ID
                        && sprawozdanieJednostkowe.Jednostkowe == true
                        && sprawozdanieJednostkowe.OkresSprawozdawczyID == (Guid)OkresId
                        && sprawozdanieJednostkowe.TypSprawozdaniaID == (Guid)TypSpr
                        && agragacja.Wersja == sprawozdanieJednostkowe.Wersja
                        && agragacja.Regon == sprawozdanieJednostkowe.Jednostka.Regon
                        && (sprawozdanieJednostkowe.Status.Atrybut & 512L) > 0L
                     select sprawozdanieJednostkowe.ID).Distinct();
                foreach (Guid id in jednostkowe)
                    identyfikatory.Add(id);
            }
            // This report's own ID is added last, after the unit reports it aggregates.
            identyfikatory.Add(ID);
            return listaSprawozdan.EksportXMLdoGUS(identyfikatory.ToArray(), (Guid)TypSpr).ToArray();
        }

        public void ZapiszDoPlikuXNL_XmlContent()
        {
            // A freshly generated XML is written to a file and not to WyeksportowanyXml: JO
            // reports use EksportXMLKonkretnegoSprawozdania, the others PobierzXmlDoPodpisania.
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.OmitXmlDeclaration = true;
            string znacznikCzasu;
            FileStream fileStream;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                if (CzySprawozdanieJo)
                    EksportXMLKonkretnegoSprawozdania(writer);
                else
                    PobierzXmlDoPodpisania(writer);
            }
            // The writer leaves the stream at its end, so it is rewound before copying.
            stream.Seek(0L, SeekOrigin.Begin);
            // ToString depends on the current culture. Colons and slashes, which Windows file
            // names forbid, become dots; other separators such as spaces are kept.
            znacznikCzasu = DateTime.Now.ToString().Replace(':', '.').Replace('/', '.');
            fileStream = new FileStream("c:\\temp\\" + znacznikCzasu + IDForXml + "_" + Licencja.Instance.TypJednostki.ToString() + ".xml", FileMode.Create);
            Utils.CopyStream(stream, fileStream);
            fileStream.Close();
        }

        public void ZapiszDoPlikuXNL_WyeksportowanyXml()
        {
            // Writes the stored XML bytes unchanged to a file named like the one above with a
            // _wyeksportowanyxml suffix, and does nothing when no XML is stored.
            if (WyeksportowanyXml != null)
            {
                MemoryStream stream = new MemoryStream(WyeksportowanyXml);
                stream.Seek(0L, SeekOrigin.Begin);
                string znacznikCzasu = DateTime.Now.ToString().Replace(':', '.').Replace('/', '.');
                FileStream fileStream = new FileStream("c:\\temp\\" + znacznikCzasu + IDForXml + "_" + Licencja.Instance.TypJednostki.ToString() + "_wyeksportowanyxml.xml", FileMode.Create);
                Utils.CopyStream(stream, fileStream);
                fileStream.Close();
            }
        }
    }
}
