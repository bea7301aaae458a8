/*
 * Lists the paragraphs assigned to groups, read through DBGrupaSystemowaPowiazaniaTransfer. It
 * reloads whenever GrupaParagrafow raises its static DomainObjectChanged event, and Close removes
 * that subscription.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;
using DBWrapper.ACL;
using Velletec.Library.UserAccess.AclElements;
using DBWrapper.Komunikacja.TransferDBWrappers;

namespace Model.Administracja
{
    public class ListaParagrafowWGrupach : Lista
    {
        public ListaParagrafowWGrupach() 
        {
            // Inicjuj has to run first, because it creates the dbWrapper that GetTable reads from.
            Inicjuj();
            Tabela = dbWrapper.GetTable();
        }

        private void Inicjuj()
        {
            dbWrapper = new DBGrupaSystemowaPowiazaniaTransfer();
            GrupaParagrafow.DomainObjectChanged += new DomainObjectChangedEventHandler(GrupaParagrafowChanged);
        }

        private void GrupaParagrafowChanged(object sender, DomainObjectChangedEventArgs e)
        {
            OdswiezDane();
        }

        public override void Close()
        {
            // A new delegate for the same instance and method equals the subscribed one, so this
            // removes it and the static event stops holding this list.
            GrupaParagrafow.DomainObjectChanged -= new DomainObjectChangedEventHandler(GrupaParagrafowChanged);
            base.Close();
        }

        public override Element Dodaj()
        {
            return new ParagrafWGrupie(Guid.Empty);
        }

        public override void Usun(System.Guid ID)
        {
            throw new NotSupportedException();
        }

        public override Element Edytuj(System.Guid ID)
        {
            return new ParagrafWGrupie(ID);
        }
    }
}
