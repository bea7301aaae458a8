// Replaces PDFSignDll: reading the digital signatures of a PDF and signing it (CMS/PKCS#7 detached, SHA-256, appended as an
// incremental update, so earlier signatures stay valid) through iTextSharp.LGPLv2.Core.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.security;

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
            using (PdfReader pdf = new PdfReader(document))
                foreach (string name in pdf.AcroFields.GetSignatureNames())
                {
                    PdfDictionary value = pdf.AcroFields.GetSignatureDictionary(name);
                    PdfString date = value.GetAsString(PdfName.M);
                    properties.DigitalSignatures.Add(Information(value.GetAsString(PdfName.Contents).GetOriginalBytes(), date == null ? null : date.ToString()));
                }
            _document = document;
            DocumentProperties = properties;
        }

        private static PDFSignatureInformation Information(byte[] contents, string pdfDate)
        {
            SignedCms cms = new SignedCms();
            cms.Decode(Der(contents));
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
        private static byte[] Der(byte[] bytes)
        {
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
        /// The loaded document with a new signature of DigitalSignatureCertificate appended as a new revision.
        /// </summary>
        public byte[] ApplyDigitalSignature()
        {
            if (_document == null)
                throw new InvalidOperationException("Nie wczytano dokumentu PDF.");
            if (DigitalSignatureCertificate == null || !DigitalSignatureCertificate.HasPrivateKey)
                throw new CryptographicException("Certyfikat nie ma klucza prywatnego.");

            using (MemoryStream signed = new MemoryStream())
            {
                using (PdfReader pdf = new PdfReader(_document))
                {
                    PdfSignatureAppearance appearance = PdfStamper.CreateSignature(pdf, signed, '\0', null, true).SignatureAppearance;
                    if (VisibleSignature)
                    {
                        appearance.Layer2Text = DigitalSignatureCertificate.GetNameInfo(X509NameType.SimpleName, false);
                        appearance.SetVisibleSignature(new Rectangle(40, 40, 240, 90), 1, null);
                    }
                    MakeSignature.SignExternalContainer(appearance, new CmsSigner256(DigitalSignatureCertificate), 8192 + 2 * DigitalSignatureCertificate.RawData.Length);
                }
                return signed.ToArray();
            }
        }

        /// <summary>
        /// Detached CMS signature over the byte ranges the appearance hands in.
        /// </summary>
        private class CmsSigner256 : IExternalSignatureContainer
        {
            private readonly X509Certificate2 _certificate;

            public CmsSigner256(X509Certificate2 certificate)
            {
                _certificate = certificate;
            }

            public void ModifySigningDictionary(PdfDictionary signDic)
            {
                signDic.Put(PdfName.Filter, PdfName.AdobePpklite);
                signDic.Put(PdfName.Subfilter, PdfName.AdbePkcs7Detached);
            }

            public byte[] Sign(Stream data)
            {
                // The stream of the signed ranges ends its reads with -1, which Stream.CopyTo refuses.
                MemoryStream content = new MemoryStream();
                byte[] buffer = new byte[8192];
                int n;
                while ((n = data.Read(buffer, 0, buffer.Length)) > 0)
                    content.Write(buffer, 0, n);
                SignedCms cms = new SignedCms(new ContentInfo(content.ToArray()), true);
                CmsSigner signer = new CmsSigner(_certificate);
                signer.DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1");
                signer.SignedAttributes.Add(new Pkcs9SigningTime(DateTime.Now));
                cms.ComputeSignature(signer);
                return cms.Encode();
            }
        }
    }
}
