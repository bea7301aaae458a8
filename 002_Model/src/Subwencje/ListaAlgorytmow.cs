/*
 * Lists subwencja algorithms and opens them as Algorytm objects, either new or by ID. The
 * constructor subscribes to the static Algorytm.DatabaseChanged event, so each instance must be
 * closed to unsubscribe.
 */
using System;
using Model.Common;

namespace Model.Subwencje
{
    /// <summary>
    /// Algorytmy subwencji (sub_AlgorytmDefinicja) z ich wersjami; algorytm otwiera się do edycji.
    /// </summary>
    public class ListaAlgorytmow : Lista
    {
        public ListaAlgorytmow()
            : base(DBWrapper.ACL.Subwencje_Algorytm.Domain)
        {
            UsuwanieVerb = DBWrapper.ACL.Manager.Acl.NullVerb;
            NazwaListy = "Algorytmy";
            // Static subscription; Close removes it.
            Algorytm.DatabaseChanged += DatabaseChanged;
            dbWrapper = new DBWrapper.Subwencje.DBAlgorytm();
            // Rows are loaded last, after dbWrapper is assigned, because the load reads through
            // it.
            PobierzDane();
        }

        public override Element Dodaj()
        {
            return new Algorytm();
        }

        public override void Usun(Guid ID)
        {
        }

        public override Element Edytuj(Guid ID)
        {
            return new Algorytm(ID);
        }

        public override void Close()
        {
            Algorytm.DatabaseChanged -= DatabaseChanged;
        }
    }
}
