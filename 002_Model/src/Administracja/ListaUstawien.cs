/*
 * Lists program settings through DBUstawienie with no adding or editing: Dodaj and Edytuj return
 * null. Usun deletes the row without asking, then reloads.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Ustawienia programu (ad_Ustawienie: klucz, wartość, opis).
    /// </summary>
    public class ListaUstawien : Lista
    {
        public ListaUstawien()
        {
            dbWrapper = new DBUstawienie();
            PobierzDane();
        }

        public override Element Dodaj()
        {
            return null;
        }

        public override void Usun(Guid id)
        {
            UsunWierszeZBazy(id);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return null;
        }
    }
}
