namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_Szczegoly table, all with the "szcz_" prefix.
    /// </summary>
    public class sb_Szczegoly
    {
        private sb_Szczegoly()
        {
        }

        public static string Dane
        {
            get { return "szcz_Dane"; }
        }

        public static string ID
        {
            get { return "szcz_ID"; }
        }

        public static string spr_ID
        {
            get { return "szcz_spr_ID"; }
        }
    }
}
