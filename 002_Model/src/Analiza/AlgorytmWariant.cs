/*
 * Compiles a variant's stored formula into a runnable object and runs it. AlgorytmWariant takes
 * the formula text from the variant row or from the caller and compiles it against
 * AbstractAlgorytmWariant, collecting compile errors in Bledy. The compiled object is then used in
 * a fixed order. pobierzDane loads the variant's named parameters and empties earlier results.
 * Symuluj is called once per unit and period, and each call buffers one result. zapiszDane
 * replaces the variant's stored values with that buffer.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Analiza
{
    /// <summary>
    /// Wzór wariantu symulacji (war_Algorytm) skompilowany do klasy pochodnej
    /// AbstractAlgorytmWariant.
    /// </summary>
    public class AlgorytmWariant
    {
        private readonly ListaBledow _bledy = new ListaBledow();
        private readonly string _kod;

        public AlgorytmWariant(Guid war_ID)
        {
            DataTable wariant = new DBWrapper.Analiza.DBWariant().GetItem(war_ID);
            // A variant ID with no row gives empty code rather than an exception.
            _kod = wariant.Rows.Count > 0 ? wariant.Rows[0][DBWrapper.NameFactory.ma_Wariant.Algorytm].ToString() : string.Empty;
        }

        public AlgorytmWariant(Guid war_ID, string kod)
        {
            _kod = kod ?? string.Empty;
        }

        public ListaBledow Bledy
        {
            get { return _bledy; }
        }

        public AbstractAlgorytmWariant Kompiluj()
        {
            // Errors from compilation go into the same list that Bledy exposes.
            return (AbstractAlgorytmWariant)Algorytm.Kompiluj(_kod, typeof(AbstractAlgorytmWariant), _bledy);
        }
    }

    /// <summary>
    /// Skompilowany wzór wariantu: parametry wariantu (ma_Parametr) czytane po nazwie,
    /// np. parametry["stopa"], wynik liczony dla każdej jednostki i zapisywany przy wariancie.
    /// </summary>
    public abstract class AbstractAlgorytmWariant : AbstractAlgorytm
    {
        protected Dictionary<string, decimal> parametry = new Dictionary<string, decimal>();
        private readonly List<object[]> _wyniki = new List<object[]>();

        public void pobierzDane(Guid war_ID)
        {
            parametry.Clear();
            _wyniki.Clear();
            foreach (DataRow parametr in new DBWrapper.Analiza.DBParametr().GetTable().Rows)
            {
                // Every parameter row is read and filtered here. A row with a null variant ID
                // never matches, because a boxed Guid only equals another Guid.
                if (!war_ID.Equals(parametr["mpar_war_ID"]))
                    continue;
                object wartosc = parametr["mpar_Wartosc"];
                // A null value counts as 0. When two rows share a name, the later row wins.
                parametry[parametr["mpar_Nazwa"].ToString()] = wartosc == DBNull.Value ? 0m : Convert.ToDecimal(wartosc);
            }
        }

        /// <summary>
        /// Liczy wartość dla bieżącej jednostki (JstID) w roku i kwartale.
        /// </summary>
        public void Symuluj()
        {
            // Reads the unit, year and quarter as they are at the moment of the call, so they must
            // be set before each call.
            _wyniki.Add(new object[] { JstID, Rok, Kwartal, Oblicz() });
        }

        /// <summary>
        /// Zastępuje zapisane wyniki wariantu policzonymi.
        /// </summary>
        public void zapiszDane(Guid war_ID)
        {
            DBWrapper.Analiza.DBWartosc db = new DBWrapper.Analiza.DBWartosc();
            // Old values of the variant are removed first, so a rerun leaves only this run's
            // results. With an empty buffer the variant ends up with no values.
            db.usunWariant(war_ID);
            DataTable wartosci = db.GetEmptyTable();
            foreach (object[] wynik in _wyniki)
            {
                DataRow wiersz = wartosci.NewRow();
                wiersz["wwa_ID"] = Guid.NewGuid();
                wiersz["wwa_war_ID"] = war_ID;
                wiersz["wwa_jst_ID"] = wynik[0];
                wiersz["wwa_Rok"] = wynik[1];
                wiersz["wwa_Kwartal"] = wynik[2];
                wiersz["wwa_Wartosc"] = wynik[3];
                wartosci.Rows.Add(wiersz);
            }
            db.UpdateTable(wartosci);
        }
    }
}
