/*
 * Gathers the shared enums and event delegates of Model.Common: communication message kinds, log
 * severities, list and change kinds, and handlers for logging, progress, waiting and property
 * changes. Delegates named Progress, SubProgress or Waiting with Changed, Start or Stop take only
 * their event arguments, while every other delegate here also receives the sender.
 */
namespace Model.Common
{
    public enum KomunikacjaRodzajeTekstow
    {
        bladWczytaniaMagazynu,
        bladWczytywaniaCertyfikatu,
        bladPodpisu,
        bladDBNotifier,
        bladWczytywaniaUstawien,
        bladNieZaznWiadDoUsuniecia,
        bladNieZaznWiadDoPodpisania,
        pytCzyUsunacWiad,
        infoPodpisano,
        infoPodpisanoJedna,
        infoNadawczej,
        infoRoboczej,
        topPostep,
        downPostep
    }

    public enum LogEventType
    {
        /// <summary>
        /// Members run from error at 0 to success at 5 in declared order.
        /// </summary>
        error,
        criticalError,
        warning,
        info,
        question,
        success
    }

    public enum RodzajElementu
    {
        autonomiczny,
        zalezny
    }

    public enum RodzajListy
    {
        wybor,
        edycja,
        wyborWielokrotny,
        Podwyzszenie,
        Obnizenie,
        Stronicowana,
        /// <summary>
        /// wyborJeden is an alias sharing the value 0 with wybor, so the two compare equal and
        /// ToString on that value may return either name.
        /// </summary>
        wyborJeden = wybor
    }

    public enum RodzajZmiany
    {
        /// <summary>
        /// Dodano is 0, so a zero-initialised RodzajZmiany reads as Dodano.
        /// </summary>
        Dodano,
        Zmieniono,
        Usunieto
    }

    public delegate void LogEventAddedEventHandler(object sender, LogEventAddedEventArgs e);

    public delegate void ObiektWystrzelonyEventHandler(object sender, ObiektWystrzelonyEventArgs args);

    public delegate void PozycjaDrzewkaModifiedEventHandler(object sender, PozycjaDrzewkaModifiedEventArgs e);

    public delegate void ProgressChangedEventHandler(ProgressChangedEventArgs e);

    public delegate void ProgressEventHandler(object sender, ProgressEventArgs arg);

    public delegate void ProgressStartEventHandler(ProgressStartEventArgs e);

    public delegate void ProgressStopEventHandler(ProgressStopEventArgs e);

    public delegate void SelectedRowChanged(object sender, SelectedRowEventArgs arg);

    public delegate void SubProgressChangedEventHandler(SubProgressChangedEventArgs e);

    public delegate void SubProgressStartEventHandler(SubProgressStartEventArgs e);

    public delegate void WaitingChangedEventHandler(WaitingChangedEventArgs e);

    public delegate void WaitingStartEventHandler(WaitingStartEventArgs e);

    public delegate void WaitingStopEventHandler(WaitingStopEventArgs e);

    public delegate void WlasciwosciChangedEventHandler(object sender, WlasciwosciChangedEventArgs args);
}
