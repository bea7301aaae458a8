/*
 * Represents one category record and its table of items. The constructor loads the items by the
 * given id and fills a new record with a fresh ID, the current start date and Wyliczenie set to
 * false. WeryfikujDane collects every validation error into ErrorList. ZapiszDane stamps the
 * update time and saves the category row first; only if that succeeds does it write the items, log
 * the operation and raise a property change. Database-change notifications go through a static
 * event that all instances share.
 */
using System;
using System.Data;
using DBWrapper.Administracja;

using System.Text.RegularExpressions;
using static DBWrapper.ACL.Manager;

namespace Model.Administracja
{
    public class Kategoria : Common.Element
    {
        private DataTable _items;
        /// <summary>
        /// Loads _items in the constructor and writes the same table back in ZapiszDane.
        /// </summary>
        private DBKategoriaItem dki;
        /// <summary>
        /// Static, so each instance raises it and handlers tell instances apart by the sender
        /// argument.
        /// </summary>
        public static event Common.DomainObjectChangedEventHandler DomianObjectChanged;

        #region Properties

        public override bool ReadOnly
        {
            // Edit permission alone decides read-only state.
            get { return !PrawoEdytowanie; }
        }

        public bool ReadOnlyNeg
        {
            get { return PrawoEdytowanie; }
        }
        public Guid ID
        {
            get { return (Guid)Row["kat_ID"]; }
            set { Row["kat_ID"] = value; }
        }

        public string Nazwa
        {
            // DBNull reads as an empty string, which WeryfikujDane treats as a missing name.
            get { return (Row["kat_Nazwa"] != System.DBNull.Value) ? (string)Row["kat_Nazwa"] : ""; }
            set { Row["kat_Nazwa"] = value; }
        }

        public string Symbol
        {
            get { return (Row["kat_Symbol"] != System.DBNull.Value) ? (string)Row["kat_Symbol"] : ""; }
            set { Row["kat_Symbol"] = value; }
        }

        public bool Wyliczenie
        {
            get { return (bool)Row["kat_Wyliczenie"]; }
            set { Row["kat_Wyliczenie"] = value; }
        }

        /// <summary>
        /// Typed as object because the column may hold DBNull; WeryfikujDane checks for that before
        /// casting to DateTime.
        /// </summary>
        public Object DataOd
        {
            get { return Row["kat_DataOd"]; }
            set { Row["kat_DataOd"] = value; }
        }

        public Object DataDo
        {
            get { return Row["kat_DataDo"]; }
            set { Row["kat_DataDo"] = value; }
        }

        public Object DataOstAktualizacji
        {
            get { return Row["kat_DataOstAktualizacji"]; }
            set { Row["kat_DataOstAktualizacji"] = value; }
        }

        public string Grupa
        {
            get { return (Row["kat_Grupa"] != Convert.DBNull) ? (string)Row["kat_Grupa"] : ""; }
            set { Row["kat_Grupa"] = value; }
        }

        public DataTable Items
        {
            get { return _items; }
            set { _items = value; }
        }

        #endregion

        public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
        {
            if (Kategoria.DomianObjectChanged != null)
            {
                Kategoria.DomianObjectChanged(this, dbargs);
            }
        }

        public Kategoria(Guid id) : base(id, new DBWrapper.Administracja.DBKategoria())
        {
            this.WymusZapytanieOZapis = true;

            dki = new DBKategoriaItem(id);
            // Items are loaded with the constructor id, while a new record gets a separately
            // generated kat_ID below.
            _items = dki.GetTable();

            if (CzyNowy)
            {
                Row["kat_ID"] = Guid.NewGuid();
                Row["kat_DataOd"] = DateTime.Now;
                Row["kat_Wyliczenie"] = false;
            }
        }

        public DataView GetSprawozdanieList()
        {
            DataTable dtSprawozdania = dbWrapper.GetExtendedTable("listaSprawozdan");
            return new DataView(dtSprawozdania);
        }
        public DataView GetGrupaList()
        {
            DataTable dtGrupa = dbWrapper.GetExtendedTable("listaGrup");
            return new DataView(dtGrupa);
        }

        public override bool ZapiszDane()
        {
            DataOstAktualizacji = DateTime.Now;
            // Computed before the base save, so the log reflects whether the record was new when
            // the save began.
            string operacja = (IsNew ? "dodał" : "zmodyfikował");
         
            // Items and the log entry are written only after the category row is stored.
            if (base.ZapiszDane())
            {
                dki.UpdateTable(_items);
                EventLog.Instance.LogEvent("Użytkownik " + Acl.LoggedUser.Name + " " + operacja + " Kategorię - Symbol: '" + Symbol + "' Nazwa: '" + Nazwa + "' ID: '" + ID.ToString() + "' ", EventDomain.Analiza, EventType.Normal);
                onPropertyChanged();
            }
            else
                return false;

            return true;
        }

        public override bool WeryfikujDane()
        {
            ErrorList.Clear();

            if (Nazwa == "")
                ErrorList.Add(new Common.Error("Wpisz nazwę kategorii!", "Nazwa"));

            if (Symbol == "")
                ErrorList.Add(new Common.Error("Wpisz symbol kategorii!", "Symbol"));

            // Matches any character other than ASCII letters, digits and underscore, so "AB_1"
            // passes but "A-B" or "ą" fails; an empty symbol has no match and is caught above.
            Regex rx = new Regex(@"[^a-zA-Z0-9_]");
            if (rx.IsMatch(Symbol))
                ErrorList.Add(new Common.Error("Symbol kategorii może zawierać tylko litery, cyfry oraz znak \"_\"!", "Symbol"));

            // Compared only when both dates are set; equal dates pass.
            if (DataOd != null && DataDo != null && DataOd != Convert.DBNull && DataDo != Convert.DBNull
                && (DateTime)DataDo < (DateTime)DataOd)
                ErrorList.Add(new Common.Error("Data do nie może być wcześniejsza niż data od!", "DataDo"));

            // Checks do not stop at the first failure, so every problem is reported at once.
            return ErrorList.Count == 0;
        }
    }
}
