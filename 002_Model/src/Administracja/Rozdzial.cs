/*
 * Edits one "Rozdzial" dictionary entry held in a DataRow loaded through DBRozdzial, with each
 * property reading or writing one ad_Rozdzial column. Versions of the same entry share a ConstID
 * and differ by Wersja, each with its own DataOd–DataDo range. Validation ties the five-character
 * Symbol to SymbolDzialu and checks DataOd against earlier versions through the Entity Framework
 * context. Rozporzadzenia supplies a cached, filtered view of regulations to choose from.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using DBWrapper.DataElements;
using System.Linq;
using System.Windows.Forms;

namespace Model.Administracja
{
    public class Rozdzial : AbstractSlownik
    {
        /// <summary>
        /// Built on first read of Rozporzadzenia and then reused; later changes to IsNew or
        /// RozporzadzeniaNowszeOd do not rebuild it.
        /// </summary>
        private DataView _rozporzadzenia;

        /// <summary>
        /// Raised by the Symbol setter after the new value is already in the row.
        /// </summary>
        public event EventHandler SymbolChanged;

        protected void OnSymbolChanged()
        {
            if (SymbolChanged != null)
                SymbolChanged(this, EventArgs.Empty);
        }

        public Rozdzial(Guid id) : base(id, new DBWrapper.Administracja.DBRozdzial())
        {

        }

        /// <summary>
        /// Wraps a row that is already loaded, for example one found by PodajRozdzialODanymSymbolu,
        /// without querying the database again.
        /// </summary>
        public Rozdzial(DataRow row)
        {
            dbWrapper = new DBWrapper.Administracja.DBRozdzial();
            Row = row; 
        }

        #region AbstractSlownik Members

        protected override string Kod
        {
            get { return "rozdzialy"; }
        }

        public override Guid ConstID
        {
            // Shared by all versions of one entry; UstawWartosciDomyslne seeds it with the row's
            // own ID, so the first version points to itself.
            get
            {
                return (Guid)Row[NameFactory.ad_Rozdzial.ConstID];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.ConstID] = value;
            }
        }

        public override string Symbol
        {
            // A direct string cast, so a DBNull in the column throws InvalidCastException; Uwagi
            // and DataDo return object and pass DBNull through instead.
            get
            {
                return (string)Row[NameFactory.ad_Rozdzial.Symbol];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.Symbol] = value;
                OnSymbolChanged();
            }
        }

        public override string Tekst
        {
            get
            {
                return (string)Row[NameFactory.ad_Rozdzial.Tekst];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.Tekst] = value;
            }
        }

        public override object Uwagi
        {
            get
            {
                return Row[NameFactory.ad_Rozdzial.Uwagi];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.Uwagi] = value;
            }
        }

        public override int Wersja
        {
            get
            {
                return (int)Row[NameFactory.ad_Rozdzial.Wersja];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.Wersja] = value;
            }
        }

        public override DateTime DataOd
        {
            get
            {
                return (DateTime)Row[NameFactory.ad_Rozdzial.DataOd];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.DataOd] = value;
            }
        }

        public override object DataDo
        {
            get
            {
                return Row[NameFactory.ad_Rozdzial.DataDo];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.DataDo] = value;
            }
        }

        #endregion

        /// <summary>
        /// Symbol działu.
        /// </summary>
        public string SymbolDzialu
        {
            // A direct string cast like Symbol; validation compares it with the first three
            // characters of Symbol.
            get
            {
                return (string)Row[NameFactory.ad_Rozdzial.SymbolDzialu];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.SymbolDzialu] = value;
            }



        }

        public override object RozporzadzenieID
        {
            get
            {
                return Row[NameFactory.ad_Rozdzial.rozp_ID];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.rozp_ID] = value;
            }
        }

        public override DataView Rozporzadzenia
        {
            get
            {
                // Example for a new entry: the filter becomes "DataWejscia > 'date' AND NOT
                // Status_slo_ID='approved-guid'", so approved regulations are not offered;
                // existing entries keep only the date condition.
                if (_rozporzadzenia == null)
                {
                    ListaRozporzadzen lista = new ListaRozporzadzen();
                    DataView dv = lista.Tabela.DefaultView;
                    dv.RowFilter = NameFactory.ad_Rozporzadzenie.DataWejscia + " > '" + RozporzadzeniaNowszeOd.ToString() + "'";
                    if (IsNew)
                        dv.RowFilter += " AND NOT " + NameFactory.ad_Rozporzadzenie.Status_slo_ID + "='" + Rozporzadzenie.GuidStatusuZatwierdzonego.ToString() + "'";
                    dv.Sort = NameFactory.ad_Rozporzadzenie.DziennikUstaw;
                    _rozporzadzenia = dv;
                    // The view is taken from lista.Tabela before Close and is still returned
                    // afterwards.
                    lista.Close();
                }
                return _rozporzadzenia;
            }
        }

        public override Int64 Atrybut
        {
            get
            {
                return (Int64)Row[NameFactory.ad_Rozdzial.Atrybut];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.Atrybut] = value;
            }
        }

        public override Int64 WystepujeWTypieJednostki
        {
            get
            {
                return (Int64)Row[NameFactory.ad_Rozdzial.WystepujeWTypieJednostki];
            }
            set
            {
                Row[NameFactory.ad_Rozdzial.WystepujeWTypieJednostki] = value;
            }
        }

        protected override void UstawWartosciDomyslne()
        {
            // Wersja starts at 0 and ConstID is copied from ID, which makes a new row the first
            // version of its own entry.
            Row[NameFactory.ad_Rozdzial.DataOd] = DateTime.Today;
            Row[NameFactory.ad_Rozdzial.Symbol] = string.Empty;
            Row[NameFactory.ad_Rozdzial.SymbolDzialu] = string.Empty;
            Row[NameFactory.ad_Rozdzial.Tekst] = string.Empty;
            Row[NameFactory.ad_Rozdzial.Wersja] = 0;
            Row[NameFactory.ad_Rozdzial.Uwagi] = string.Empty;
            Row[NameFactory.ad_Rozdzial.ConstID] = Row[NameFactory.ad_Rozdzial.ID];
            Row[NameFactory.ad_Rozdzial.Atrybut] = 0;
            Row[NameFactory.ad_Rozdzial.WystepujeWTypieJednostki] = 0;
        }

        public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
        {
            if (DomainObjectChanged != null)
            {
                // Forwards database change notices to the static event, so subscribers receive
                // them for any instance.
                DomainObjectChanged(this, dbargs);
            }
        }

        public static event DomainObjectChangedEventHandler DomainObjectChanged;

        protected override string NazwaObiektu
        {
            get { return "Rozdział"; }
        }

        protected override AbstractSlownik PodajSlownikODanymSymbolu(Guid rozporzadzenieID, string symbol)
        {
            return PodajRozdzialODanymSymbolu(rozporzadzenieID, symbol);
        }

        public static Rozdzial PodajRozdzialODanymSymbolu(Guid rozporzadzenieID, string symbol)
        {
            DBRozdzial db = new DBRozdzial();
            // Returns the first row that matches the regulation and symbol, or null when no row
            // matches.
            DataTable table = db.PodajRozdzial(rozporzadzenieID, symbol);
            if ((table != null) && (table.Rows.Count > 0))
                return new Rozdzial(table.Rows[0]);
            return null;
        }

        public override bool WeryfikujDane()
        {
            ErrorList.Clear();

            Guid guid = Guid.Empty;
            // Guid.Empty.Equals(object) matches only a boxed empty Guid, so DBNull needs its own
            // check.
            if (guid.Equals(RozporzadzenieID) || DBNull.Value.Equals(RozporzadzenieID))
                ErrorList.Add(new Model.Common.Error("Nie wybrano rozporządzenia", "RozporzadzenieID"));
            if (SymbolDzialu == string.Empty)
                ErrorList.Add(new Model.Common.Error("Nie wybrano działu", "SymbolDzialu"));
            if ((Symbol == null) || (Symbol == string.Empty) || (Symbol.Length != 5))
                ErrorList.Add(new Model.Common.Error("Nie wybrano rozdziału lub symbol nie składa się z 5 znaków", "Symbol"));
            // Example: Symbol "60016" with SymbolDzialu "600" passes, while "60116" fails because
            // its prefix is "601".
            if ((Symbol.Length >= 3) && (Symbol.Substring(0, 3) != SymbolDzialu))
                ErrorList.Add(new Model.Common.Error("Pierwsze trzy cyfry symbolu rodziału muszą być takie same jak symbol działu", "Symbol"));
            if (!DBNull.Value.Equals(DataDo))
            {
                // Checked only when DataDo is set; equal dates pass because the test is a strict
                // greater-than.
                if (DataOd > (DateTime)DataDo)
                    ErrorList.Add(new Error("Data do musi być większa od daty od", "DataDo"));
            }

            if (!DBNull.Value.Equals(DataOd))
            {
                if (DataJuzJestWeWczesniejszejWersji())
                {
                    // Reached only when an earlier version's range contains DataOd, and such a
                    // range has a non-null DataDo, so the maximum is a real date and not the 1800
                    // starting value.
                    DateTime maxDataDo = DajMaxDataZWczesniejszejWersji();
                    ErrorList.Add(new Error("'Data od' nie może być mniejsza od maksymalnej daty z wcześniejszej wersji tego symbolu tj. " + maxDataDo.ToString("dd.MM.yyyy").Substring(0, 10), "DataOd"));
                }
            }

            return ErrorList.Count == 0;
        }

        /// <summary>
        /// Czy to ostatnia edytowana wersja.
        /// </summary>
        public override bool CzyMoznaDodacNowaWersje()
        {
            using (Model.EF.Entities ctx = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                // An open-ended entry (DataDo is DBNull) may always get a new version; otherwise
                // only the highest Wersja for this ConstID may. Example: versions 0, 1 and 2 with
                // this being 1 returns false, and no rows at all also returns false.
                if (DataDo == DBNull.Value)
                    return true;
                else
                {
                    Guid? idOstatniego = ctx.Rozdzialy.Where(r => r.ConstID == this.ConstID).OrderByDescending(r => r.Wersja).FirstOrDefault()?.ID;
                    Guid thisID = this.ID;
                    return idOstatniego.HasValue ? idOstatniego == thisID : false;
                }
            }
        }

        public bool DataJuzJestWeWczesniejszejWersji()
        {
            bool juzJest = false;
            using (Model.EF.Entities ctx = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                DateTime? dodajemyOd = this.DataOd;
                if (dodajemyOd == null)
                    return false;
                // Earlier versions are rows with the same ConstID and a lower Wersja; a match
                // needs DataOd inside their range, inclusive at both ends.
                foreach (Model.EF.Rozdzial r in ctx.Rozdzialy.Where(r => r.ConstID == this.ConstID && r.Wersja < this.Wersja))
                {
                    // When r.DataDo is null the lifted comparison is false, so open-ended earlier
                    // versions never count. Example: earlier range 2020-01-01..2020-12-31 and a
                    // new DataOd of 2020-06-01 returns true.
                    if (dodajemyOd >= r.DataOd && dodajemyOd <= r.DataDo)
                    {
                        juzJest = true;
                        break;
                    }
                }
            }
            return juzJest;
        }

        public DateTime DajMaxDataZWczesniejszejWersji()
        {
            // Start value returned unchanged when no earlier version has a DataDo.
            DateTime maxDataDo = new DateTime(1800, 1, 1, 0, 0, 0);
            using (Model.EF.Entities ctx = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                foreach (Model.EF.Rozdzial r in ctx.Rozdzialy.Where(r => r.ConstID == this.ConstID && r.Wersja < this.Wersja))
                {
                    if (r.DataDo != null)
                        if (maxDataDo < r.DataDo)
                            maxDataDo = (DateTime)r.DataDo;
                }
            }
            return maxDataDo;
        }
    }
}
