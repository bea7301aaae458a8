/*
 * Copies an ArrayList of objects into a DBF file. The caller sets Path, TableName and SourceTable,
 * then calls Eksport with the row type, and ChangeProgress fires up to 65 times along the way.
 */
using System;
using System.Collections;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    public class EksportDoDbf
    {   
        public string Path {
            get { return _path; }
            set { _path = value; }
        }

        public ArrayList SourceTable {
            set {
                _sourceTable = value;
                // For example, 130 rows give krok 2, so progress fires on rows 2, 4 and so on up
                // to 130, 65 times in all. Fewer than 65 rows give krok 0, and then no progress is
                // raised.
                krok = _sourceTable.Count / 65; //65 progów przejścia
            }
        }

        public string TableName {
            set { _tableName = value; }
        }

        public event EventHandler ChangeProgress;

        public bool Eksport(Type typ) {
            DBFExporterWrapper wrapper = new DBFExporterWrapper(typ);
            int licznik = 0;
            foreach (object obj in _sourceTable) {
                licznik++;
                wrapper.Rows.Add(obj);
                if (krok != 0 && licznik%krok == 0 && ChangeProgress != null) {
                    ChangeProgress.Invoke(this, EventArgs.Empty);
                }
            }
            // The file name is Path, a backslash, TableName and ".dbf". Eksport returns true
            // whenever no exception escapes.
            wrapper.ExportToFile(_path + "\\" + _tableName + ".dbf");
            return true;
        }

        private string _path;
        private ArrayList _sourceTable;
        private string _tableName;
        private int krok;
    }

}
