/*
 * Supplies the ma_Wariant column names, each getter returning "war_" followed by its property
 * name.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ma_Wariant table, all with the "war_" prefix.
    /// </summary>
    public class ma_Wariant
    {
        /// <summary>
        /// The private constructor prevents instances and outside subclasses.
        /// </summary>
        private ma_Wariant()
        {
        }

        public static string ID
        {
            get { return "war_ID"; }
        }

        public static string Algorytm
        {
            get { return "war_Algorytm"; }
        }

        public static string Data
        {
            get { return "war_Data"; }
        }

        /// <summary>
        /// This and Typ_slo_ID both end in "slo_ID", the string ad_Slownik.ID returns.
        /// </summary>
        public static string Grupa_slo_ID
        {
            get { return "war_Grupa_slo_ID"; }
        }

        public static string Nazwa
        {
            get { return "war_Nazwa"; }
        }

        /// <summary>
        /// The returned text is "war_Symulacja", with no "_ID" ending. ma_Symulacja.ID returns
        /// "sym_ID" instead.
        /// </summary>
        public static string Symulacja
        {
            get { return "war_Symulacja"; }
        }

        public static string Typ_slo_ID
        {
            get { return "war_Typ_slo_ID"; }
        }

        public static string Uzytkownik
        {
            get { return "war_Uzytkownik"; }
        }
    }
}
