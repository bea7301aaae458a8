using Velletec.Library.DbWrapper;
using Model.Subwencje;
using MSSQLDataSource;
using DBWrapper;

namespace Bestia.Subwencje
{
    /// <summary>
    /// Instalment list; the current Rata is exposed through the public field m_Rata.
    /// </summary>
    public class ListaRat : Model.Common.Lista
    {
        public Rata m_Rata;

        public ListaRat() : base() {
        }

        public override void Dispose() {
        }
    }
}
