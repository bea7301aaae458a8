/*
 * Represents one user membership entry with a single Opis text. The text is validated against
 * empty and duplicate values, and database changes are announced through a static Changed event.
 */
using DBWrapper.Administracja;
using DBWrapper.NameFactory;
using Model.Common;

namespace Model.Administracja
{
    public class PozycjaPrzynaleznosc : Element
    {
        public static event DomainObjectChangedEventHandler Changed;

        public string Opis
        {
            get { return Model.Common.Utils.ConvertDBNullToStr(Row[ad_SlownikPrzynaleznosci.Opis]); }
            set
            {
                // Clears only the Opis error, so a new value is not shown with the old message.
                ErrorList.ClearErrorForProperty("Opis");
                Row[ad_SlownikPrzynaleznosci.Opis] = value;
            }
        }


        public PozycjaPrzynaleznosc(System.Guid ID)
            : base(ID, new DBPrzynaleznoscUzytkownika())
        {
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (Changed != null)
            {
                Changed(this, dbargs);
            }
        }

        public override bool WeryfikujDane()
        {
            // The duplicate query runs before the errors are cleared. Both errors can be reported
            // together, so an empty Opis that also exists produces two entries.
            bool istnieje = ((DBPrzynaleznoscUzytkownika)dbWrapper).sprawdzCzyIstniejePrzynaleznosc(Opis);
            
            ErrorList.Clear();
            if (this.Opis == string.Empty)
                this.ErrorList.Add(new Error("Pole Opis nie może być puste", "Opis"));
            if (istnieje)
                this.ErrorList.Add(new Error("Taka pozycja już istnieje", "Opis"));

            if (ErrorList.Count > 0)
                return false;
            return true;
        }
    }
}
