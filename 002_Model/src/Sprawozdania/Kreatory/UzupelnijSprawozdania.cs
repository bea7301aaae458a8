/*
 * Wizard run from a period node's fill-in menu entry that generates reports for the list's period
 * when the user holds the permission, and always returns null.
 */
using System;
using Model.Common;
using Model.Common.Exceptions;
using DBWrapper.Sprawozdania;
using System.Data.SqlClient;

namespace Model.Sprawozdania.Kreatory
{
    public class UzupelnijSprawozdania : AbstractKreator
    {
        public UzupelnijSprawozdania(Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Uzupełnij sprawozdania";
        }

        public override AbstractDomainClass Wykonaj()
        {
            if (CzyUzytkownikPosiadaUprawnienie)
            {
                // The list's ParamOkresID is cast to Guid, and GenerujSprawozdaniaDlaOkresu
                // receives the period ID, its dictionary period GUID and false.
                Okres okres = new Okres((Guid)((ListaSprawozdan)_lista).ParamOkresID);
                okres.GenerujSprawozdaniaDlaOkresu(okres.ID, (Guid)okres.OkresSpr, false);
            }
            return null;
        }
    }
}
