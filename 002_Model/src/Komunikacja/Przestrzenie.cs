// Przestrzenie nazw importowane przez pliki komunikacji, w których nie ma już własnych klas.
namespace Model.Komunikacja.Helpers { }
namespace Velletec.Commons { }
