/*
 * Holds the current Rata for the list. Dodaj builds one from Guid.Empty and Edytuj builds one from
 * the given ID, and both keep it in m_Rata. Usun loads a Rata by ID and deletes it.
 */
using System;
using Velletec.Library.DbWrapper;
using Model.Subwencje;
using MSSQLDataSource;
using DBWrapper;

namespace Bestia.Subwencje
{
    public class ListaRat : Model.Common.Lista
    {
        public Rata m_Rata;

        public ListaRat() : base() {
            dbWrapper = new DBWrapper.Subwencje.DBRata();
        }

        public override Model.Common.Element Dodaj() {
            m_Rata = new Rata(Guid.Empty);
            return m_Rata;
        }

        public override void Usun(Guid ID) {
            Rata rata = new Rata(ID);
            // The row is only marked deleted here; the DBRata wrapper's UpdateRow then sends the
            // deletion.
            rata.Row.Delete();
            dbWrapper.UpdateRow(rata.Row);
        }

        public override Model.Common.Element Edytuj(Guid ID) {
            m_Rata = new Rata(ID);
            return m_Rata;
        }

        public override void Dispose() {
        }
    }
}
