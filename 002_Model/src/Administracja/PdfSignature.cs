/*
 * Loads a PDF into a licensed PDFSign instance and reads its digital signatures. Any signature or
 * certificate query needs a document loaded with LoadPdf first. CertInfo pulls the subject and
 * issuer common names, the validity window and the signing time out of one signature.
 */
#region

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using PDFSignDll;

#endregion

namespace Model.Administracja
{
    public class PdfSignature
    {
        #region Private Properties

        private PDFSign _pdfSign;

        #endregion

        public int NumberOfSignatures
        {
            get
            {
                // Before any document is loaded there are no document properties, so the count is
                // 0.
                if (_pdfSign.DocumentProperties == null)
                {
                    return 0;
                }

                return _pdfSign.DocumentProperties.DigitalSignatures.Count;
            }
        }

        public PdfSignature()
        {
            _pdfSign = new PDFSign("YOUR_PDFSIGN_LICENSE_KEY");
        }

        public void LoadPdf(byte[] pdfDoc)
        {
            _pdfSign.LoadPDFDocument(pdfDoc);
        }

        /// <summary>
        /// Indexes the library's signature collection directly, so the document must already be
        /// loaded.
        /// </summary>
        public PDFSignatureInformation GetSignature(int signatureNumber)
        {
            return _pdfSign.DocumentProperties.DigitalSignatures[signatureNumber];
        }

        public bool VerifyCert(X509Certificate2 cert)
        {
            // Any status other than OK counts as a failed check.
            if (_pdfSign.VerifyDigitalCertificate(cert) == DigitalCertificateStatus.OK)
                return true;
            return false;
        }

        public CertInfo GetCertInfo(string thumbprint)
        {
            // Takes the first signature whose certificate thumbprint is an exact, case-sensitive
            // match; First throws InvalidOperationException if none matches.
            return new CertInfo(_pdfSign.DocumentProperties.DigitalSignatures.Where(sig => sig.DigitalSignatureCertificate.Thumbprint == thumbprint).First());
        }
    }

    public class CertInfo
    {
        public X509Certificate2 Certificate { get; private set; }
        public string PublishedFor { get; private set; }
        public string PublishedBy { get; private set; }
        public DateTime NotBefore { get; private set; }
        public DateTime NotAfter { get; private set; }
        public DateTime SignDate { get; private set; }
        /// <summary>
        /// Null when there is no certificate, rather than throwing.
        /// </summary>
        public string Thumbprint { get { return Certificate == null ? null : Certificate.Thumbprint; } }
       


        public CertInfo(PDFSignatureInformation signature)
        {
            Certificate = signature.DigitalSignatureCertificate;
            // Splits the subject on commas and keeps the first part that starts with CN. First
            // throws if there is no such part.
            PublishedFor = signature.DigitalSignatureCertificate.Subject.Split(',').Where(s => s.TrimStart(' ').StartsWith("CN")).First();
            // Keeps the text after the last '=', for example " CN=Example" gives "Example".
            PublishedFor = PublishedFor.Substring(PublishedFor.LastIndexOf('=') + 1);

            // The issuer name is handled the same way as the subject: first CN part, then the text
            // after its last '='.
            PublishedBy = signature.DigitalSignatureCertificate.Issuer.Split(',').Where(s => s.TrimStart(' ').StartsWith("CN")).First();
            PublishedBy = PublishedBy.Substring(PublishedBy.LastIndexOf('=') + 1);

            NotBefore = signature.DigitalSignatureCertificate.NotBefore;
            NotAfter = signature.DigitalSignatureCertificate.NotAfter;
            SignDate = signature.SignatureDate;
        }
    }
}
