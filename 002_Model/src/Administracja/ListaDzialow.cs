/*
 * A list of divisions (Dzial) in the system classification. It is built either around a supplied
 * table, such as the hierarchy from PodajListeDzialowHierarchicznie, or from the wrapper's
 * GetTable. On any Dzial change the table is replaced by the hierarchical query, however the list
 * was first built. Kopiuj makes an unsaved new Dzial with the next version number, dated today.
 */
using System;

using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using Velletec.Library.UserAccess;
using System.Data;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    public class ListaDzialow : Lista
    {  
        public Guid RozporzadzenieID
        {
            get { return _rozporzadzenieID; }
        }
        /// <summary>
        /// When not Guid.Empty, Dodaj copies it onto each new division.
        /// </summary>
        private Guid _rozporzadzenieID;

        public ListaDzialow(DataTable tabela)
            : base(ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            // Inicjuj must run first: it sets dbWrapper, which the parameterless constructor uses
            // on the next line.
            Inicjuj();
            Tabela = tabela;
        }

        public ListaDzialow()
            : base(ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            this.Tabela = dbWrapper.GetTable();
        }

        private void Inicjuj()
        {
            // Subscribed for the list's lifetime; Close removes it.
            Dzial.DomainObjectChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBWrapper.Administracja.DBDzial();
           
        }

        public override void Close()
        {
            Dzial.DomainObjectChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
            base.Close();
        }

        #region IDBService Members

        public override Common.Element Dodaj()
        {
            Dzial dzial = new Dzial(Guid.Empty);
            if (!_rozporzadzenieID.Equals(Guid.Empty))
                dzial.RozporzadzenieID = _rozporzadzenieID;
            return dzial;
        }

        public Dzial Kopiuj(Dzial dzial)
        {
            if (dzial != null)
            {
                Dzial d = new Dzial(Guid.Empty);
                d.Atrybut = dzial.Atrybut;
                d.ConstID = dzial.ConstID;
                // The copy's RozporzadzeniaNowszeOd is taken from the source's DataRozporzadzenia.
                d.RozporzadzeniaNowszeOd = dzial.DataRozporzadzenia;
                d.DataOd = DateTime.Today;
                d.Symbol = dzial.Symbol;
                d.Tekst = dzial.Tekst;
                d.Uwagi = dzial.Uwagi;
                d.WystepujeWTypieJednostki = dzial.WystepujeWTypieJednostki;
                // Example: copying version 3 gives an unsaved division of version 4 with DataOd
                // set to today.
                d.Wersja = dzial.Wersja + 1;
                return d;
            }
            else
                return (Dzial)Dodaj();
            
        }

        public override void Usun(Guid ID)
        {
            // Always throws; EnableDeleting reports deletion as off.
            throw new NotImplementedException();
        }

        public override bool EnableDeleting
        {
            get { return false; }
        }

        public override Model.Common.Element Edytuj(Guid ID)
        {
            return new Dzial(ID);
        }

        #endregion


        public static ListaDzialow PodajListeDzialowHierarchicznie()
        {
            return new ListaDzialow(new DBDzial().PodajDzialyHierarchicznie());
        }

        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Ignores the sender and arguments and always reloads the hierarchical table, even for
            // a list built from GetTable.
            this.Tabela = new DBDzial().PodajDzialyHierarchicznie();
        }

    }
}
