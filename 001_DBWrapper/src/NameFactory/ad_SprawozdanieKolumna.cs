/*
 * Returns the column names of ad_SprawozdanieKolumna. Every getter yields "sk_" plus its property
 * name, for example Kolejnosc gives "sk_Kolejnosc".
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_SprawozdanieKolumna table, all with the "sk_" prefix.
    /// </summary>
    public class ad_SprawozdanieKolumna
    {
        /// <summary>
        /// Only the class itself can call this constructor, so no instance is ever created
        /// elsewhere.
        /// </summary>
        private ad_SprawozdanieKolumna()
        {
        }

        public static string CzescSprawozdania_slo_ID
        {
            get { return "sk_CzescSprawozdania_slo_ID"; }
        }

        /// <summary>
        /// Three classes have a DBF member: this one ("sk_DBF"), ad_SprawozdanieWiersz ("sw_DBF")
        /// and ad_SprawozdanieKolumnaDBF ("skd_DBF"). The class used picks the prefix.
        /// </summary>
        public static string DBF
        {
            get { return "sk_DBF"; }
        }

        /// <summary>
        /// DataDo and DataOd differ only in their last two letters, so mixing them up still
        /// compiles and names the other column.
        /// </summary>
        public static string DataDo
        {
            get { return "sk_DataDo"; }
        }

        public static string DataOd
        {
            get { return "sk_DataOd"; }
        }

        public static string Kolejnosc
        {
            get { return "sk_Kolejnosc"; }
        }

        public static string Nazwa
        {
            get { return "sk_Nazwa"; }
        }

        public static string Opis
        {
            get { return "sk_Opis"; }
        }

        public static string TypSprawozdania_slo_ID
        {
            get { return "sk_TypSprawozdania_slo_ID"; }
        }
    }
}
