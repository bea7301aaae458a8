/*
 * Declares an empty class with a parameterless constructor and no state or behaviour.
 */
using Velletec.Library.DbWrapper;

using Model.Common;
using Model.DocumnetSigner;
using Model.Administracja;
using Model.WorkflowManagement;
using Velletec.Library.Misc;


using DBWrapper;
using DBWrapper.Subwencje;

namespace Model.Subwencje
{
    public class RezerwaKreator
    {
        public RezerwaKreator()
        {
        }
    }
}
