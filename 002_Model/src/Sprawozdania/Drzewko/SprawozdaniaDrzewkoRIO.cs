/*
 * Reports tree whose package query is restricted by the condition "IsRIO = 1".
 */
namespace Model.Sprawozdania.Drzewko
{
    public class SprawozdaniaDrzewkoRIO : SprawozdaniaAbstractDrzewko
    {
        public SprawozdaniaDrzewkoRIO()
        {
        }

		protected override string PodajWarunekWhereDlaPaczek()
		{
			return "IsRIO = 1";
		}
	}
}
