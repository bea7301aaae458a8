namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Rozporzadzenie table, all with the "rzp_" prefix.
    /// </summary>
    public class uch_Rozporzadzenie
    {
        private uch_Rozporzadzenie()
        {
        }

        public static string DataDo
        {
            get { return "rzp_DataDo"; }
        }

        public static string ID
        {
            get { return "rzp_ID"; }
        }

        public static string Symbol
        {
            get { return "rzp_Symbol"; }
        }
    }
}
