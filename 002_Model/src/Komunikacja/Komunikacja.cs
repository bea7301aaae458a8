/*
 * Declares the delegates of the communication module, the ticket state enum, and the contract of
 * the communication manager, which tests connections, sends and receives messages, fetches server
 * time, and checks or recovers tickets and packages.
 */
using System;
using System.Collections;
using System.Data;

namespace Model.Komunikacja
{
    public delegate void DataTableEventHandler(object sender, DataTable args);

    public delegate void SetTextEventHandler(object sender, SetTextEventArgs args);

    public delegate void ShowDialogAndResultEventHandler(object sender, ShowDialogAndResultEventArgs args);

    public delegate void ShowExceptionHandeler(Exception ex);

    public delegate void TextMessagesEventHandler(object sender, TextMessagesEventArgs args);

    public enum StanBiletu
    {
        /// <summary>
        /// OK is 0, so an uninitialised StanBiletu reads as OK rather than Zablokowany.
        /// </summary>
        OK,
        Zablokowany
    }

    public interface IKomunikacjaMng
    {
        int iNumOfRecived { get; }
        int iNumOfSent { get; }
        int iNumOfRecSent { get; }
        int iNumOfRecDate { get; }

        object TestujPolaczenie(KomSerwSettings settings, bool alternatywny);
        /// <summary>
        /// Returns the test result and passes an exception out to the caller alongside it.
        /// </summary>
        bool TrezorTest(KomSerwSettings settings, out Exception exception);
        bool GusTest(KomSerwSettings settings, out Exception exception);
        string SprawdzStatusSprawozdaniaTrezor(string nrRef, string kodDokumentu);
        bool Wyslij();
        bool WyslijWiadomosci(ArrayList guidyWiadomosci);
        /// <summary>
        /// The default true is compiled into each call site that omits the argument.
        /// </summary>
        object Odbierz(bool ustawBilet = true);
        void ZapiszWiadomoscDoBazy(DBWrapper.Komunikacja.RekordWiad rekord);
        void ZatwNieZatwPrzyOdbieraniu();
        bool PobierzCzas(out DateTime czas);
        bool OdzyskajWiadomosci();
        bool SprawdzBilet();
        void OdzyskajPaczke(Guid guidDanych);
    }
}
