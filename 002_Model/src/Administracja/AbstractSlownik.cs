/*
 * Provides the shared base for versioned entries whose storage lives in subclasses: those
 * subclasses supply dates, symbol, text and a linked Rozporzadzenie through abstract properties,
 * and this class builds editing rules and option lists on top of them. Editability comes from
 * IsNew, RozporzadzenieID and that Rozporzadzenie's status, and CzyMozliweOtwarcie also needs
 * DataDo set and a subclass that allows a new version. Closing goes through the ZamkniecieSlownika
 * event, whose handlers may set a date or cancel, while opening clears DataDo. Attribute lists are
 * rebuilt from MetaSlownik tables on each read, and the Rozporzadzenie view is cached after its
 * first read.
 */
using System;
using System.Data;
using Model.Common;
using static Model.Common.DomainDialog;
using Velletec.Library.DbWrapper;
using DBWrapper;
using Velletec.Library.Utils2.ListaWielokrotnegoWyboru;

namespace Model.Administracja
{
    public abstract class AbstractSlownik: Model.Common.Element, IPropozycjaZmiany
    {
        /// <summary>
        /// Inserted into the confirmation question shown by ZapiszZDialogiem.
        /// </summary>
        protected abstract string NazwaObiektu { get; }
        /// <summary>
        /// Matched against the Kod column of the SlownikiKlasyfikacji table in WartoscBitowa, and
        /// returned by KodSlownika unless a subclass overrides it.
        /// </summary>
        protected abstract string Kod { get; }

        #region  Abstract
        public abstract Guid ConstID { get; set; }
        public abstract DateTime DataOd { get; set; }
        /// <summary>
        /// Typed object so it can hold DBNull.Value, which OtworzSlownik writes and which makes
        /// CzyMozliweOtwarcie return false.
        /// </summary>
        public abstract object DataDo { get; set; }
        /// <summary>
        /// Either DBNull, which makes the entry editable, or a Guid that StatusRozporzadzenia and
        /// DataRozporzadzenia use to load the Rozporzadzenie.
        /// </summary>
        public abstract object RozporzadzenieID { get; set; }
        public abstract DataView Rozporzadzenia { get; }
        public abstract string Symbol { get; set; }
        public abstract string Tekst { get; set; }
        public abstract object Uwagi { get; set; }
        public abstract int Wersja { get; set; }
        public abstract long Atrybut { get; set; }
        public abstract long WystepujeWTypieJednostki { get; set; }
        #endregion

        protected AbstractSlownik()
            : base()
        {
            
        }


        protected AbstractSlownik(Guid id, AbstractMSSQLWrapper wrapper) : base(id, wrapper) 
        {

        }

        protected abstract AbstractSlownik PodajSlownikODanymSymbolu(Guid rozporzadzenieID, string symbol);

        public event SelectDateEventHandler ZamkniecieSlownika;

        protected void OnZamkniecieSlownika(DateEventArgs e)
        {
            // The null check lets closing proceed with no subscribers, in which case e keeps the
            // values it was created with.
            if (ZamkniecieSlownika != null)
                ZamkniecieSlownika(this, e);
        }

        public bool CzyMozliweOtwarcie
        {
            get
            {
                // All four conditions must hold, and evaluation short-circuits, so
                // CzyMoznaDodacNowaWersje runs only after the others pass; because the base
                // version returns false, this is false unless a subclass overrides it.
                return this.PrawoEdytowanie
                    && this.ZezwalajNaEdycje
                    && !DBNull.Value.Equals(DataDo)
                    && CzyMoznaDodacNowaWersje();
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return !this.ZezwalajNaEdycje;
            }
        }


        public bool ZezwalajNaEdycje
        {
            get
            {
                // New entries and entries without a Rozporzadzenie are editable without touching
                // the database; only the last check loads the Rozporzadzenie to compare its status
                // with the approved one.
                if (IsNew)
                    return true;

                if (this.RozporzadzenieID is DBNull)
                    return true;

                return (StatusRozporzadzenia != Rozporzadzenie.GuidStatusuZatwierdzonego);
            }
        }


        public DataView DostepneAtrybuty
        {
            get
            {
                // Loads a fresh MetaSlownik on each read and deletes every row whose Atrybut mask
                // shares no bit with WartoscBitowa; for example, with WartoscBitowa 6 a row with
                // Atrybut 4 gives 6 & 4 = 4 and stays, while Atrybut 1 gives 0 and is deleted.
                // Deleted rows drop out of DefaultView, which shows current rows only.
                MetaSlownik slownikTypowAtrybutow = new MetaSlownik(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(SlownikHelper.Kod.atrybutyKlasyfikacji));

                foreach (DataRow row in slownikTypowAtrybutow.Pozycje.Tabela.Rows)
                {
                    if (!(Convert.ToBoolean(this.WartoscBitowa & (long)row[NameFactory.ad_Slownik.Atrybut])))
                    {
                        row.Delete();
                    }
                } 

                return slownikTypowAtrybutow.Pozycje.Tabela.DefaultView;
            }

        }
        
        public virtual long WartoscBitowa
        {
            get
            {
                // Returns the WartoscBitowa column of the first row whose Kod equals this entry's
                // Kod; if no row matches, it throws ArgumentOutOfRangeException.
                MetaSlownik slownikiDoKlasyfikacji = new MetaSlownik(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(SlownikHelper.Kod.SlownikiKlasyfikacji));
                foreach (DataRow row in slownikiDoKlasyfikacji.Pozycje.Tabela.Rows)
                {
                    if ((string)row[NameFactory.ad_Slownik.Kod] == this.Kod)
                    {
                        return (long)row[NameFactory.ad_Slownik.WartoscBitowa];
                    }
                    
                }
                throw new ArgumentOutOfRangeException();
            }
            set { }
        }

        public DataView DostepneWystepujeWTypieJednostki
        {
            get
            {
                // Unlike DostepneRozporzadzenia, nothing is cached here, so each read asks
                // SlownikHelper again.
                return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyJst);
            }
        }

        public virtual DataView DostepneRozporzadzenia
        {
            get
            {
                // The view is built once and kept in the field, so changing RozporzadzeniaNowszeOd
                // or saving a new entry afterwards does not change a view that was already
                // returned.
                if (dostepneRozporzadzenia == null)
                {
                    ListaRozporzadzen rozporzadzenia = new ListaRozporzadzen();

                    dostepneRozporzadzenia = rozporzadzenia.Tabela.DefaultView;
                    // With RozporzadzeniaNowszeOd left at DateTime.MinValue, every Rozporzadzenie
                    // with a later DataWejscia passes the filter.
                    dostepneRozporzadzenia.RowFilter = NameFactory.ad_Rozporzadzenie.DataWejscia + " > '" + RozporzadzeniaNowszeOd.ToString() + "'";
                    // New entries also exclude approved Rozporzadzenia, which matches
                    // ZezwalajNaEdycje blocking edits once the linked Rozporzadzenie is approved.
                    if (IsNew)
                        dostepneRozporzadzenia.RowFilter += " AND NOT " + NameFactory.ad_Rozporzadzenie.Status_slo_ID + "='" + Rozporzadzenie.GuidStatusuZatwierdzonego.ToString() + "'";

                    dostepneRozporzadzenia.Sort = NameFactory.ad_Rozporzadzenie.DziennikUstaw;
                    rozporzadzenia.Close();
                    
                }
                return dostepneRozporzadzenia;
            }
        }
        private DataView dostepneRozporzadzenia;

        /// <summary>
        /// Must be set before the first read of DostepneRozporzadzenia to affect its filter.
        /// </summary>
        private DateTime _rozporzadzeniaNowszeOd = DateTime.MinValue;
        public DateTime RozporzadzeniaNowszeOd
        {
            get
            {
                return _rozporzadzeniaNowszeOd;
            }
            set
            {
                _rozporzadzeniaNowszeOd = value;
            }
        }

        public DateTime DataRozporzadzenia
        {
            get
            {
                Guid guid = System.Guid.Empty;
                // Guid.Empty and DBNull both give DateTime.MinValue; any other Guid loads the
                // Rozporzadzenie again on every read.
                if (!guid.Equals(this.RozporzadzenieID) && !DBNull.Value.Equals(this.RozporzadzenieID))
                {
                    Rozporzadzenie rozporzadzenie = new Rozporzadzenie((Guid)this.RozporzadzenieID);
                    return (DateTime)rozporzadzenie.DataWejscia;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
        }

        public Guid StatusRozporzadzenia
        {
            get
            {
                // Null, Guid.Empty and DBNull all give Guid.Empty; otherwise the Rozporzadzenie is
                // loaded on each read to fetch its StatusID.
                if (RozporzadzenieID != null)
                {
                    Guid guid = System.Guid.Empty;
                    if (!guid.Equals(this.RozporzadzenieID) && !DBNull.Value.Equals(this.RozporzadzenieID))
                    {
                        Rozporzadzenie rozporzadzenie = new Rozporzadzenie((Guid)this.RozporzadzenieID);
                        return (Guid)rozporzadzenie.StatusID;
                    }
                }
                return System.Guid.Empty;
            }
        }
        
        public bool OtworzSlownik()
        {
            // Does not check CzyMozliweOtwarcie itself, and it always returns true.
            DataDo = DBNull.Value;

            onPropertyChanged();
            return true;
        }
        public bool ZamknijSlownik()
        {
            // A fresh DateEventArgs goes to the handlers; on cancel the method returns false and
            // leaves DataDo as it was, otherwise DataDo takes whatever date the handlers left in
            // e.Data.
            DateEventArgs e = new DateEventArgs();
            OnZamkniecieSlownika(e);
            if (!e.Cancel)
            {
                DataDo = e.Data;
                return true;
            }
            return false;


        }

        /// <summary>
        /// Zamyka istniejący obiek słownika, tworzy nowy z kolejnym numerem wersji (zachowując GUID).
        /// </summary>
        /// <param name="obiekt">Nowy obiket słownika, który należy zapisać.</param>
        protected bool ZapiszZDialogiem(AbstractSlownik obiekt)
        {
            // On Yes, the passed object gets DataDo one day before this object's DataOd, e.g.
            // DataOd 2020-03-01 gives DataDo 2020-02-29, and takes over this object's ConstID. The
            // passed object is saved first and this one only if that save succeeds.
            if (onDomainDialog(string.Format("Istnieje już {0} o podanym symbolu. Utworzenie nowego obiektu spowoduje ustawienie pola Data do istniejącego obiektu na datę o jeden dzień mniejszą niż dla nowego obiektu. Czy chcesz kontynuować?", NazwaObiektu), DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
            {
                obiekt.DataDo = DataOd.AddDays(-1);
                obiekt.ConstID = ConstID;
                if (!obiekt.ZapiszDane())
                    return false;
                // base.ZapiszDane calls Element's implementation directly, so any override a
                // subclass declares is not used for this object.
                return base.ZapiszDane();
            }
            else return false;
        }


        /// <summary>
        /// Subclasses return true to allow CzyMozliweOtwarcie to succeed.
        /// </summary>
        public virtual bool CzyMoznaDodacNowaWersje()
        {
            return false;
        }

        public void PropozycjaZmiany()
        {
            // Builds a proposal from the current Symbol and Tekst, plus two lookup Guids: the
            // ModyfikacjaWartosci action and the entry in slownikiDoKorekty keyed by KodSlownika.
            // The proposal is only passed to OnObiektWystrzelony; this method does not save it.
            PropozycjaZmianySlownika propozycjaZmianySlownika = new PropozycjaZmianySlownika();

            propozycjaZmianySlownika.Symbol = this.Symbol;
            propozycjaZmianySlownika.WartoscBiezaca = this.Tekst;
            propozycjaZmianySlownika.Czynnosc = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.czynnosciKorygujace, "ModyfikacjaWartosci");
            propozycjaZmianySlownika.Slownik = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.slownikiDoKorekty, this.KodSlownika);

            this.OnObiektWystrzelony(propozycjaZmianySlownika);
        }

        /// <summary>
        /// Overriding this changes the key used for slownikiDoKorekty in PropozycjaZmiany without
        /// affecting Kod, which WartoscBitowa still uses.
        /// </summary>
        public virtual string KodSlownika
        {
            get
            {
                return this.Kod;
            }
        }
    }

}
