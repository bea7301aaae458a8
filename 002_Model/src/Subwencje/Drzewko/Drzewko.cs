using System;
using Model.Common;

namespace Model.Subwencje.Drzewko
{
    /// <summary>
    /// Drzewko modułu Subwencje: części subwencji jednostek.
    /// </summary>
    public class Drzewko : AbstractDrzewko
    {
        public Drzewko()
            : base("Subwencje")
        {
        }

        public override void StworzDrzewko()
        {
            Wyczysc();
            DodajGalaz(new PozycjaCzesciSubwencji());
            onDrzewkoChanged();
        }
    }

    /// <summary>
    /// Części subwencji: lista części przyznanych jednostkom.
    /// </summary>
    public class PozycjaCzesciSubwencji : AbstractPozycjaDrzewka
    {
        public PozycjaCzesciSubwencji()
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Key = Guid.Empty;
            Nazwa = "Części subwencji";
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Lista części subwencji", "lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaCzesciSubwencji();
            return null;
        }
    }
}
