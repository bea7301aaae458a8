/*
 * Edits one row, handled by DBSprawozdanieAgregacja, that holds a year and an aggregation-only
 * flag. New records default to the current year with the flag on. WeryfikujDane clears the error
 * list before checking it, so it returns true. The static Usun deletes by id without loading an
 * element and raises the class-wide change event with a null sender and a deleted action.
 */
using System;
using DBWrapper.Administracja;
using DBWrapper.Subteacze;
using Model.Common;
using Velletec.Library.UserAccess;
using System.Windows.Forms;


namespace Model.Administracja
{
    public class SprawozdanieAgregacja : Element
    {
        #region Events

        public static event DomainObjectChangedEventHandler SprawozdanieAgregacjaChanged;
        #endregion

        #region Properties

        public int Rok
        {
            // The stored year is read through Convert.ToInt16 and widened to int.
            get { return Convert.ToInt16(this.Row[DBWrapper.NameFactory.ad_SprawozdanieAgregacja.Rok]); }
            set
            {
                // Each setter clears the property's earlier error before writing the new value.
                this.ErrorList.ClearErrorForProperty("Rok");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieAgregacja.Rok] = value;
            }
        }

        public bool WylacznieAgregacja
        {
            get { return ((bool)this.Row[DBWrapper.NameFactory.ad_SprawozdanieAgregacja.WylacznieAgregacja]); }
            set
            {
                this.ErrorList.ClearErrorForProperty("WylacznieAgregacja");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieAgregacja.WylacznieAgregacja] = value;
            }
        }
        #endregion

        #region Constructors

        public SprawozdanieAgregacja()
            : this(Guid.Empty)
        { }

        public SprawozdanieAgregacja(System.Guid id)
            : base(id, new DBSprawozdanieAgregacja())
        {
        }

        protected override void UstawWartosciDomyslne()
        {
            this.Rok = DateTime.Now.Year;

            this.WylacznieAgregacja = true;
        }
        #endregion

        #region Override
        /// <summary>
        /// Sprawdza poprawność konfiguracji.
        /// </summary>
        public override bool WeryfikujDane()
        {
            // Nothing runs between clearing and counting, so the error branch is not reached and
            // any errors set by the setters are dropped.
            this.ErrorList.Clear();

            if (this.ErrorList.Count > 0)
            {
                this.onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));
                this.onDomainDialog("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            // Every saved instance notifies the same static event.
            if (SprawozdanieAgregacjaChanged != null)
                SprawozdanieAgregacjaChanged(this, dbargs);
        }

        public static void Usun(Guid id)
        {
            var dbRok = new DBSprawozdanieAgregacja();
            dbRok.Usun(id);

            // Subscribers get a null sender, so they must identify the deleted row by arg.ID and
            // arg.Type.
            DomainObjectChangedEventArgs arg = new DomainObjectChangedEventArgs();
            arg.ID = id;
            arg.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            if (SprawozdanieAgregacjaChanged != null)
                SprawozdanieAgregacjaChanged(null, arg);
        }
        #endregion
    }
} 
