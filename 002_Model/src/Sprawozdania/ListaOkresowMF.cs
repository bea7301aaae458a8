/*
 * Period list variant that enables sending periods by overriding CzyDostepnaWysylkaOkresow to
 * return true.
 */
namespace Model.Sprawozdania
{
    public class ListaOkresowMF : ListaOkresow
    {

        public override bool CzyDostepnaWysylkaOkresow
        {
            get
            {
                return true;
            }
        }
        public ListaOkresowMF()
        { 
        }
    }
}
