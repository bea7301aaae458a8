using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Model.DistributionServiceReference
{
    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void PobierzCzasCompletedEventHandler(object sender, PobierzCzasCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void PobierzListePaczekCompletedEventHandler(object sender, PobierzListePaczekCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void PobierzListePaczekPelnaCompletedEventHandler(object sender, PobierzListePaczekPelnaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void PobierzPaczkeWykonawcyCompletedEventHandler(object sender, PobierzPaczkeWykonawcyCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void PobierzSlownikCompletedEventHandler(object sender, PobierzSlownikCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void PodajOkresDostepnyDoOtwarciaCompletedEventHandler(object sender, PodajOkresDostepnyDoOtwarciaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void SprawdzDaneDoOdebraniaCompletedEventHandler(object sender, SprawdzDaneDoOdebraniaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void SprawdzStanUslugiCompletedEventHandler(object sender, SprawdzStanUslugiCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void UstawOkresDostepnyDoOtwarciaCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void UsunPaczkeWykonawcyCompletedEventHandler(object sender, UsunPaczkeWykonawcyCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void WyslijPaczkeCompletedEventHandler(object sender, WyslijPaczkeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void WyslijSlownikCompletedEventHandler(object sender, WyslijSlownikCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void ZatwierdzPobranieCompletedEventHandler(object sender, ZatwierdzPobranieCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void ZmienStanUslugiCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void ZmienStatusPaczkiCompletedEventHandler(object sender, ZmienStatusPaczkiCompletedEventArgs e);
}
