/*
 * Lists meta-dictionaries under the system-dictionary ACL domain. Three constructors choose the
 * source: the whole table, the meta-dictionaries of one dictionary type, or a table handed in by
 * the caller. OdswiezDane repeats that choice on every refresh. The first two constructors
 * subscribe to MetaSlownik.StaticMetaSlownikChanged so changes reload the list, while the
 * table-taking one does not. Deleting is disabled, and the distribution members build
 * communication packages through the subsystem factory's send helper.
 */
using System;
using System.Data;
using DBWrapper.Administracja;
using Model.Common;
using DBWrapper.ACL;
using DBWrapper;
using Velletec.Library.DbWrapper;
using Model.Komunikacja;

namespace Model.Administracja
{
    public class ListaMetaSlownikow : Lista
    {
        /// <summary>
        /// Set only by the type-filtered constructor; when it has a value, refreshes re-run that
        /// filter.
        /// </summary>
        private Guid? typSlownikaId;
        /// <summary>
        /// True when the rows came from the caller; refreshes then leave Tabela as it is.
        /// </summary>
        private bool tabelaPrzekazana;

        public ListaMetaSlownikow() : base(DBWrapper.ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            MetaSlownik.StaticMetaSlownikChanged += new DomainObjectChangedEventHandler(MetaSlownikChanged_DomianObjectChanged);
            dbWrapper = new DBMetaSlownik();
            Tabela = ((AbstractMSSQLWrapper)new DBMetaSlownik()).GetTable();
        }

        public ListaMetaSlownikow(Guid mslo_TypSlownika_slo_ID) : base(DBWrapper.ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            MetaSlownik.StaticMetaSlownikChanged += new DomainObjectChangedEventHandler(MetaSlownikChanged_DomianObjectChanged);
            dbWrapper = new DBMetaSlownik();
            typSlownikaId = mslo_TypSlownika_slo_ID;
            Tabela = new DBMetaSlownik().PodajMetaSlownikiDanegoTypu(mslo_TypSlownika_slo_ID);
        }

        public override void Close()
        {
            MetaSlownik.StaticMetaSlownikChanged -= new DomainObjectChangedEventHandler(MetaSlownikChanged_DomianObjectChanged);
            base.Close();
        }

        /// <summary>
        /// Does not subscribe to the change event, so this list is not reloaded when
        /// meta-dictionaries change.
        /// </summary>
        public ListaMetaSlownikow(DataTable tabela) : base(DBWrapper.ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            dbWrapper = new DBMetaSlownik();
            tabelaPrzekazana = true;
            Tabela = tabela;
        }

        public PaczkaKomunikacyjna PrzygotujWszysktieSlownikiDoWysylki()
        {
            return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujWszystkieSlownikiDoWysylki();
        }

        public PaczkaKomunikacyjna PrzygotujZaznaczonySlownikDoWysylki()
        {
            // Returns null when no row is selected, so callers must check before sending.
            if (SelectedRowGuid.HasValue)
            {
                return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujSlownikDoWysylki(SelectedRowGuid.Value);
            }
            return null;
        }

        public bool MoznaDystrybuowac
        {
            get { return SubSystemFactory.Concrete.MakeWysylkaHelper().MozeDystrybuowacSlowniki; }
        }

        public override Element Dodaj()
        {
            return new MetaSlownik(Guid.Empty);
        }

        public override void Usun(Guid guid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Together with Usun, which throws, this keeps meta-dictionaries from being deleted
        /// through this list.
        /// </summary>
        public override bool EnableDeleting
        {
            get { return false; }
        }

        public override Element Edytuj(Guid ID)
        {
            return new MetaSlownik(ID);
        }

        public static ListaMetaSlownikow PodajListeMetaSlownikowDostepnychJakoAtrybutowe()
        {
            // The result is built from a passed table, so its refresh keeps that table and it has
            // no change subscription.
            return new ListaMetaSlownikow(new DBMetaSlownik().PodajMetaSlownikiDostepneJakoAtrybutowe());
        }

        public override void OdswiezDane()
        {
            // When RozpocznijOdswiezanieDanych returns false nothing is reloaded. UsunSelectora
            // and UstawSelectora bracket the reload so the selector is rebuilt over the new table.
            if (!RozpocznijOdswiezanieDanych()) return;
            UsunSelectora();

            // Reloads with the same filter the list was built with; a passed table is kept as is.
            if (typSlownikaId.HasValue)
                Tabela = new DBMetaSlownik().PodajMetaSlownikiDanegoTypu(typSlownikaId.Value);
            else if (!tabelaPrzekazana)
                Tabela = ((AbstractMSSQLWrapper)new DBMetaSlownik()).GetTable();

            UstawSelectora();
        }

        private void MetaSlownikChanged_DomianObjectChanged(object sender, DomainObjectChangedEventArgs e)
        {
            OdswiezDane();
        }
    }
}
