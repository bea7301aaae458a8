/*
 * Gives the uch_ProgDlWzorzecPozycja column names as static read-only properties, each returning
 * one literal and reading no state.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_ProgDlWzorzecPozycja table, all with the "pdwp_" prefix.
    /// </summary>
    public class uch_ProgDlWzorzecPozycja
    {
        private uch_ProgDlWzorzecPozycja()
        {
        }

        /// <summary>
        /// Formula, FormulaPrognozy and FormulaWykonania are three distinct columns that all start
        /// with "pdwp_Formula", so a prefix match on that text returns all three, not just Formula.
        /// </summary>
        public static string Formula
        {
            get { return "pdwp_Formula"; }
        }

        public static string FormulaPrognozy
        {
            get { return "pdwp_FormulaPrognozy"; }
        }

        public static string FormulaWykonania
        {
            get { return "pdwp_FormulaWykonania"; }
        }

        public static string Pozycja
        {
            get { return "pdwp_Pozycja"; }
        }

        /// <summary>
        /// TylkoOdczyt, Weryfikowany, Wyliczany and Wymagane are separate column names; the class
        /// only names them and keeps no link between their values.
        /// </summary>
        public static string TylkoOdczyt
        {
            get { return "pdwp_TylkoOdczyt"; }
        }

        public static string Weryfikowany
        {
            get { return "pdwp_Weryfikowany"; }
        }

        public static string Wyliczany
        {
            get { return "pdwp_Wyliczany"; }
        }

        public static string Wymagane
        {
            get { return "pdwp_Wymagane"; }
        }

        public static string Wyszczegolnienie
        {
            get { return "pdwp_Wyszczegolnienie"; }
        }
    }
}
