/*
 * Returns the sid_ok_SzablonImportuDanychKontrolnych column names as static property values, so
 * callers can build SQL or read rows without repeating literals.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sid_ok_SzablonImportuDanychKontrolnych table, all with the "sid_" prefix.
    /// </summary>
    public class sid_ok_SzablonImportuDanychKontrolnych
    {
        private sid_ok_SzablonImportuDanychKontrolnych()
        {
        }

        public static string ID
        {
            get { return "sid_ID"; }
        }

        public static string Kod
        {
            get { return "sid_Kod"; }
        }

        public static string Nazwa
        {
            get { return "sid_Nazwa"; }
        }

        public static string Szablon
        {
            get { return "sid_Szablon"; }
        }

        public static string TypDanejKontrolnej_slo_ID
        {
            get { return "sid_TypDanejKontrolnej_slo_ID"; }
        }

        /// <summary>
        /// The value "sid_Wzorzec_sid_ID" contains "sid_ID", so a plain text search or replace of
        /// the ID column name also matches this column.
        /// </summary>
        public static string Wzorzec_sid_ID
        {
            get { return "sid_Wzorzec_sid_ID"; }
        }
    }
}
