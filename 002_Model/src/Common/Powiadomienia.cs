/*
 * Joins a private list of text entries into one description, and decides whether to show a warning
 * for a JST licence. The warning is shown only once a fixed date has passed, unless forced, and
 * only when the database holds no qualifying unit starting in 2023.
 */
using System; 
using System.Linq;
using System.Collections.Generic;
using DBWrapper;
using DBWrapper.Uchwaly;

using Model;
using Model.Uchwaly;
using Model.UchwalyWPF;
using Model.Sprawozdania;
using Model.Sprawozdania.Drzewko;

namespace Model.Common
{
    public class Powiadomienia
    {
        List<string> _lista = new List<string>();

        public Powiadomienia()
        {

        }
        /// <summary>
        /// Each entry is followed by "\n", including the last. For example, ["a", "b"] gives
        /// "a\nb\n", and an empty list gives an empty string.
        /// </summary>
        public string DajOpis()
        {
            string result = string.Empty;
            foreach (string td in _lista)
            {
                result += td + "\n";
            }
            return result;
        }

        /// <summary>
        /// Returns true only if every check passes: the licence type is JST, TypJST is not Z, the
        /// date gate is passed and the count below is zero. The database is queried only when all
        /// earlier checks pass.
        /// </summary>
        public bool CzyOstrzegacOBrakuJednostekNa2023rok(bool force = false)
        {
            if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JST) return false;

            if (Licencja.Instance.TypJST == Licencja.TypJSTEnum.Z) return false;
            if (force == false)
            {
                // Unless force is true, no check runs before 3 October 2022.
                if (DateTime.Now < new DateTime(2022, 10, 3))
                {
                    return false;
                }
            }
            using (EF.Entities db = new EF.Entities(EF.Entities.ConnectionString))
            {
                // The database filters units with DataOd on or after 1 January 2023, a parent set,
                // bit 4 of Atrybut set and a type code other than "JOP". The Select and Count
                // after AsEnumerable run in memory.
                int ileNiewyslanych = db.Jednostki.Where(jednostka => jednostka.DataOd >= new DateTime(2023, 1, 1) && jednostka.JednostkaNadrzednaID != null &&
                                                (jednostka.Atrybut & 4L) > 0L && jednostka.Typ.Kod != "JOP").AsEnumerable().Select(jednostka => jednostka.ConstID).Count();
                if (ileNiewyslanych == 0)
                {
                    return true;
                }
            }
            return false;
        }
     }
}
