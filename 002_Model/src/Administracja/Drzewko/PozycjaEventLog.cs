/*
 * Builds the event log tree node with a single menu entry. Choosing it returns EventLog.Instance
 * instead of constructing a new object.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka EventLog
    /// </summary>
    public class PozycjaEventLog : AbstractPozycjaDrzewka
    {
        public PozycjaEventLog()
            : base(Administracja_DziennikZdarzen.Dostep)
        {
            Key = Guid.Empty;
            Nazwa = "Dziennik zdarzeń";
            NazwaIkonki = "EDYTUJ.ICO";
            MenuPozycji.Add(new ElementMenu("Dziennik zdarzeń", "eventLog", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu is dereferenced without a null check. Any other key yields null.
            if (elementMenu.Key == "eventLog")
            {
                return EventLog.Instance;
            }
            return null;
        }

        #endregion
    }
}
