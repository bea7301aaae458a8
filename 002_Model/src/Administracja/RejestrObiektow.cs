/*
 * Process-wide singleton that counts live instances per name in a DataTable keyed by name.
 * Rejestruj adds a row at 1 or increments it. OdRejestruj decrements but never below zero and
 * never removes rows. Both work under a lock on the table. Obiekty returns the table itself, and
 * reads through it take no lock.
 */
using System.Data;

namespace Model.Administracja
{
    /// <summary>
    /// Rejestr żywych obiektów dziedzinowych: liczba instancji każdej nazwy (tabela "obiekty":
    /// Nazwa, LiveCount). Obiekty zgłaszają się w konstruktorze, a wyrejestrowują w finalizatorze,
    /// więc dostęp jest synchronizowany.
    /// </summary>
    public class RejestrObiektow
    {
        /// <summary>
        /// Created eagerly when the class is first used.
        /// </summary>
        private static readonly RejestrObiektow _instance = new RejestrObiektow();
        private readonly DataTable _obiekty;

        private RejestrObiektow()
        {
            _obiekty = new DataTable("obiekty");
            DataColumn nazwa = _obiekty.Columns.Add("Nazwa", typeof(string));
            _obiekty.Columns.Add("LiveCount", typeof(int));
            // The primary key lets Rows.Find look a name up, and it rejects a second row with the
            // same name.
            _obiekty.PrimaryKey = new DataColumn[] { nazwa };
        }

        public static RejestrObiektow GetInstance()
        {
            return _instance;
        }

        public DataTable Obiekty
        {
            get { return _obiekty; }
        }

        public void Rejestruj(string nazwa)
        {
            lock (_obiekty)
            {
                // A null name is counted under the empty string.
                DataRow row = _obiekty.Rows.Find(nazwa ?? string.Empty);
                if (row == null)
                    _obiekty.Rows.Add(nazwa ?? string.Empty, 1);
                else
                    row["LiveCount"] = (int)row["LiveCount"] + 1;
            }
        }

        public void OdRejestruj(string nazwa)
        {
            lock (_obiekty)
            {
                DataRow row = _obiekty.Rows.Find(nazwa ?? string.Empty);
                // Names that were never registered, and counts already at zero, are left
                // unchanged.
                if (row != null && (int)row["LiveCount"] > 0)
                    row["LiveCount"] = (int)row["LiveCount"] - 1;
            }
        }
    }
}
