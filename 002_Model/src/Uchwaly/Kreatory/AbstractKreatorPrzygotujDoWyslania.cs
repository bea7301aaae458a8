/*
 * Base for wizards that prepare communication packages. Wykonaj calls the subclass's
 * PrzygotujPaczke, discards the returned array and always returns null, so PrzygotujPaczke must
 * handle its own result.
 */
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;

namespace Model.Uchwaly.Kreatory
{
    public abstract class AbstractKreatorPrzygotujDoWyslania : AbstractKreator
    {
        protected AbstractKreatorPrzygotujDoWyslania(Lista lista) : base(lista)
        {
        }

        public abstract PaczkaKomunikacyjna[] PrzygotujPaczke();

        public override AbstractDomainClass Wykonaj()
        {
            PrzygotujPaczke();
            return null;
        }
    }
}
