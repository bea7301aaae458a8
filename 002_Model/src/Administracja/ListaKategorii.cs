/*
 * Lists categories under the analysis ACL domain. The constructor picks a DBKategoria wrapper,
 * loads rows through the base list and subscribes to the static Kategoria change event, so any
 * category change reloads the list. Dodaj and Edytuj return Kategoria objects for a new or an
 * existing ID. Usun deletes through the wrapper, writes an event-log entry and reloads. Close must
 * be called to detach the static handler.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;

using DBWrapper.ACL;

using DBWrapper;

namespace Model.Administracja
{
    public class ListaKategorii : Lista
    {
        public bool ReadOnly
        {
            get { return !PrawoEdytowanie; }
        }

        public bool ReadOnlyNeg
        {
            get { return PrawoEdytowanie; }
        }
        public DataTable ListaSprawozdan
        {
            // Asks the wrapper for its extended table named listaSprawozdan on every read of the
            // property.
            get { return dbWrapper.GetExtendedTable("listaSprawozdan"); }
        }
        public override Element Dodaj()
        {
            return new Kategoria(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            // The category is loaded before the delete so that its symbol and name are still
            // available for the log message below.
            Kategoria KategoriaUsuwana = new Kategoria(ID);
            ((DBKategoria)dbWrapper).UsunKategorie(ID);
            EventLog.Instance.LogEvent(@"Użytkownik " + ((Velletec.Library.UserAccess.AclElements.AclDbElement)DBWrapper.ACL.Manager.Acl.LoggedUser).Name + " usunął Kategorię - Symbol: '" + KategoriaUsuwana.Symbol + "' Nazwa: '" + KategoriaUsuwana.Nazwa + "' ID: '" + KategoriaUsuwana.ID.ToString() + @"' ", EventDomain.Analiza, EventType.Normal);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Kategoria(ID);
        }
        /// <summary>
        /// The wrapper must be assigned before PobierzDane, which reads through dbWrapper.
        /// </summary>
        public ListaKategorii() : base(DBWrapper.ACL.Analiza_Kategoria.Domain)
        {
            dbWrapper = new DBKategoria();
            PobierzDane();
            Kategoria.DomianObjectChanged += new DomainObjectChangedEventHandler(Kategoria_DomianObjectChanged);
        }
        public override void Close()
        {
            // A new delegate for the same target and method compares equal to the subscribed one,
            // so this removes it. Without this call the static event would keep the list alive and
            // keep refreshing it.
            Kategoria.DomianObjectChanged -= new DomainObjectChangedEventHandler(Kategoria_DomianObjectChanged);
            base.Close();
        }
        private void Kategoria_DomianObjectChanged(object sender, DomainObjectChangedEventArgs e)
        {
            OdswiezDane();
        }
    }
}
