/*
 * Builds a control rules node with a single menu entry. That entry lists all rules, or, when a
 * name is given, lists the rules for one verified object type. The name becomes the menu key, and
 * WykonajMenu resolves it through the dictionary of objects subject to verification.
 */
using System;
using Model.Common;

using DBWrapper.ACL;
using DBWrapper.Slowniki;
using DBWrapper;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zaiwera obsługę pozycji drzewka Reguly Kontrolne
    /// </summary>
    public class PozycjaRegulaKontrolna : AbstractPozycjaDrzewka
    {
        public PozycjaRegulaKontrolna(string nazwa)
            : base(Administracja_RegulaKontrolna.Domain)
        {
            // A null nazwa gives the key "lista". Otherwise nazwa itself is the key, so a name
            // equal to "lista" behaves like the full list.
            if (nazwa != null)
                MenuPozycji.Add(new ElementMenu("Lista reguł kontrolnych", nazwa, true));
            else
                MenuPozycji.Add(new ElementMenu("Lista reguł kontrolnych", "lista", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            string regula = elementMenu.Key;
            if (elementMenu.Key != null)
            {
                if (elementMenu.Key == "lista")
                {
                    // Clears the static current position before building the full list.
                    ListaRegulKontrolnych.AkutalnaPozycja = null;
                    return new ListaRegulKontrolnych();
                }
                else
                {
                    ListaRegulKontrolnych lista = new ListaRegulKontrolnych();
                    // Looks up the dictionary entry whose code equals the menu key, then asks a
                    // new list for the rules of that object.
                    Guid obiektPodlegajacyWeryfikacji = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, regula);
                    return lista.podajListeRegulKontrolnych(obiektPodlegajacyWeryfikacji);
                }
            }
            return null;
        }

        #endregion
    }
}
