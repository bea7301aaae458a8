/*
 * List-level wizard action. It asks the user to confirm, then updates the list's organizational
 * units from REGON data through ListaJednostekOrganizacyjnych, and returns null in every case.
 */
using Model.Common;
using Velletec;
using System.Windows;
using static Model.Common.DomainDialog;

namespace Model.Administracja.Kreatory
{
    public class UaktualnijJednostkiNaPodstawieRbZCzesciFAPIRegon : AbstractKreator
    {
        public UaktualnijJednostkiNaPodstawieRbZCzesciFAPIRegon(Lista lista)
            : base(lista) { }

        public override string PodajNazwe() => "Uaktualnij jednostki organizacyjne z API REGON";

        public override AbstractDomainClass Wykonaj()
        {
            // Only a Yes result runs the update; any other answer skips it. The list must be a
            // ListaJednostekOrganizacyjnych, or the cast throws.
            if (onDomainDialog("Czy jesteś pewien, że chcesz uaktualnić jednostki ?", MessageType.question) == Result.Yes)
                ((ListaJednostekOrganizacyjnych)_lista).UaktualnijJednostkiNaPodstawieRbZCzesciFAPIRegon();

            return null;
        }
    }
}
