/*
 * Wraps one dictionary item row (ad_Slownik columns) handled through DBSlownik, with getters that
 * cast row values and setters that turn empty end dates and parent ids into fixed values. Two
 * constructors wrap an existing DataRow without loading it, only one of them passing the
 * Administracja_PozycjaSlownikaSystemowego domain to the base; the third loads by id with that
 * domain. Change notifications go first to a per-instance event and then to a static event whose
 * sender is typeof(PozycjaSlownika), and OnDatabaseChanged triggers both. Through
 * IPropozycjaZmiany, PropozycjaZmiany builds a change proposal from Kod and Nazwa and passes it to
 * OnObiektWystrzelony.
 */
using System;
using System.Data;
using DBWrapper;
using Velletec.Library.DbWrapper;
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.ACL;
using Velletec.Library;

namespace Model.Administracja
{
    public class PozycjaSlownika : Element, IPropozycjaZmiany
    {
        public event Model.Common.DomainObjectChangedEventHandler PozycjaSlownikaChanged;
        public static event Model.Common.DomainObjectChangedEventHandler StaticPozycjaSlownikaChanged;

        public enum TypJednostki { FC, G, GP, JB, JOP, JP, M, ORG, P, RDW, SS, W, WRSJO, Z, ZB }

        /// <summary>
        /// The instance event is raised first; the static event is raised every time, even when the
        /// instance has no subscribers.
        /// </summary>
        protected void OnPozycjaSlownikaChanged(Model.Common.DomainObjectChangedEventArgs e)
        {
            if (PozycjaSlownikaChanged != null)
            {
                PozycjaSlownikaChanged(this, e);
            }
            OnStaticPozycjaSlownikaChanged(e);
        }

        protected static void OnStaticPozycjaSlownikaChanged(Model.Common.DomainObjectChangedEventArgs e)
        {
            if (StaticPozycjaSlownikaChanged != null)
            {
                // The sender is the Type, not the item, so static handlers must get the item's
                // identity from e.
                StaticPozycjaSlownikaChanged(typeof(PozycjaSlownika), e);
            }
        }


        /// <summary>
        /// Calls the base parameterless constructor, so no access domain is passed, unlike the next
        /// overload. The ID cast throws if the row's ID is DBNull.
        /// </summary>
        public PozycjaSlownika(System.Data.DataRow dr)
        {
            this.dbWrapper = new DBSlownik();
            _row = dr;
            this.ID = (Guid)dr[NameFactory.ad_Slownik.ID];
        }

        /// <summary>
        /// The second parameter is never read; it only selects this overload, which passes the
        /// system dictionary item domain to the base.
        /// </summary>
        public PozycjaSlownika(DataRow dr, object notUsed)
            : base(DBWrapper.ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            this.dbWrapper = new DBSlownik();
            _row = dr;
            this.ID = (Guid)dr[NameFactory.ad_Slownik.ID];
        }

        public PozycjaSlownika(Guid id)
            : base(id, new DBSlownik(), DBWrapper.ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
        }
        
        public System.Data.DataRow Wiersz
        {
          get { return this.Row; }
          set { this.Row = value; }
        }

        public Guid MetaSlownik
        {
          get { return (Guid) this.Row[NameFactory.ad_Slownik.mslo_ID]; }
          set { this.Row[NameFactory.ad_Slownik.mslo_ID] = (object) value; }
        }

        /// <summary>
        /// Setting every typed column here keeps the casting getters from failing on DBNull for a
        /// new item; DataDo starts empty and both ids start as Guid.Empty.
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
          this.MetaSlownik = Guid.Empty;
          this.Kod = "";
          this.Tag = "";
          this.WartoscBitowa = 0L;
          this.Nazwa = "";
          this.LiczbaMnoga = "";
          this.Kolejnosc = 0;
          this.DataOd = DateTime.Today;
          this.DataDo = DBNull.Value;
          this.Atrybut = 0L;
          this.Atrybut2 = 0L;
          this.PozycjaNadrzednaID = Guid.Empty;
        }

        #region Właściwości        
        public Object Kod
        {
            get { return Row[NameFactory.ad_Slownik.Kod]; }
            set { Row[NameFactory.ad_Slownik.Kod] = value; }
        }

        public Object Tag
        {
            get { return Row[NameFactory.ad_Slownik.Tag]; }
            set { Row[NameFactory.ad_Slownik.Tag] = value; }
        }

        public Int64 WartoscBitowa
        {
            get { return (Int64)Row[NameFactory.ad_Slownik.WartoscBitowa]; }
            set { Row[NameFactory.ad_Slownik.WartoscBitowa] = value; }
        }

        public String Nazwa
        {
            get { return (String)Row[NameFactory.ad_Slownik.Nazwa]; }
            set { Row[NameFactory.ad_Slownik.Nazwa] = value; }
        }

        public String LiczbaMnoga
        {
            get
            {
                // DBNull is read as an empty string, whereas Nazwa throws InvalidCastException on
                // DBNull.
                if (Row[NameFactory.ad_Slownik.LiczbaMnoga] is System.DBNull)
                    return string.Empty;
                return (String)Row[NameFactory.ad_Slownik.LiczbaMnoga];
            }
            set { Row[NameFactory.ad_Slownik.LiczbaMnoga] = value; }
        }

        public Int32 Kolejnosc
        {
            get { return (Int32)Row[NameFactory.ad_Slownik.Kolejnosc]; }
            set { Row[NameFactory.ad_Slownik.Kolejnosc] = value; }
        }

        public DateTime DataOd
        {
            get { return (DateTime)Row[NameFactory.ad_Slownik.DataOd]; }
            set { Row[NameFactory.ad_Slownik.DataOd] = value; }
        }

        public Object DataDo
        {
            get { return Row[NameFactory.ad_Slownik.DataDo]; }
            set 
            {
                // null, DBNull or any value whose ToString is empty, such as "" from a cleared
                // field, is stored as DBNull; the null test comes first, so ToString is never
                // called on null.
                if (value == null || value == System.DBNull.Value || value.ToString() == string.Empty)
                    Row[NameFactory.ad_Slownik.DataDo] = System.DBNull.Value;
                else
                    Row[NameFactory.ad_Slownik.DataDo] = value; 
            }
        }

        public Int64 Atrybut
        {
            get { return (Int64)Row[NameFactory.ad_Slownik.Atrybut]; }
            set { Row[NameFactory.ad_Slownik.Atrybut] = value; }
        }

        public Int64 Atrybut2
        {
            get { return (Int64)Row[NameFactory.ad_Slownik.Atrybut2]; }
            set { Row[NameFactory.ad_Slownik.Atrybut2] = value; }
        }

        public Object NadrzednaPozycja
        {
            get { return Row[NameFactory.ad_Slownik.Nadrzedny_slo_ID]; }
            set {
                // This property and PozycjaNadrzednaID share the Nadrzedny_slo_ID column; here
                // empty input becomes Guid.Empty rather than DBNull, while PozycjaNadrzednaID
                // stores its value unchanged.
                if (value == null || value == System.DBNull.Value || value.ToString() == string.Empty)
                    Row[NameFactory.ad_Slownik.Nadrzedny_slo_ID] = Guid.Empty;
                else
                    Row[NameFactory.ad_Slownik.Nadrzedny_slo_ID] = value; 
            }
        }

        public Object PozycjaNadrzednaID
        {
            get { return Row[NameFactory.ad_Slownik.Nadrzedny_slo_ID]; }
            set { Row[NameFactory.ad_Slownik.Nadrzedny_slo_ID] = value; }
        }

        public Object Opis
        {
            get { return Row[NameFactory.ad_Slownik.Opis]; }
            set { Row[NameFactory.ad_Slownik.Opis] = value; }
        }

        


        public DataView DostepneAtrybuty
        {
            get
            {
                // A new MetaSlownik is built on every read from the attribute dictionary linked to
                // this item's MetaSlownik, so nothing is cached; DostepneAtrybuty2 does the same
                // with the second attribute dictionary.
                MetaSlownik mslo = new MetaSlownik(
                    SlownikHelper.GetInstance().PodajSlownikAtrybutowSlownika(this.MetaSlownik)
                );
                return mslo.Pozycje.Tabela.DefaultView;
            }
        }

        public DataView DostepneAtrybuty2
        {
            get
            {
                MetaSlownik mslo = new MetaSlownik(
                    SlownikHelper.GetInstance().PodajSlownikAtrybutow2Slownika(this.MetaSlownik)
                );
                return mslo.Pozycje.Tabela.DefaultView;
            }
        }
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            OnPozycjaSlownikaChanged(dbargs);
        }

        public void PropozycjaZmiany()
        {
            PropozycjaZmianySlownika propo = new PropozycjaZmianySlownika();
            // The proposal carries Kod as its symbol and Nazwa as the current value; the action
            // Guid is looked up by the name "ModyfikacjaWartosci" in the czynnosciKorygujace
            // dictionary.
            propo.Symbol = this.Kod.ToString();
            propo.WartoscBiezaca = this.Nazwa;
            propo.Czynnosc = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.czynnosciKorygujace, "ModyfikacjaWartosci");
            OnObiektWystrzelony(propo);
        }

        #endregion

        public string KodSlownika
        {
            // Reading this property always throws NotSupportedException.
            get { throw new NotSupportedException(); }
        }
    }
}
