/*
 * Reports tree variant that keeps under each period only package rows whose IsJST column equals 1.
 */
using Model.Common;
using Model.Common.ViewsHelpers.Drzewko;

using Model.Administracja.Drzewko;

namespace Model.Sprawozdania.Drzewko
{
	public class SprawozdaniaDrzewkoJST : SprawozdaniaAbstractDrzewko
	{
        public SprawozdaniaDrzewkoJST()
		{
		}
        protected override string PodajWarunekWhereDlaPaczek()
        {
            return "IsJST = 1";
        }
	}
}
