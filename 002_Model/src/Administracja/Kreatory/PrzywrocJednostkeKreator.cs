using System;
using Model.Common;

namespace Model.Administracja.Kreatory
{
    /// <summary>
    /// Przywraca jednostkę zaznaczoną na liście jednostek (PrzywrocJednostke); jednostkę, której przywrócenie kończy jej ekran,
    /// zwraca, jak "Usuń" jednostkę do ustawienia daty końca.
    /// </summary>
    public class PrzywrocJednostkeKreator : AbstractKreator
    {
        public PrzywrocJednostkeKreator(Lista lista)
            : base(lista) { }

        public override string PodajNazwe() => "Przywróć jednostkę";

        public override AbstractDomainClass Wykonaj()
        {
            return ((ListaJednostekOrganizacyjnych)_lista).PrzywrocJednostke(_lista.SelectedRowGuid ?? Guid.Empty);
        }
    }
}
