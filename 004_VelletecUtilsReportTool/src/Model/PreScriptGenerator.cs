/*
 * Base type whose SQL property returns an empty string unless a subclass overrides it.
 */
namespace Velletec.Utils.ReportTool.Model
{
    public class PreScriptGenerator
    {
        public virtual string SQL
        {
            get { return ""; }
        }
    }
}
