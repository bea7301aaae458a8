/*
 * Wizard that fills an Rb27s report's plan from the resolution; Wykonaj casts the wrapped element
 * to Rb27s, so any other element type throws there, and it returns null.
 */
using Model.Common;

namespace Model.Sprawozdania.Kreatory
{
    public class PobierzPlanDoRb27SzUchwaly : AbstractKreator
    {
        public PobierzPlanDoRb27SzUchwaly(Model.Common.Element element)
            :base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz plan z uchwały";
        }

        public override Model.Common.AbstractDomainClass Wykonaj()
        {
            ((Rb27s)_element).PobierzPlanZUchwaly();
            return null;
        }
    }
}
