using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Subwencje
{
    /// <summary>
    /// Klasa bazowa algorytmu subwencji kompilowanego z kodu użytkownika (Algorytm.Kod to treść
    /// Oblicz): kod czyta wartości parametrów po nazwie, np. parametry["liczbaUczniow"].
    /// </summary>
    public abstract class AbstractAlgorytm
    {
        protected Dictionary<string, decimal> parametry = new Dictionary<string, decimal>();

        public Guid ID { get; set; }

        /// <summary>
        /// Rok obliczenia (sub_Rok.rok_ID).
        /// </summary>
        public object ParametrRok { get; set; }

        /// <summary>
        /// Jednostka, dla której liczy się algorytm (jst_ConstID).
        /// </summary>
        public object ParametrJst { get; set; }

        /// <summary>
        /// Wartość roku obliczenia; 0, gdy rok nie jest podany.
        /// </summary>
        public int Rok
        {
            get
            {
                if (!(ParametrRok is Guid))
                    return 0;
                object rok = new DBWrapper.Subwencje.DBRok().GetRok((Guid)ParametrRok);
                return rok == null || rok == DBNull.Value ? 0 : Convert.ToInt32(rok);
            }
        }

        public abstract decimal Oblicz();

        /// <summary>
        /// Wartości parametrów algorytmu (sprm_Nazwa, pwa_Wartosc); brak wartości to 0.
        /// </summary>
        public void PobierzParametry(DataTable tabelaParametrow)
        {
            parametry.Clear();
            foreach (DataRow wiersz in tabelaParametrow.Rows)
            {
                if (wiersz.RowState == DataRowState.Deleted)
                    continue;
                object wartosc = wiersz[DBWrapper.NameFactory.sub_ParametrWartosc.Wartosc];
                parametry[wiersz["sprm_Nazwa"].ToString()] = wartosc == DBNull.Value ? 0m : Convert.ToDecimal(wartosc);
            }
        }

        /// <summary>
        /// Wynik Oblicz; błąd w kodzie użytkownika wraca jako AlgorytmException.
        /// </summary>
        public object PodajWynikAlgorytmu()
        {
            try
            {
                return Oblicz();
            }
            catch (AlgorytmException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AlgorytmException(ex.Message, ex);
            }
        }
    }

    /// <summary>
    /// Błąd wykonania algorytmu.
    /// </summary>
    public class AlgorytmException : Exception
    {
        public AlgorytmException(string komunikat)
            : this(komunikat, null)
        {
        }

        public AlgorytmException(string komunikat, Exception inner)
            : base(komunikat, inner)
        {
            BladAlgorytmu = new Blad(0, komunikat, RodzajBledu.BladWykonania);
        }

        public Blad BladAlgorytmu { get; private set; }
    }
}
