/*
 * Lists the attachment import templates and creates template elements for adding, editing and
 * importing. Data comes from a DBWPFSzablonyImportuZalacznikaWPF wrapper, and the list reloads
 * when the static SzablonImportuZalacznikaWPF.DatabaseChanged event fires. Close unsubscribes from
 * that event. Each created element carries the id of a pattern template. Its last flag is true for
 * Dodaj and Edytuj and false for Importuj.
 */
using System;
using System.Collections;
using DBWrapper;
using DBWrapper.UchwalyWPF;
using Model.Common;

namespace Model.UchwalyWPF
{
    public class ListaSzablonowImportuZalacznikaWPF : Lista
    {
        /// <summary>
        /// Dodaj uses this pattern id. SzablonWzorcowyKey sets it, and Edytuj and Importuj
        /// overwrite it. After an edit, a new template therefore uses the edited row's pattern
        /// unless the key is set again.
        /// </summary>
        private Guid _szablonWzorcowyID;

        public string SzablonWzorcowyKey
        {
            set
            {
                // The Guid(string) constructor throws on null or badly formatted text.
                _szablonWzorcowyID = new Guid(value);
            }
        }

        public ListaSzablonowImportuZalacznikaWPF()
        {
            dbWrapper = new DBWPFSzablonyImportuZalacznikaWPF();
            PobierzDane();
            SzablonImportuZalacznikaWPF.DatabaseChanged += SzablonImportuZalacznikaWPF_DatabaseChanged;
        }

        /// <summary>
        /// Returns the wrapper's Hashtable of templates as it is.
        /// </summary>
        public Hashtable ListaSzablonow()
        {
            return ((DBWPFSzablonyImportuZalacznikaWPF)dbWrapper).PobierzListeSzablonow();
        }

        public override Element Dodaj()
        {
            return new SzablonImportuZalacznikaWPF(Guid.Empty, _szablonWzorcowyID, true);
        }

        public override void Usun(Guid ID)
        {
            // The default template id is read before the dialog is shown. It is compared only
            // after the user confirms.
            Guid szablonDomyslny = ((DBWPFSzablonyImportuZalacznikaWPF)dbWrapper).PodajSzablonDomyslny();
            DomainDialogEventArgs messageArgs = new DomainDialogEventArgs("Czy na pewno chcesz usunąc wybraną pozyjcę?", "Pytanie",
                                                                          DomainDialog.PossibleInput.YesNo,
                                                                          DomainDialog.Icon.Question);
            onDomainDialog(this, messageArgs);
            
            if (messageArgs.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                if (ID == szablonDomyslny) // Tu sprawdzam, czy nie sprobowano usunac szablonu domyslnego
                {
                    messageArgs = new DomainDialogEventArgs("Nie można usunąć szablonu domyślnego!", "Błąd", 
                                                                          DomainDialog.PossibleInput.OK,
                                                                          DomainDialog.Icon.Error);
                    onDomainDialog(this, messageArgs);
                    return;
                }


                ((DBWPFSzablonyImportuZalacznikaWPF)dbWrapper).Usun(ID);

                OdswiezDane();
            }
        }

        public override Element Edytuj(Guid ID)
        {
            // The pattern id comes from SelectedRow, not from the ID argument, so the selected row
            // is assumed to be the one being edited.
            _szablonWzorcowyID = (Guid)SelectedRow["siz_Wzorzec_siz_ID"];
            return new SzablonImportuZalacznikaWPF(ID, _szablonWzorcowyID, true);
        }

        public override void Close()
        {
            SzablonImportuZalacznikaWPF.DatabaseChanged -= SzablonImportuZalacznikaWPF_DatabaseChanged;
        }

        void SzablonImportuZalacznikaWPF_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            OdswiezDane();
        }

        /// <summary>
        /// Importuj returns null when nothing is selected. Otherwise it builds an element for the
        /// selected template with the last flag false.
        /// </summary>
        public Element Importuj()
        {
            if (SelectedRowGuid != null)
            {
                _szablonWzorcowyID = (Guid)SelectedRow["siz_Wzorzec_siz_ID"];
                return new SzablonImportuZalacznikaWPF(SelectedRowGuid.Value, _szablonWzorcowyID, false);
            }
            return null;
        }

    }
}
