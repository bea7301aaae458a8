/*
 * Element over one ad_SlownikUzupelnien row, exposing a symbol, a description and two unit
 * identifiers, plus a static lookup by unit and symbol. Database changes passed to
 * OnDatabaseChanged are raised again on the static PozycjaUzupelnienChanged event, so any
 * subscriber sees changes to every item.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Pozycja słownika informacji uzupełniających (ad_SlownikUzupelnien): symbol i opis jednostki.
    /// </summary>
    public class PozycjaUzupelnien : Element
    {
        public static event DomainObjectChangedEventHandler PozycjaUzupelnienChanged;

        public PozycjaUzupelnien(Guid id)
            : base(id, new DBSlownikUzupelnien())
        {
        }

        public string Symbol
        {
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.ad_SlownikUzupelnien.Symbol]); }
            set { Row[NameFactory.ad_SlownikUzupelnien.Symbol] = value; }
        }

        public string Opis
        {
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.ad_SlownikUzupelnien.Opis]); }
            set { Row[NameFactory.ad_SlownikUzupelnien.Opis] = value; }
        }

        public Guid JednostkaConstID
        {
            // This is a direct cast, so a DBNull in the column throws InvalidCastException. The
            // same holds for JednostkaID.
            get { return (Guid)Row[NameFactory.ad_SlownikUzupelnien.jst_ConstID]; }
            set { Row[NameFactory.ad_SlownikUzupelnien.jst_ConstID] = value; }
        }

        public Guid JednostkaID
        {
            get { return (Guid)Row[NameFactory.ad_SlownikUzupelnien.jst_ID]; }
            set { Row[NameFactory.ad_SlownikUzupelnien.jst_ID] = value; }
        }

        /// <summary>
        /// Pozycja jednostki o danym symbolu albo null.
        /// </summary>
        public static PozycjaUzupelnien PodajPozycjeODanymSymbolu(Guid jednostkaConstID, string symbol)
        {
            // A null from the wrapper means no item of that unit has this symbol; otherwise the
            // result is treated as a Guid and the item is loaded.
            object id = new DBSlownikUzupelnien().PodajIDPozycji(jednostkaConstID, symbol);
            return id == null ? null : new PozycjaUzupelnien((Guid)id);
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            // With no subscribers the event is not raised.
            if (PozycjaUzupelnienChanged != null)
                PozycjaUzupelnienChanged(this, dbargs);
        }
    }
}
