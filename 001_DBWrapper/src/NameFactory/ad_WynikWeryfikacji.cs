/*
 * Maps ad_WynikWeryfikacji properties to column strings of the form "ww_" plus the property name.
 * The getters share no state.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_WynikWeryfikacji table, all with the "ww_" prefix.
    /// </summary>
    public class ad_WynikWeryfikacji
    {
        /// <summary>
        /// This is the only constructor and it is private, so the class works only through its
        /// static members.
        /// </summary>
        private ad_WynikWeryfikacji()
        {
        }

        public static string DataWeryfikacji
        {
            get { return "ww_DataWeryfikacji"; }
        }

        public static string ID
        {
            get { return "ww_ID"; }
        }

        /// <summary>
        /// IdObiektu and IdPozycji put "Id" at the start of the name, whereas ID and rk_ID end in
        /// "ID". Case-sensitive lookups must follow each spelling exactly.
        /// </summary>
        public static string IdObiektu
        {
            get { return "ww_IdObiektu"; }
        }

        public static string IdPozycji
        {
            get { return "ww_IdPozycji"; }
        }

        public static string Komunikat
        {
            get { return "ww_Komunikat"; }
        }

        public static string Kwota
        {
            get { return "ww_Kwota"; }
        }

        public static string MiejsceWystapienia
        {
            get { return "ww_MiejsceWystapienia"; }
        }

        public static string PolePozycji
        {
            get { return "ww_PolePozycji"; }
        }

        /// <summary>
        /// The text has "Slo" with a capital S after "Typ_". A case-sensitive comparison therefore
        /// does not treat it as equal to a lowercase "slo" spelling.
        /// </summary>
        public static string Typ_Slo_ID
        {
            get { return "ww_Typ_Slo_ID"; }
        }

        public static string rk_ID
        {
            get { return "ww_rk_ID"; }
        }
    }
}
