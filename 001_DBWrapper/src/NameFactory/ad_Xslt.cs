namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the ad_Xslt table (XSLT transforms of the report package, by validity date).
    /// </summary>
    public class ad_Xslt
    {
        private ad_Xslt()
        {
        }

        public static string ID
        {
            get { return "xs_ID"; }
        }

        public static string NazwaPliku
        {
            get { return "xs_NazwaPliku"; }
        }

        public static string DataOd
        {
            get { return "xs_DataOd"; }
        }

        public static string DataDo
        {
            get { return "xs_DataDo"; }
        }
    }
}
