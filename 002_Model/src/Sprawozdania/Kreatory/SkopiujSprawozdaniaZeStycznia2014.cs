/*
 * Wizard run from the copy menu entry of the 2014 period node; it is built on a report list, and
 * its Wykonaj checks CzyUzytkownikPosiadaUprawnienie and returns null.
 */
using Model.Common;
using System.Data.SqlClient;
using Model.Common.Exceptions;


namespace Model.Sprawozdania.Kreatory
{
    public class SkopiujSprawozdaniaZeStycznia2014 : AbstractKreator
    {
        public SkopiujSprawozdaniaZeStycznia2014(Common.Lista lista)
            : base(lista)
        {
        }
        public override string PodajNazwe()
        {
            return "Skopiuj sprawozdania z okresu 'I Styczeń' 2014";
        }
        public override Common.AbstractDomainClass Wykonaj()
        {
            if (CzyUzytkownikPosiadaUprawnienie)
            {
            }
            return null;
        }
    }
}
