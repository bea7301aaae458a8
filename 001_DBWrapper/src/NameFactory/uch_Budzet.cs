/*
 * Provides the uch_Budzet column names as static read-only properties, each getter returning a
 * fixed literal.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Budzet table, all with the "bud_" prefix.
    /// </summary>
    public class uch_Budzet
    {
        private uch_Budzet()
        {
        }

        public static string Atrybut
        {
            get { return "bud_Atrybut"; }
        }

        public static string DataStworzenia
        {
            get { return "bud_DataStworzenia"; }
        }

        public static string Nazwa
        {
            get { return "bud_Nazwa"; }
        }

        public static string Rok
        {
            get { return "bud_Rok"; }
        }

        public static string Uwaga
        {
            get { return "bud_Uwaga"; }
        }

        /// <summary>
        /// The value is "bud_jst_ConstID", with no underscore before ConstID, unlike
        /// "pwa_jst_Const_ID" in sub_ParametrWartosc, so one shared pattern cannot form the name
        /// for every table.
        /// </summary>
        public static string jst_ConstID
        {
            get { return "bud_jst_ConstID"; }
        }

        public static string jst_ID
        {
            get { return "bud_jst_ID"; }
        }
    }
}
