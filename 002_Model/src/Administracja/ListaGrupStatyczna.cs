/*
 * Extends the group list of a static grouping with the units assigned to each group and with the
 * units in no group of it. PobierzDane links the group table and the assigned units in one DataSet
 * through the relation "grupy", and OdswiezDane later refills those same tables in place. Adding
 * or removing units writes through DBGrupaJednostka and then refreshes locally by calling
 * DatabaseChanged with null event data.
 */
using System;
using System.Data;
using DBWrapper.Administracja;
using DBWrapper;
using Model.Common;

namespace Model.Administracja
{
    public class ListaGrupStatyczna : ListaGrup
    {
        protected DBJednostkaOrganizacyjna dbWrapperJednostka;

        DataTable jednostkiBezGrupowania;
        public DataTable JednostkiBezGrupowania { get { return jednostkiBezGrupowania; } }

        /// <summary>
        /// Tworzy listę grup należących do danej grupowania
        /// </summary>
        public ListaGrupStatyczna(Grupowanie grupowanie) : base(grupowanie)
        {
            NazwaListy = "Lista grup";
            // Must be created before PobierzDane, which uses it to load the units without a
            // grouping.
            dbWrapperJednostka = new DBJednostkaOrganizacyjna();
            PobierzDane();
        }

        /// <summary>
        /// Pobiera dane z bazy do DataTable. Metoda pomocnicza
        /// </summary>
        public override void PobierzDane()
        {
            base.PobierzDane();
            // uzupelnienie tabeli o relacje z tabela jednostki w grupowaniu
            DataTable jednostkiWGrupowaniu = new DBJednostkaOrganizacyjna().getJednostkiWGrupowaniu(grupowanie.ID);
            DataSet ds = new DataSet();
            // Adding Tabela to a new DataSet fails if the table already belongs to another
            // DataSet. By default the relation also makes the group ID unique in Tabela and
            // requires every unit row's group ID to exist there.
            ds.Tables.Add(Tabela);
            ds.Tables.Add(jednostkiWGrupowaniu);
            ds.Relations.Add("grupy", Tabela.Columns[NameFactory.ad_Grupa.ID], jednostkiWGrupowaniu.Columns[NameFactory.ad_Grupa.ID]);
            // lista jednostek bez grupowania
            jednostkiBezGrupowania = dbWrapperJednostka.getJednostkiBezGrupowania(grupowanie.ID);
        }

        public void DodajJednostki(Guid grupa, Guid[] jednostki)
        {
            new DBGrupaJednostka().DodajJednostki(grupa, jednostki);
            DatabaseChanged(this, null);
        }

        public void UsunJednostki(Guid[] jednostki)
        {
            new DBGrupaJednostka().UsunJednostki(grupowanie.ID, jednostki);
            DatabaseChanged(this, null);
        }

        public override void OdswiezDane()
        {
            // Unit rows are cleared before group rows so that no unit is left referring to a
            // removed group while the relation's constraints hold.
            Tabela.DataSet.Relations["grupy"].ChildTable.Rows.Clear();
            Tabela.Rows.Clear();
            dbWrapper.FillExtendedTable(_parameters, Tabela);
            dbWrapperJednostka.FillExtendedTable(dbWrapperJednostka.getJednostkiWGrupowaniuParameterCollection(grupowanie.ID),
               Tabela.DataSet.Relations["grupy"].ChildTable, "jednostki_w_grupowaniu");

            // Marks all refilled rows as unchanged so they do not count as pending additions.
            Tabela.DataSet.AcceptChanges();
        }

        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Null event data comes from DodajJednostki and UsunJednostki and keeps the existing
            // DataSet and relation; any other change goes to the base handling.
            if (e == null)
                OdswiezDane();
            else
                base.DatabaseChanged(sender, e);
            // lista jednostek bez grupowania
            jednostkiBezGrupowania.Rows.Clear();
            dbWrapperJednostka.FillExtendedTable(dbWrapperJednostka.getJednostkiBezGrupowaniaParameterCollection(grupowanie.ID),
                jednostkiBezGrupowania, "jednostki_bez_grupowania");
            jednostkiBezGrupowania.AcceptChanges();
        }
    }
}
