/*
 * Builds the header for distribution service calls, with login and password from the settings
 * passed in. The shorter overloads leave Typ and Opis, or only Opis, null.
 */
using Model.DistributionServiceReference;

namespace Model.Komunikacja
{
    /// <summary>
    /// Nagłówek wywołań serwisu dystrybucyjnego z ustawień komunikacji (login i hasło SD).
    /// </summary>
    public static class DistributionServiceHelper
    {
        public static Naglowek Naglowek(KomSerwSettings settings)
        {
            return Naglowek(settings, null, null);
        }

        public static Naglowek Naglowek(KomSerwSettings settings, string typ)
        {
            return Naglowek(settings, typ, null);
        }

        /// <summary>
        /// Each call makes a new header.
        /// </summary>
        public static Naglowek Naglowek(KomSerwSettings settings, string typ, string opis)
        {
            return new Naglowek
            {
                Login = settings.SDLogin,
                Haslo = settings.SDHaslo,
                Typ = typ,
                Opis = opis
            };
        }
    }
}
