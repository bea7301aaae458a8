namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_ParametrWartosc table, all with the "pwa_" prefix.
    /// </summary>
    public class sub_ParametrWartosc
    {
        private sub_ParametrWartosc()
        {
        }

        public static string ID
        {
            get { return "pwa_ID"; }
        }

        public static string Wartosc
        {
            get { return "pwa_Wartosc"; }
        }

        public static string jst_Const_ID
        {
            get { return "pwa_jst_Const_ID"; }
        }

        public static string jst_ID
        {
            get { return "pwa_jst_ID"; }
        }
    }
}
