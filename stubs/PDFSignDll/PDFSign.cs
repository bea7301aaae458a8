// Replaces PDFSignDll: reading the digital signatures of a PDF and signing it (CMS/PKCS#7 detached, SHA-256) through PDFsharp.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Signatures;

namespace PDFSignDll
{
    public enum DigitalCertificateStatus
    {
        OK,
        Expired,
        NotYetValid,
        Revoked,
        UntrustedRoot,
        Invalid
    }

    /// <summary>
    /// One signature found in the document: the signer's certificate and the signing time.
    /// </summary>
    public class PDFSignatureInformation
    {
        public X509Certificate2 DigitalSignatureCertificate { get; set; }
        public DateTime SignatureDate { get; set; }
    }

    public class PDFDocumentProperties
    {
        private readonly List<PDFSignatureInformation> _digitalSignatures = new List<PDFSignatureInformation>();

        public List<PDFSignatureInformation> DigitalSignatures
        {
            get { return _digitalSignatures; }
        }
    }

    /// <summary>
    /// A loaded PDF: its signatures (DocumentProperties) and a new signature applied with
    /// DigitalSignatureCertificate. The key given to the constructor is not checked.
    /// </summary>
    public class PDFSign
    {
        private byte[] _document;

        public PDFSign(string licenseKey)
        {
        }

        /// <summary>
        /// Null until a document is loaded.
        /// </summary>
        public PDFDocumentProperties DocumentProperties { get; private set; }

        public X509Certificate2 DigitalSignatureCertificate { get; set; }

        public bool VisibleSignature { get; set; }

        public void LoadPDFDocument(string path)
        {
            LoadPDFDocument(File.ReadAllBytes(path));
        }

        public void LoadPDFDocument(byte[] document)
        {
            PDFDocumentProperties properties = new PDFDocumentProperties();
            using (PdfDocument pdf = PdfReader.Open(new MemoryStream(document), PdfDocumentOpenMode.Import))
            {
                PdfDictionary acroForm = pdf.Internals.Catalog.Elements.GetDictionary("/AcroForm");
                PdfArray fields = acroForm == null ? null : acroForm.Elements.GetArray("/Fields");
                if (fields != null)
                    foreach (PdfItem item in fields.Elements)
                    {
                        PdfDictionary field = item is PdfReference ? ((PdfReference)item).Value as PdfDictionary : item as PdfDictionary;
                        if (field == null || field.Elements.GetName("/FT") != "/Sig")
                            continue;
                        PdfDictionary value = field.Elements.GetDictionary("/V");
                        PdfString contents = value == null ? null : value.Elements["/Contents"] as PdfString;
                        if (contents != null)
                            properties.DigitalSignatures.Add(Information(contents, value.Elements.GetString("/M")));
                    }
            }
            _document = document;
            DocumentProperties = properties;
        }

        private static PDFSignatureInformation Information(PdfString contents, string pdfDate)
        {
            SignedCms cms = new SignedCms();
            cms.Decode(Der(contents.Value));
            SignerInfo signer = cms.SignerInfos[0];
            DateTime date = PdfDate(pdfDate);
            foreach (CryptographicAttributeObject attribute in signer.SignedAttributes)
                foreach (AsnEncodedData data in attribute.Values)
                    if (data is Pkcs9SigningTime)
                        date = ((Pkcs9SigningTime)data).SigningTime.ToLocalTime();
            return new PDFSignatureInformation { DigitalSignatureCertificate = signer.Certificate, SignatureDate = date };
        }

        /// <summary>
        /// The CMS structure without the zero padding of the /Contents placeholder.
        /// </summary>
        private static byte[] Der(string raw)
        {
            byte[] bytes = new byte[raw.Length];
            for (int i = 0; i < raw.Length; i++)
                bytes[i] = (byte)raw[i];
            int length = bytes[1] & 0x7F;
            if ((bytes[1] & 0x80) != 0)
            {
                int count = length;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = length * 256 + bytes[2 + i];
                length += 2 + count;
            }
            else
                length += 2;
            byte[] der = new byte[Math.Min(length, bytes.Length)];
            Array.Copy(bytes, der, der.Length);
            return der;
        }

        private static DateTime PdfDate(string text)
        {
            DateTime date;
            if (text != null && text.StartsWith("D:") && text.Length >= 16
                && DateTime.TryParseExact(text.Substring(2, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }

        /// <summary>
        /// OK when the certificate is in its validity period and its chain builds to a trusted root.
        /// </summary>
        public DigitalCertificateStatus VerifyDigitalCertificate(X509Certificate2 certificate)
        {
            if (certificate == null)
                return DigitalCertificateStatus.Invalid;
            DateTime now = DateTime.Now;
            if (now > certificate.NotAfter)
                return DigitalCertificateStatus.Expired;
            if (now < certificate.NotBefore)
                return DigitalCertificateStatus.NotYetValid;
            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            if (chain.Build(certificate))
                return DigitalCertificateStatus.OK;
            foreach (X509ChainStatus status in chain.ChainStatus)
                if (status.Status == X509ChainStatusFlags.Revoked)
                    return DigitalCertificateStatus.Revoked;
            return DigitalCertificateStatus.UntrustedRoot;
        }

        /// <summary>
        /// The loaded document with a new signature of DigitalSignatureCertificate (the document is
        /// written anew, so signatures made before are kept as fields but no longer cover it).
        /// </summary>
        public byte[] ApplyDigitalSignature()
        {
            if (_document == null)
                throw new InvalidOperationException("Nie wczytano dokumentu PDF.");
            if (DigitalSignatureCertificate == null || !DigitalSignatureCertificate.HasPrivateKey)
                throw new CryptographicException("Certyfikat nie ma klucza prywatnego.");

            using (PdfDocument pdf = PdfReader.Open(new MemoryStream(_document), PdfDocumentOpenMode.Modify))
            {
                DigitalSignatureOptions options = new DigitalSignatureOptions
                {
                    AppName = "Bestia",
                    Rectangle = VisibleSignature ? new XRect(40, 40, 200, 50) : new XRect(0, 0, 0, 0)
                };
                DigitalSignatureHandler.ForDocument(pdf, new CmsSigner256(DigitalSignatureCertificate), options);
                using (MemoryStream signed = new MemoryStream())
                {
                    pdf.Save(signed);
                    return signed.ToArray();
                }
            }
        }

        /// <summary>
        /// Detached CMS signature over the byte ranges PDFsharp hands in.
        /// </summary>
        private class CmsSigner256 : IDigitalSigner
        {
            private readonly X509Certificate2 _certificate;

            public CmsSigner256(X509Certificate2 certificate)
            {
                _certificate = certificate;
            }

            public string CertificateName
            {
                get { return _certificate.GetNameInfo(X509NameType.SimpleName, false); }
            }

            public Task<int> GetSignatureSizeAsync()
            {
                return Task.FromResult(8192 + 2 * _certificate.RawData.Length);
            }

            public Task<byte[]> GetSignatureAsync(Stream stream)
            {
                // The stream of the signed ranges reads in one call of its whole length (it does not seek).
                byte[] content = new byte[stream.Length];
                int read = 0;
                while (read < content.Length)
                {
                    int n = stream.Read(content, read, content.Length - read);
                    if (n <= 0)
                        break;
                    read += n;
                }
                SignedCms cms = new SignedCms(new ContentInfo(content), true);
                CmsSigner signer = new CmsSigner(_certificate);
                signer.DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1");
                signer.SignedAttributes.Add(new Pkcs9SigningTime(DateTime.Now));
                cms.ComputeSignature(signer);
                return Task.FromResult(cms.Encode());
            }
        }
    }
}
