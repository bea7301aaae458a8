/*
 * Wraps one report template record, with its name, description and start date. The record is
 * validated by WeryfikujDane, changes are announced through a static event, and editing rights
 * decide whether it is read-only.
 */
using System;
using Velletec.Library.DbWrapper;
using DBWrapper.Administracja;
using Model.Common;

namespace Model.Administracja
{
    /// <summary>
    /// Itemek element opisujacy obiekt pobierajacy dane do widoku Raportow
    /// </summary>
    public class SzablonyRaportyPozycja : Element
    {
        /// <summary>
        /// Read-only exactly when PrawoEdytowanie is false. ReadOnlyNeg returns the inverse.
        /// </summary>
        public override bool ReadOnly
        {
            get { return !PrawoEdytowanie; }
        }
        public bool ReadOnlyNeg
        {
            get { return PrawoEdytowanie; }
        }

        #region Public properties
        public string NazwaSzablonu
        {
            // Uses a direct cast, so a DBNull in the column throws instead of returning null.
            get { return (string)Row["szRap_Nazwa"]; }
            set { Row["szRap_Nazwa"] = value; }
        }
        public string OpisSzablonu
        {
            get { return (string)Row["szRap_Opis"]; }
            set { Row["szRap_Opis"] = value; }
        }
        
        public object DataOd
        {
            get { return Row["szRap_DataOd"]; }
            set { Row["szRap_DataOd"] = value; }
        }
        
        public Guid IDSzablonu
        {
            get { return (Guid)Row["szRap_ID"]; }
        }

        public bool IfNowy
        {
            get { return CzyNowy; }
        }
        #endregion

        #region Overloaded methods
        protected override void UstawWartosciDomyslne()
        {
            base.UstawWartosciDomyslne();

            // Empty strings keep the casting getters from meeting DBNull on a new record, but they
            // fail WeryfikujDane until they are filled.
            Row["szRap_Nazwa"] = string.Empty;
            Row["szRap_Opis"] = string.Empty;
            Row["szRap_DataOd"] = DateTime.Now;
        }

        #endregion
        #region Events
        public static event DomainObjectChangedEventHandler DomianObjectChanged;

        /// <summary>
        /// Forwards database change notices to subscribers of the static event, with this record as
        /// sender.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DomianObjectChanged != null)
                DomianObjectChanged(this, dbargs);
        }
        #endregion

        #region konstruktor
        public SzablonyRaportyPozycja(Guid id)
            : base(id,new DBSzablonyRaporty())
        {
           
        }

        #endregion

        /// <summary>
        /// Clears all earlier errors, then adds one error per empty text field. For example, an
        /// empty name and an empty description give two errors and a result of false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            if (this.OpisSzablonu == "")
                ErrorList.Add(new Error("Wpisz opis szablonu!","OpisSzablonu"));
            if(this.NazwaSzablonu == "")
                ErrorList.Add(new Error("Wpisz nazwę szablonu!", "NazwaSzablonu"));

            return ErrorList.Count == 0;
        }
    }
}
