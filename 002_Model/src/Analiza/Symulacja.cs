/*
 * Creates, copies, imports, renames and deletes simulations, each a named group of variants with
 * their parameters. A Symulacja keeps pending work in fields: the name it was loaded or last saved
 * under, the name of a simulation to copy from, or variant and parameter tables read from a
 * workbook. Nothing pending is written until ZapiszDoBazy. That method saves the row, renames the
 * variants if the name changed, writes copies of the pending variants with fresh IDs, and then
 * clears the pending state. Usun removes the variants' values and parameters before the variants
 * and the simulation row, and ListaSymulacji follows changes through the static DatabaseChanged
 * event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Model.Common;
using NPOI.SS.UserModel;

namespace Model.Analiza
{
    /// <summary>
    /// Symulacja: nazwany zbiór wariantów (ma_Symulacja; warianty niosą jej nazwę w war_Symulacja).
    /// Nowa symulacja może powstać jako kopia innej (z jej wariantami i parametrami) albo z arkusza
    /// Excela: pierwszy wiersz od kolumny B to nazwy wariantów, kolumna A kolejnych wierszy to nazwy
    /// parametrów, a komórki to ich wartości w wariantach.
    /// </summary>
    public class Symulacja : Element
    {
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        /// <summary>
        /// Name the simulation is stored under, null until the first save. It is the key used to
        /// find its variants and to detect a rename.
        /// </summary>
        private string _nazwaZapisana;
        /// <summary>
        /// Name of the simulation being copied. Its variants are read from the database only at
        /// save time.
        /// </summary>
        private string _wzorzec;
        /// <summary>
        /// Variants read from a workbook, kept together with the parameters in _parametry until
        /// saved. Their IDs are replaced when they are copied.
        /// </summary>
        private DataTable _warianty;
        private DataTable _parametry;

        public Symulacja(Guid ID)
            : base(ID, new DBWrapper.Analiza.DBSymulacja(), DBWrapper.ACL.Analiza_Symulacja.Domain)
        {
            // A new simulation gets today's date. An existing one records its stored name so a
            // later rename can be detected.
            if (CzyNowy)
                Row[DBWrapper.NameFactory.ma_Symulacja.Data] = DateTime.Today;
            else
                _nazwaZapisana = Nazwa;
        }

        public string Nazwa
        {
            get { return Row[DBWrapper.NameFactory.ma_Symulacja.Nazwa].ToString(); }
            set
            {
                Row[DBWrapper.NameFactory.ma_Symulacja.Nazwa] = value;
                // Clears the name error that WeryfikujDane may have set, so the message disappears
                // once the name is edited.
                ErrorList.ClearErrorForProperty("Nazwa");
            }
        }

        public string Opis
        {
            get { return Row[DBWrapper.NameFactory.ma_Symulacja.Opis].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_Symulacja.Opis] = value; }
        }

        public object Data
        {
            get { return Row[DBWrapper.NameFactory.ma_Symulacja.Data]; }
        }

        /// <summary>
        /// Warianty symulacji; dla nowej te, które powstaną przy zapisie.
        /// </summary>
        public DataTable Warianty
        {
            get
            {
                // Imported tables take priority. Otherwise variants are looked up by the stored
                // name, or, for an unsaved copy, by the template's name. For example, an unsaved
                // "Kopia - Baza" lists the variants of "Baza". A new empty simulation gets an
                // empty table.
                if (_warianty != null)
                    return _warianty;
                string nazwa = _nazwaZapisana ?? _wzorzec;
                return nazwa == null ? new DBWrapper.Analiza.DBWariant().GetEmptyTable() : Db.PodajWarianty(nazwa);
            }
        }

        private DBWrapper.Analiza.DBSymulacja Db
        {
            get { return (DBWrapper.Analiza.DBSymulacja)dbWrapper; }
        }

        /// <summary>
        /// Nowa (niezapisana) symulacja na wzór istniejącej.
        /// </summary>
        public static Symulacja Klonuj(Guid ID)
        {
            Symulacja wzor = new Symulacja(ID);
            Symulacja kopia = new Symulacja(Guid.Empty);
            // Only the name and description are copied now. The variants follow in ZapiszDoBazy
            // through _wzorzec.
            kopia.Nazwa = "Kopia - " + wzor.Nazwa;
            kopia.Opis = wzor.Opis;
            kopia._wzorzec = wzor.Nazwa;
            return kopia;
        }

        /// <summary>
        /// Nowa (niezapisana) symulacja z wariantami i parametrami z arkusza Excela.
        /// </summary>
        public static Symulacja ZPliku(string plik)
        {
            Symulacja symulacja = new Symulacja(Guid.Empty);
            // The file name without extension becomes the simulation name, so Plan.xlsx gives
            // "Plan".
            symulacja.Nazwa = Path.GetFileNameWithoutExtension(plik);
            symulacja._warianty = new DBWrapper.Analiza.DBWariant().GetEmptyTable();
            symulacja._parametry = new DBWrapper.Analiza.DBParametr().GetEmptyTable();

            IWorkbook skoroszyt;
            // FileShare.ReadWrite lets the workbook be read while another program holds it open
            // for writing.
            using (FileStream strumien = new FileStream(plik, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                skoroszyt = WorkbookFactory.Create(strumien);
            // Only the first sheet is read, and its first used row is taken as the header.
            ISheet arkusz = skoroszyt.GetSheetAt(0);
            IRow naglowek = arkusz.GetRow(arkusz.FirstRowNum);
            Dictionary<int, Guid> warianty = new Dictionary<int, Guid>();
            // LastCellNum is one past the last cell index, so k runs from column B to the last
            // filled column. A missing header row yields no variants.
            for (int k = 1; naglowek != null && k < naglowek.LastCellNum; k++)
            {
                ICell komorka = naglowek.GetCell(k);
                // Blank headers are skipped, so their columns carry no parameters.
                if (komorka == null || komorka.ToString().Trim() == "")
                    continue;
                DataRow wariant = symulacja._warianty.NewRow();
                wariant[DBWrapper.NameFactory.ma_Wariant.ID] = Guid.NewGuid();
                wariant[DBWrapper.NameFactory.ma_Wariant.Nazwa] = komorka.ToString().Trim();
                wariant[DBWrapper.NameFactory.ma_Wariant.Data] = DateTime.Today;
                wariant[DBWrapper.NameFactory.ma_Wariant.Algorytm] = string.Empty;
                symulacja._warianty.Rows.Add(wariant);
                // Maps the sheet column to its new variant so that parameter cells below can be
                // assigned to it.
                warianty[k] = (Guid)wariant[DBWrapper.NameFactory.ma_Wariant.ID];
            }
            for (int r = arkusz.FirstRowNum + 1; r <= arkusz.LastRowNum; r++)
            {
                IRow wiersz = arkusz.GetRow(r);
                // Rows without a name in column A are skipped.
                if (wiersz == null || wiersz.GetCell(0) == null || wiersz.GetCell(0).ToString().Trim() == "")
                    continue;
                // For example, with headers "W1" in B and "W2" in C, a row "stopa" holding 0,05 in
                // B and nothing in C gives one parameter, stopa = 0.05, for W1 only.
                foreach (KeyValuePair<int, Guid> wariant in warianty)
                {
                    ICell komorka = wiersz.GetCell(wariant.Key);
                    // Blank cells create no parameter, so a variant may lack some parameter names.
                    if (komorka == null || komorka.CellType == CellType.Blank)
                        continue;
                    DataRow parametr = symulacja._parametry.NewRow();
                    parametr["mpar_ID"] = Guid.NewGuid();
                    parametr["mpar_war_ID"] = wariant.Value;
                    parametr["mpar_Nazwa"] = wiersz.GetCell(0).ToString().Trim();
                    // Numeric and formula cells use their numeric value. Text is parsed with a
                    // comma read as a decimal point, so "0,05" becomes 0.05. Text that is not a
                    // number throws FormatException and stops the import.
                    parametr["mpar_Wartosc"] = komorka.CellType == CellType.Numeric || komorka.CellType == CellType.Formula
                        ? (decimal)komorka.NumericCellValue
                        : decimal.Parse(komorka.ToString().Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                    symulacja._parametry.Rows.Add(parametr);
                }
            }
            return symulacja;
        }

        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            // A name made only of spaces counts as empty.
            if (Nazwa.Trim() == string.Empty)
                ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));
            return ErrorList.Count == 0;
        }

        protected override bool ZapiszDoBazy()
        {
            // The simulation row is saved before its variants are renamed or copied, so copies are
            // written under the current name.
            base.ZapiszDoBazy();
            // Only a stored simulation whose name changed renames its variants, for example from
            // "Baza" to "Baza 2".
            if (_nazwaZapisana != null && _nazwaZapisana != Nazwa)
                Db.ZmienNazwe(_nazwaZapisana, Nazwa);
            // A template takes precedence over imported tables. Klonuj and ZPliku each set only
            // one of them.
            if (_wzorzec != null)
                KopiujWarianty(Db.PodajWarianty(_wzorzec), Db.PodajParametry(_wzorzec));
            else if (_warianty != null)
                KopiujWarianty(_warianty, _parametry);
            // Pending state is cleared so a second save does not copy the variants again. The
            // current name becomes the stored name.
            _wzorzec = null;
            _warianty = null;
            _parametry = null;
            _nazwaZapisana = Nazwa;
            return true;
        }

        /// <summary>
        /// Zapisuje kopie wariantów (z nowymi ID, pod nazwą tej symulacji) z ich parametrami.
        /// </summary>
        private void KopiujWarianty(DataTable warianty, DataTable parametry)
        {
            DBWrapper.Analiza.DBWariant dbWariant = new DBWrapper.Analiza.DBWariant();
            DBWrapper.Analiza.DBParametr dbParametr = new DBWrapper.Analiza.DBParametr();
            DataTable noweWarianty = dbWariant.GetEmptyTable();
            DataTable noweParametry = dbParametr.GetEmptyTable();
            Dictionary<Guid, Guid> noweID = new Dictionary<Guid, Guid>();
            foreach (DataRow wariant in warianty.Rows)
            {
                DataRow nowy = noweWarianty.NewRow();
                // Columns are copied by name, so source tables with fewer or extra columns still
                // map. Columns missing from the source keep their defaults.
                foreach (DataColumn kolumna in noweWarianty.Columns)
                    if (warianty.Columns.Contains(kolumna.ColumnName))
                        nowy[kolumna.ColumnName] = wariant[kolumna.ColumnName];
                // The old-to-new ID map lets each parameter follow its variant. Every parameter
                // must belong to a variant in warianty, or the lookup throws KeyNotFoundException.
                nowy[DBWrapper.NameFactory.ma_Wariant.ID] = noweID[(Guid)wariant[DBWrapper.NameFactory.ma_Wariant.ID]] = Guid.NewGuid();
                // Copies are tagged with this simulation's name, which is how Warianty finds them
                // later.
                nowy[DBWrapper.NameFactory.ma_Wariant.Symulacja] = Nazwa;
                noweWarianty.Rows.Add(nowy);
            }
            foreach (DataRow parametr in parametry.Rows)
            {
                DataRow nowy = noweParametry.NewRow();
                nowy["mpar_ID"] = Guid.NewGuid();
                nowy["mpar_war_ID"] = noweID[(Guid)parametr["mpar_war_ID"]];
                nowy["mpar_Nazwa"] = parametr["mpar_Nazwa"];
                nowy["mpar_Wartosc"] = parametr["mpar_Wartosc"];
                noweParametry.Rows.Add(nowy);
            }
            // Variants are written before the parameters that point at them.
            dbWariant.UpdateTable(noweWarianty);
            dbParametr.UpdateTable(noweParametry);
        }

        /// <summary>
        /// Usuwa symulację z jej wariantami.
        /// </summary>
        public void Usun()
        {
            // An unsaved simulation has no stored variants to remove.
            if (_nazwaZapisana != null)
            {
                DataTable warianty = Db.PodajWarianty(_nazwaZapisana);
                foreach (DataRow wariant in warianty.Rows)
                {
                    // A variant's values and parameters are removed before the variant itself.
                    // Variant rows are only marked deleted here and reach the database in the
                    // UpdateTable call below.
                    new DBWrapper.Analiza.DBWartosc().usunWariant((Guid)wariant[DBWrapper.NameFactory.ma_Wariant.ID]);
                    new DBWrapper.Analiza.DBParametr().usunWariant((Guid)wariant[DBWrapper.NameFactory.ma_Wariant.ID]);
                    wariant.Delete();
                }
                new DBWrapper.Analiza.DBWariant().UpdateTable(warianty);
            }
            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
            dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            dbargs.ID = ID;
            dbargs.ModifiedObject = this;
            Row.Delete();
            base.ZapiszDoBazy();
            // Notifies subscribers of DatabaseChanged, such as ListaSymulacji, of the deletion.
            OnDatabaseChanged(dbargs);
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }
    }

    /// <summary>
    /// Symulacje.
    /// </summary>
    public class ListaSymulacji : Lista
    {
        public ListaSymulacji()
            : base(DBWrapper.ACL.Analiza_Symulacja.Domain)
        {
            dbWrapper = new DBWrapper.Analiza.DBSymulacja();
            NazwaListy = "Symulacje";
            Title = "Symulacje";
            // The static event keeps this list alive until Dispose unsubscribes.
            Symulacja.DatabaseChanged += DatabaseChanged;
            PobierzDane();
        }

        public override Element Dodaj()
        {
            return new Symulacja(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            new Symulacja(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Symulacja(ID);
        }

        /// <summary>
        /// Nowa symulacja z pliku Excela.
        /// </summary>
        public Symulacja ZPliku(string plik)
        {
            return Symulacja.ZPliku(plik);
        }

        /// <summary>
        /// Nowa symulacja na wzór zaznaczonej; null, gdy nic nie zaznaczono.
        /// </summary>
        public Symulacja Klonuj()
        {
            // The copy is returned unsaved, and its variants are written only when it is saved.
            return SelectedRowGuid.HasValue ? Symulacja.Klonuj(SelectedRowGuid.Value) : null;
        }

        public override void Dispose()
        {
            Symulacja.DatabaseChanged -= DatabaseChanged;
        }
    }
}
