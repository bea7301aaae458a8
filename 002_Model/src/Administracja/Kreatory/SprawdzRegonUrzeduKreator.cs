/*
 * Runs the REGON check of the JednostkaOrganizacyjna passed as the element and returns null,
 * because the check yields no domain object to open.
 */
using Model.Common;

namespace Model.Administracja.Kreatory
{
    public class SprawdzRegonUrzeduKreator : AbstractKreator
    {
        public SprawdzRegonUrzeduKreator(
            Element element)
            : base(element) { }

        public override string PodajNazwe() => "Sprawdź REGON urzędu w API REGON";

        public override AbstractDomainClass Wykonaj()
        {
            ((JednostkaOrganizacyjna)_element).SprawdzRegonUrzedu();

            return null;
        }
    }
}
