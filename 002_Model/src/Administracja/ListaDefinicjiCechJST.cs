/*
 * A list of unit feature definitions. The constructor loads it from GetExtendedTable, and every
 * DefinicjaCechyJST.DomainObjectChanged loads it again. A definition can be deleted only when no
 * feature uses it, and only after a Yes answer. The list then reloads and the static
 * UsunietoDefinijce event is raised with the deleted id.
 */
using System;

using Model.Common;
using DBWrapper;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    public class ListaDefinicjiCechJST : Lista
    {
        private DBWrapper.Administracja.DBDefinicjaCechyJST _dbDef;

        /// <summary>
        /// Static, with a null sender, so subscribers need no reference to any list instance.
        /// </summary>
        public static event DomainObjectChangedEventHandler UsunietoDefinijce;

        public ListaDefinicjiCechJST()
        {
            NazwaListy = "Lista definicji cech jednostek";
            dbWrapper = _dbDef = new DBWrapper.Administracja.DBDefinicjaCechyJST();
            // The table is assigned directly here instead of through PobierzDane.
            Tabela = _dbDef.GetExtendedTable(); 
            DefinicjaCechyJST.DomainObjectChanged += new DomainObjectChangedEventHandler(DefinicjaCechyJST_DomainObjectChanged);
        }

        #region IDBService Members

        public override Common.Element Dodaj()
        {
            return new DefinicjaCechyJST(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            // Checks for linked features first; if any exist, only an error message is shown and
            // nothing is deleted.
            if (_dbDef.NieMaCechy(ID))
            {
                DomainDialogEventArgs dialogArgs = new DomainDialogEventArgs("Czy na pewno chcesz usunąc wybraną pozyjcę?", DomainDialog.PossibleInput.YesNo);
                onDomainDialog(this, dialogArgs);
                if (dialogArgs.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                {
                    _dbDef.Usun(ID);
                    // Called directly with null arguments to reload the table, since the handler
                    // does not use them.
                    DefinicjaCechyJST_DomainObjectChanged(null, null);
                    if (UsunietoDefinijce != null)
                        UsunietoDefinijce(null, new DomainObjectChangedEventArgs(ID, DomainObjectChangedEventArgs.ActionType.deleted, null));
                }
            }
            else
                onDomainDialog("Nie można usunąć definicji cechy ponieważ istnieje cecha powiązana z tą definicją", DomainDialog.MessageType.error);
        }

        public override Common.Element Edytuj(Guid ID)
        {
            return new DefinicjaCechyJST(ID);
        }

        #endregion

        public override void Close()
        {
            DefinicjaCechyJST.DomainObjectChanged -= new DomainObjectChangedEventHandler(DefinicjaCechyJST_DomainObjectChanged);    
            base.Close();
        }

        private void DefinicjaCechyJST_DomainObjectChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // The refresh reloads the table with GetExtendedTable, as the constructor does,
            // so the columns stay the same after a change.
            Tabela = _dbDef.GetExtendedTable();
        }
    }

}
