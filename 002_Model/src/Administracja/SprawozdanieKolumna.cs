/*
 * Edits one report-column definition stored in a data row, together with its DBF links to report
 * rows. Most properties read and write columns of Row directly. Setting the report type or part
 * rebuilds the DBF view, which is filtered to this column's ID. WypelnijWiersze adds missing links
 * from the row templates. ZapiszDane validates the data, saves the column row, and then writes the
 * DBF table. Deletions and saves are announced through a static event that lists subscribe to.
 */
#region

using System;
using System.Data;
using System.Linq;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using Model.EF;
using Velletec.Library.DbWrapper;

#endregion

namespace Model.Administracja
{
    public class SprawozdanieKolumna : Element
    {
        /// <summary>
        /// Dictionary views read in the constructor for the type and part choices, using the
        /// dictionary state of StanSlownikaNaDzien.
        /// </summary>
        private DataView _typSprawozdaniaDataView;
        private DataView _czescSprawozdaniaDataView;
        /// <summary>
        /// Stays null until both the type and the part are set; the fill methods and UtworzKopie
        /// require it.
        /// </summary>
        private DataView _kolumnyDBF;

        private DBSprawozdanieKolumnaDBF dbSprawozdanieKolumnaDBF;
        public DataView KolumnyDBF
        {
            get
            {
                return _kolumnyDBF;
            }
        }   
        /// <summary>
        /// Zwraca/ustawia identyfikator typu sprawozdania (pozycja słownika sprawozdań)
        /// </summary>
        public object TypSprawozdania
        {
            get
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.TypSprawozdania_slo_ID];
            }
            set
            {
                // The value is stored even when it is invalid; only a Guid or DBNull passes
                // without an error.
                this.ErrorList.ClearErrorForProperty("TypSprawozdania");

                this.Row[NameFactory.ad_SprawozdanieKolumna.TypSprawozdania_slo_ID] = value;

                if (!(value is Guid) && value != DBNull.Value)
                {
                    this.ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "TypSprawozdania"));
                }

                // Runs after the row is written so that the rebuild reads the new type.
                this.odswiezListeKolumnDBF();
            }
        }

        public DataView TypSprawozdaniaDataView
        {
            get
            {
                return _typSprawozdaniaDataView;
            }
        }

        public object CzescSprawozdania
        {
            get
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.CzescSprawozdania_slo_ID];
            }
            set
            {

                // The validation mirrors TypSprawozdania: invalid values are stored but flagged.
                ErrorList.ClearErrorForProperty("CzescSprawozdania");

                Row[NameFactory.ad_SprawozdanieKolumna.CzescSprawozdania_slo_ID] = value;

                if (!(value is Guid) && value != DBNull.Value)
                {
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "CzescSprawozdania"));
                }
                // Changing the part replaces the DBF view, dropping any rows added to the previous
                // view but not yet saved.
                this.odswiezListeKolumnDBF();
            }
        }

        public DataView CzescSprawozdaniaDataView
        {
            get
            {
                return _czescSprawozdaniaDataView;
            }
        }

        public object Nazwa
        {
            get
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.Nazwa];
            }
            set
            {
                Row[NameFactory.ad_SprawozdanieKolumna.Nazwa] = value;
            }
        }

        public object Opis
        {
            get
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.Opis];
            }
            set
            {
                Row[NameFactory.ad_SprawozdanieKolumna.Opis] = value;
            }
        }

        public object Kolejnosc
        {
            get
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.Kolejnosc];
            }
            set
            {
                
                Row[NameFactory.ad_SprawozdanieKolumna.Kolejnosc] = value;
            }
        }

        public object DataOd
        {
            get
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.DataOd];
            }
            set
            {
                // CzyNull decides the empty case; empty input is stored as DBNull instead of the
                // raw value.
                ErrorList.ClearErrorForProperty("DataOd");
                if (!this.CzyNull(value))
                {
                    Row[NameFactory.ad_SprawozdanieKolumna.DataOd] = value;
                }
                else
                {
                    Row[NameFactory.ad_SprawozdanieKolumna.DataOd] = DBNull.Value;
                }
            }
        }

        public object DataDo
        {
            get
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.DataDo];
            }
            set
            {
                // Same rule as DataOd: empty input becomes DBNull.
                ErrorList.ClearErrorForProperty("DataDo");
                if (!this.CzyNull(value))
                {
                    Row[NameFactory.ad_SprawozdanieKolumna.DataDo] = value;
                }
                else
                {
                    Row[NameFactory.ad_SprawozdanieKolumna.DataDo] = DBNull.Value;
                }
            }
        }

        public object DBF
        {
            get 
            {
                return Row[NameFactory.ad_SprawozdanieKolumna.DBF];
            }
            set 
            {
                Row[NameFactory.ad_SprawozdanieKolumna.DBF] = value;
            }
        }

        public SprawozdanieKolumna()
            : this(Guid.Empty)
        {
        }

        public SprawozdanieKolumna(Guid id)
            : base(id, new DBSprawozdanieKolumna())
        {

            // Forces a save prompt for this element.
            WymusZapytanieOZapis = true;
            this._typSprawozdaniaDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.sprawozdania);
            this._czescSprawozdaniaDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciSprawozdania);
            // Must be created before odswiezListeKolumnDBF, which calls it to load the DBF rows.
            dbSprawozdanieKolumnaDBF = new DBSprawozdanieKolumnaDBF();
            odswiezListeKolumnDBF();    
        }

        private void odswiezListeKolumnDBF()
        {
            // Both values are cast to Guid, so the rebuild only happens once both hold values
            // other than DBNull.
            if (TypSprawozdania != DBNull.Value && CzescSprawozdania != DBNull.Value)
            {                
                _kolumnyDBF = new DataView(dbSprawozdanieKolumnaDBF.PodajPozycje(ID, (Guid)TypSprawozdania, (Guid)CzescSprawozdania));
                // The filter keeps only links for this column, for example rows whose sk_ID text
                // equals ID. New rows must carry this ID to stay visible.
                _kolumnyDBF.RowFilter = String.Format("{0} = '{1}'", NameFactory.ad_SprawozdanieKolumnaDBF.sk_ID,ID);
            }
        }
        /// <summary>
        /// Ustawia wiersze dla danego sprawozdania i częsci
        /// </summary>
        public void WypelnijWiersze()
        {
            // Requires the type and part to be set: the Guid casts throw on DBNull, and
            // _kolumnyDBF must already exist.
            string kodTypuSpr;
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                // Templates are matched by the type's dictionary code, not by its ID.
                kodTypuSpr = SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)TypSprawozdania).Kod.ToString();
                foreach (SzablonWiersza sprawozdaniaWiersz in context.SzablonyWiersza.Where(sprawozdaniaWiersz => sprawozdaniaWiersz.TypSprawozdania.Kod == kodTypuSpr && sprawozdaniaWiersz.CzescSprawozdaniaID == (Guid)CzescSprawozdania))
                {                    

                    // Find searches the sort column, so the view is sorted by the template-row ID
                    // before each lookup.
                    _kolumnyDBF.Sort = NameFactory.ad_SprawozdanieKolumnaDBF.sw_ID;
                    
                    // Jezeli wiersz istnieje, nie zmieniamy go 
                    if ( _kolumnyDBF.Find(sprawozdaniaWiersz.ID) == -1)
                    {
                        // The new link gets this column's ID, so it passes the view filter and is
                        // saved by the next ZapiszDane.
                        DataRowView rowView = _kolumnyDBF.AddNew();
                        rowView[NameFactory.ad_SprawozdanieKolumnaDBF.ID] = Guid.NewGuid();
                        rowView[NameFactory.ad_SprawozdanieKolumnaDBF.sk_ID] = ID;
                        rowView[NameFactory.ad_SprawozdanieKolumnaDBF.sw_ID] = sprawozdaniaWiersz.ID;

                        // Odczytuj dane do przeparowania gdyż widok rowView nie jest odswiezony
                        rowView[NameFactory.ad_SprawozdanieWiersz.Opis] = sprawozdaniaWiersz.Opis;
                        rowView[NameFactory.ad_SprawozdanieWiersz.Kod] = sprawozdaniaWiersz.Kod; 
                        rowView[NameFactory.ad_SprawozdanieWiersz.Symbol] = sprawozdaniaWiersz.Symbol;
                        rowView[NameFactory.ad_SprawozdanieWiersz.DataOd] = sprawozdaniaWiersz.DataOd;
                        // Without an end date the column is left at its default value.
                        if (sprawozdaniaWiersz.DataDo.HasValue)
                        {
                            rowView[NameFactory.ad_SprawozdanieWiersz.DataDo] = sprawozdaniaWiersz.DataDo;
                        }
                        rowView[NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = sprawozdaniaWiersz.Kolejnosc;
                        rowView.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Does the same fill as WypelnijWiersze, but reads from the full table of report rows
        /// filtered by type and part IDs. It copies DataDo as it is, including DBNull.
        /// </summary>
        public void WypelnijWiersze2do_wywalenia()
        {        
       DataView SQLWiersze = new DataView((new DBSprawozdanieWiersz()).GetTable());
       // The filter compares both ID columns with the Guid text, for example "col='guid' and
       // col2='guid2'".
       SQLWiersze.RowFilter = String.Format("{0}='{1}' and {2}='{3}'", new object[]
			{
				NameFactory.ad_SprawozdanieWiersz.TypSprawozdania_slo_ID,
				TypSprawozdania,
				NameFactory.ad_SprawozdanieWiersz.CzescSprawozdania_slo_ID,
				CzescSprawozdania
			});

            foreach (DataRowView wiersz in SQLWiersze)
            {
                _kolumnyDBF.Sort = NameFactory.ad_SprawozdanieKolumnaDBF.sw_ID;
                // Existing links are left untouched; only rows with no link are added.
                if (_kolumnyDBF.Find(wiersz[NameFactory.ad_SprawozdanieWiersz.ID]) == -1)
                {
                    DataRowView rowView = _kolumnyDBF.AddNew();
                    rowView[NameFactory.ad_SprawozdanieKolumnaDBF.ID] = Guid.NewGuid();
                    rowView[NameFactory.ad_SprawozdanieKolumnaDBF.sk_ID] = ID;
                    rowView[NameFactory.ad_SprawozdanieKolumnaDBF.sw_ID] = wiersz[NameFactory.ad_SprawozdanieWiersz.ID];
                    rowView[NameFactory.ad_SprawozdanieWiersz.Opis] = wiersz[NameFactory.ad_SprawozdanieWiersz.Opis];
                    rowView[NameFactory.ad_SprawozdanieWiersz.Kod] = wiersz[NameFactory.ad_SprawozdanieWiersz.Kod];
                    rowView[NameFactory.ad_SprawozdanieWiersz.Symbol] = wiersz[NameFactory.ad_SprawozdanieWiersz.Symbol];
                    rowView[NameFactory.ad_SprawozdanieWiersz.DataOd] = wiersz[NameFactory.ad_SprawozdanieWiersz.DataOd];
                    rowView[NameFactory.ad_SprawozdanieWiersz.DataDo] = wiersz[NameFactory.ad_SprawozdanieWiersz.DataDo];
                    rowView[NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = wiersz[NameFactory.ad_SprawozdanieWiersz.Kolejnosc];

                    rowView.EndEdit();
                }
            }
        }
        
        protected override void UstawWartosciDomyslne()
        {
            // New columns start at order 0, with a start date of the first of January of the
            // current year.
            Kolejnosc = 0;
            DataOd = new DateTime(DateTime.Today.Year, 1, 1);
        }


        /// <summary>
        /// Raises the static event with this instance as the sender.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (SprawozdanieKolumnaChanged != null)
            {
                SprawozdanieKolumnaChanged(this, dbargs);
            }
        }

        /// <summary>
        /// Deletes by ID without loading the element. The event is raised with a null sender and
        /// the deleted action, so subscribed lists refresh.
        /// </summary>
        public static void Usun(Guid id)
        {
            DBSprawozdanieKolumna db = new DBSprawozdanieKolumna();
            db.Usun(id);
            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
            dbargs.ID = id;
            dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            if (SprawozdanieKolumnaChanged != null)
            {
                SprawozdanieKolumnaChanged(null, dbargs);
            }
		}


        /// <summary>
        /// Returns false without saving anything when validation fails.
        /// </summary>
        public override bool ZapiszDane()
        {
            if (!this.WeryfikujDane())
            {
                return false;
            }
            // The column row is written before its DBF rows. The return value of this base save is
            // not checked.
            base.ZapiszDane();
           
            if (KolumnyDBF != null)
            {
                // Saves the whole underlying table, including rows outside the filter, not only
                // the filtered view.
                dbSprawozdanieKolumnaDBF.UpdateTable(KolumnyDBF.Table);
            }
            return true;
        }


        #region Public events
        /// <summary>
        /// Static, so it reaches every subscribed list no matter which instance or static call
        /// raised it.
        /// </summary>
        public static event DomainObjectChangedEventHandler SprawozdanieKolumnaChanged;

        #endregion
    }
}
