/*
 * Lists the subwencja parts granted to units. Edytuj opens a CzescSubwencji by ID, while Dodaj
 * returns null and Usun changes nothing.
 */
using System;
using Model.Common;
using DBWrapper.Subwencje;

namespace Model.Subwencje
{
    /// <summary>
    /// Części subwencji przyznane jednostkom (sub_CzescSubwencjiRealizacja); część otwiera się do edycji.
    /// </summary>
    public class ListaCzesciSubwencji : Lista
    {
        public ListaCzesciSubwencji()
            : base(DBWrapper.ACL.Manager.Acl.NullVerb, DBWrapper.ACL.Subwencje.Dostep, DBWrapper.ACL.Subwencje.Dostep, DBWrapper.ACL.Manager.Acl.NullVerb)
        {
            NazwaListy = "Części subwencji";
            // The wrapper must be set before PobierzDane, which reads through it.
            dbWrapper = new DBCzescSubwencjiRealizacja();
            PobierzDane();
        }

        public override Element Dodaj()
        {
            return null;
        }

        public override void Usun(Guid ID)
        {
        }

        public override Element Edytuj(Guid ID)
        {
            return new CzescSubwencji(ID);
        }
    }
}
