/*
 * Lists user membership entries from DBPrzynaleznoscUzytkownika and reloads through the base
 * DatabaseChanged handler whenever any PozycjaPrzynaleznosc raises its static Changed event.
 */
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    public class ListaPozycjiPrzynaleznoscUzytkownika : Lista
    {
        public ListaPozycjiPrzynaleznoscUzytkownika()
        {
            dbWrapper = new DBPrzynaleznoscUzytkownika();
            PobierzDane();
            PozycjaPrzynaleznosc.Changed += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            // New entries get a fresh Guid up front, unlike the lists that pass Guid.Empty.
            return new PozycjaPrzynaleznosc(System.Guid.NewGuid());
        }

        public override void Usun(System.Guid ID)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // The row is deleted only when the dialog handler answers Yes, and the list is then
            // reloaded at once.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                ((DBPrzynaleznoscUzytkownika)dbWrapper).Usun(ID);
                this.OdswiezDane();
            }
        }

        public override Element Edytuj(System.Guid ID)
        {
            return new PozycjaPrzynaleznosc(ID);
        }

        public override void Close()
        {
            base.Close();
            // Unsubscribes so the static event no longer references this closed list.
            PozycjaPrzynaleznosc.Changed -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }
    }
}
