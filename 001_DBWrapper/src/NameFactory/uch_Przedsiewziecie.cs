/*
 * Returns the uch_Przedsiewziecie column names from static getters with fixed literals; the class
 * stores no state and computes nothing.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Przedsiewziecie table, all with the "pds_" prefix.
    /// </summary>
    public class uch_Przedsiewziecie
    {
        private uch_Przedsiewziecie()
        {
        }

        public static string Cel
        {
            get { return "pds_Cel"; }
        }

        public static string DataOstAktualizacji
        {
            get { return "pds_DataOstAktualizacji"; }
        }

        public static string DataUtworzenia
        {
            get { return "pds_DataUtworzenia"; }
        }

        public static string ID
        {
            get { return "pds_ID"; }
        }

        /// <summary>
        /// JO_jst_ConstID and JO_jst_ID are separate from jst_ConstID and jst_ID at the end of the
        /// class; the values differ only by "JO_", so a text search for "jst_ID" matches both
        /// "pds_JO_jst_ID" and "pds_jst_ID".
        /// </summary>
        public static string JO_jst_ConstID
        {
            get { return "pds_JO_jst_ConstID"; }
        }

        public static string JO_jst_ID
        {
            get { return "pds_JO_jst_ID"; }
        }

        /// <summary>
        /// The value "pds_Kategoria_slo_ID" differs from uch_Plan.Kategoria_slo_ID
        /// ("pl_Kategoria_slo_ID") only by its prefix.
        /// </summary>
        public static string Kategoria_slo_ID
        {
            get { return "pds_Kategoria_slo_ID"; }
        }

        public static string Limit
        {
            get { return "pds_Limit"; }
        }

        public static string Nazwa
        {
            get { return "pds_Nazwa"; }
        }

        public static string Opis
        {
            get { return "pds_Opis"; }
        }

        /// <summary>
        /// RokDo, RokOd and RokZamkniecia share the start "pds_Rok", so a prefix match on that text
        /// selects all three.
        /// </summary>
        public static string RokDo
        {
            get { return "pds_RokDo"; }
        }

        public static string RokOd
        {
            get { return "pds_RokOd"; }
        }

        public static string RokZamkniecia
        {
            get { return "pds_RokZamkniecia"; }
        }

        public static string Symbol
        {
            get { return "pds_Symbol"; }
        }

        public static string jst_ConstID
        {
            get { return "pds_jst_ConstID"; }
        }

        public static string jst_ID
        {
            get { return "pds_jst_ID"; }
        }
    }
}
