/*
 * Manages a versioned indicator definition: rows of one indicator share ConstID and differ by
 * Wersja and ID. ZapiszDane either saves the row in place (new indicator, unchanged start, or
 * removal) or, when an existing indicator's start moves later, closes the current version at the
 * preceding quarter and adds a new version with copied intervals. The *Min properties ask the
 * stored calculations for limits on the start and end periods and, as a side effect of being read,
 * can raise the current values to them. PorownajOd compares the original and current start;
 * Korekta, KodReadOnly, WeryfikujDane and ZapiszDane build on it.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using Model.Common;
using DBWrapper;
using Velletec.Library.Utils;

namespace Model.Analiza {
    public class Wskaznik : Element {
        public static event DomainObjectChangedEventHandler DatabaseChanged;
        /// <summary>
        /// Set through the Usuwanie setter; it makes the start limits fall back to fixed defaults
        /// and lets ZapiszDane save in place.
        /// </summary>
        private bool usuwanie;
        private Algorytm algorytm;

        #region Pola
        public Guid ConstID {
            get { return (Guid)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.ConstID]; }
        }

        public string Nazwa {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Nazwa].ToString(); }
            set {
                Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Nazwa] = value;
                ErrorList.ClearErrorForProperty("Nazwa");
            }
        }
        public bool KodReadOnly {
            get {
                // && binds tighter than ||: the code is editable when this is the first version
                // with an unchanged start, or when the stored row had no code. For a new row
                // PorownajOd is 0, so the first clause short-circuits before the original version,
                // which such a row lacks, is read.
                if (((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Wersja]) == 0
                    && Korekta || Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Kod,
                        DataRowVersion.Original].ToString().Length == 0) return false;
                // Otherwise the getter itself resets Kod to the stored code, discarding any edit,
                // and reports read-only.
                if (Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Kod,
                    DataRowVersion.Original].ToString().Length != 0)
                    Kod = Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Kod,
                        DataRowVersion.Original].ToString();
                return true;
            }
        }
        public string Kod {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Kod].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Kod] = value; }
        }

        public DataView SlownikGrupa {
            get {
                return Administracja.SlownikHelper
                     .GetInstance()
                     .PodajSlownik(Administracja.SlownikHelper.Kod.grupyWzkaznikow);
            }
        }
        public object Grupa {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Grupa_slo_ID]; }
            set { Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Grupa_slo_ID] = value; }
        }


        public DataView SlownikGrupowanie {
            get {
                DataView view = new DataView(new DBWrapper.Administracja.DBGrupowanie()
                                                .getListaGrupowan());
                view.Sort = DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Nazwa;
                return view;
            }
        }
        public object Grupowanie {
            get {
                return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Grupowanie_gjd_ID];
            }
            set {
                Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Grupowanie_gjd_ID] =
                    value;
                ErrorList.ClearErrorForProperty("Grupowanie");
            }
        }

        public object RokOdMin {
            get {
                // During removal or for a new indicator the lower bound is the fixed year 2000 and
                // no lookup is made.
                if (Usuwanie || CzyNowy) return 2000;
                object value = new DBWrapper.Analiza.DBWyliczenie().getRokOd(ID);
                if (value != DBNull.Value) {
                    {
                        // Reading this property can raise RokOd to the year from the calculations
                        // lookup, e.g. RokOd 2019 with a returned 2021 becomes 2021.
                        if (RokOd != DBNull.Value && ((int)RokOd) < ((int)value))
                            RokOd = value;
                    }
                    return value;
                }
                // Without a lookup result the bound is the stored start year, or the current one
                // for a row that has no original version.
                if (Row.HasVersion(DataRowVersion.Original))
                    return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd, DataRowVersion.Original];
                else return RokOd;
            }
        }

        public object RokOd {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd]; }
            set { Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd] = value; }
        }

        public object KwartalOdMin {
            get {
                // The quarter is only limited when the start year equals its lower bound;
                // otherwise quarter 1 is allowed. RokOdMin is read here and may itself adjust
                // RokOd before the comparison.
                if (Usuwanie || CzyNowy || RokOd == DBNull.Value
                    || RokOdMin == DBNull.Value || ((int)RokOd) > ((int)RokOdMin))
                    return 1;

                object value = new DBWrapper.Analiza.DBWyliczenie().getKwartalOd(ID);
                if (value != DBNull.Value) {
                    {
                        if (KwartalOd != DBNull.Value && ((int)KwartalOd) < ((int)value))
                            KwartalOd = value;
                    }
                    return value;
                }
                if (Row.HasVersion(DataRowVersion.Original))
                    return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd, DataRowVersion.Original];
                else return KwartalOd;
            }
        }

        public object KwartalOd {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd]; }
            set { Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd] = value; }
        }

        public bool DoReadOnly {
            get {
                // The end period is read-only while either part of it is unset.
                return RokDo == DBNull.Value || KwartalDo == DBNull.Value;
            }
        }

        public object RokDoMin {
            get {
                // A year from the calculations lookup raises RokDo to it when RokDo is lower;
                // without a result the bound falls back to the start year.
                object value = new DBWrapper.Analiza.DBWyliczenie().getRokDo(ID);
                if (value != DBNull.Value) {
                    {
                        if (RokDo != DBNull.Value && ((int)RokDo) < ((int)value))
                            RokDo = value;
                    }
                    return value;
                }
                else return RokOd;
            }
        }

        public object RokDo {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokDo]; }
            set { Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokDo] = value; }
        }

        public object KwartalDoMin {
            get {
                // The end quarter is only limited when the end year equals its lower bound;
                // without a lookup result it falls back to the start quarter.
                if (RokDo == DBNull.Value || RokDoMin == DBNull.Value
                    || ((int)RokDo) > ((int)RokDoMin))
                    return 1;

                object value = new DBWrapper.Analiza.DBWyliczenie().getKwartalDo(ID);
                if (value != DBNull.Value) {
                    {
                        if (KwartalDo != DBNull.Value && ((int)KwartalDo) < ((int)value))
                            KwartalDo = value;
                    }
                    return value;
                }
                else return KwartalOd;
            }
        }

        public object KwartalDo {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalDo]; }
            set { Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalDo] = value; }
        }

        public string Algorytm {
            get { return Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Algorytm].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Algorytm] = value; }
        }

        public ListaBledow Bledy {
            get { return algorytm.Bledy; }
        }

        #endregion
        /// <summary>
        /// Returns 1 when the start moved later than the stored one, -1 when earlier, and 0 when
        /// unchanged or when the row has no original version; the year decides first, e.g. stored
        /// 2022 Q4 and current 2023 Q1 gives 1.
        /// </summary>
        private int PorownajOd {
            get {
                if (!Row.HasVersion(DataRowVersion.Original)) return 0;
                if (((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd, DataRowVersion.Original])
                    < ((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd]))
                    return 1;
                if (((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd, DataRowVersion.Original])
                    > ((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd]))
                    return -1;
                if (((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd, DataRowVersion.Original])
                    < ((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd]))
                    return 1;
                if (((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd, DataRowVersion.Original])
                    > ((int)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd]))
                    return -1;
                return 0;
            }
        }
        /// <summary>
        /// True when the start is unchanged, so the edit is saved in place as a correction of the
        /// current version.
        /// </summary>
        private bool Korekta {
            get {
                return this.PorownajOd == 0;
            }
        }
        public bool Usuwanie {
            get {
                return this.usuwanie;
            }
            // Any assignment marks the indicator as being removed and closes it at the current
            // quarter, e.g. in August KwartalDo = (8 + 2) / 3 = 3.
            set {
                this.usuwanie = true;
                this.RokDo = DateTime.Today.Year;
                this.KwartalDo = (DateTime.Today.Month + 2) / 3;
            }
        }
        public Wskaznik(Guid ID) :
            base(ID, new DBWrapper.Analiza.DBWskaznik()) {
            usuwanie = false;
            // New indicator: a fresh ConstID starts the version chain, the start is today's
            // quarter and Wersja is 0; unset end fields reach the algorithm as 0 and the group as
            // Guid.Empty.
            if (ID == Guid.Empty) {
                Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.ConstID] = Guid.NewGuid();
                Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd] = DateTime.Today.Year;
                Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd] = (DateTime.Today.Month + 2) / 3;
                Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.Wersja] = 0;
                algorytm = new Algorytm(ID, ConstID, Guid.Empty, Algorytm,
                    (int)RokOd, (int)KwartalOd,
                    RokDo == DBNull.Value ? 0 : (int)RokDo, KwartalDo == DBNull.Value ? 0 : (int)KwartalDo);
            }
            else
                algorytm = new Algorytm(ID);
        }

        public override bool WeryfikujDane() {
            ErrorList.Clear();
            // The algorithm is rebuilt from the current fields before checking, so its compile
            // errors match what is about to be saved; the start casts throw if RokOd or KwartalOd
            // is null.
            algorytm = new Algorytm(ID, ConstID, Grupa == DBNull.Value ? Guid.Empty : (Guid)Grupa,
                Algorytm, (int)RokOd, (int)KwartalOd,
                RokDo == DBNull.Value ? 0 : (int)RokDo, KwartalDo == DBNull.Value ? 0 : (int)KwartalDo);

            if (Nazwa == string.Empty)
                ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));
            // An empty code skips the reservation lookup, which receives the code together with
            // this indicator's ConstID.
            if (Kod.Length != 0 && ((DBWrapper.Analiza.DBWskaznik)dbWrapper).czyIstnieje(Kod, ConstID))
                ErrorList.Add(new Error("Kod jest zarezerwowany dla innego wskaźnika", "Kod"));
            if (Grupowanie == DBNull.Value)
                ErrorList.Add(new Error("Podaj grupowanie", "Grupowanie"));
            if (Grupa == null || Grupa == DBNull.Value)
                ErrorList.Add(new Error("Podaj grupę", "Grupa"));

            if (algorytm.Kompiluj() == null)
                ErrorList.Add(new Error("Popraw błędy w algorytmie", "Algorytm"));

            // An existing indicator may keep its start or move it later, but not earlier; both
            // start fields get the error.
            if (!CzyNowy && PorownajOd < 0) {
                ErrorList.Add(new Error("Data od musi być późniejsza", "RokOd"));
                ErrorList.Add(new Error("Data od musi być późniejsza", "KwartalOd"));
            }

            return ErrorList.Count == 0;
        }

        public override bool ZapiszDane() {
            // Validation runs first, so the final branch below is reached only when an existing
            // indicator's start moved later and it is not being removed.
            if (!WeryfikujDane()) return false;

            bool value;
            if (CzyNowy) {
                // A new indicator also gets one default interval named Wszystko, white and first
                // in order.
                value = base.ZapiszDane();
                (new Przedzial(Guid.Empty) {
                    Nazwa = "Wszystko",
                    Wskaznik = ID,
                    Kolejnosc = 0,
                    Kolor = System.Drawing.Color.White
                }).ZapiszDane();
            }
            else if (Korekta || Usuwanie) {
                value = base.ZapiszDane();
            }
            else {
                // Edits are copied into a detached new row before RejectChanges restores the
                // stored values in Row, which then becomes the closed old version.
                DataRow newRow = Row.Table.NewRow();
                foreach (DataColumn col in Row.Table.Columns) {
                    newRow[col] = Row[col];
                }

                Row.RejectChanges();
                // The old version ends at the quarter before the new start: start 2024 Q3 gives
                // end 2024 Q2, while start 2024 Q1 gives q = 0 and end 2023 Q4.
                int q = (int)newRow[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd] - 1;
                if (q > 0) {
                    Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalDo] = q;
                    Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokDo] =
                        (int)newRow[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd];
                }
                else {
                    Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalDo] = 4;
                    Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokDo] =
                        (int)newRow[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd] - 1;
                }
                // The new version keeps ConstID and all edits, with Wersja one higher and a new
                // ID.
                newRow[DBWrapper.NameFactory.ma_WskaznikDefinicja.Wersja] =
                    (int)newRow[DBWrapper.NameFactory.ma_WskaznikDefinicja.Wersja] + 1;
                newRow[DBWrapper.NameFactory.ma_WskaznikDefinicja.ID] = Guid.NewGuid();
                Row.Table.Rows.Add(newRow);

                // The new row is written only if saving the closed old row succeeds; intervals are
                // then copied from the old ID to the new one, and the object switches to the new
                // row for later edits.
                value = base.ZapiszDane()
                    && Convert.ToBoolean(dbWrapper.UpdateRow(newRow));
                (new DBWrapper.Analiza.DBPrzedzial())
                    .kopiujPrzedzialy((Guid)Row[DBWrapper.NameFactory.ma_WskaznikDefinicja.ID],
                        (Guid)newRow[DBWrapper.NameFactory.ma_WskaznikDefinicja.ID]);
                Row = newRow;
            }

            return value;
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs) {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }
    }
}
