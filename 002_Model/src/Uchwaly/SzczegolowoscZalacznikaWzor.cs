/*
 * Wraps one row of the attachment-detail template table as a read-only domain element. Its
 * properties read and write Row through NameFactory column names. The constructor also loads two
 * DataViews, exposed through SloKolumny and SloZalaczniki: one over a copy of the attachment
 * position columns dictionary taken for StanSlownikaNaDzien, and one over every entry returned by
 * DBSlownik. Change notifications go out through one static event shared by all instances.
 */
using System;
using Velletec.Library.DbWrapper;
using Model.Common;
using DBWrapper.Uchwaly;
using DBWrapper.Administracja;
using Model.Uchwaly;
using Model.Administracja;
using Model.OrganizacjaJednostek;
using DBWrapper;


namespace Model.Uchwaly
{
    public class SzczegolowoscZalacznikaWzor : Element
    {
        public SzczegolowoscZalacznikaWzor(Guid id)
            : base(id, new DBSzczegolowoscZalacznikowWzor())
        {
            // The dictionary copy is taken for StanSlownikaNaDzien during construction. Both views
            // are assigned only here, so they reflect the data at that moment.
            System.Data.DataTable dt = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych);

            _kolumnyDataView = new System.Data.DataView(dt);
            _zalacznikiDataView = new System.Data.DataView(new DBSlownik().PodajWszystkie());
        }
        /// <summary>
        /// This always reports true, whatever the row contains.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return true;
            }
        }

             
        
        #region Add

        private System.Data.DataView _kolumnyDataView;
        private System.Data.DataView _zalacznikiDataView;

        #endregion

        #region IOrganizacjaJednostek Members

        /// <summary>
        /// The event is static, so a subscriber hears changes from every instance, and the sender
        /// argument tells them apart.
        /// </summary>
        public static event DomainObjectChangedEventHandler DomainObjectChanged;

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DomainObjectChanged != null)
            {
                DomainObjectChanged(this, dbargs);
            }
        }

        #endregion



        #region Podstawowe (w zasadzie techniczne) interfejsy obiektu zawinięte w regiony

        #region WartosciDomyslne

        protected override void UstawWartosciDomyslne()
        {
        }

        #endregion

        #region JednostkaOrganizacyjna

        public bool UchwalyPelnaSzczegolowosc
        {
            get
            {
                // The column value is unboxed directly to bool, so it must not be DBNull.
                return (bool)Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.UchwalyPelnaSzczegolowosc];
            }
            set
            {
                Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.UchwalyPelnaSzczegolowosc] = value;
            }
        }
        #endregion

        #region NadkategoriaPozycjiZalaczników_slo_ID
        /// <summary>
        /// The type is object so that DBNull can be stored and returned without a cast.
        /// </summary>
        public object Nadkategoria_slo_ID
        {
            get
            {
                return Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.Nadkategoria_slo_ID];
            }
            set
            {
                Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.Nadkategoria_slo_ID] = value;
            }
        }
        
        #endregion

        #region FunkcjeWlasne

        public object Zalacznik_slo_ID
        {
            get
            {
                return Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.Zalacznik_slo_ID];
            }
            set
            {
                Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.Zalacznik_slo_ID] = value;
            }
        }     
   
        /// <summary>
        /// This property and the three after it unbox Row values directly to Int64, so each column
        /// must hold a non-null 64-bit integer.
        /// </summary>
        public Int64 DostepneKolumny
        {
            get
            {
                return (Int64)Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.DostepneKolumny];
            }
            set
            {
                Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.DostepneKolumny] = value; 
            }
        }

        public Int64 DomyslneKolumny
        {
            get
            {
                return (Int64)Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.DomyslneKolumny];
            }
            set
            {
                Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.DomyslneKolumny] = value;
            }
        }

        public Int64 WymaganeKolumny
        {
            get
            {
                return (Int64)Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.WymaganeKolumny];
            }
            set
            {
                Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.WymaganeKolumny] = value;
            }
        }

        public Int64 DopuszczalneKolumny
        {
            get
            {
                return (Int64)Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.DopuszczalneKolumny];
            }
            set
            {
                Row[NameFactory.uch_SzczegolowoscZalacznikowWzor.DopuszczalneKolumny] = value;
            }

        }

     

        public System.Data.DataView SloKolumny
        {
            get
            {
                return _kolumnyDataView;
            }
        }

        public System.Data.DataView SloZalaczniki
        {
            get
            {
                return _zalacznikiDataView;
            }
        }

        #endregion

        #endregion
    
        /// <summary>
        /// ErrorList is cleared and nothing adds to it before the count check, so this returns
        /// true.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();

            return ErrorList.Count == 0;
        }
    }
}
