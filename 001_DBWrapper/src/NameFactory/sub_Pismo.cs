namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_Pismo table, all with the "psm_" prefix.
    /// </summary>
    public class sub_Pismo
    {
        private sub_Pismo()
        {
        }

        public static string Numer
        {
            get { return "psm_Numer"; }
        }
    }
}
