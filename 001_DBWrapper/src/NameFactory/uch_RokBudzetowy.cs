namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_RokBudzetowy table, all with the "rb_" prefix.
    /// </summary>
    public class uch_RokBudzetowy
    {
        private uch_RokBudzetowy()
        {
        }

        public static string Rok
        {
            get { return "rb_Rok"; }
        }
    }
}
