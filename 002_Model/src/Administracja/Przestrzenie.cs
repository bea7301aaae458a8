// Przestrzenie nazw importowane przez pliki administracji, w których nie ma już własnych klas.
namespace Model.Administracja.JST { }
namespace Model.DaneFinansoweBLogic { }
namespace Model.Failures { }
namespace Model.JSTReference { }
namespace Model.JednostkaBLogic { }
namespace Model.Journals { }
namespace Model.Komunikacja.Helpers { }
namespace Model.KomunikatBLogic { }
namespace Model.Logowanie { }
namespace Model.PrzedsiebiorstwoMalegoTysRow { }
namespace Model.Statystyki { }
namespace Model.Subteacze { }
namespace Model.TrybyUzycia { }
namespace Model.Windows { }
namespace Model.WnioskiRow { }
namespace Model.Wspolne.DaneObiektu { }
namespace Model.Wspolne.Jednostki { }
