/*
 * Holds one calculation run of an indicator for a year and quarter, together with its per-unit
 * results. The constructor loads stored result rows into wyniki, exposed through the Wyniki view,
 * and marks the run read-only when its status has one fixed value. Wylicz compiles the chosen
 * indicator's algorithm, marks the old result rows deleted, and adds a row per unit with its value
 * and matching interval name and colour, collecting per-unit failures in bledy. ZapiszDane and
 * Usun write the header row through the base wrapper and the result rows through
 * dbWyliczeniePozycja, then call BestiaDane.Odswiez.
 */
using System;

using System.Linq;
using DBWrapper;
using Model.Common;
using System.Data;
using Velletec.Library.Utils;

namespace Model.Analiza {
    public class Wyliczenie : Element {
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        DBWrapper.Analiza.DBWyliczeniePozycja dbWyliczeniePozycja;
        private bool readOnly;
        /// <summary>
        /// Result rows; Wylicz leaves replaced rows in the Deleted state so that UpdateTable in
        /// ZapiszDane can remove them.
        /// </summary>
        DataTable wyniki;
        DataView wynikiView;
        /// <summary>
        /// Execution and compile errors of the last Wylicz, cleared at its start.
        /// </summary>
        ListaBledow bledy;

        #region Pola
        public string Nazwa {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Nazwa].ToString(); }
            set {
                Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Nazwa] = value;
                ErrorList.ClearErrorForProperty("Nazwa");
            }
        }

        public DataTable SlownikWskaznik {
            get {
                return new DBWrapper.Analiza.DBWskaznik()
                    .GetExtendedTable("getWskaznikiObliczeniowe");
            }
        }
        public object Wskaznik {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.wsd_ID]; }
            set {
                Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.wsd_ID] = value;
            }
        }

        public DataView SlownikStatus {
            get {
                return Administracja.SlownikHelper
                     .GetInstance()
                     .PodajSlownik(Administracja.SlownikHelper.Kod.statusyWyliczen);
            }
        }
        public object Status {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Status_slo_ID]; }
            set {
                Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Status_slo_ID] = value;
            }
        }

        public int Rok {
            get {
                if (Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Rok] != DBNull.Value)
                    return int.Parse(Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Rok].ToString());
                // An unset year reads as 2005; a stored value is parsed from its text form.
                return 2005;
            }
            set {
                Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Rok] = value;
                // Setting the year also moves the unit selector's dictionary date to the last day
                // of the chosen quarter when its year differs, e.g. 2023 Q2 gives 30 June 2023;
                // Kwartal reads as 1 while unset.
                if (Administracja.jstSelector.GetInstance().DataSlownika.Year != value) {
                    Administracja.jstSelector.GetInstance().DataSlownika =
                        new DateTime(Rok, Kwartal * 3, DateTime.DaysInMonth(Rok, Kwartal * 3));
                }
            }
        }
        public int Kwartal {
            get {
                if (Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Kwartal] != DBNull.Value)
                    return int.Parse(Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Kwartal].ToString());
                return 1;
            }
            set {
                Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.Kwartal] = value;
                // The selector date's month is mapped to a quarter, e.g. November gives (11 + 2) /
                // 3 = 4, and the date is moved when that differs from the new quarter.
                if ((Administracja.jstSelector.GetInstance().DataSlownika.Month + 2) / 3 != value) {
                    Administracja.jstSelector.GetInstance().DataSlownika =
                        new DateTime(Rok, Kwartal * 3, DateTime.DaysInMonth(Rok, Kwartal * 3));
                }
            }
        }

        public string Osoba {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.WygenerowanePrzez].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.WygenerowanePrzez] = value; }
        }

        public DateTime Data {
            get {
                if (Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.DataWygenerowania] != DBNull.Value)
                    return (DateTime)Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.DataWygenerowania];
                return DateTime.Today.Date;
            }
            set { Row[DBWrapper.NameFactory.ma_WskaznikWyliczenie.DataWygenerowania] = value.Date; }
        }


        public DataView Wyniki {
            get {
                return wynikiView;
            }
        }

        public ListaBledow Bledy {
            get { return bledy; }
        }
        #endregion

        public override bool ReadOnly {
            get {
                return readOnly;
            }
        }

        public Wyliczenie(Guid ID) :
            base(ID, new DBWrapper.Analiza.DBWyliczenie()) {
            if (ID == Guid.Empty) {
                ID = Guid.NewGuid();
                // Rok is set before Kwartal, so the selector date may first be placed using
                // quarter 1, and the quarter setter then moves it if needed.
                Rok = DateTime.Today.Year;
                Kwartal = (DateTime.Today.Month + 2) / 3;
                Data = DateTime.Today.Date;
            }
            this.dbWyliczeniePozycja = new DBWrapper.Analiza.DBWyliczeniePozycja();
            wyniki = dbWyliczeniePozycja.getPozycje(ID);
            wyniki.TableName = "Wyniki";
            wynikiView = new DataView(wyniki);

            bledy = new ListaBledow();
            // No status means editable; only the status ID compared below makes the run read-only.
            if (Status == DBNull.Value) this.readOnly = false;
            else
                this.readOnly =
                    ((Guid)Status) == new Guid("21E9AEA1-9791-4064-A75E-7591220016F3");
        }

        private bool WeryfikujDaneWylicz() {
            ErrorList.Clear();
            if (Wskaznik == DBNull.Value)
                ErrorList.Add(new Error("Podaj wskaźnik", "Wskaznik"));
            return ErrorList.Count == 0;
        }

        public override bool WeryfikujDane() {
            WeryfikujDaneWylicz();
            if (Nazwa == string.Empty)
                ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));
            if (Status == DBNull.Value)
                ErrorList.Add(new Error("Podaj status", "Status"));
            // Rows marked Deleted by Wylicz still sit in the table, so only live rows count.
            if (wyniki.Rows.Cast<DataRow>().Count(r => r.RowState != DataRowState.Deleted) == 0)
                ErrorList.Add(new Error("Wylicz wartości wskaźnika", "Wskaznik"));
            return ErrorList.Count == 0;
        }

        /// <summary>
        /// Przeprowadza kompilacje algorytmu oraz wykonuje obliczenia danego wskaźnika.
        /// </summary>
        public void Wylicz() {
            if (!WeryfikujDaneWylicz()) return;

            bledy.Clear();
            // The indicator is loaded by its ID and compiled; on failure its errors are copied
            // into bledy and wyniki is left unchanged.
            Algorytm alg = new Algorytm((Guid)Wskaznik);
            AbstractAlgorytm algorytm = alg.Kompiluj();
            if (algorytm == null) {
                foreach (Blad blad in alg.Bledy)
                    bledy.Add(blad);
                ErrorList.Add(new Error("Popraw błędy w algorytmie wskaźnika", "Wskaznik"));
                return;
            }

            DataTable jednostki = dbWyliczeniePozycja.GetExtendedTable("jednostki");
            int step = 100;
            if (jednostki.Rows.Count < step)
            {
                step = jednostki.Rows.Count;
            }
            int iteration;
            // With no units step is 0 and iteration becomes 1, so the modulo below never divides
            // by zero; otherwise e.g. 250 units give 100 steps of 3.
            if (step > 0)
                iteration = (jednostki.Rows.Count + step - 1) / step;
            else iteration = 1;
            AbstractDomainClass.onProgressStart("Obliczanie wskaźników", step, true);
            // The view is detached while the rows are rebuilt and reattached after progress stops.
            Wyniki.Table = null;
            // Deleting from the end keeps indexes valid, because rows added since the last load
            // leave the table on Delete while loaded rows stay marked Deleted.
            for (int i = wyniki.Rows.Count - 1; i >= 0; i--)
                wyniki.Rows[i].Delete();

            int n = 0;
            foreach (DataRow r in jednostki.Rows) {
                DataRow newr = wyniki.NewRow();
                // Values are copied by column name, so wyniki needs a column for every column of
                // the unit table.
                foreach (DataColumn col in jednostki.Columns) {
                    newr[col.ColumnName] = r[col];
                }

                newr[DBWrapper.NameFactory.ma_WskaznikWyliczeniePozycja.ID] =
                    Guid.NewGuid();
                newr[DBWrapper.NameFactory.ma_WskaznikWyliczeniePozycja.wsw_ID] = ID;
                newr[DBWrapper.NameFactory.ma_WskaznikWyliczeniePozycja.jst_ID] =
                    (Guid)r[DBWrapper.NameFactory.ad_Jednostka.ID];

                algorytm.Rok = Rok;
                algorytm.Kwartal = Kwartal;
                algorytm.JstID = (Guid)r[DBWrapper.NameFactory.ad_Jednostka.ID];
                algorytm.JstConstID = (Guid)r[DBWrapper.NameFactory.ad_Jednostka.ConstID];
                try {
                    decimal value = algorytm.Oblicz();
                    newr[DBWrapper.NameFactory.ma_WskaznikWyliczeniePozycja.Wartosc] = value;

                    DataTable przedzial = new DBWrapper.Analiza.DBWyliczeniePozycja()
                        .getPrzedzial((Guid)r[DBWrapper.NameFactory.ad_Jednostka.ID],
                            (Guid)Wskaznik, value);
                    // Exactly one matching interval gives its name and colour; none or several
                    // give an empty name and white.
                    if (przedzial.Rows.Count == 1) {
                        newr[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Nazwa] =
                            przedzial.Rows[0][DBWrapper.NameFactory.ma_PrzedzialDefinicja.Nazwa];
                        newr[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Kolor] =
                            przedzial.Rows[0][DBWrapper.NameFactory.ma_PrzedzialDefinicja.Kolor];
                    }
                    else {
                        newr[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Nazwa] = "";
                        newr[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Kolor] =
                            System.Drawing.Color.White.ToArgb();
                    }
                    // The row is added only after a successful computation, so a failing unit gets
                    // no result row.
                    wyniki.Rows.Add(newr);
                }
                catch (DataException err) {
                    bledy.Add(new Blad(0, err.Message, RodzajBledu.BladWykonania, string.Empty));
                    break;
                }
                catch (Exception ex) {
                    bledy.Add(new Blad(0, ex.Message, RodzajBledu.BladWykonania,
                        r[DBWrapper.NameFactory.ad_Jednostka.Nazwa].ToString()));
                }
                n++;
                if ((n % iteration) == 0)
                    AbstractDomainClass.onProgressChanged();
            }

            AbstractDomainClass.onProgressStop();
            Wyniki.Table = wyniki;

            if (bledy.Count > 0)
                ErrorList.Add(new Error("Możliwe błędy w algorytmie wskaźnika", "Wskaznik"));
        }


        public override bool ZapiszDane() {
            if (ReadOnly) return false;
            if (!WeryfikujDane()) return false;
            // The single & saves the result table even when saving the header fails; true needs
            // both to succeed.
            bool value = base.ZapiszDane()
                         & Convert.ToBoolean(dbWyliczeniePozycja.UpdateTable(wyniki));
            BestiaDane.Odswiez();
            return value;
        }

        public void Usun() {
            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
            dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            dbargs.ID = ID;
            dbargs.ModifiedObject = this;

            // Result rows are removed before the header row is deleted and saved; the event and
            // the refresh follow.
            this.dbWyliczeniePozycja.usunPozycje(ID);

            this.Row.Delete();
            base.ZapiszDoBazy();
            OnDatabaseChanged(dbargs);
            BestiaDane.Odswiez();
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs) {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }
    }
}
