/*
 * Wraps one variant row: each property reads or writes a column, and setters of validated fields
 * clear that field's earlier error. The constructor builds the variant algorithm held in algorytm,
 * and WeryfikujDane rebuilds it from the current algorithm text, so Bledy reports the errors of
 * the most recently built one. Symuluj compiles it, loads the variant's data once, runs it for
 * each selected unit at the current year and quarter, and saves the data once at the end. Usun
 * removes dependent values and parameters, deletes and saves the row, then raises the shared
 * static DatabaseChanged event.
 */
using System;
using System.Data;
using System.Linq;
using Model.Common;

namespace Model.Analiza {
    public class Wariant : Element {
        public static event DomainObjectChangedEventHandler DatabaseChanged;
        /// <summary>
        /// Replaced by WeryfikujDane, so Symuluj and Bledy work with the algorithm text as it stood
        /// at the last validation or at construction.
        /// </summary>
        private AlgorytmWariant algorytm;

        #region Pola

        public string Nazwa {
            get { return Row[DBWrapper.NameFactory.ma_Wariant.Nazwa].ToString(); }
            set {
                Row[DBWrapper.NameFactory.ma_Wariant.Nazwa] = value;
                ErrorList.ClearErrorForProperty("Nazwa");
            }
        }

        public DataView SlownikTyp {
            get {
                return Administracja.SlownikHelper
                     .GetInstance()
                     .PodajSlownik(Administracja.SlownikHelper.Kod.typyWariantow);
            }
        }
        public object Typ {
            get { return Row[DBWrapper.NameFactory.ma_Wariant.Typ_slo_ID]; }
            set {
                Row[DBWrapper.NameFactory.ma_Wariant.Typ_slo_ID] = value;
                ErrorList.ClearErrorForProperty("Typ");
            }
        }


        public DataView SlownikGrupa {
            get {
                return Administracja.SlownikHelper
                     .GetInstance()
                     .PodajSlownik(Administracja.SlownikHelper.Kod.grupyWariantow);
            }
        }
        public object Grupa {
            get { return Row[DBWrapper.NameFactory.ma_Wariant.Grupa_slo_ID]; }
            set {
                Row[DBWrapper.NameFactory.ma_Wariant.Grupa_slo_ID] = value;
                ErrorList.ClearErrorForProperty("Grupa");
            }
        }

        public DateTime Data {
            // The cast throws on a null column; new rows get today's date in the constructor, and
            // existing rows rely on the stored value.
            get { return (DateTime)Row[DBWrapper.NameFactory.ma_Wariant.Data]; }
        }
        public string Uzytkownik {
            get { return Row[DBWrapper.NameFactory.ma_Wariant.Uzytkownik].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_Wariant.Uzytkownik] = value; }
        }

        public string Algorytm {
            get { return Row[DBWrapper.NameFactory.ma_Wariant.Algorytm].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_Wariant.Algorytm] = value; }
        }

        public ListaBledow Bledy {
            get { return algorytm.Bledy; }
        }

        public DataView SlownikSymulacja {
            get {
                return new DBWrapper.Analiza.DBWariant()
                    .GetExtendedTable("getSymulacje").DefaultView;
            }
        }
        public string Symulacja {
            get { return Row[DBWrapper.NameFactory.ma_Wariant.Symulacja].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_Wariant.Symulacja] = value; }
        }
        #endregion

        public Wariant(Guid ID) :
            base(ID, new DBWrapper.Analiza.DBWariant()) {
            // A new row gets today's date and an empty algorithm text, and the algorithm is built
            // from that text; an existing row builds it from its ID alone.
            if (CzyNowy) {
                Row[DBWrapper.NameFactory.ma_Wariant.Data] =
                    DateTime.Today.Date;
                Row[DBWrapper.NameFactory.ma_Wariant.Algorytm] = string.Empty;
                algorytm = new AlgorytmWariant(ID, Algorytm);
            }
            else {
                algorytm = new AlgorytmWariant(ID);
            }
        }

        public bool WeryfikujDaneParametry() {
            ErrorList.Clear();

            // ToString of a null column gives an empty string, so an unset name also fails this
            // check.
            if (Nazwa == string.Empty)
                ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));
            if (Typ == DBNull.Value)
                ErrorList.Add(new Error("Podaj typ", "Typ"));
            if (Symulacja == string.Empty)
                ErrorList.Add(new Error("Podaj nazwę symulacji", "Symulacja"));
            if (Grupa == DBNull.Value)
                ErrorList.Add(new Error("Podaj grupę", "Grupa"));

            return ErrorList.Count == 0;
        }

        public override bool WeryfikujDane() {
            // The result is ignored because the errors stay in ErrorList; the algorithm check
            // below adds to them, and the final count decides.
            WeryfikujDaneParametry();
            algorytm = new AlgorytmWariant(ID, Algorytm);
            if (algorytm.Kompiluj() == null)
                ErrorList.Add(new Error("Popraw błędy w algorytmie", "Algorytm"));

            return ErrorList.Count == 0;
        }

        public void Usun() {
            new DBWrapper.Analiza.DBWartosc().usunWariant(ID);
            new DBWrapper.Analiza.DBParametr().usunWariant(ID);

            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
            dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            dbargs.ID = ID;
            dbargs.ModifiedObject = this;


            // Dependent values and parameters are removed above before the row; the event is
            // raised only after the deletion is saved.
            Row.Delete();
            ZapiszDoBazy();
            OnDatabaseChanged(dbargs);
        }

        public void Symuluj()
        {
            var i = new DBWrapper.Administracja.DBJednostkaOrganizacyjna()
                .getZaznaczoneJednostki();
            
            // Progress is reported in at most 100 steps; iteration is the number of units per
            // step, rounded up, e.g. 250 units gives step 100 and iteration 3.
            int step = 100;
            if (i.Rows.Count < step)
            {
                step = i.Rows.Count;
            }
            int iteration;
            // With no selected units step is 0, so iteration falls back to 1 and the modulo below
            // never divides by zero.
            if (step > 0)
                iteration = (i.Rows.Count + step - 1) / step;
            else iteration = 1;
            AbstractDomainClass.onProgressStart("Symuluje", step, true);

            // On a compile failure the progress display opened above is stopped before returning,
            // and no data is loaded or saved.
            var alg = algorytm.Kompiluj();
            if (alg == null) {
                ErrorList.Add(new Error("Popraw błędy w algorytmie", "Algorytm"));
                AbstractDomainClass.onProgressStop();
                return;
            }
            alg.pobierzDane(ID);
            int n = 0;
            foreach (DataRow row in i.Rows) {
                alg.JstID = (Guid)row[DBWrapper.NameFactory.ad_Jednostka.ID];
                alg.Rok = DateTime.Today.Year;
                // Maps the month to its quarter, e.g. May gives (5 + 2) / 3 = 2 and December gives
                // 14 / 3 = 4.
                alg.Kwartal = (DateTime.Today.Month + 2) / 3;
                try {
                    alg.Symuluj();
                }
                catch (Exception ex) {
                    Bledy.Add(new Blad(0, ex.Message, RodzajBledu.BladWykonania,
                        row[DBWrapper.NameFactory.ad_Jednostka.Nazwa].ToString()));
                }
                n++;
                if ((n%iteration) == 0)
                    AbstractDomainClass.onProgressChanged();
            }
            alg.zapiszDane(ID);

            // Any entry in Bledy becomes a single summary error on the Algorytm field.
            if (Bledy.Count > 0)
                ErrorList.Add(new Error("Popraw błędy w algorytmie", "Algorytm"));

            AbstractDomainClass.onProgressStop();
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs) {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }
    }
}
