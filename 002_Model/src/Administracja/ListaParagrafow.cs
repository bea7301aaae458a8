/*
 * Lists budget classification paragraphs, filtered by regulation, paragraph type, group or
 * hierarchy. Every constructor calls Inicjuj, which hooks DatabaseChanged to the static
 * Paragraf.DomainObjectChanged event and creates the DBParagraf wrapper. The constructors and most
 * static factories store in _odswiez the query that produced the rows, and DatabaseChanged runs it
 * again, so a list keeps its filter across changes. The typed factories resolve the paragraph type
 * through a dictionary lookup by name. RozporzadzenieID and TypSlownikaID also prefill new
 * paragraphs in Dodaj.
 */
using System;
using Velletec.Library.DbWrapper;

using System.Data;
using DBWrapper.Administracja;
using Model.Common;
using DBWrapper.ACL;
using DBWrapper;


namespace Model.Administracja
{
    public class ListaParagrafow : Lista
    {
        private Guid _rozporzadzenieID;
        private Guid _typSlownikaID;
        /// <summary>
        /// Query that rebuilds Tabela. It stays null for a list built straight from a passed table
        /// unless a factory sets it afterwards.
        /// </summary>
        private Func<DataTable> _odswiez;
        public Guid RozporzadzenieID
        {
            get { return _rozporzadzenieID; }
            set { _rozporzadzenieID = value; }
        }
        public Guid TypSlownikaID
        {
            get { return _typSlownikaID; }
            set { _typSlownikaID = value; }
        }
        /// <summary>
        /// Must run first in every constructor, because the lines that follow read dbWrapper.
        /// </summary>
        private void Inicjuj()
        {
            Paragraf.DomainObjectChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBParagraf();
        }

        public override void Close()
        {
            Paragraf.DomainObjectChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
            base.Close();
        }

        public ListaParagrafow() : base(DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            Tabela = dbWrapper.GetTable();
            _odswiez = () => dbWrapper.GetTable();
        }

        public ListaParagrafow(Guid rozporzadzenieID) : base(DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            _rozporzadzenieID = rozporzadzenieID;
            Tabela = ((DBParagraf)dbWrapper).PodajParagrafyDanegoRozporzadzenia(rozporzadzenieID);
            _odswiez = () => ((DBParagraf)dbWrapper).PodajParagrafyDanegoRozporzadzenia(rozporzadzenieID);
        }

        /// <summary>
        /// Leaves _odswiez null; ListaZZapytania sets it right after construction when the table
        /// comes from a query.
        /// </summary>
        public ListaParagrafow(DataTable tabela) : base(DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            Tabela = tabela;
        }

        public ListaParagrafow(Guid rozporzadzenieID, Guid typSlownikaID) : base(DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            _rozporzadzenieID = rozporzadzenieID;
            _typSlownikaID = typSlownikaID;
            Tabela = ((DBParagraf)dbWrapper).PodajParagrafyDanegoRozporzadzenia(rozporzadzenieID, typSlownikaID);
            _odswiez = () => ((DBParagraf)dbWrapper).PodajParagrafyDanegoRozporzadzenia(rozporzadzenieID, typSlownikaID);
        }

        public static ListaParagrafow PodajListeParagrafowDochodowych()
        {
            // Guid.Empty is passed on as the regulation ID and reaches the query unchanged.
            return PodajListeParagrafowDochodowych(Guid.Empty);
        }

        public static ListaParagrafow PodajListeParagrafowDochodowych(Guid rozporzadzenieID)
        {
            // Looks up the entry named "Dochodowy" in the paragraph-types dictionary. The expense,
            // outflow and inflow factories below differ only in the entry name.
            Guid dochodowyGuid = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Dochodowy");
            return PodajListeParagrafow(rozporzadzenieID, dochodowyGuid);
        }

        public static ListaParagrafow PodajListeParagrafowWydatkowych()
        {
            return PodajListeParagrafowWydatkowych(Guid.Empty);
        }

        public static ListaParagrafow PodajListeParagrafowWydatkowych(Guid rozporzadzenieID)
        {
            Guid wydatkowyGuid = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Wydatkowy");
            return PodajListeParagrafow(rozporzadzenieID, wydatkowyGuid);
        }

        public static ListaParagrafow PodajListeParagrafowRozchodowych()
        {
            return PodajListeParagrafowRozchodowych(Guid.Empty);
        }

        public static ListaParagrafow PodajListeParagrafowRozchodowych(Guid rozporzadzenieID)
        {
            Guid rozchodowyGuid = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Rozchodowy");
            return PodajListeParagrafow(rozporzadzenieID, rozchodowyGuid);
        }

        public static ListaParagrafow PodajListeParagrafowPrzychodowych()
        {
            return PodajListeParagrafowPrzychodowych(Guid.Empty);
        }

        public static ListaParagrafow PodajListeParagrafowPrzychodowych(Guid rozporzadzenieID)
        {
            Guid przychodowyGuid = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Przychodowy");
            return PodajListeParagrafow(rozporzadzenieID, przychodowyGuid);
        }

        /// <summary>
        /// The filter properties are set after construction so that Dodaj on the returned list
        /// prefills the regulation and the type.
        /// </summary>
        private static ListaParagrafow PodajListeParagrafow(Guid rozporzadzenieID, Guid typSlownikaId)
        {
            ListaParagrafow lista = ListaZZapytania(() => new DBParagraf().PodajParagrafyDanegoRozporzadzenia(rozporzadzenieID, typSlownikaId));
            lista.RozporzadzenieID = rozporzadzenieID;
            lista.TypSlownikaID = typSlownikaId;
            return lista;
        }

        /// <summary>
        /// A list read with the given query, which DatabaseChanged runs again.
        /// </summary>
        private static ListaParagrafow ListaZZapytania(Func<DataTable> zapytanie)
        {
            // The query runs once here for the initial rows and is then stored, so DatabaseChanged
            // can run it again. The object initializer assigns _odswiez after the table-taking
            // constructor has left it null.
            return new ListaParagrafow(zapytanie()) { _odswiez = zapytanie };
        }

        public override Element Dodaj()
        {
            Paragraf p = new Paragraf(Guid.Empty);
            // Guid.Empty means no filter, so that field of the new paragraph is left as Paragraf
            // sets it.
            if (!_rozporzadzenieID.Equals(Guid.Empty)) p.RozporzadzenieID = _rozporzadzenieID;
            if (!_typSlownikaID.Equals(Guid.Empty)) p.TypSlownikaID = _typSlownikaID;
            return p;
        }

        /// <summary>
        /// Builds the next version of a paragraph. It keeps the symbol, text, type, remarks and
        /// attributes, raises Wersja by one (3 becomes 4), is valid from today and takes
        /// RozporzadzeniaNowszeOd from the source's regulation date. With null input it falls back
        /// to an empty paragraph prefilled like Dodaj. The copy is neither saved nor added to
        /// Tabela here.
        /// </summary>
        public Paragraf Kopiuj(Paragraf paragraf)
        {
            if (paragraf != null)
            {
                return new Paragraf(Guid.Empty)
                {
                    Atrybut = paragraf.Atrybut,
                    ConstID = paragraf.ConstID,
                    RozporzadzeniaNowszeOd = paragraf.DataRozporzadzenia,
                    DataOd = DateTime.Today,
                    Symbol = paragraf.Symbol,
                    Tekst = paragraf.Tekst,
                    TypSlownikaID = paragraf.TypSlownikaID,
                    Uwagi = paragraf.Uwagi,
                    WystepujeWTypieJednostki = paragraf.WystepujeWTypieJednostki,
                    Wersja = paragraf.Wersja + 1
                };
            }
            else
            {
                return Dodaj() as Paragraf;
            }
        }
        public override void Usun(Guid ID)
        {
            throw new NotImplementedException();
        }

        public override bool EnableDeleting
        {
            get { return false; }
        }

        public override Element Edytuj(Guid ID)
        {
            return new Paragraf(ID);
        }

        /// <summary>
        /// No query is stored here; DatabaseChanged reloads the hierarchical view because
        /// TypSlownikaID is set.
        /// </summary>
        public static ListaParagrafow PodajListeParagrafowHierarchicznie(Guid typ)
        {
            return new ListaParagrafow(new DBParagraf().PodajParagrafyHierarchicznie(typ))
            {
                TypSlownikaID = typ
            };
        }

        public static ListaParagrafow PodajListeParagrafowNiePrzypisanychDoZadnejGrupySystemowej(DateTime stanNa, Guid rodzajID)
        {
            return ListaZZapytania(() => new DBParagraf().PodajListeParagrafowNiePrzypisanychDoZadnejGrupySystemowej(stanNa, rodzajID));
        }
        public static ListaParagrafow PodajListeParagrafowDanejGrupy(Guid grupaParagrafowID)
        {
            return ListaZZapytania(() => new DBParagraf().PodajListeParagrafowDanejGrupy(grupaParagrafowID));
        }
        public static ListaParagrafow PodajListeParagrafowBezDanejGrupy(Guid grupaParagrafowID)
        {
            return ListaZZapytania(() => new DBParagraf().PodajListeParagrafowBezDanejGrupy(grupaParagrafowID));
        }

        public static ListaParagrafow PodajListeParagrafowDostepnychDlaDanejGrupyUzytkownika(Guid grupaParagrafowID, DateTime stanNa)
        {
            // grupaUzytkownika is always Guid.Empty, so an empty group ID returns the unfiltered
            // list from the parameterless constructor.
            Guid grupaUzytkownika = Guid.Empty;
            if (grupaUzytkownika.Equals(grupaParagrafowID)) return new ListaParagrafow();

            // The group is read twice: gp supplies JstConstID, and a second instance supplies
            // GrupaParagrafowID. That value must be set, or the cast to Guid fails.
            GrupaParagrafow gp = new GrupaParagrafow(grupaParagrafowID);
            Guid rejestrGrupID = (Guid)new GrupaParagrafow(grupaParagrafowID).GrupaParagrafowID;

            // Both IDs are captured by the lambda, so a refresh reuses them without reading the
            // group again.
            return ListaZZapytania(() => new DBParagraf().PodajListeParagrafowDostepnaDlaDanejGrupyUzytkownika(grupaParagrafowID, rejestrGrupID, gp.JstConstID, stanNa));
        }

        /// <summary>
        /// The handler is attached to a static event, so it runs for any paragraph change, not only
        /// for paragraphs inside this list's filter.
        /// </summary>
        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Every change reloads the list with the query it was built with, or otherwise the
            // hierarchical view for the stored type; a passed table without a type is kept.
            if (_odswiez != null)
                Tabela = _odswiez();
            else if (!_typSlownikaID.Equals(Guid.Empty))
                Tabela = new DBParagraf().PodajParagrafyHierarchicznie(_typSlownikaID);
        }
    }
}
