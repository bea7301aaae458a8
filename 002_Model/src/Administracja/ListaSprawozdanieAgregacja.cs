/*
 * Lists report aggregation settings from DBSprawozdanieAgregacja, guarded by the
 * Administracja_SprawozdanieAgregacja read and edit rights passed to the base constructor. It
 * reloads on the static SprawozdanieAgregacjaChanged event until Close unsubscribes. It also
 * offers a fixed two-item lookup for the aggregation-only choice.
 */
using System;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using System.Data;
using DBWrapper.ACL;
using DBWrapper.NameFactory;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    public class ListaSprawozdanieAgregacja : Lista
    {
        /// <summary>
        /// Cached lookup table, built on the first read of WylacznieAgregacjaSlownik.
        /// </summary>
        DataTable _dtWylacznieAgregacjaSlownik;
        public ListaSprawozdanieAgregacja()
            : base(null, Administracja_SprawozdanieAgregacja.Czytanie, Administracja_SprawozdanieAgregacja.Edytowanie, null)
        {
            dbWrapper = new DBSprawozdanieAgregacja();
            PobierzDane();
            SprawozdanieAgregacja.SprawozdanieAgregacjaChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public DataView WylacznieAgregacjaSlownik
        {
            get
            {
                // Built only once: Kod 1 means summary reports come only from aggregation, and Kod
                // 0 means they come from editing or import.
                if (_dtWylacznieAgregacjaSlownik == null)
                {
                    _dtWylacznieAgregacjaSlownik = new DataTable("WylacznieAgregacjaSlownik");
                    _dtWylacznieAgregacjaSlownik.Columns.Add(new DataColumn(ad_Slownik.Kod, typeof(int)));
                    _dtWylacznieAgregacjaSlownik.Columns.Add(new DataColumn(ad_Slownik.Nazwa, typeof(string)));
                    DataRow row = _dtWylacznieAgregacjaSlownik.NewRow();
                    row[ad_Slownik.Kod] = 1;
                    row[ad_Slownik.Nazwa] = "zbiorcze tylko przez agregację";
                    _dtWylacznieAgregacjaSlownik.Rows.Add(row);
                    row = _dtWylacznieAgregacjaSlownik.NewRow();
                    row[ad_Slownik.Kod] = 0;
                    row[ad_Slownik.Nazwa] = "zbiorcze poprzez edycję/import";
                    _dtWylacznieAgregacjaSlownik.Rows.Add(row);
                }
                // Each read gets a new view over the same cached table, so sorting or filtering
                // one view does not affect another.
                return new DataView(_dtWylacznieAgregacjaSlownik);
            }
        }
        public override void Close()
        {
            SprawozdanieAgregacja.SprawozdanieAgregacjaChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            return new SprawozdanieAgregacja();
        }

        public override void Usun(System.Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // Deletes only on a Yes answer; unlike the membership list, no OdswiezDane call
            // follows here.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                SprawozdanieAgregacja.Usun(id);
            }
        }

        public override Element Edytuj(System.Guid ID)
        {
            return new SprawozdanieAgregacja(ID);
        }
    }
}
