/*
 * Wraps one ad_PodpisXades row that records either an XAdES signature or a refusal to sign, tied
 * to a report ID and/or a plan ID. The signer certificate is parsed again from the stored
 * signature XML on every access. UpdateVerData combines the package's own check of the signature
 * with a chain check of that certificate at the signing date, and sets Poprawny, Kwalifikowany and
 * the in-memory DaneWeryfikacji from the result. Static helpers read signer roles from the organy
 * dictionary through SlownikHelper and verify a certificate against a given date. For rows loaded
 * from the database, only the verification date and the Valid flag come back; the message and the
 * certificate result exist only after UpdateVerData has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using DBWrapper.NameFactory;
using DBWrapper.Uchwaly;
using Microsoft.Xades;
using Model.com.galvitix.cryptoverifier;
using Model.Common;

namespace Model.Administracja
{
    public enum PodpisWeryfikacjaEnum
    {
        Wszystkie,
        Nieweryfikowany,
        Poprawny,
        Niepoprawny
    }

    /// <summary>
    /// Podpis XAdES (lub odmowa podpisu) sprawozdania albo dokumentu planistycznego, wiersz ad_PodpisXades.
    /// Data to XML elementu ds:Signature; certyfikat podpisującego jest brany z jego KeyInfo.
    /// </summary>
    public class PodpisXades : Element
    {
        /// <summary>
        /// The certificate extension OID that UpdateVerData looks for; its presence on a correct
        /// signature's certificate sets Kwalifikowany.
        /// </summary>
        private const string OidQcStatements = "1.3.6.1.5.5.7.1.3";

        public class SignRole
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
        }

        public class DaneWeryfikacji
        {
            public DateTime Data { get; set; }
            public PodpisWeryfikacjaEnum StatusEnum { get; set; }
            public string Komunikat { get; set; }
        }

        private string _signatureName;
        private DaneWeryfikacji _verData;
        /// <summary>
        /// This flag is not stored in the row, so it is false after loading until UpdateVerData
        /// runs.
        /// </summary>
        private bool _cryptoVeryfPassed;

        public PodpisXades()
            : this(Guid.Empty)
        {
        }

        public PodpisXades(Guid id)
            : base(id, new DBPodpisXades())
        {
            // A restored status can only be Poprawny or Niepoprawny and has no message, because
            // only the date and the Valid flag are stored.
            if (!IsNew && Row[ad_PodpisXades.VerificationData] != DBNull.Value)
                _verData = new DaneWeryfikacji
                {
                    Data = (DateTime)Row[ad_PodpisXades.VerificationData],
                    StatusEnum = Poprawny ? PodpisWeryfikacjaEnum.Poprawny : PodpisWeryfikacjaEnum.Niepoprawny
                };
        }

        public PodpisXades(EPackage.SignatureEntry signatureEntry, Guid sprID, Guid planID, DateTime signDate)
            : this()
        {
            // When the package entry has no name, its Id is used instead.
            SignatureName = signatureEntry.Name ?? signatureEntry.Id;
            Data = signatureEntry.Data;
            SprawozdanieID = sprID;
            PlanID = planID;
            SignDate = signDate;
            // Certyfikat parses Data, so Data has to be assigned before this line.
            X509Certificate2 cert = Certyfikat;
            if (cert != null)
            {
                SubjectShort = getSubjectName(cert);
                Row[ad_PodpisXades.ExpiryDate] = cert.NotAfter;
            }
            // Verification runs only when the package entry carries a result. Otherwise _verData
            // stays null and StatusWeryfikacji reports "Niezweryfikowany".
            if (signatureEntry.Valid.HasValue)
                UpdateVerData(signatureEntry);
        }

        /// <summary>
        /// Odmowa podpisu: name to identyfikator odmawiającego, data to treść odmowy.
        /// </summary>
        public PodpisXades(byte[] data, Guid sprID, Guid planID, DateTime signDate, string name, bool poprawny)
            : this()
        {
            // No certificate is parsed for a refusal. SubjectShort holds the refusing party's
            // identifier, the Valid flag is taken as given, and _verData stays null.
            Data = data;
            SprawozdanieID = sprID;
            PlanID = planID;
            SignDate = signDate;
            SubjectShort = name;
            Poprawny = poprawny;
            Rejection = true;
        }

        public string SignatureName
        {
            get
            {
                // The name comes from the root element's Id attribute, so an Id of "Sig-1" gives
                // "Sig-1.xml". It is cached once found. Without an Id, or with unparsable XML, it
                // stays null and the XML is parsed again on each call.
                if (_signatureName == null && Data != null)
                {
                    XmlElement podpis = Dokument(Data);
                    if (podpis != null && podpis.HasAttribute("Id"))
                        _signatureName = podpis.GetAttribute("Id") + ".xml";
                }
                return _signatureName;
            }
            set { _signatureName = value; }
        }

        public byte[] Data
        {
            get { return Row[ad_PodpisXades.Data] as byte[]; }
            // A null array is stored as DBNull.
            set { Row[ad_PodpisXades.Data] = (object)value ?? DBNull.Value; }
        }

        public Guid SprawozdanieID
        {
            get { return Identyfikator(ad_PodpisXades.Sprawozdanie_spr_ID); }
            set { UstawIdentyfikator(ad_PodpisXades.Sprawozdanie_spr_ID, value); }
        }

        public Guid PlanID
        {
            get { return Identyfikator(ad_PodpisXades.Plan_pl_ID); }
            set { UstawIdentyfikator(ad_PodpisXades.Plan_pl_ID, value); }
        }

        public Guid Role_slo_ID
        {
            get { return Identyfikator(ad_PodpisXades.Role_slo_ID); }
            set { UstawIdentyfikator(ad_PodpisXades.Role_slo_ID, value); }
        }

        public string SubjectShort
        {
            get { return Utils.ConvertDBNullToStr(Row[ad_PodpisXades.SubjectShort]); }
            set { Row[ad_PodpisXades.SubjectShort] = (object)value ?? DBNull.Value; }
        }

        public DateTime SignDate
        {
            // DateTime.MinValue stands for a missing date; UpdateVerData then checks the
            // certificate against the current time.
            get { return Row[ad_PodpisXades.SignDate] == DBNull.Value ? DateTime.MinValue : (DateTime)Row[ad_PodpisXades.SignDate]; }
            set { Row[ad_PodpisXades.SignDate] = value; }
        }

        public bool Poprawny
        {
            // DBNull or any value that is not a bool reads as false. The same rule holds for
            // Kwalifikowany and Rejection.
            get { return Row[ad_PodpisXades.Valid] is bool && (bool)Row[ad_PodpisXades.Valid]; }
            set { Row[ad_PodpisXades.Valid] = value; }
        }

        public bool Kwalifikowany
        {
            get { return Row[ad_PodpisXades.Qualified] is bool && (bool)Row[ad_PodpisXades.Qualified]; }
            set { Row[ad_PodpisXades.Qualified] = value; }
        }

        public bool Rejection
        {
            get { return Row[ad_PodpisXades.Rejection] is bool && (bool)Row[ad_PodpisXades.Rejection]; }
            set { Row[ad_PodpisXades.Rejection] = value; }
        }

        /// <summary>
        /// Czy certyfikat podpisującego przeszedł sprawdzenie (ostatnia weryfikacja w tej sesji).
        /// </summary>
        public bool CryptoVeryfPassed
        {
            get { return _cryptoVeryfPassed; }
        }

        public DaneWeryfikacji VerData
        {
            get { return _verData; }
        }

        public string StatusWeryfikacji
        {
            get
            {
                // The result depends on whether verification data exists and on the stored Valid
                // flag, not on VerData.StatusEnum.
                if (_verData == null)
                    return "Niezweryfikowany";
                return Poprawny ? "Poprawny" : "Niepoprawny";
            }
        }

        public string CertificateSN
        {
            get
            {
                X509Certificate2 cert = Certyfikat;
                return cert == null ? null : cert.SerialNumber;
            }
        }

        /// <summary>
        /// Certyfikat z ds:KeyInfo/ds:X509Data/ds:X509Certificate podpisu; null, gdy go brak.
        /// </summary>
        public X509Certificate2 Certyfikat
        {
            get
            {
                // Each access parses the XML again and creates a new X509Certificate2 object.
                XmlElement podpis = Data == null ? null : Dokument(Data);
                if (podpis == null)
                    return null;
                // The search covers the whole document in the XML-DSig namespace, and the first
                // match in document order is used.
                XmlNodeList certyfikaty = podpis.GetElementsByTagName("X509Certificate", "http://www.w3.org/2000/09/xmldsig#");
                if (certyfikaty.Count == 0)
                    return null;
                // Text that is not valid base64 makes Convert.FromBase64String throw a
                // FormatException, which is not caught here.
                return new X509Certificate2(Convert.FromBase64String(certyfikaty[0].InnerText.Trim()));
            }
        }

        /// <summary>
        /// Zapamiętuje wynik weryfikacji podpisu (entry.Valid) i certyfikatu na dzień podpisu.
        /// </summary>
        public void UpdateVerData(EPackage.SignatureEntry entry)
        {
            string komunikat = entry.Message;
            X509Certificate2 cert = Certyfikat;
            // Without a certificate the status stays Error, so Poprawny becomes false whatever
            // entry.Valid says.
            VerificationStatus status = VerificationStatus.Error;
            if (cert != null)
            {
                string komunikatCertyfikatu;
                // The certificate is checked at the signing time, or at the current time when no
                // signing date is stored.
                status = VerifyCertificateWithDate(cert, out komunikatCertyfikatu, SignDate == DateTime.MinValue ? DateTime.Now : SignDate);
                if (status != VerificationStatus.Valid)
                    komunikat = string.IsNullOrEmpty(komunikat) ? komunikatCertyfikatu : komunikat + Environment.NewLine + komunikatCertyfikatu;
                Row[ad_PodpisXades.ExpiryDate] = cert.NotAfter;
                // The subject is filled in only when empty, so a name that is already set is kept.
                if (SubjectShort.Length == 0)
                    SubjectShort = getSubjectName(cert);
            }
            _cryptoVeryfPassed = status == VerificationStatus.Valid;
            // entry.Valid is nullable, and a null counts as not valid.
            Poprawny = entry.Valid == true && _cryptoVeryfPassed;
            // Poprawny is always false when cert is null, so the short-circuit && never reaches
            // cert.Extensions with a null certificate.
            Kwalifikowany = Poprawny && cert.Extensions[OidQcStatements] != null;
            _verData = new DaneWeryfikacji
            {
                Data = DateTime.Now,
                StatusEnum = Poprawny ? PodpisWeryfikacjaEnum.Poprawny : PodpisWeryfikacjaEnum.Niepoprawny,
                Komunikat = komunikat
            };
            // Only the timestamp goes into the row; the message and the enum value stay in memory.
            Row[ad_PodpisXades.VerificationData] = _verData.Data;
        }

        /// <summary>
        /// Role podpisujących: pozycje słownika organów skarbnika i kierownika jednostki (osób jst_Skarbnik
        /// i jst_Kierownik; kody "Skarbnik" i "Kierownik Jednostki") oraz organ podejmujący dokument.
        /// slo_Atrybut organów to kategorie dokumentów, które organ podejmuje, nie rodzaj podpisu.
        /// </summary>
        public static List<SignRole> GetSignersRoles(DateTime stanNa, long atrybut, object skarbnik, object kierownik, object organ, long? typSprawozdania)
        {
            // Entries come from a copy of the organy dictionary valid on stanNa. An entry is taken
            // when its ID equals organ (if organ is a Guid) or when its code is one of the two
            // fixed codes. Each entry is therefore listed at most once, in dictionary sort order.
            List<SignRole> role = new List<SignRole>();
            foreach (DataRow dr in SlownikHelper.GetInstance(stanNa).PodajKopieSlownika(SlownikHelper.Kod.organy).Rows)
            {
                Guid id = (Guid)dr[ad_Slownik.ID];
                string kod = dr[ad_Slownik.Kod].ToString();
                if ((organ is Guid && (Guid)organ == id) || kod == "Skarbnik" || kod == "Kierownik Jednostki")
                    role.Add(new SignRole { Id = id, Name = dr[ad_Slownik.Nazwa].ToString() });
            }
            return role;
        }

        /// <summary>
        /// ID roli (pozycji słownika organów) o podanej nazwie; Guid.Empty, gdy takiej nie ma.
        /// </summary>
        public static Guid GetSlownikRoleIdForName(DateTime stanNa, string nazwa)
        {
            // Returns the first entry valid on stanNa whose name matches, ignoring case under the
            // current culture.
            foreach (DataRow dr in SlownikHelper.GetInstance(stanNa).PodajKopieSlownika(SlownikHelper.Kod.organy).Rows)
                if (string.Equals(dr[ad_Slownik.Nazwa].ToString(), nazwa, StringComparison.CurrentCultureIgnoreCase))
                    return (Guid)dr[ad_Slownik.ID];
            return Guid.Empty;
        }

        public static string getSubjectName(X509Certificate2 cert)
        {
            // A null certificate gives an empty string, never null.
            return cert == null ? string.Empty : cert.GetNameInfo(X509NameType.SimpleName, false);
        }

        /// <summary>
        /// Stan certyfikatu na podany dzień: okres ważności i łańcuch do zaufanego wystawcy.
        /// </summary>
        public static VerificationStatus VerifyCertificateWithDate(X509Certificate2 cert, out string message, DateTime date)
        {
            if (cert == null)
            {
                message = "Brak certyfikatu.";
                return VerificationStatus.Error;
            }
            // The validity period is checked before any chain is built. Both bounds are inclusive,
            // and a failure here returns NotTimeValid with the date formatted to the minute.
            if (date < cert.NotBefore || date > cert.NotAfter)
            {
                message = "Certyfikat " + getSubjectName(cert) + " nie był ważny w dniu " + date.ToString("yyyy-MM-dd HH:mm") + ".";
                return VerificationStatus.NotTimeValid;
            }
            X509Chain chain = new X509Chain();
            // The chain is evaluated as of the given date, and revocation is checked only against
            // data already available offline.
            chain.ChainPolicy.VerificationTime = date;
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Offline;
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreCertificateAuthorityRevocationUnknown
                | X509VerificationFlags.IgnoreEndRevocationUnknown | X509VerificationFlags.IgnoreCtlSignerRevocationUnknown
                | X509VerificationFlags.IgnoreRootRevocationUnknown;
            // Mono's X509Chain ignores the Ignore...RevocationUnknown flags: a chain faulted only by its unknown revocation is valid.
            if (chain.Build(cert) || Array.TrueForAll(chain.ChainStatus, s => (s.Status & ~(X509ChainStatusFlags.RevocationStatusUnknown | X509ChainStatusFlags.OfflineRevocation)) == 0))
            {
                message = "Certyfikat jest ważny.";
                return VerificationStatus.Valid;
            }
            // Classifies the failure from the chain statuses.
            StringBuilder opis = new StringBuilder();
            VerificationStatus wynik = VerificationStatus.Error;
            // Revoked overrides any other result. Otherwise the first status that matches any flag
            // fixes the result, and within one status the order is time, signature, trust,
            // unknown. For statuses [UntrustedRoot, NotTimeValid] the result is UntrustedCA, and
            // if none match it stays Error.
            foreach (X509ChainStatus s in chain.ChainStatus)
            {
                opis.AppendLine(s.StatusInformation.Trim());
                if ((s.Status & X509ChainStatusFlags.Revoked) != 0)
                    wynik = VerificationStatus.Revoked;
                else if (wynik == VerificationStatus.Error && (s.Status & (X509ChainStatusFlags.NotTimeValid | X509ChainStatusFlags.NotTimeNested)) != 0)
                    wynik = VerificationStatus.NotTimeValid;
                else if (wynik == VerificationStatus.Error && (s.Status & X509ChainStatusFlags.NotSignatureValid) != 0)
                    wynik = VerificationStatus.NotSignatureValid;
                else if (wynik == VerificationStatus.Error && (s.Status & (X509ChainStatusFlags.UntrustedRoot | X509ChainStatusFlags.PartialChain)) != 0)
                    wynik = VerificationStatus.UntrustedCA;
                else if (wynik == VerificationStatus.Error && (s.Status & X509ChainStatusFlags.RevocationStatusUnknown) != 0)
                    wynik = VerificationStatus.Unknown;
            }
            // The message joins every status text, one per line.
            message = "Certyfikat " + getSubjectName(cert) + " nie przeszedł weryfikacji: " + opis.ToString().Trim();
            return wynik;
        }

        private Guid Identyfikator(string kolumna)
        {
            // DBNull or any other value that is not a Guid reads as Guid.Empty. UstawIdentyfikator
            // mirrors this by storing Guid.Empty as DBNull.
            return Row[kolumna] is Guid ? (Guid)Row[kolumna] : Guid.Empty;
        }

        private void UstawIdentyfikator(string kolumna, Guid wartosc)
        {
            Row[kolumna] = wartosc == Guid.Empty ? (object)DBNull.Value : wartosc;
        }

        private static XmlElement Dokument(byte[] data)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external references in the XML are not fetched. Whitespace is
                // kept exactly as stored.
                doc.XmlResolver = null;
                doc.PreserveWhitespace = true;
                // The bytes are decoded as UTF-8 and a leading byte-order-mark character is
                // stripped, so the text starts with the XML itself.
                doc.LoadXml(new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'));
                return doc.DocumentElement;
            }
            catch (XmlException)
            {
                // Only XmlException is caught. Callers treat the null result as having no
                // signature element and no certificate.
                return null;
            }
        }
    }
}
