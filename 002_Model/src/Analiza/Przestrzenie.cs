// Przestrzeń nazw importowana przez pliki drzewka analiz, w której nie ma już własnych klas.
namespace Model.Account { }
