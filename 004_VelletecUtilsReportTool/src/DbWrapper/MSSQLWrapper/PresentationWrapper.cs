/*
 * Exposes rt_presentation through the base wrapper, building its generated select command only
 * when isInCache() reports false.
 */
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    /// <summary>
    /// Tabela z szablonami raportów
    /// </summary>
    public class PresentationWrapper : AbstractMSSQLWrapper, IPresentationWrapper
    {
        public PresentationWrapper()
        {
            if (this.isInCache() == false)
            {
                this.selectCommand = base.createSelectCommand("rt_presentation");
            }
        }
        
    }
}
