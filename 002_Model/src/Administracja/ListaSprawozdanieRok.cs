/*
 * Lists report year settings from DBSprawozdanieRok and reloads on the static
 * SprawozdanieRokChanged event until Close. It also offers a two-item lookup for the
 * aggregation-only flag and a way to save a copy of an existing entry.
 */
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;
using Model.Common;
using System.Data;

namespace Model.Administracja
{
    public class ListaSprawozdanieRok : Lista
    {
        /// <summary>
        /// Cached lookup, built on the first read of WylacznieAgregacjaSlownik.
        /// </summary>
        DataTable _dtWylacznieAgregacjaSlownik;

        public ListaSprawozdanieRok()
        {
            dbWrapper = new DBSprawozdanieRok();
            PobierzDane();
            SprawozdanieRok.SprawozdanieRokChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }


        public override void Close()
        {
            SprawozdanieRok.SprawozdanieRokChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public DataView WylacznieAgregacjaSlownik
        {
            get
            {
                // Built once with two rows: Kod 1 for summary reports made only through
                // aggregation, and Kod 0 for summaries made through editing or import.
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
                // Each read gets a new view over the shared table, so one caller's sort or filter
                // does not leak into another's.
                return new DataView(_dtWylacznieAgregacjaSlownik);
            }
        }

        public override Element Dodaj()
        {
            return new SprawozdanieRok();
        }

        public override void Usun(System.Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // The entry is removed only when the dialog handler answers Yes.
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                SprawozdanieRok.Usun(id);
            }
        }

        public override Element Edytuj(System.Guid ID)
        {
            return new SprawozdanieRok(ID);
        }

        /// <summary>
        /// Every copied field is kept unchanged, so the copy differs from its source only by the
        /// new ID. The row is added to this list's table before ZapiszDane saves it.
        /// </summary>
        public SprawozdanieRok UtworzKopie(SprawozdanieRok srZrodlowe)
        {
            SprawozdanieRok sr = new SprawozdanieRok(default(System.Guid));

            sr.Row = this.Tabela.NewRow();
            // A fresh Guid replaces the default one passed to the constructor.
            sr.ID = System.Guid.NewGuid();
            
            sr.TypSprawozdania = srZrodlowe.TypSprawozdania;
            sr.RokOd = srZrodlowe.RokOd;
            sr.WylacznieAgregacja = srZrodlowe.WylacznieAgregacja;
            sr.WysylkaDoGus = srZrodlowe.WysylkaDoGus;

            this.Tabela.Rows.Add(sr.Row);

            sr.ZapiszDane();
            return sr;
        }

    }
}
