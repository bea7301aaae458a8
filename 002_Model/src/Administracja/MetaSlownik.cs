/*
 * Wraps one meta-dictionary row: its columns are exposed as typed properties, and its entry list
 * is loaded lazily by the dictionary's ID. Turning the attribute-capable flag on renumbers the
 * entries' bit values and is refused above 64 entries. Turning it off is refused while an
 * attribute-capable dictionary holds entries, and marking the dictionary as a status dictionary
 * turns that flag on first. Saving writes the row and then the entries inside one wrapper
 * transaction, and refreshes the shared dictionary helper afterwards. Database changes and changes
 * to added entries reach listeners through the instance event and then the static event.
 */
using System;
using System.Data;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.ACL;
using Model.Common;
using Model.Dokumenty;

namespace Model.Administracja
{
    public class MetaSlownik : Element
    {
        #region properties
        /// <summary>
        /// Created on the first read of Pozycje. It is replaced with a fresh list whenever an entry
        /// added through DodajPozycje reports a change, so the next read reloads the entries by ID.
        /// </summary>
        private ListaPozycjiSlownika _pozycje;
        /// <summary>
        /// Set only when TypSlownikaID receives a different value; nothing in this class clears it
        /// again.
        /// </summary>
        private bool _typSlownikaChanged;

        public event DomainObjectChangedEventHandler MetaSlownikChanged;
        
        public static event DomainObjectChangedEventHandler StaticMetaSlownikChanged;

        /// <summary>
        /// Every instance notification also goes to the static event, with the class type as
        /// sender, so class-wide subscribers hear about changes from any instance.
        /// </summary>
        protected void OnMetaSlownikChanged(DomainObjectChangedEventArgs e)
        {
            if( MetaSlownikChanged != null)
                MetaSlownikChanged( this, e );

            OnStaticMetaSlownikChanged( e );    
        }

        protected static void OnStaticMetaSlownikChanged(DomainObjectChangedEventArgs e)
        {
            if( StaticMetaSlownikChanged != null)
                StaticMetaSlownikChanged( typeof(MetaSlownik), e );
        }


        #region atrybute

        public MetaSlownik()
            : this(Guid.Empty)
        { }

        public MetaSlownik(Guid id)
            : base(id, new DBMetaSlownik(), Administracja_PozycjaSlownikaSystemowego.Domain)
        { }

        /// <summary>
        /// Określa czy meta słownik ma informacje o atrybutach przypisanych do elementów słownika
        /// </summary>
        public bool HasAttribute
        {
            get
            {
                // Any non-null value other than an empty Guid counts as set.
                // Guid.Empty.Equals(object) is false for a value that is not a Guid, so such a
                // value also counts as set.
                if (this.AtrybutID != null && !(this.AtrybutID is DBNull) &&
                    !Guid.Empty.Equals(this.AtrybutID))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Określa czy meta słownik ma informacje o atrybutach przypisanych do elementów słownika
        /// </summary>
        public bool HasAttribute2
        {
            get
            {
                if (this.Atrybut2ID != null && !(this.Atrybut2ID is DBNull) &&
                    !Guid.Empty.Equals(this.Atrybut2ID))
                    return true;
                return false;
            }
        }
        #endregion atrybute


        public string Nazwa
        {
            get { return (string)this.Row[NameFactory.ad_MetaSlownik.Nazwa]; }
            set { this.Row[NameFactory.ad_MetaSlownik.Nazwa] = value; }
        }

        public object TypSlownikaID
        {
            get { return Row[NameFactory.ad_MetaSlownik.TypSlownika_slo_ID]; }
            set
            {
                // object.Equals compares boxed values, so assigning the same Guid again, or DBNull
                // over DBNull, leaves the change flag untouched.
                if (!object.Equals(value, this.TypSlownikaID)) _typSlownikaChanged = true;
                Row[NameFactory.ad_MetaSlownik.TypSlownika_slo_ID] = value;
            }
        }

        public bool TypSlownikaChanged
        {
            get { return _typSlownikaChanged; }
        }

        public string Kod
        {
            get { return (string)this.Row[NameFactory.ad_MetaSlownik.Kod]; }
            set { this.Row[NameFactory.ad_MetaSlownik.Kod] = value; }
        }

        public object AtrybutID
        {
            get
            {
                object value = this.Row[NameFactory.ad_MetaSlownik.Atrybut_mslo_ID];

                // DBNull is turned into null so callers test only for null, while the setter
                // writes its value unchanged; UstawWartosciDomyslne clears the column by assigning
                // DBNull.Value.
                if (value is DBNull)
                    return null;
                else
                    return value;
            }
            set { this.Row[NameFactory.ad_MetaSlownik.Atrybut_mslo_ID] = value; }
        }

        public object Atrybut2ID
        {
            get
            {
                object value = this.Row[NameFactory.ad_MetaSlownik.Atrybut2_mslo_ID];

                if (value is DBNull)
                    return null;
                else
                    return value;
            }
            set { this.Row[NameFactory.ad_MetaSlownik.Atrybut2_mslo_ID] = value; }
        }

        public object OpisAtrybutu
        {
            get
            {
                object value = this.Row[NameFactory.ad_MetaSlownik.OpisAtrybutu];

                // A DBNull description reads as an empty string, so callers can display it without
                // a null check; the next two description properties follow the same rule.
                if (value is DBNull)
                    return string.Empty;
                else
                    return value;
            }
            set { this.Row[NameFactory.ad_MetaSlownik.OpisAtrybutu] = value; }
        }

        public object OpisAtrybutu2
        {
            get
            {
                object value = this.Row[NameFactory.ad_MetaSlownik.OpisAtrybutu2];

                if (value is DBNull)
                    return string.Empty;
                else
                    return value;
            }
            set { this.Row[NameFactory.ad_MetaSlownik.OpisAtrybutu2] = value; }
        }

        public object OpisTagu
        {
            get
            {
                object value = this.Row[NameFactory.ad_MetaSlownik.OpisTagu];

                if (value is DBNull)
                    return string.Empty;
                else
                    return value;
            }
            set { this.Row[NameFactory.ad_MetaSlownik.OpisTagu] = value; }
        }


        /// <summary>
        /// Określa czy użytkownik może ręcznie dodawać wpisy do tego metasłownika
        /// w interfejsie okna edycji słowników
        /// </summary>
        public bool DodawanieDozwolone
        {
            get { return (bool)this.Row[NameFactory.ad_MetaSlownik.DodawanieDozwolone]; }
            set { this.Row[NameFactory.ad_MetaSlownik.DodawanieDozwolone] = value; }
        }

        public bool UsuwanieDozwolone
        {
            get { return (bool)this.Row[NameFactory.ad_MetaSlownik.UsuwanieDozwolone]; }
            set { this.Row[NameFactory.ad_MetaSlownik.UsuwanieDozwolone] = value; }
        }

        public bool EdycjaDozwolona
        {
            get { return (bool)this.Row[NameFactory.ad_MetaSlownik.EdycjaDozwolona]; }
            set { this.Row[NameFactory.ad_MetaSlownik.EdycjaDozwolona] = value; }
        }

        public bool MoznaUstawicJakoNieAtrybutowy
        {
            get
            {
                // Returns false only when the dictionary is attribute-capable and already has
                // entries; for example, attribute-capable with 3 entries gives false. Reading
                // Pozycje here may load the entry list.
                if (this.DostepnyJakoAtrybutowy && this.Pozycje.Ilosc > 0)
                    return false;

                return true;
            }
        }

        public event EventHandler DostepnyJakoAtrybutowyChanged;

        protected void OnDostepnyJakoAtrybutowyChanged()
        {
            if (this.DostepnyJakoAtrybutowyChanged != null)
            {
                this.DostepnyJakoAtrybutowyChanged(this, EventArgs.Empty);
            }
        }

        public bool DostepnyJakoAtrybutowy
        {
            get
            {
                object result = Row[NameFactory.ad_MetaSlownik.DostepnyJakoAtrybutowy];
                // A missing or DBNull column reads as false, whereas the other flags are cast
                // directly and expect a stored boolean.
                if (result == null || result is DBNull)
                    return false;
                    
                return (bool)Row[NameFactory.ad_MetaSlownik.DostepnyJakoAtrybutowy];
            }
            set
            {
                if (value == false)
                {
                    // On refusal a ConstraintException is thrown and the column keeps its value.
                    // When clearing is allowed, the change event is raised even if the flag was
                    // already false.
                    if (this.MoznaUstawicJakoNieAtrybutowy)
                    {
                        Row[NameFactory.ad_MetaSlownik.DostepnyJakoAtrybutowy] = false;
                        this.OnDostepnyJakoAtrybutowyChanged();
                    }
                    else
                    {
                        throw new ConstraintException("Nie można zmienić stanu tego meta słownika.");
                    }
                }
                else
                {
                    // With up to 64 entries, the entries' bit values are reassigned before the
                    // flag is stored and the event raised; with 65 entries an OverflowException is
                    // thrown and nothing changes.
                    if (this.Pozycje.Ilosc <= 64)
                    {
                        this.Pozycje.UstawWartosciBitowe();
                        this.Row[NameFactory.ad_MetaSlownik.DostepnyJakoAtrybutowy] = true;
                        this.OnDostepnyJakoAtrybutowyChanged();
                    }
                    else
                    {
                        throw new OverflowException("Meta słownik atrybutowy nie może mieć więcej niż 64 pozycje.");
                    }
                }
            }
        }

        public bool SlownikStatusowy
        {
            get { return (bool)this.Row[NameFactory.ad_MetaSlownik.SlownikStatusowy]; }
            set 
            {
                // Only true can be assigned, and false always throws ConstraintException. Turning
                // the attribute flag on first can itself throw OverflowException, in which case
                // the status column is not written.
                if (value)
                {
                    if (!DostepnyJakoAtrybutowy)
                        DostepnyJakoAtrybutowy = true; 
                    this.Row[NameFactory.ad_MetaSlownik.SlownikStatusowy] = true; 
                } 
                else
                    throw new ConstraintException();
            }
        }

        public bool NotSlownikStatusowy
        {
            get { return !SlownikStatusowy; }
        }

        #endregion properties


        #region insert, update, delete
        protected override bool ZapiszDoBazy()
        {

            // When editing is not allowed, saving returns false without opening a transaction.
            if (this.EdycjaDozwolona)
            {
                try
                {
                    ((DBMetaSlownik)this.dbWrapper).RozpocznijTranzakcje();
                    // The row save and the entry save share the transaction opened on the wrapper.
                    // An exception from either, from the commit or from the helper refresh rolls
                    // the transaction back and makes the method return false.
                    base.ZapiszDoBazy();
                    this.Pozycje.Zapisz();

                    ((DBMetaSlownik)this.dbWrapper).ZatwierdzTranzakcje(); 
                    
                    #region Akcelerator

                    // Runs only after a successful commit, so the helper reloads this dictionary
                    // from saved data.
                    SlownikHelper.GetInstance().OdswiezMetaSlownik(this.ID);

                    #endregion Akcelerator
                }
                catch
                {
                    ((DBMetaSlownik)this.dbWrapper).AnulujTranzakcje();
                    return false;
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Database notifications are passed on unchanged to both the instance and the static
        /// change events.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            this.OnMetaSlownikChanged(dbargs);
        }
        #endregion insert, update, delete


        #region commands
        public ListaPozycjiSlownika  Pozycje
        {
            get 
            {
                // The list is keyed by the ID current at first access.
                if (this._pozycje == null)
                    _pozycje = new ListaPozycjiSlownika(this.ID); 

                return _pozycje;
            }
        }

        public PozycjaSlownika  DodajPozycje()
        {
            if (this.DodawanieDozwolone)
            {
                // The new entry gets this dictionary's ID and the next order number. It also gets
                // the next bit value when the dictionary is attribute-capable, otherwise 0. The
                // subscription below makes the entry's changes rebuild the cached list. When
                // adding is disabled, a plain Exception is thrown instead.
                PozycjaSlownika ps = ((PozycjaSlownika)this.Pozycje.Dodaj());
                ps.MetaSlownik = this.ID;
                ps.Kolejnosc = this.Pozycje.PodajNastepnaKolejnosc();

                if (this.DostepnyJakoAtrybutowy == true)
                    ps.WartoscBitowa = this.Pozycje.PodajNastepnaWartoscBitowa();
                else
                    ps.WartoscBitowa = 0;

                ps.PozycjaSlownikaChanged += new DomainObjectChangedEventHandler(ps_PozycjaSlownikaChanged);
                return ps;
            }
            else
                throw new Exception("Dodawanie zabronione");
        }

        public PozycjaSlownika UtworzKopie(PozycjaSlownika pozycjaZrodlowa)
        {
            // Copying needs both the edit and the add permission; the copy itself is made by the
            // entry list.
            if (this.EdycjaDozwolona && this.DodawanieDozwolone)
            {
                return this.Pozycje.UtworzKopie(pozycjaZrodlowa);
            }
            else
                throw new Exception("Edycja lub dodawanie zabronione");
        }
        #endregion

        /// <summary>
        /// Defaults allow adding and editing but not deleting. The permission flags are written
        /// straight to the row, but the attribute flag goes through its setter. There, with the
        /// column still DBNull, DostepnyJakoAtrybutowy reads false, so
        /// MoznaUstawicJakoNieAtrybutowy is true and the DostepnyJakoAtrybutowyChanged event fires.
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            Nazwa = "";
            Kod = "";
            AtrybutID = DBNull.Value;
            TypSlownikaID = DBNull.Value;
            Row[NameFactory.ad_MetaSlownik.DodawanieDozwolone] = true;
            Row[NameFactory.ad_MetaSlownik.UsuwanieDozwolone] = false;
            Row[NameFactory.ad_MetaSlownik.EdycjaDozwolona] = true;
            OpisAtrybutu = "";
            OpisAtrybutu2 = "";
            OpisTagu = "";
            Atrybut2ID = DBNull.Value;
            DostepnyJakoAtrybutowy = false;
            Row[NameFactory.ad_MetaSlownik.SlownikStatusowy] = false;
            Row[NameFactory.ad_MetaSlownik.Atrybut] = 0;
        }

        public static MetaSlownik PodajMetaSlownikTypowMetaSlownikow()
        {
            // Each static factory builds a dictionary object from the ID the shared helper returns
            // for one fixed code.
            return new MetaSlownik(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(SlownikHelper.Kod.typySlownikow));
        }

        public static MetaSlownik PodajMetaSlownikRodzajowGrupParagrafow()
        {
            return new MetaSlownik(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(SlownikHelper.Kod.rodzajeGrupParagrafow));
        }

        public static MetaSlownik PodajMetaSlownikTypowParagrafow()
        {
            return new MetaSlownik(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(SlownikHelper.Kod.typyParagrafów));
        }

        public static MetaSlownik PodajMetaSlownikStatusowRozporzadzen()
        {
            return new MetaSlownik(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusyRozporzadzen));
        }

        void ps_PozycjaSlownikaChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Dropping the cached list makes the next Pozycje read reload it by ID. The event then
            // reports this dictionary, not the entry, as the modified object.
            this._pozycje = new ListaPozycjiSlownika(this.ID);
            DomainObjectChangedEventArgs ea = new DomainObjectChangedEventArgs();
            ea.ID = this.ID;
            ea.ModifiedObject = this;
            this.OnMetaSlownikChanged( ea );
        }
    }
}
