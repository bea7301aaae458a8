/*
 * Lists import templates for one type of control data, optionally narrowed to one code. The
 * constructor builds the query parameters and loads the rows. It then reads the unit-type
 * dictionary and subscribes to the static change event of SzablonImportuDanychKontrolnych, which
 * refreshes the list. Dodaj, Edytuj and Importuj create template elements that share the type ID,
 * the model-template ID and the code. Edytuj and Importuj take the model-template ID from the
 * selected row first. Close removes the event subscription.
 */
using System;
using System.Collections;
using System.Data;
using Model.EF;
using Model.Common;
using DBWrapper.Administracja;


namespace Model.Administracja
{
    /// <summary>
    /// Zapewnia dostęp do list wzorców importu dla różnych typów danych kontrolnych
    /// </summary>
    public class ListaSzablonowImportuDanychKontrolnych : Lista
    {
        private Guid _typID;
        private Guid _szablonWzorcowyID;
        private string _kod;
        private DataView _typyJednostek;

        /// <summary>
        /// Write-only: the string is parsed into a Guid, so a malformed value throws
        /// FormatException. The ID is used by the next Dodaj.
        /// </summary>
        public string SzablonWzorcowyKey { set { _szablonWzorcowyID = new Guid(value); } }

        public DataView TypyJednostek { get { return this._typyJednostek; } }

        public ListaSzablonowImportuDanychKontrolnych(Guid typID, string kod="")
        {
            this._typID = typID;
            _kod = kod;
            this.dbWrapper = new DBSzablonyImportuDanychKontrolnych();
            // The parameters are added before PobierzDane so that the first load is already
            // filtered by type.
            this._parameters.Add("sid_TypDanejKontrolnej_slo_ID", _typID);
            // An empty code adds no sid_Kod filter, so every template of the type is listed.
            if (_kod != "")
            {
                _parameters.Add("sid_Kod", _kod);
            }
            this.PobierzDane();

            _typyJednostek = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyJst);
            // The title shows the dictionary name of the type, for example "Lista szablonów
            // importu (X)".
            this.Title = "Lista szablonów importu (" + SlownikHelper.Instance.PodajNazwePozycjiSlownika(typID) + ")";

            SzablonImportuDanychKontrolnych.DatabaseChanged += new DomainObjectChangedEventHandler(SzablonImportuDanychKontrolnych_DatabaseChanged);
        }

        /// <summary>
        /// Zwraca słownik dla wszystkich wzorców o formacie Key=Guid.ToString(), Value=Nazwa
        /// </summary>
        /// <returns></returns>
        public Hashtable PobierzWzorce()
        {
             // Passes through to the database wrapper; the cast requires dbWrapper to stay a
             // DBSzablonyImportuDanychKontrolnych.
             return ((DBSzablonyImportuDanychKontrolnych)this.dbWrapper).PobierzWzorce();
        }
                
        #region Domain Specific Methods
        public override Element Dodaj()
        {
            // A new element gets Guid.Empty as its ID, together with the last model-template ID
            // set through SzablonWzorcowyKey or by Edytuj/Importuj.
            return new Administracja.SzablonImportuDanychKontrolnych(Guid.Empty, _typID, _szablonWzorcowyID, true, _kod);
        }

        public override void Usun(Guid ID)
        {
            DomainDialogEventArgs dialog = new DomainDialogEventArgs("Czy na pewno chcesz usunąc wybraną pozyjcę?", DomainDialog.PossibleInput.YesNo);
            onDomainDialog(this, dialog);

            // Only a Yes answer deletes the template. The list is refreshed right away rather than
            // waiting for the change event.
            if (dialog.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                ((DBSzablonyImportuDanychKontrolnych)this.dbWrapper).Usun(ID);
                this.OdswiezDane();
            }

        }

        public override Element Edytuj(Guid ID)
        {
            // Read from the selected row so the element is built against that row's model
            // template; the cast throws if the column is DBNull.
            _szablonWzorcowyID = (Guid)SelectedRow["sid_Wzorzec_sid_ID"];
            return new Administracja.SzablonImportuDanychKontrolnych(ID, _typID, _szablonWzorcowyID,true, _kod);
        }

        public override void Close()
        {
            // Must be called to release the static subscription made in the constructor.
            SzablonImportuDanychKontrolnych.DatabaseChanged -= new DomainObjectChangedEventHandler(SzablonImportuDanychKontrolnych_DatabaseChanged);
        }

        void SzablonImportuDanychKontrolnych_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            this.OdswiezDane();
        }

        /// <summary>
        /// Returns null when no row is selected. Otherwise it opens the selected template, passing
        /// false where Dodaj and Edytuj pass true.
        /// </summary>
        public Element Importuj()
        {
            if (this.SelectedRowGuid.HasValue)
            {
                _szablonWzorcowyID = (Guid)SelectedRow["sid_Wzorzec_sid_ID"];
                return new SzablonImportuDanychKontrolnych(SelectedRowGuid.Value, _typID, _szablonWzorcowyID, false, _kod);
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
