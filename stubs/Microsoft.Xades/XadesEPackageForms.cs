// Replaces Microsoft.Xades: choosing a signing certificate and making/verifying detached XAdES-BES signatures (RSA-SHA256).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Xades
{
    /// <summary>
    /// Settings of the signatures made: the role the signer claims.
    /// </summary>
    public class XadesConfiguration
    {
        public string SignerRole { get; set; }
    }

    /// <summary>
    /// Signs data entries with a certificate from the user's store and verifies their signatures.
    /// A signature is detached: it references the entry by its Id with the SHA-256 digest of the
    /// entry's bytes, and its signed properties (signing time, certificate digest, claimed role).
    /// </summary>
    public class XadesEPackageForms
    {
        private const string DsNs = "http://www.w3.org/2000/09/xmldsig#";
        private const string XadesNs = "http://uri.etsi.org/01903/v1.3.2#";
        private const string ExcC14n = "http://www.w3.org/2001/10/xml-exc-c14n#";
        private const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        private const string Sha256 = "http://www.w3.org/2001/04/xmlenc#sha256";
        private const string SignedPropertiesType = "http://uri.etsi.org/01903#SignedProperties";

        private readonly XadesConfiguration _configuration = new XadesConfiguration();

        public X509Certificate2 Certificate { get; set; }

        public XadesConfiguration Configuration
        {
            get { return _configuration; }
        }

        /// <summary>
        /// A certificate with a private key from the user's personal store (the only one, or the
        /// one picked in a list); null when there is none or the choice is cancelled.
        /// </summary>
        public X509Certificate2 ChooseCertificate()
        {
            List<X509Certificate2> certificates = new List<X509Certificate2>();
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 certificate in store.Certificates)
                    if (certificate.HasPrivateKey)
                        certificates.Add(certificate);
            }
            finally
            {
                store.Close();
            }

            if (certificates.Count <= 1)
                Certificate = certificates.Count == 1 ? certificates[0] : null;
            else
                Certificate = Pick(certificates);
            return Certificate;
        }

        private static X509Certificate2 Pick(List<X509Certificate2> certificates)
        {
            using (Form form = new Form())
            using (ListBox list = new ListBox())
            using (Button ok = new Button())
            {
                form.Text = "Wybierz certyfikat";
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Size = new System.Drawing.Size(520, 320);
                list.Dock = DockStyle.Fill;
                foreach (X509Certificate2 certificate in certificates)
                    list.Items.Add(certificate.Subject + " (" + certificate.NotAfter.ToShortDateString() + ")");
                list.SelectedIndex = 0;
                ok.Text = "OK";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK && list.SelectedIndex >= 0 ? certificates[list.SelectedIndex] : null;
            }
        }

        /// <summary>
        /// Adds to the entry a signature made with Certificate.
        /// </summary>
        public void SignBestiaDataEntry256(EPackage.DataEntry entry)
        {
            if (Certificate == null || !Certificate.HasPrivateKey)
                throw new CryptographicException("Certyfikat nie ma klucza prywatnego.");
            RSA key = Certificate.GetRSAPrivateKey();
            if (key == null)
                throw new CryptographicException("Certyfikat nie ma klucza RSA.");

            string id = Guid.NewGuid().ToString("N");
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            XmlElement signature = Ds(doc, "Signature");
            signature.SetAttribute("xmlns:ds", DsNs);
            signature.SetAttribute("Id", "Signature-" + id);
            doc.AppendChild(signature);

            XmlElement signedInfo = Ds(doc, "SignedInfo");
            signature.AppendChild(signedInfo);
            Algorithm(signedInfo, "CanonicalizationMethod", ExcC14n);
            Algorithm(signedInfo, "SignatureMethod", RsaSha256);
            XmlElement dataReference = Ds(doc, "Reference");
            dataReference.SetAttribute("Id", "Reference-" + id);
            dataReference.SetAttribute("URI", entry.Id ?? string.Empty);
            signedInfo.AppendChild(dataReference);
            Algorithm(dataReference, "DigestMethod", Sha256);
            Text(dataReference, Ds(doc, "DigestValue"), Digest(entry.Data ?? new byte[0]));

            XmlElement propertiesReference = Ds(doc, "Reference");
            propertiesReference.SetAttribute("Type", SignedPropertiesType);
            propertiesReference.SetAttribute("URI", "#SignedProperties-" + id);
            signedInfo.AppendChild(propertiesReference);
            XmlElement transforms = Ds(doc, "Transforms");
            propertiesReference.AppendChild(transforms);
            Algorithm(transforms, "Transform", ExcC14n);
            Algorithm(propertiesReference, "DigestMethod", Sha256);
            XmlElement propertiesDigest = Ds(doc, "DigestValue");
            propertiesReference.AppendChild(propertiesDigest);

            XmlElement signatureValue = Ds(doc, "SignatureValue");
            signature.AppendChild(signatureValue);
            XmlElement keyInfo = Ds(doc, "KeyInfo");
            signature.AppendChild(keyInfo);
            XmlElement x509Data = Ds(doc, "X509Data");
            keyInfo.AppendChild(x509Data);
            Text(x509Data, Ds(doc, "X509Certificate"), Convert.ToBase64String(Certificate.RawData));

            XmlElement dsObject = Ds(doc, "Object");
            signature.AppendChild(dsObject);
            XmlElement qualifying = Xa(doc, "QualifyingProperties");
            qualifying.SetAttribute("xmlns:xades", XadesNs);
            qualifying.SetAttribute("Target", "#Signature-" + id);
            dsObject.AppendChild(qualifying);
            XmlElement signedProperties = Xa(doc, "SignedProperties");
            signedProperties.SetAttribute("Id", "SignedProperties-" + id);
            qualifying.AppendChild(signedProperties);
            XmlElement signatureProperties = Xa(doc, "SignedSignatureProperties");
            signedProperties.AppendChild(signatureProperties);
            Text(signatureProperties, Xa(doc, "SigningTime"), DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture));
            XmlElement signingCertificate = Xa(doc, "SigningCertificate");
            signatureProperties.AppendChild(signingCertificate);
            XmlElement cert = Xa(doc, "Cert");
            signingCertificate.AppendChild(cert);
            XmlElement certDigest = Xa(doc, "CertDigest");
            cert.AppendChild(certDigest);
            Algorithm(certDigest, "DigestMethod", Sha256);
            Text(certDigest, Ds(doc, "DigestValue"), Digest(Certificate.RawData));
            XmlElement issuerSerial = Xa(doc, "IssuerSerial");
            cert.AppendChild(issuerSerial);
            Text(issuerSerial, Ds(doc, "X509IssuerName"), Certificate.Issuer);
            Text(issuerSerial, Ds(doc, "X509SerialNumber"), SerialNumber(Certificate));
            if (!string.IsNullOrEmpty(_configuration.SignerRole))
            {
                XmlElement signerRole = Xa(doc, "SignerRole");
                signatureProperties.AppendChild(signerRole);
                XmlElement claimedRoles = Xa(doc, "ClaimedRoles");
                signerRole.AppendChild(claimedRoles);
                Text(claimedRoles, Xa(doc, "ClaimedRole"), _configuration.SignerRole);
            }

            propertiesDigest.InnerText = Digest(Canonical(signedProperties));
            signatureValue.InnerText = Convert.ToBase64String(key.SignData(Canonical(signedInfo), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));

            // ASCII with character references: the text reads the same whatever encoding a reader assumes.
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = Encoding.ASCII, OmitXmlDeclaration = true }))
                    doc.Save(writer);
                entry.Signatures.Add(new EPackage.SignatureEntry { Id = "Signature-" + id, Name = "Signature-" + id, Data = ms.ToArray() });
            }
        }

        /// <summary>
        /// Checks every signature of every entry against the entry's bytes and sets its Valid and Message: a signature
        /// is given with the entry it signs, whatever Id the entry has now (the program signs a document as "ID.xml"
        /// and verifies it as "ID").
        /// </summary>
        public void VerifyBestiaSignatures(EPackage package)
        {
            foreach (EPackage.DataEntry entry in package.Data)
                foreach (EPackage.SignatureEntry signature in entry.Signatures)
                {
                    string message;
                    signature.Valid = Verify(entry, signature.Data, out message);
                    signature.Message = message;
                }
        }

        private static bool Verify(EPackage.DataEntry entry, byte[] signatureXml, out string message)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.XmlResolver = null;
                using (MemoryStream ms = new MemoryStream(signatureXml))
                    doc.Load(ms);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("ds", DsNs);
                ns.AddNamespace("xades", XadesNs);

                XmlElement signedInfo = (XmlElement)doc.SelectSingleNode("/ds:Signature/ds:SignedInfo", ns);
                XmlElement certificateNode = (XmlElement)doc.SelectSingleNode("/ds:Signature/ds:KeyInfo/ds:X509Data/ds:X509Certificate", ns);
                XmlElement signatureValue = (XmlElement)doc.SelectSingleNode("/ds:Signature/ds:SignatureValue", ns);
                if (signedInfo == null || certificateNode == null || signatureValue == null)
                {
                    message = "Podpis nie ma wymaganych elementów.";
                    return false;
                }

                foreach (XmlElement reference in signedInfo.SelectNodes("ds:Reference", ns))
                {
                    string uri = reference.GetAttribute("URI");
                    string digest = reference.SelectSingleNode("ds:DigestValue", ns).InnerText;
                    byte[] content;
                    if (uri.StartsWith("#"))
                    {
                        XmlElement target = (XmlElement)doc.SelectSingleNode("//*[@Id='" + uri.Substring(1) + "']");
                        if (target == null)
                        {
                            message = "Brak elementu " + uri + " podpisu.";
                            return false;
                        }
                        content = Canonical(target);
                    }
                    else
                        content = entry.Data ?? new byte[0];
                    if (Digest(content) != digest)
                    {
                        message = uri.StartsWith("#") ? "Zmieniono właściwości podpisu." : "Podpisane dane zostały zmienione.";
                        return false;
                    }
                }

                X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(certificateNode.InnerText));
                XmlNode certDigest = doc.SelectSingleNode("//xades:SigningCertificate/xades:Cert/xades:CertDigest/ds:DigestValue", ns);
                if (certDigest != null && certDigest.InnerText != Digest(certificate.RawData))
                {
                    message = "Certyfikat podpisu nie zgadza się z podpisanym.";
                    return false;
                }
                RSA key = certificate.GetRSAPublicKey();
                if (key == null || !key.VerifyData(Canonical(signedInfo), Convert.FromBase64String(signatureValue.InnerText), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                {
                    message = "Wartość podpisu jest niepoprawna.";
                    return false;
                }
                message = "Podpis poprawny: " + certificate.Subject;
                return true;
            }
            catch (Exception ex)
            {
                message = "Nie można zweryfikować podpisu: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Exclusive canonical form of the element alone (the ds and xades prefixes it uses are
        /// declared on it, so the form does not depend on where it stands).
        /// </summary>
        private static byte[] Canonical(XmlElement element)
        {
            XmlDocument alone = new XmlDocument();
            alone.PreserveWhitespace = true;
            XmlElement copy = (XmlElement)alone.ImportNode(element, true);
            copy.SetAttribute("xmlns:ds", DsNs);
            copy.SetAttribute("xmlns:xades", XadesNs);
            alone.AppendChild(copy);
            XmlDsigExcC14NTransform transform = new XmlDsigExcC14NTransform();
            using (MemoryStream input = new MemoryStream(Encoding.UTF8.GetBytes(alone.OuterXml)))
            {
                transform.LoadInput(input);
                using (Stream output = (Stream)transform.GetOutput(typeof(Stream)))
                using (MemoryStream bytes = new MemoryStream())
                {
                    output.CopyTo(bytes);
                    return bytes.ToArray();
                }
            }
        }

        private static string Digest(byte[] data)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(data));
        }

        private static string SerialNumber(X509Certificate2 certificate)
        {
            byte[] littleEndian = certificate.GetSerialNumber();
            byte[] unsigned = new byte[littleEndian.Length + 1];
            Array.Copy(littleEndian, unsigned, littleEndian.Length);
            return new BigInteger(unsigned).ToString(CultureInfo.InvariantCulture);
        }

        private static XmlElement Ds(XmlDocument doc, string name)
        {
            return doc.CreateElement("ds", name, DsNs);
        }

        private static XmlElement Xa(XmlDocument doc, string name)
        {
            return doc.CreateElement("xades", name, XadesNs);
        }

        private static void Algorithm(XmlElement parent, string name, string algorithm)
        {
            XmlElement element = Ds(parent.OwnerDocument, name);
            element.SetAttribute("Algorithm", algorithm);
            parent.AppendChild(element);
        }

        private static void Text(XmlElement parent, XmlElement element, string text)
        {
            element.InnerText = text;
            parent.AppendChild(element);
        }
    }
}
