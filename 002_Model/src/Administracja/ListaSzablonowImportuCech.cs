/*
 * Lists the import templates of one feature definition, filtered by the definition ID given to the
 * constructor. A new template is copied from exactly one selected template, and an edited one
 * opens with its pattern template. Both paths pass SzablonImportuCechy the definition ID and a
 * source template ID.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// Szablony importu wartości jednej cechy jednostek (ad_SzablonyImportowCech).
    /// </summary>
    public class ListaSzablonowImportuCech : Lista
    {
        private readonly Guid _definicjaID;

        public ListaSzablonowImportuCech(Guid definicjaID)
            : base(ACL.Administracja_CechaWartosc.Domain)
        {
            _definicjaID = definicjaID;
            dbWrapper = new DBSzablonyImportuCech();
            // The ced_ID parameter must be added before PobierzDane so that the first load is
            // already filtered to this definition.
            parameters.Add(new SimpleParameter("ced_ID", definicjaID));
            PobierzDane();
        }

        /// <summary>
        /// Nowy szablon cechy na wzór zaznaczonego szablonu.
        /// </summary>
        public override Element Dodaj()
        {
            // With no selection, or with more than one selected row, nothing is created and null
            // is returned.
            if (SelectedRowsGuid == null || SelectedRowsGuid.Length != 1)
                return null;
            return new SzablonImportuCechy(Guid.Empty, _definicjaID, SelectedRowsGuid[0], true);
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrany szablon?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                return;
            UsunWierszeZBazy(id);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            DataRow row = Tabela.Rows.Find(ID);
            // If the row has a pattern, that pattern is the source. If the row is missing or its
            // pattern is null, the template's own ID is used instead.
            Guid wzorzecID = row != null && row["sic_Wzorzec_sic_ID"] != DBNull.Value ? (Guid)row["sic_Wzorzec_sic_ID"] : ID;
            return new SzablonImportuCechy(ID, _definicjaID, wzorzecID, false);
        }
    }
}
