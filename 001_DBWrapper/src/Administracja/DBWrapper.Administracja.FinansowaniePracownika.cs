/*
 * Registers only the standard select for ad_FinansowanieParagrafu and adds no methods of its own.
 */
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBFinansowanie : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        #region Constructor
        public DBFinansowanie()
        {

            selectCommand = this.createSelectCommand("ad_FinansowanieParagrafu");			
        }
        #endregion Constructor
    }
}
