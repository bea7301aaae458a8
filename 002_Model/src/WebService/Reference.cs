using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Model.WebService
{
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzBiletCompletedEventHandler(object sender, PobierzBiletCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzCzasCompletedEventHandler(object sender, PobierzCzasCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzDaneJSTNaPodstawieHashuCompletedEventHandler(object sender, PobierzDaneJSTNaPodstawieHashuCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzDaneWiadomosciBezDIMECompletedEventHandler(object sender, PobierzDaneWiadomosciBezDIMECompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzDaneWiadomosciDIMECompletedEventHandler(object sender, PobierzDaneWiadomosciDIMECompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzIDNaPodstawieHashuCompletedEventHandler(object sender, PobierzIDNaPodstawieHashuCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzIdWiadomosciCompletedEventHandler(object sender, PobierzIdWiadomosciCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzIdWyslanychDanychCompletedEventHandler(object sender, PobierzIdWyslanychDanychCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzSlownikiDlaNowejJendostkiCompletedEventHandler(object sender, PobierzSlownikiDlaNowejJendostkiCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzWiadDlaDanychCompletedEventHandler(object sender, PobierzWiadDlaDanychCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void PobierzWiadomoscCompletedEventHandler(object sender, PobierzWiadomoscCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void SprawdzBiletCompletedEventHandler(object sender, SprawdzBiletCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void SprawdzDatyOdbioruCompletedEventHandler(object sender, SprawdzDatyOdbioruCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void UstawHashCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void WyslijDaneWiadomosciBezDIMECompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void WyslijDaneWiadomosciDIMECompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void WyslijWiadomoscCompletedEventHandler(object sender, WyslijWiadomoscCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void ZatwierdzPobranieCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void ZatwierdzWyslanieWiadomosciCompletedEventHandler(object sender, ZatwierdzWyslanieWiadomosciCompletedEventArgs e);
}
