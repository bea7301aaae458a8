/*
 * Exports statistics for a set of templates into a semicolon-separated file. Eksportuj opens the
 * file, then for each template row fetches its categories and prepares a temporary table for the
 * template's object type from the year, quarter and date. It then loads each category's data, and
 * MergeTable folds every category's columns into one result table keyed by its first column. The
 * result is written as a header line plus one line per row, leaving out the first column and
 * writing 0 for nulls, with progress reported through AbstractDomainClass.
 */
using System;
using System.Collections;
using System.Text;
using Velletec.Library.DbWrapper;
using System.Data;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using System.IO;
using System.Windows.Forms;

namespace Model.Administracja
{
    /// <summary>
    /// Opisuje wykonanie eksportu danych do pliku CSV.
    /// </summary>
    public class SzablonStatEksportuj : Element
    {
        #region Pola Prywatne

        DataTable _szablony;//definicja zakreslu eksportu
        DBSzablonStatEksportuj _dbEksport; //mechanizm eksportu
  
        int _rok;//parametry
        object _kwartal;//parametry
        DateTime _data;//parametry

        string _plik;//sciezka do pliku
        #endregion

        #region Pola Publiczne

        #region Constructors

        /// <summary>
        /// Defaults are today's date and year, a fixed quarter id, and plik.csv on the user's
        /// desktop.
        /// </summary>
        public SzablonStatEksportuj(DataTable szablony)
        {
            _dbEksport = new DBSzablonStatEksportuj();
            _szablony = szablony;

            _data = DateTime.Today.Date;
            _rok = DateTime.Today.Year;
            _kwartal = new Guid("24BE6FD3-1217-4ADB-A921-F95B2465B7FC");//pierwszy kwartal
            _plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "plik.csv");
        }
        #endregion

        #region Properties

        public DataTable Szablony
        {
            get { return _szablony; }
            set { _szablony = value; }
        }

        public int Rok
        {
            get { return _rok; }
            set { _rok = value; }
        }

        public object Kwartal
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }

        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public string Plik
        {
            get { return _plik; }
            set { _plik = value; }
        }

        public DataTable Kwartaly
        {
            get { return _dbEksport.PobierzKwartaly(); }
        }

        #endregion

        #endregion

        #region metody publiczne
        public void Eksportuj()
        {
            StreamWriter stream = null;
            try
            {
                // The file is overwritten, not appended, and written in the system default code
                // page. If it cannot be opened, a message is shown and nothing is exported.
                stream = new StreamWriter(_plik, false, Encoding.Default);
            }
            catch (Exception) 
            {
                MessageBox.Show("Nie można otworzyć pliku, sprawdź czy nie jest on uzywany przez inną aplikację\nlub czy ścieżka jest poprawna.");
                return;
            }
            
            try
            {
            // The result table starts from the wrapper's scheme. MergeTable calls Rows.Find on it,
            // which needs the table to have a primary key.
            DataTable wynik = _dbEksport.pobierzWynikScheme();

            // One step per template plus one more. The file-writing stage below reports its own
            // step.
            AbstractDomainClass.onProgressStart("Eksport danych", _szablony.Rows.Count+1, true, true);
            foreach (DataRow row in _szablony.Rows)
            {
                Guid szablonID = (Guid)row[NameFactory.ad_SzablonyEksportStatistica.ID];
                // Category keys are returned and category names come back through the out
                // argument. The loop counts the keys but reads names from kategorie by the same
                // index, so both lists must have the same length.
                ArrayList kategorie = null,categoryKeys = _dbEksport.PobierzKategorie(szablonID,out kategorie);

                // Templates without categories are skipped and report no progress step.
                if (categoryKeys.Count > 0)
                {
                    string obiekt = (string)row[NameFactory.ad_SzablonyEksportStatistica.Sprawozdanie];//Cechy,Wyliczenia,Wielkosci
                    AbstractDomainClass.onProgressChanged("Szablon dla " + obiekt);
                    _dbEksport.StworzTmpTable(obiekt, _rok, (Guid)_kwartal, _data);
                    
                    AbstractDomainClass.onSubProgressStart(categoryKeys.Count);
                    for (int x = 0; x < categoryKeys.Count; x++)//jedna kategoria okresla zestaw wyrazen
                    {
                        AbstractDomainClass.onSubProgressChanged("Kategoria...");
                        DataTable dane;
                        // The object name picks the query: Cechy also passes the date, Wyliczenia
                        // passes only the category, and any other name uses the generic call.
                        switch (obiekt)
                        {
                            case "Cechy":
                                dane = _dbEksport.PobierzDaneKategoriiCechy((string)kategorie[x],_data);
                                break;
                            case "Wyliczenia":
                                dane = _dbEksport.PobierzDaneKategoriiWyliczenia((string)kategorie[x]);
                                break;
                            default:
                                dane = _dbEksport.PobierzDaneKategorii((string)kategorie[x]);
                                break;
                        }

                        if (dane.Rows.Count > 0)
                            MergeTable(wynik, dane);
                    }
                }
            }

            AbstractDomainClass.onProgressChanged("Zapisywanie do pliku...");
            // Column 0 holds the row key and is left out of both the header and the data lines.
            // Every field, including the last one, ends with a semicolon.
            foreach (DataColumn col in wynik.Columns)
            {
                if (col.Ordinal>0)
                {
                    stream.Write(col.ColumnName + ";");
                }
            }      
            stream.WriteLine();
            foreach (DataRow row in wynik.Rows)
            {
                foreach (DataColumn col in wynik.Columns)
                {
                    // Null fields are written as 0, so a row with values 5 and null gives "5;0;".
                    if (col.Ordinal>0)
                        if (row[col] != DBNull.Value)
                        {
                            stream.Write(row[col] + ";");
                            continue;
                        }
                        else
                        {
                            stream.Write(0.ToString() + ";");
                            continue;
                        }
                }                
                stream.WriteLine();
            }

            }
            finally
            {
                // Closes the file and stops progress even if a query fails.
                stream.Close();
                AbstractDomainClass.onProgressStop();
            }
        }

        /// <summary>
        /// metoda laczy wyniki pobierania danych do jednej zbiorczej tabeli.
        /// </summary>
        /// <remarks>
        /// Zalozenia:
        /// 1. dla kategorii istnieje kolumna ID,na podstawie której dokonuje sie laczenia.
        /// 2.wszystkie ewentualne błedy kolumn przysłaniane są zerem.
        /// </remarks>
        /// <param name="wynik">Wynik laczenia zbiorow danych dla poszczegolnych kategorii.</param>
        /// <param name="dane">Dane do zlaczenia.</param>
        public void MergeTable(DataTable wynik,DataTable dane)
        {
            foreach (DataColumn col in dane.Columns)
            {
                // New columns are added by name only, which makes them string columns. A column
                // already present, for example from an earlier category, is reused and later
                // values overwrite earlier ones.
                if (col.Ordinal > 0 && !wynik.Columns.Contains(col.ColumnName))
                    wynik.Columns.Add(col.ColumnName);
            }

            foreach (DataRow row in dane.Rows)
            {
                // Rows are matched by the Guid in column 0 against the result table's key. No rows
                // are ever added here, so the result must already contain every key.
                DataRow wRow = wynik.Rows.Find((Guid)row[0]);
                foreach (DataColumn col in dane.Columns)
                {
                    if (col.Ordinal > 0)
                        wRow[col.ColumnName] = row[col];
                }
            }
        }
        #endregion

    }
}
