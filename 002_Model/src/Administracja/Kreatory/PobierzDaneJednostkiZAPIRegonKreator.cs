/*
 * Wizard action that fills in the unit it was built for from the REGON API, then returns null so
 * nothing new is opened.
 */
using Model.Common;
using Velletec;
using System.Windows;
using static Model.Common.DomainDialog;

namespace Model.Administracja.Kreatory
{
    public class PobierzDaneJednostkiZAPIRegonKreator : AbstractKreator
    {
        public PobierzDaneJednostkiZAPIRegonKreator(
            Element element)
            : base(element) { }

        public override string PodajNazwe() => "Pobierz dane jednostki z API REGON";

        /// <summary>
        /// The element must be a JednostkaOrganizacyjna; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((JednostkaOrganizacyjna)_element).PobierzDaneJednostkiZAPIRegon();

            return null;
        }
    }
}
