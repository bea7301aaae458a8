using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Model.com.galvitix.cryptoverifier
{
    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    public delegate void GetTokenCompletedEventHandler(object sender, GetTokenCompletedEventArgs e);

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [XmlType(Namespace = "http://galvitix.com/")]
    public enum VerificationStatus
    {
        Error,
        Valid,
        Unknown,
        NotSignatureValid,
        NotTimeValid,
        UntrustedCA,
        Revoked
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    public delegate void VerifyCertificateCompletedEventHandler(object sender, VerifyCertificateCompletedEventArgs e);
}
