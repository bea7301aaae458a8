/*
 * Base class for building an "Informator" summary table for one document. The constructor requires
 * a Dokument and calls Inicjuj. Inicjuj loads item definitions valid at the document's entry date,
 * creates a fixed column schema, decides from the parent category's bitmask whether income items
 * lack a paragraph column, and then lets the subclass add rows in InicjujPozycje.
 * PrzeliczAsynchronicznie runs recalculation on a background Task, serialised by a private lock;
 * exceptions are only written to the console. Subclasses read a symbol's filter text through
 * PodajFiltr and write before, change and after amounts into a row through ZaktualizujWiersz.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DBWrapper.Uchwaly;
using Model;
using Model.Administracja;
using Model.Uchwaly;

namespace Model.Uchwaly
{
    public abstract class InformatorAbstract
    {

        protected const string KOLUMNA_Symbol = "Symbol";
        protected const string KOLUMNA_Pozycja = "Pozycja";
        protected const string KOLUMNA_PrzedZmiana = "PrzedZmiana";
        protected const string KOLUMNA_Zmiana = "Zmiana";
        protected const string KOLUMNA_PoZmianie = "PoZmianie";
        protected const string KOLUMNA_Total = "Total";
        protected const string KOLUMNA_SubTotal = "SubTotal";
        protected const string KOLUMNA_Format = "Format";
        protected const string KOLUMNA_X = "X";
        protected Dokument Dokument { get; private set; }
        public DataTable InformatorTable { get; private set; }
        private DataTable DefinicjaInformatoraTable { get; set; }

        /// <summary>
        /// Only the recalculation path takes this lock, so two overlapping PrzeliczAsynchronicznie
        /// calls never run PrzeliczPozycje at the same time. Inicjuj and ZaktualizujWiersz do not
        /// lock.
        /// </summary>
        private object InformatorLock { get; } = new object();

        public InformatorAbstract(Dokument dokument)
        {
            // Null is rejected before any table work starts.
            Dokument = dokument ?? throw new ArgumentNullException("dokument");
            // Called from the base constructor, so the subclass's InicjujPozycje runs before the
            // subclass constructor body. Only the subclass's field initializers have run by then.
            Inicjuj();
        }

        public void Inicjuj()
        {
            // Once the table exists, later calls do nothing, so the schema and rows are built only
            // once.
            if (InformatorTable == null)
            {
                var sh = SlownikHelper.GetInstance(Dokument.StanSlownikaNaDzien);

                var sp = new Velletec.Library.DbWrapper.SimpleParameterCollection();
                sp.Add(new Velletec.Library.DbWrapper.SimpleParameter("stanNa", Dokument.DataWejscia));
                var par = sp;

                // Definitions are filtered by Dokument.DataWejscia, while dictionary lookups use
                // StanSlownikaNaDzien.
                this.DefinicjaInformatoraTable = new DBPozycjaInformatora().GetExtendedTable(par);

                // Neither flag is changed below except jestKolumnaParagrafowWDochodach.
                // czyZarzadzenieZmieniajceBudzet always reaches InicjujPozycje as false.
                bool czyZarzadzenieZmieniajceBudzet = false;
                bool jestKolumnaParagrafowWDochodach = true;
                // Zawsze ustawiamy to na false.
                bool infromatorRozszerzony = false;

                InformatorTable = new DataTable("Informator");
                InformatorTable.Columns.Add(KOLUMNA_Symbol, typeof(string));
                InformatorTable.Columns.Add(KOLUMNA_Pozycja, typeof(string));
                InformatorTable.Columns.Add(KOLUMNA_PrzedZmiana, typeof(decimal));
                InformatorTable.Columns.Add(KOLUMNA_Zmiana, typeof(decimal));
                InformatorTable.Columns.Add(KOLUMNA_PoZmianie, typeof(decimal));
                InformatorTable.Columns.Add(KOLUMNA_Total, typeof(bool));
                InformatorTable.Columns.Add(KOLUMNA_SubTotal, typeof(bool));
                InformatorTable.Columns.Add(KOLUMNA_Format, typeof(string));
                // Kolumna nazwana "X" w schemacie informatora jest kolumną pomocniczą.
                var kolumnaX = new DataColumn(KOLUMNA_X, typeof(bool))
                {
                    DefaultValue = false
                };
                InformatorTable.Columns.Add(kolumnaX);

                // Kategoria and its parent item must be Guids. The parent category's Atrybut
                // bitmask drives the income check below.
                var kategoria = sh.PodajPozycjeSlownika((Guid)Dokument.Kategoria);
                var nadKategoria = sh.PodajPozycjeSlownika((Guid)kategoria.NadrzednaPozycja);
                var atrybut = nadKategoria.Atrybut;
                // Example: if the "Dochody" bit value is 4 and the parent's atrybut is 6, then 6 &
                // 4 = 4 > 0. If par_ID is then missing from the income items' editable dictionary
                // columns, the flag becomes false.
                if ((atrybut & sh.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody").WartoscBitowa) > 0 &&
                    Dokument.PozycjeDochod.EdytowalneKolumnySlownikowe.IndexOf(NameFactory.uch_Pozycja.par_ID) == -1)
                {
                    jestKolumnaParagrafowWDochodach = false;
                }

                InicjujPozycje(atrybut, sh, jestKolumnaParagrafowWDochodach, infromatorRozszerzony, czyZarzadzenieZmieniajceBudzet);
            }
        }

        protected abstract void InicjujPozycje(long atrybut, SlownikHelper sh, bool jestKolumnaParagrafowWDochodach, bool infromatorRozszerzony, bool czyZarzadzenieZmieniajceBudzet);

        public void PrzeliczAsynchronicznie()
        {
            // The task starts at once and the method returns without waiting, so callers cannot
            // see completion or errors.
            var task = new Task(() => { PrzeliczWithLockAndExceptionHandling(); });
            task.Start();
        }

        private void PrzeliczWithLockAndExceptionHandling()
        {
            try
            {
                lock (InformatorLock)
                {
                    PrzeliczPozycje();
                }
            }
            catch (Exception ex)
            {
                // Exceptions stop here after console output, and rows updated before the failure
                // keep their new values.
                Console.WriteLine(ex);
            }
        }

        protected abstract void PrzeliczPozycje();

        protected string PodajFiltr(string symbol)
        {
            string filtr = string.Empty;

            // SingleOrDefault throws InvalidOperationException if two definitions share a symbol.
            // With no match, the empty filter is returned.
            var dr = this.DefinicjaInformatoraTable.AsEnumerable()
                .SingleOrDefault(r => r.Field<string>(NameFactory.uch_PozycjaInformatora.Symbol) == symbol);
            if (dr != null)
            {
                // A DBNull filter turns into an empty string through ToString.
                filtr = dr[NameFactory.uch_PozycjaInformatora.Filtr].ToString();
            }
            return filtr;
        }

        protected void ZaktualizujWiersz(DataRow dr, decimal przedZmiana, decimal zmiana, decimal poZmianie)
        {
            // BeginLoadData suspends notifications, index upkeep and constraints during the three
            // writes; EndLoadData turns them back on.
            InformatorTable.BeginLoadData();
            dr.BeginEdit();
            dr[KOLUMNA_PrzedZmiana] = przedZmiana;
            dr[KOLUMNA_Zmiana] = zmiana;
            dr[KOLUMNA_PoZmianie] = poZmianie;
            dr.EndEdit();
            InformatorTable.EndLoadData();
        }

        /// <summary>
        /// Same update as the decimal overload, with the amounts taken from a Pozycja.
        /// </summary>
        protected void ZaktualizujWiersz(DataRow dr, Pozycja pozycja)
        {
            InformatorTable.BeginLoadData();
            dr.BeginEdit();
            dr[KOLUMNA_PrzedZmiana] = pozycja.PrzedZmiana;
            dr[KOLUMNA_Zmiana]      = pozycja.Zmiana;
            dr[KOLUMNA_PoZmianie]   = pozycja.PoZmianie;
            dr.EndEdit();
            InformatorTable.EndLoadData();
        }

        // Swobodnie można modyfikować (dodawać pola) klasę Pozycja.
        protected class Pozycja
        {
            public decimal PrzedZmiana { get; set; }
            public decimal Zmiana { get; set; }
            public decimal PoZmianie { get; set; }
        }
    }
}
