/*
 * Gives the column names of uch_WPFPozycja as static properties whose values are the wpfp_ prefix
 * followed by the property name. Callers read them to build SQL and look up data columns without
 * writing the strings themselves.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_WPFPozycja table, all with the "wpfp_" prefix.
    /// </summary>
    public class uch_WPFPozycja
    {
        /// <summary>
        /// Private, so no instance can be made outside the class; every member is static.
        /// </summary>
        private uch_WPFPozycja()
        {
        }

        public static string ID
        {
            get { return "wpfp_ID"; }
        }

        public static string Plan3Kwartal01
        {
            get { return "wpfp_Plan3Kwartal01"; }
        }

        /// <summary>
        /// Each numbered name here has a Poprz twin: Plan3Kwartal01, PrzewidywaneWykonanie01 and
        /// Wykonanie02 to Wykonanie07 each appear once with Poprz and once without it, and the two
        /// values differ only by that word. The suffixes run from 01 to 07 with no gap: 01 is used
        /// by two names and 02 to 07 by Wykonanie.
        /// </summary>
        public static string PoprzPlan3Kwartal01
        {
            get { return "wpfp_PoprzPlan3Kwartal01"; }
        }

        public static string PoprzPrzewidywaneWykonanie01
        {
            get { return "wpfp_PoprzPrzewidywaneWykonanie01"; }
        }

        public static string PoprzWykonanie02
        {
            get { return "wpfp_PoprzWykonanie02"; }
        }

        public static string PoprzWykonanie03
        {
            get { return "wpfp_PoprzWykonanie03"; }
        }

        public static string PoprzWykonanie04
        {
            get { return "wpfp_PoprzWykonanie04"; }
        }

        public static string PoprzWykonanie05
        {
            get { return "wpfp_PoprzWykonanie05"; }
        }

        public static string PoprzWykonanie06
        {
            get { return "wpfp_PoprzWykonanie06"; }
        }

        public static string PoprzWykonanie07
        {
            get { return "wpfp_PoprzWykonanie07"; }
        }

        public static string PrzewidywaneWykonanie01
        {
            get { return "wpfp_PrzewidywaneWykonanie01"; }
        }

        public static string Wykonanie02
        {
            get { return "wpfp_Wykonanie02"; }
        }

        public static string Wykonanie03
        {
            get { return "wpfp_Wykonanie03"; }
        }

        public static string Wykonanie04
        {
            get { return "wpfp_Wykonanie04"; }
        }

        public static string Wykonanie05
        {
            get { return "wpfp_Wykonanie05"; }
        }

        public static string Wykonanie06
        {
            get { return "wpfp_Wykonanie06"; }
        }

        public static string Wykonanie07
        {
            get { return "wpfp_Wykonanie07"; }
        }

        /// <summary>
        /// The name keeps its lower-case wpf_ start as it stands; the value is wpfp_ followed by
        /// wpf_ID.
        /// </summary>
        public static string wpf_ID
        {
            get { return "wpfp_wpf_ID"; }
        }

        /// <summary>
        /// The text after wpfp_ equals the value of uch_WPFPozycjaWzorca.ID, wpfpw_ID.
        /// </summary>
        public static string wpfpw_ID
        {
            get { return "wpfp_wpfpw_ID"; }
        }
    }
}
