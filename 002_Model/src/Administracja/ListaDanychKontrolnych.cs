/*
 * A list of control data (DanaKontrolna), either all entries or those matching a "typ" filter. It
 * reloads on DanaKontrolna.DatabaseChanged until Close. Events with null arguments force a full
 * refill of the table. PrzygotujDoWyslania turns the selected entry into communication packets
 * through the subsystem's sending helper and adds them to the draft store.
 */
using System;

using DBWrapper;
using DBWrapper.Administracja;

using Model.Common;
using Model.Komunikacja;
using Model.JednostkaBLogic;
using Model.DaneFinansoweBLogic;

using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.DbWrapper;

using keyDBWrapper = DBWrapper.NameFactory.ad_DanaKontrolna;

namespace Model.Administracja
{
    public class ListaDanychKontrolnych : Lista
    {
        public ListaDanychKontrolnych()            
            : base(ACL.Administracja_DaneKontrolne.Domain)
        {
            NazwaListy = "Dane kontrolne";
            DanaKontrolna.DatabaseChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBWrapper.Administracja.DBDanaKontrolna();
            PobierzDane();
        }

        public ListaDanychKontrolnych(Object typDanychKontrolnych)
            :base(ACL.Administracja_DaneKontrolne.Domain)
        {
            NazwaListy = "Dane kontrolne";
            DanaKontrolna.DatabaseChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBWrapper.Administracja.DBDanaKontrolna();
            // The filter value is passed on as given, with no checks.
            parameters.Add("typ", typDanychKontrolnych);
            PobierzDane();
        }

        public bool MozeDystrybuowac
        {
            // Asks a newly made sending helper on every read.
            get { return SubSystemFactory.Concrete.MakeWysylkaHelper().MozeDystrybuowacDaneKontrolne; }
        }

        #region IDBService Members

        public override Element Dodaj()
        {
            DanaKontrolna dk = new DanaKontrolna(Guid.Empty);
            return dk;
        }

        public override void Usun(Guid ID)
        {
            // Deletes only when the dialog answer is Yes; any other answer leaves the entry.
            DomainDialogEventArgs de = new DomainDialogEventArgs("Czy na pewno chcesz usunąć dane kontrolne?", DomainDialog.MessageType.question);
            this.onDomainDialog(this, de);

            if (de.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                new DanaKontrolna(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            DanaKontrolna dk = new DanaKontrolna(ID);
            return dk;
        }

        #endregion

        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Null arguments carry no id to handle, so the whole table is refilled instead of
            // going through the base handling.
            if (e == null)
            {
                dbWrapper.RefillExtendedTable(Tabela);
                return;
            }
            base.DatabaseChanged(sender, e);
        }

        public override void Close()
        {
            DanaKontrolna.DatabaseChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
            base.Close();
        }



        /// <summary>
        /// Prepares a current row.
        /// </summary>
        /// <returns>True if currently selected datarow isn't null</returns>
        public bool PrzygotujDoWyslania()
        {
            if (this.SelectedRow == null)
                return false;

            // Packets are built from the ID column of the selected row; null from the helper means
            // there is nothing to add.
            PaczkaKomunikacyjna[] results = SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujDaneKontrolneDoWysylki((Guid)SelectedRow[keyDBWrapper.ID]);
            
            if (results == null)
                return false;

            Komunikacja.Komunikacja.Instance.RoboczaMng.DodajWiadomosciDoRoboczej(results);
            // The count is read before the reference is dropped.
            int count = results.Length;
            results = null;
            GC.Collect();
            GC.Collect();
            
            // Example: three packets give true. An empty array is still passed to the draft store
            // and gives false.
            return count>0;
        }
    }
}
