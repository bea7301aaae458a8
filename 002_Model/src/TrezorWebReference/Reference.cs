using System.CodeDom.Compiler;

namespace Model.TrezorWebReference
{
    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    public delegate void pobierzDokumentCompletedEventHandler(object sender, pobierzDokumentCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    public delegate void przeslijDokumentCompletedEventHandler(object sender, przeslijDokumentCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    public delegate void sprawdzStatusCompletedEventHandler(object sender, sprawdzStatusCompletedEventArgs e);
}
