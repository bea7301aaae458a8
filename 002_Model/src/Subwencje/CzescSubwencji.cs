/*
 * Loads one subsidy part assigned to a unit through the Element base and, after loading, reads
 * four more tables keyed by the same cre_ID: a header, the amounts, the reserve increases and
 * their installments. Property setters write to the row only when the value really differs, and
 * blank input is stored as DBNull. A change of Kwota raises KwotaChanged. PrzeliczKwoty sums the
 * amount rows into Kwota, and GenerujRaty gives each reserve increase that has no installment a
 * default one. ZapiszDoBazy passes the row's table and the three tables to the wrapper in a single
 * call, and CancelEdit reverts all four. KalkulatorOdsetek computes simple interest from a day
 * count.
 */
using System;
using System.Data;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Subwencje
{
    /// <summary>
    /// Część subwencji przyznana jednostce (sub_CzescSubwencjiRealizacja) z kwotami, zwiększeniami
    /// z rezerw i ratami tych zwiększeń.
    /// </summary>
    public class CzescSubwencji : Element
    {
        private DataRow _naglowek;
        private DataTable _tableKwoty;
        private DataTable _tableRezerwa;
        private DataTable _tableRata;
        private Jednostka _jednostka;

        public CzescSubwencji(Guid cre_ID)
            : base(cre_ID, new DBWrapper.Subwencje.DBCzescSubwencjiRealizacja())
        {
        }

        private DBWrapper.Subwencje.DBCzescSubwencjiRealizacja Db
        {
            get { return (DBWrapper.Subwencje.DBCzescSubwencjiRealizacja)dbWrapper; }
        }

        /// <summary>
        /// Runs the wrapper's extended query named by zapytanie, with this object's ID as the only
        /// parameter, cre_ID.
        /// </summary>
        private DataTable Pobierz(string zapytanie)
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("cre_ID", ID);
            return Db.GetExtendedTable(parametry, zapytanie);
        }

        protected override void WykonajPoZaladowaniuObiektu()
        {
            DataTable naglowek = Pobierz("Naglowek");
            // The header is the first returned row, or null when the query returns none. In that
            // case NazwaCzesci gives an empty string and Jednostka gives null.
            _naglowek = naglowek.Rows.Count > 0 ? naglowek.Rows[0] : null;
            _tableKwoty = Pobierz("Kwoty");
            _tableRezerwa = Pobierz("Rezerwy");
            _tableRata = Pobierz("Raty");
        }

        public string NazwaCzesci
        {
            get { return _naglowek == null ? "" : _naglowek["rez_NazwaRezerwy"].ToString(); }
        }

        public Jednostka Jednostka
        {
            get
            {
                // The unit is created on the first read, and only when sur_jst_ID holds a Guid.
                // Once created it is reused. A DBNull leaves the field null, so every later read
                // checks the header again.
                if (_jednostka == null && _naglowek != null && _naglowek["sur_jst_ID"] is Guid)
                    _jednostka = new Jednostka((Guid)_naglowek["sur_jst_ID"]);
                return _jednostka;
            }
        }

        public object Kwota
        {
            get { return _row["cre_Kwota"]; }
            set
            {
                // KwotaChanged fires only when Ustaw really wrote the column, so assigning an
                // equal amount again raises nothing.
                if (Ustaw("cre_Kwota", Wartosc(value)) && KwotaChanged != null)
                    KwotaChanged(this, EventArgs.Empty);
            }
        }

        public object KwotaDobrowolnegoZwrotu
        {
            get { return _row["cre_KwotaDobrowolnegoZwrotu"]; }
            set { Ustaw("cre_KwotaDobrowolnegoZwrotu", Wartosc(value)); }
        }

        /// <summary>
        /// Pusty tekst z pola edycji to brak kwoty.
        /// </summary>
        private static object Wartosc(object value)
        {
            // Null and whitespace-only text become DBNull. "  " gives DBNull, and any other value
            // passes through unchanged, strings included.
            return value == null || value.ToString().Trim() == "" ? DBNull.Value : value;
        }

        /// <summary>
        /// Zapisuje wartość w wierszu tylko, gdy się zmieniła (powiązania ekranu odsyłają wartości przy zamykaniu).
        /// </summary>
        private bool Ustaw(string kolumna, object wartosc)
        {
            object stara = _row[kolumna];
            // Equals handles identical values and DBNull against DBNull. The decimal branch
            // compares a stored decimal with input of another type after conversion: stored 100m
            // and incoming "100" convert to equal values, so nothing is written. Input that
            // Convert.ToDecimal cannot parse throws here. When either side is DBNull and the other
            // is not, the value is written.
            if (stara.Equals(wartosc) || (stara is decimal && !(wartosc is DBNull) && (decimal)stara == Convert.ToDecimal(wartosc)))
                return false;
            _row[kolumna] = wartosc;
            return true;
        }

        public event EventHandler KwotaChanged;

        public string Uwagi
        {
            get { return _row["cre_Uwagi"].ToString(); }
            set { Ustaw("cre_Uwagi", Wartosc(value)); }
        }

        /// <summary>
        /// Data utworzenia; część bez niej ma datę dzisiejszą.
        /// </summary>
        public DateTime DataUtworzenia
        {
            // The setter compares against this getter. Assigning today's date to a row whose
            // column is empty therefore counts as no change, and the column stays DBNull.
            get { return _row["cre_DataUtworzenia"] is DateTime ? (DateTime)_row["cre_DataUtworzenia"] : DateTime.Today; }
            set
            {
                if (value != DataUtworzenia)
                    _row["cre_DataUtworzenia"] = value;
            }
        }

        public DataTable TableKwoty { get { return _tableKwoty; } }

        public DataTable TableRezerwa { get { return _tableRezerwa; } }

        public DataTable TableRata { get { return _tableRata; } }

        /// <summary>
        /// Klucz zwiększenia rezerwy zaznaczonego na liście.
        /// </summary>
        public object SelectedRezerwa { get; set; }

        public bool CzyWidokZapisujeDoBazy
        {
            get { return !ReadOnly; }
        }

        /// <summary>
        /// Kwota bez nazwy: jedyna kwota części, edytowana wprost zamiast listy kwot.
        /// </summary>
        private DataRow NiewidocznaKwota
        {
            get
            {
                // Returns the first non-deleted amount whose ks_Nazwa is blank, in table order, or
                // null when there is none.
                foreach (DataRow kwota in _tableKwoty.Rows)
                    if (kwota.RowState != DataRowState.Deleted && kwota["ks_Nazwa"].ToString().Trim() == "")
                        return kwota;
                return null;
            }
        }

        public bool CzyIstniejeNiewidocznaKwota
        {
            get { return NiewidocznaKwota != null; }
        }

        public bool CzyNieIstniejeNiewidocznaKwota
        {
            get { return !CzyIstniejeNiewidocznaKwota; }
        }

        public void BeginEdit()
        {
            _row.BeginEdit();
        }

        public void CancelEdit()
        {
            // A row that is already in a table returns to its original values. A detached row has
            // no original version, so only its pending edit is cancelled. The three tables then
            // drop every change made since their last AcceptChanges.
            if (_row.RowState != DataRowState.Detached)
                _row.RejectChanges();
            else
                _row.CancelEdit();
            _tableKwoty.RejectChanges();
            _tableRezerwa.RejectChanges();
            _tableRata.RejectChanges();
        }

        /// <summary>
        /// Wiersz kwoty do edycji w siatce właściwości.
        /// </summary>
        public object EdytujKwoteSubwencji(DataRow kwota)
        {
            // Returns the DataRowView that wraps this row in the table's default view. It returns
            // null when that view does not show the row, for example because of a filter or a
            // row-state filter.
            foreach (DataRowView widok in kwota.Table.DefaultView)
                if (widok.Row == kwota)
                    return widok;
            return null;
        }

        public object EdytujNiewidocznaKwoteSubwencji()
        {
            return EdytujKwoteSubwencji(NiewidocznaKwota);
        }

        /// <summary>
        /// Kwota części jako suma jej kwot.
        /// </summary>
        public void PrzeliczKwoty()
        {
            decimal suma = 0;
            // Deleted rows and DBNull amounts are skipped. Amounts of 100, DBNull and 50.25 give
            // Kwota = 150.25, set through the setter so that KwotaChanged can fire.
            foreach (DataRow kwota in _tableKwoty.Rows)
                if (kwota.RowState != DataRowState.Deleted && kwota["kwr_Kwota"] != DBNull.Value)
                    suma += Convert.ToDecimal(kwota["kwr_Kwota"]);
            Kwota = suma;
        }

        /// <summary>
        /// Zwiększeniom bez rat dodaje jedną ratę na całą kwotę, płatną w dniu przyznania.
        /// </summary>
        public void GenerujRaty()
        {
            foreach (DataRow rezerwa in _tableRezerwa.Rows)
            {
                // A reserve is skipped when it is deleted or when any installment already points
                // to its rer_ID. Calling the method twice therefore adds nothing the second time.
                if (rezerwa.RowState == DataRowState.Deleted || _tableRata.Select("rat_rer_ID = '" + rezerwa["rer_ID"] + "'").Length > 0)
                    continue;
                DataRow rata = _tableRata.NewRow();
                rata["rat_ID"] = Guid.NewGuid();
                rata["rat_rer_ID"] = rezerwa["rer_ID"];
                // The installment's identifier is set to its own new ID. It covers the whole
                // reserve amount, is due on the grant date, and is numbered 1 with correction
                // order 0.
                rata["rat_Identyfikator_ID"] = rata["rat_ID"];
                rata["rat_Kwota"] = rezerwa["rer_Kwota"];
                rata["rat_DataWprowadzenia"] = DateTime.Today;
                rata["rat_DataPlanowanejRealizacji"] = rezerwa["rer_DataPrzyznania"];
                rata["rat_Decyzja_psm_ID"] = rezerwa["rer_psm_ID"];
                rata["rat_KolejnoscKorekty"] = 0;
                rata["rat_CzyNaleznosc"] = true;
                rata["rat_NumerRaty"] = 1;
                _tableRata.Rows.Add(rata);
            }
        }

        public KalkulatorOdsetek KalkulujOdsetki()
        {
            KalkulatorOdsetek kalkulator = new KalkulatorOdsetek();
            // An empty voluntary return counts as 0. Both dates default to today and the rate to
            // 0, so Odsetki stays 0 until the caller sets them.
            kalkulator.Kwota = KwotaDobrowolnegoZwrotu == DBNull.Value ? 0m : Convert.ToDecimal(KwotaDobrowolnegoZwrotu);
            return kalkulator;
        }

        /// <summary>
        /// Podział rezerwy, z którego pochodzi zaznaczone zwiększenie.
        /// </summary>
        public RezerwaPodzial EdytujRezerwe()
        {
            if (SelectedRezerwa == null)
                return null;
            // Of the reserve rows with the selected rer_ID, the first one with a Guid rer_rep_ID
            // gives the division. Without such a row the method returns null.
            foreach (DataRow rezerwa in _tableRezerwa.Select("rer_ID = '" + SelectedRezerwa + "'"))
                if (rezerwa["rer_rep_ID"] is Guid)
                    return new RezerwaPodzial((Guid)rezerwa["rer_rep_ID"]);
            return null;
        }

        protected override bool ZapiszDoBazy()
        {
            // EndEdit commits any edit opened by BeginEdit, so the row's current values are saved.
            // The method returns true whenever Zapisz returns without throwing.
            _row.EndEdit();
            Db.Zapisz(_row.Table, _tableKwoty, _tableRezerwa, _tableRata);
            return true;
        }
    }

    /// <summary>
    /// Odsetki od kwoty za dni od DataOd do DataDo przy rocznej stopie procentowej (rok = 365 dni).
    /// </summary>
    public class KalkulatorOdsetek
    {
        public decimal Kwota { get; set; }
        public DateTime DataOd { get; set; } = DateTime.Today;
        public DateTime DataDo { get; set; } = DateTime.Today;
        public decimal StopaProcentowa { get; set; }

        public decimal Odsetki
        {
            // Uses whole days only. 10000 at 5% for 73 days: 10000 * 5 / 100 * 73 / 365 = 100.00.
            // Math.Round on a decimal rounds a midpoint to even. A DataDo before DataOd gives
            // negative interest.
            get { return Math.Round(Kwota * StopaProcentowa / 100m * (DataDo - DataOd).Days / 365m, 2); }
        }
    }
}
