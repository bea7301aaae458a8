/*
 * Lists the groups of one grouping and creates, edits and deletes them as dynamic or static
 * groups. The kind is chosen on each call by comparing the grouping's type with one fixed GUID.
 * The constructor stores the grouping, subscribes to the static Grupa.DatabaseChanged event, and
 * sets the group wrapper and the grouping ID as a query parameter. ListaGrupDynamiczna adds only a
 * list name and the first data load, which runs after that setup.
 */
using System;
using DBWrapper.Administracja;
using DBWrapper;
using Model.Common;

namespace Model.Administracja
{
    public class ListaGrup : Lista
    {
        protected Grupowanie grupowanie;

        /// <summary>
        /// Tworzy listę grup należących do danej grupowania
        /// </summary>
        public ListaGrup(Grupowanie grupowanie)
            : base()
        {
            this.grupowanie = grupowanie;
            // The event is static, so it keeps this list referenced and notified until Close
            // removes the handler.
            Grupa.DatabaseChanged += DatabaseChanged;
            dbWrapper = new DBGrupa();
            _parameters.Add("grupowanie", grupowanie.ID);
            PrawaDomain = DBWrapper.ACL.Administracja_Grupowanie.Domain;
        }

 
        /// <summary>
        /// Dodaje obiekt Element o zadanych właściwościach
        /// </summary>
        public override Element Dodaj()
        {
            Grupa nowaGrupa;
            if ((Guid)grupowanie.Typ == new Guid("80755A29-CB1D-4B67-98C6-9907AD741A30")) // grupowanie dynamiczne
                nowaGrupa = new GrupaDynamiczna(Guid.Empty);
            else
                nowaGrupa = new GrupaStatyczna(Guid.Empty);

            // The new group carries the grouping's ID, so it is created inside this grouping.
            nowaGrupa.Grupowanie = grupowanie.ID;
            return nowaGrupa;
        }

        /// <summary>
        /// Usuwa listę grup
        /// </summary>
        public void Usun()
        {
            // Always deletes the first row and then reads the count again, so the loop ends only
            // if each deletion removes that row from Tabela.
            while (Tabela.Rows.Count > 0)
            {
                Usun((Guid)Tabela.Rows[0][NameFactory.ad_Grupa.ID]);
            }
        }

        public override void Usun(Guid ID)
        {
            if ((Guid)grupowanie.Typ == new Guid("80755A29-CB1D-4B67-98C6-9907AD741A30")) // grupowanie dynamiczne
                new GrupaDynamiczna(ID).Usun();
            else
                new GrupaStatyczna(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            if ((Guid)grupowanie.Typ == new Guid("80755A29-CB1D-4B67-98C6-9907AD741A30")) // grupowanie dynamiczne
                return new GrupaDynamiczna(ID);
            else
            {
                // For a static grouping, an ID that the unit cache resolves yields null instead of
                // a group, so callers must handle a null result.
                if(JednostkaCache.Instance.PodajJednostke(ID) == null)
                    return new GrupaStatyczna(ID);
                else
                    return null;
            }
        }

        /// <summary>
        /// Wyłącza nasłuch na zdarzenia bazy danych
        /// </summary>
        public override void Close()
        {
            Grupa.DatabaseChanged -= DatabaseChanged;
        }
    }

    /// <summary>
    /// Klasa zarządzająca grupami dynamicznymi
    /// </summary>
    public class ListaGrupDynamiczna : ListaGrup
    {
        /// <summary>
        /// Tworzy listę grup dynamicznych
        /// </summary>
        public ListaGrupDynamiczna(Grupowanie grupowanie)
            : base(grupowanie)
        {
            NazwaListy = "Lista grup";
            PobierzDane();
        }
    }
}
