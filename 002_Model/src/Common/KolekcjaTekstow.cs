/*
 * Maps message-kind values from two enums to display texts. Both PodatTekst overloads funnel into
 * Tekst. Tekst first looks the value up in a static dictionary. If the value is not found there,
 * it builds a sentence from the enum member's name.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Model.Common
{
    /// <summary>
    /// Teksty komunikatów modułów komunikacji i subwencji; klucz bez własnego tekstu daje zdanie
    /// z nazwy klucza ("brakPodanegoParametru" → "Brak podanego parametru.").
    /// </summary>
    public static class KolekcjaTekstow
    {
        /// <summary>
        /// The dictionary is keyed by Enum so values of both enum types share one table. Boxed
        /// enums compare by type as well as value, so equal numbers from the two enums never
        /// collide.
        /// </summary>
        private static readonly Dictionary<Enum, string> _teksty = new Dictionary<Enum, string>
        {
            { KomunikacjaRodzajeTekstow.infoRoboczej, "Wiadomość została umieszczona w skrzynce roboczej." },
            { KomunikacjaRodzajeTekstow.infoNadawczej, "Wiadomość została umieszczona w skrzynce nadawczej." },
            { KomunikacjaRodzajeTekstow.infoPodpisano, "Wiadomości zostały podpisane." },
            { KomunikacjaRodzajeTekstow.infoPodpisanoJedna, "Wiadomość została podpisana." },
            { KomunikacjaRodzajeTekstow.topPostep, "Przesyłanie wiadomości" },
            { KomunikacjaRodzajeTekstow.downPostep, "Odbieranie wiadomości" },
            { KomunikacjaRodzajeTekstow.pytCzyUsunacWiad, "Czy usunąć zaznaczone wiadomości?" },
            { SubwencjaRodzajeTekstow.niepoprawnaNazwaAlgorytmu, "Niepoprawna nazwa algorytmu." },
            { SubwencjaRodzajeTekstow.AlgorytmMaZaleznosci, "Algorytmu nie można zmienić, ponieważ zależą od niego inne dane." },
        };

        public static string PodatTekst(KomunikacjaRodzajeTekstow rodzaj)
        {
            return Tekst(rodzaj);
        }

        public static string PodatTekst(SubwencjaRodzajeTekstow rodzaj)
        {
            return Tekst(rodzaj);
        }

        private static string Tekst(Enum rodzaj)
        {
            string tekst;
            if (_teksty.TryGetValue(rodzaj, out tekst))
                return tekst;
            // The fallback upper-cases the first character and puts a space before each later
            // capital, lowering it. It then appends a full stop. For example, a name such as
            // "bladZapisu" gives "Blad zapisu.". Consecutive capitals each get their own space:
            // "ABC" gives "A b c.".
            string nazwa = rodzaj.ToString();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < nazwa.Length; i++)
            {
                char c = nazwa[i];
                if (i == 0)
                    sb.Append(char.ToUpper(c));
                else if (char.IsUpper(c))
                    sb.Append(' ').Append(char.ToLower(c));
                else
                    sb.Append(c);
            }
            return sb.Append('.').ToString();
        }
    }
}
