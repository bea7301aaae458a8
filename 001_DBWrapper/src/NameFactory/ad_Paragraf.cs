/*
 * Static getters hand out fixed column names, so filters and SQL text can be built from properties
 * instead of repeated literals. The private constructor leaves no instances.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_Paragraf table, all with the "par_" prefix.
    /// </summary>
    public class ad_Paragraf
    {
        private ad_Paragraf()
        {
        }

        /// <summary>
        /// Each getter returns the prefix followed by exactly the property name, so the name in
        /// code and the column name differ only by par_.
        /// </summary>
        public static string Atrybut
        {
            get { return "par_Atrybut"; }
        }

        /// <summary>
        /// ConstID and ID return different columns, par_ConstID and par_ID; a filter built with one
        /// does not test the other.
        /// </summary>
        public static string ConstID
        {
            get { return "par_ConstID"; }
        }

        public static string DataDo
        {
            get { return "par_DataDo"; }
        }

        public static string DataOd
        {
            get { return "par_DataOd"; }
        }

        public static string ID
        {
            get { return "par_ID"; }
        }

        public static string Kategoria
        {
            get { return "par_Kategoria"; }
        }

        public static string Symbol
        {
            get { return "par_Symbol"; }
        }

        public static string Tekst
        {
            get { return "par_Tekst"; }
        }

        public static string Typ_slo_ID
        {
            get { return "par_Typ_slo_ID"; }
        }

        public static string Uwagi
        {
            get { return "par_Uwagi"; }
        }

        public static string Wersja
        {
            get { return "par_Wersja"; }
        }

        public static string WystepujeWTypieJednostki
        {
            get { return "par_WystepujeWTypieJednostki"; }
        }

        /// <summary>
        /// The property keeps the lower-case rozp_ of the column name, so it is spelt rozp_ID in
        /// code too.
        /// </summary>
        public static string rozp_ID
        {
            get { return "par_rozp_ID"; }
        }
    }
}
