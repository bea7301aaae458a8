/*
 * Wizard that loads an Rb28s report's plan from the financial plan; the element passed to the
 * constructor must be an Rb28s for the cast in Wykonaj, which returns null.
 */
using Model.Common;

namespace Model.Sprawozdania.Kreatory
{
    public class PobierzPlanDoRb28SzPlanuFinansowego : AbstractKreator
    {
        public PobierzPlanDoRb28SzPlanuFinansowego(Model.Common.Element element)
            :base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz plan z planu finansowego";
        }

        public override Model.Common.AbstractDomainClass Wykonaj()
        {
            ((Rb28s)_element).PobierzZPlanuFinansowego();
            return null;
        }
    }
}
