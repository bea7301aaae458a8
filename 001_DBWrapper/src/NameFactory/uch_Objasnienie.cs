namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Objasnienie table, all with the "obj_" prefix.
    /// </summary>
    public class uch_Objasnienie
    {
        private uch_Objasnienie()
        {
        }

        public static string CzystaZawartosc
        {
            get { return "obj_CzystaZawartosc"; }
        }

        public static string ID
        {
            get { return "obj_ID"; }
        }

        public static string Zawartosc
        {
            get { return "obj_Zawartosc"; }
        }

        public static string pl_ID
        {
            get { return "obj_pl_ID"; }
        }
    }
}
