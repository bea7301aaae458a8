/*
 * Lists locks on planning documents and their attachments through DBBlokadaDokumentuPl, and offers
 * static helpers that query, place and remove such locks. The list reloads whenever any
 * BlokadaDokumentu raises BlokadaChanged, until Close detaches the handler. Adding through the
 * list is switched off, and deletion removes one lock by its ID.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Blokady dokumentów planistycznych i ich załączników (wiersze ad_Blokada z dokumentem).
    /// </summary>
    public class ListaBlokadDokumentowPl : Lista
    {
        public ListaBlokadDokumentowPl()
            : base(null, ACL.Administracja_Blokada.Czytanie, null, ACL.Administracja_Blokada.Usuwanie)
        {
            // The event is static, so it holds a reference to this list, and the list keeps
            // reacting until Close detaches the same handler.
            BlokadaDokumentu.BlokadaChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBBlokadaDokumentuPl();
            PobierzDane();
        }

        public override void Close()
        {
            BlokadaDokumentu.BlokadaChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
        }

        /// <summary>
        /// Blokady dokumentu założone przez innych użytkowników.
        /// </summary>
        public static DataTable PodajIDBlokdadyDlaDokumentu(Guid dokumentID)
        {
            // This is the same query as the attachment variant, with null passed in place of the
            // attachment ID.
            return new DBBlokadaDokumentuPl().PodajID_DlaDokumentu(dokumentID, null);
        }

        /// <summary>
        /// Blokady załącznika dokumentu założone przez innych użytkowników.
        /// </summary>
        public static DataTable PodajIDBlokdadyDlaDokumentuZalacznika(Guid dokumentID, Guid zalacznikID)
        {
            return new DBBlokadaDokumentuPl().PodajID_DlaDokumentu(dokumentID, zalacznikID);
        }

        /// <summary>
        /// Blokada załącznika dokumentu na zalogowanego użytkownika; element nie jest używany.
        /// </summary>
        public static void DodajBlokadeDokZal(Element _element, Guid dokumentID, Guid zalacznikID)
        {
            // The lock is built with Guid.Empty and filled field by field. ZapiszDane then stores
            // it for the logged-in user with the current local time, as a document lock and not a
            // login lock.
            BlokadaDokumentu blokada = new BlokadaDokumentu(Guid.Empty);
            blokada.UzytkownikID = DBWrapper.ACL.Manager.Acl.LoggedUser.Id;
            blokada.DataUstawienia = DateTime.Now;
            blokada.BlokadaLogowania = false;
            blokada.DokumentID = dokumentID;
            blokada.ZalacznikID = zalacznikID;
            blokada.ZapiszDane();
        }

        /// <summary>
        /// Zdejmuje tylko blokady zalogowanego użytkownika na załączniku dokumentu.
        /// </summary>
        public static void UsunBlokadeDokumentuZalacznik(Guid dokumentID, Guid zalacznikID)
        {
            // Only the logged-in user's rows are fetched, so other users' locks on the same
            // attachment stay in place. Each ID found is removed through its own BlokadaDokumentu.
            DataTable tbl = new DBBlokadaDokumentuPl().PodajID_UzytkownikaDlaZalacznika(dokumentID, zalacznikID, DBWrapper.ACL.Manager.Acl.LoggedUser.Id);
            foreach (DataRow row in tbl.Rows)
                new BlokadaDokumentu((Guid)row[DBWrapper.NameFactory.ad_Blokada.ID]).Usun();
        }

        public override Element Dodaj()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns false to match Dodaj, which throws.
        /// </summary>
        public override bool PrawoDodawanie
        {
            get { return false; }
        }

        public override void Usun(Guid ID)
        {
            // Removes the one lock with this ID, whoever set it.
            new BlokadaDokumentu(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            // There is no editor for locks, so editing yields nothing to open.
            return null;
        }
    }
}
