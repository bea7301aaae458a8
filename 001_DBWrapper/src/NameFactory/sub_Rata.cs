/*
 * Lists the sub_Rata column names; each static getter returns its literal, so a caller writes
 * sub_Rata.Kwota to get "rat_Kwota" when building a query or reading a data row.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sub_Rata table, all with the "rat_" prefix.
    /// </summary>
    public class sub_Rata
    {
        private sub_Rata()
        {
        }

        public static string CzyNaleznosc
        {
            get { return "rat_CzyNaleznosc"; }
        }

        public static string DataPlanowanejRealizacji
        {
            get { return "rat_DataPlanowanejRealizacji"; }
        }

        public static string DataWprowadzenia
        {
            get { return "rat_DataWprowadzenia"; }
        }

        public static string ID
        {
            get { return "rat_ID"; }
        }

        public static string Identyfikator_ID
        {
            get { return "rat_Identyfikator_ID"; }
        }

        public static string KolejnoscKorekty
        {
            get { return "rat_KolejnoscKorekty"; }
        }

        public static string Kwota
        {
            get { return "rat_Kwota"; }
        }

        /// <summary>
        /// The property is named rer_ID but its value is "rat_rer_ID", because every getter here
        /// puts "rat_" in front, so the result never equals sub_RezerwaRealizacja.ID ("rer_ID").
        /// </summary>
        public static string rer_ID
        {
            get { return "rat_rer_ID"; }
        }
    }
}
