/*
 * Reports tree variant that shows under each period only package rows whose IsMF column equals 1.
 */
using Model.Common;
using Model.Common.ViewsHelpers.Drzewko;


using Model.Administracja.Drzewko;

namespace Model.Sprawozdania.Drzewko
{
    public class SprawozdaniaDrzewkoMF : SprawozdaniaAbstractDrzewko
    {
        public SprawozdaniaDrzewkoMF()
        {
        }
        protected override string PodajWarunekWhereDlaPaczek()
        {
            return "IsMF = 1";
        }

    }
}
