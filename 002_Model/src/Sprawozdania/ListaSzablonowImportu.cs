/*
 * Lists the import templates of one report type through DBSzablonyImportu and turns add, edit,
 * delete and import actions into SzablonImportu objects or database calls. The constructor loads
 * the data and subscribes to the static SzablonImportu.DatabaseChanged event so that saved changes
 * refresh the list. Close must be called to unsubscribe, otherwise the static event keeps the list
 * referenced and refreshing.
 */
using Model.Common;
using System;
using System.Collections;
using DBWrapper.Sprawozdania;
using Velletec.Library.DbWrapper;
using System.Windows.Forms;

namespace Model.Sprawozdania
{
    public class ListaSzablonowImportu : Lista
    {
        private Guid _szablonWzorcowyID;
        private Guid _typSprawozdania;

        /// <summary>
        /// Must be set before Dodaj; the string is parsed as a Guid, so a malformed value throws
        /// FormatException.
        /// </summary>
        public string SzablonWzorcowyKey
        {
            set
            {
                _szablonWzorcowyID = new Guid(value);
            }
        }
        public ListaSzablonowImportu(Guid typSprawozdania)
        {
            parameters.Add(new SimpleParameter("typSprawozdania", typSprawozdania));
            _typSprawozdania = typSprawozdania;
 
            dbWrapper = new DBSzablonyImportu();
            PobierzDane();
            SzablonImportu.DatabaseChanged += new DomainObjectChangedEventHandler(SzablonImportu_DatabaseChanged);
          
        }

        public Hashtable ListaSzablonow()
        {

            return ((DBSzablonyImportu)dbWrapper).PobierzListeSzablonow();
        }

        /// <summary>
        /// Without a prior SzablonWzorcowyKey the pattern ID is Guid.Empty or whatever the last
        /// Edytuj or Importuj left in the field.
        /// </summary>
        public override Element Dodaj()
        {
            return new SzablonImportu(Guid.Empty, _szablonWzorcowyID, _typSprawozdania, true);
        }

        public override void Usun(Guid ID)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąc wybraną pozycję?",
               "Pytanie", DomainDialog.PossibleInput.YesNo, DomainDialog.Icon.Question);
            onDomainDialog(this, e);
            // The row is deleted and the list refreshed only on an explicit Yes.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                ((DBSzablonyImportu)dbWrapper).Usun(ID);
                OdswiezDane();
            }


        }

        public override Element Edytuj(Guid ID)
        {
            _szablonWzorcowyID = (Guid)SelectedRow["ssi_Wzorzec_ssi_ID"];
            return new SzablonImportu(ID, _szablonWzorcowyID, _typSprawozdania, true);
        }

        public override void Close()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            SzablonImportu.DatabaseChanged -= new DomainObjectChangedEventHandler(SzablonImportu_DatabaseChanged);
          
        }

        void SzablonImportu_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            OdswiezDane();
        }

        public Element Importuj()
        {
            // Returns null when no row is selected; the pattern template ID comes from the
            // selected row's ssi_Wzorzec_ssi_ID column.
            if (SelectedRowGuid != null)
            {
                _szablonWzorcowyID = (Guid)SelectedRow["ssi_Wzorzec_ssi_ID"];
                return new SzablonImportu(SelectedRowGuid.Value, _szablonWzorcowyID, _typSprawozdania, false);

            }
            return null;
        }
    }
}
