/*
 * Provides the uch_Program column names as static getters, each returning a fixed literal, for
 * code that needs the column text of this table.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Program table, all with the "pro_" prefix.
    /// </summary>
    public class uch_Program
    {
        private uch_Program()
        {
        }

        /// <summary>
        /// Cel, Limit, Nazwa, Opis, RokOd and RokDo also exist in uch_Przedsiewziecie; only the
        /// "pro_" prefix in the value differs.
        /// </summary>
        public static string Cel
        {
            get { return "pro_Cel"; }
        }

        public static string ID
        {
            get { return "pro_ID"; }
        }

        public static string Limit
        {
            get { return "pro_Limit"; }
        }

        public static string Nazwa
        {
            get { return "pro_Nazwa"; }
        }

        public static string Opis
        {
            get { return "pro_Opis"; }
        }

        public static string RokDo
        {
            get { return "pro_RokDo"; }
        }

        public static string RokOd
        {
            get { return "pro_RokOd"; }
        }

        /// <summary>
        /// The value "pro_jst_ConstID" has the same "jst_ConstID" ending as in uch_Budzet and
        /// uch_Pozycja, but not as in uch_Plan, whose column is "pl_jstConstID".
        /// </summary>
        public static string jst_ConstID
        {
            get { return "pro_jst_ConstID"; }
        }

        public static string jst_ID
        {
            get { return "pro_jst_ID"; }
        }
    }
}
