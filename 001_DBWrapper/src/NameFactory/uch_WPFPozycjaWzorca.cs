/*
 * Names the columns of uch_WPFPozycjaWzorca through static properties that return the wpfpw_
 * prefix followed by the property name, spelled exactly as written there. SQL text and data-column
 * lookups built from these values must match the database columns character for character.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_WPFPozycjaWzorca table, all with the "wpfpw_" prefix.
    /// </summary>
    public class uch_WPFPozycjaWzorca
    {
        /// <summary>
        /// Keeps the class from being instantiated outside itself; only the static properties are
        /// used.
        /// </summary>
        private uch_WPFPozycjaWzorca()
        {
        }

        /// <summary>
        /// Each getter returns the same literal on every call, so renaming a column needs a change
        /// in one getter besides the database.
        /// </summary>
        public static string Formula
        {
            get { return "wpfpw_Formula"; }
        }

        public static string FormulaOpis
        {
            get { return "wpfpw_FormulaOpis"; }
        }

        public static string Grupa
        {
            get { return "wpfpw_Grupa"; }
        }

        /// <summary>
        /// This is the same text that uch_WPFPozycja.wpfpw_ID carries after its own wpfp_ prefix,
        /// which ties the two tables' column names together.
        /// </summary>
        public static string ID
        {
            get { return "wpfpw_ID"; }
        }

        public static string KategoriaPodrzednych
        {
            get { return "wpfpw_KategoriaPodrzednych"; }
        }

        public static string Kolejnosc
        {
            get { return "wpfpw_Kolejnosc"; }
        }

        public static string Lp
        {
            get { return "wpfpw_Lp"; }
        }

        public static string Ma3Poziomy
        {
            get { return "wpfpw_Ma3Poziomy"; }
        }

        public static string MaPodrzedne
        {
            get { return "wpfpw_MaPodrzedne"; }
        }

        public static string MozliwaEdycja
        {
            get { return "wpfpw_MozliwaEdycja"; }
        }

        public static string Niedostepny
        {
            get { return "wpfpw_Niedostepny"; }
        }

        public static string Symbol
        {
            get { return "wpfpw_Symbol"; }
        }

        public static string Techniczny
        {
            get { return "wpfpw_Techniczny"; }
        }

        public static string TylkoOdczyt
        {
            get { return "wpfpw_TylkoOdczyt"; }
        }

        public static string Ukryty
        {
            get { return "wpfpw_Ukryty"; }
        }

        public static string Weryfikowany
        {
            get { return "wpfpw_Weryfikowany"; }
        }

        public static string WplywaNaPozycje
        {
            get { return "wpfpw_WplywaNaPozycje"; }
        }

        public static string Wyliczany
        {
            get { return "wpfpw_Wyliczany"; }
        }

        public static string Wymagane
        {
            get { return "wpfpw_Wymagane"; }
        }

        public static string WypelniaSieDlaLat
        {
            get { return "wpfpw_WypelniaSieDlaLat"; }
        }

        public static string Wyszczegolnienie
        {
            // This is the last property; none of them takes arguments or reads any state.
            get { return "wpfpw_Wyszczegolnienie"; }
        }
    }
}
