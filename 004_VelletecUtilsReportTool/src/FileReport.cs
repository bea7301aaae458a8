/*
 * Writes the result of each SQL data source to a CSV file using settings read from an XML report
 * model. SetView parses the model, Bind keeps the sources, and Print asks for one file name when
 * there is a single source or for a folder when there are several, then runs each query and writes
 * its table. Separator, encoding, header row and the character put around string values all come
 * from the model.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
    public class FileReport : UiAbstractReport
    {
        private Velletec.Utils.ReportTool.Model.FileReport _report;
        private ArrayList _dataSources;

        /// <summary>
        /// The component always reports print-only; the setter still passes values to the base
        /// class.
        /// </summary>
        internal override bool PrintOnly
        {
            get
            {
                return true;
            }
            set
            {
                base.PrintOnly = value;
            }
        }

        internal override UiAbstractReport.BindingTypes GetBindingType()
        {
            return UiAbstractReport.BindingTypes.SqlQuery;
        }

        public override void SetView(Object data)
        {
            // The byte array is turned into text and parsed as the XML of the report model.
            string s = byteArrayToString((byte[])data);
            _report = Velletec.Utils.ReportTool.Model.FileReport.ReadXml(s);
        }

        public override void Bind(ArrayList sources)
        {
            // Only stores the list; the queries run when Print is called.
            _dataSources = sources;
        }

        internal override void Print()
        {
            if (_dataSources.Count == 1)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Plik rozdzielany spacjami (*.csv)|*CSV";
                // With a default file name the filter is cleared and the name preset, and saveCVS
                // then adds no .csv extension.
                if (_report.IsDefaultFileName)
                {
                    sfd.Filter = "";
                    sfd.FileName = _report.DefaultFileName;
                }
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Lets the form repaint after the dialog closes, before the query starts.
                Application.DoEvents();

                saveCVS((ReportDataSource)_dataSources[0], sfd.FileName);
                MessageBox.Show(string.Format("Raport został zapisany do pliku\n\r{0}.", sfd.FileName),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "Wskaż katalog w którym zostaną zapisane pliki csv.";
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    Application.DoEvents();
                    foreach (ReportDataSource rds in _dataSources)
                    {
                        // Each source gets a file named after it, e.g. source 'a/b' becomes a_b,
                        // with .csv appended unless the model uses a default file name.
                        saveCVS(rds, fbd.SelectedPath + @"\" + getValidFileName(rds.Name));
                    }
                    MessageBox.Show(string.Format("Raport został zapisany do katalogu\n\r{0}.", fbd.SelectedPath),
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Zwraca nazwę w postaci dopuszczalnej dla windowsowego systemu plików.
        /// </summary>
        /// <param name="fileName">Nazwa pliku</param>
        /// <returns>Nazwa pliku</returns>
        private string getValidFileName(string fileName)
        {
            // Replaces each character Windows forbids in file names with an underscore; all other
            // characters are kept.
            fileName = fileName.Replace('\\', '_');
            fileName = fileName.Replace('/', '_');
            fileName = fileName.Replace('?', '_');
            fileName = fileName.Replace(':', '_');
            fileName = fileName.Replace('*', '_');
            fileName = fileName.Replace('<', '_');
            fileName = fileName.Replace('>', '_');
            fileName = fileName.Replace('|', '_');
            fileName = fileName.Replace('"', '_');
            return fileName;
        }
        /// <summary>
        /// Składa plik CSV
        /// </summary>
        private void saveCVS(ReportDataSource rds, string fileName)
        {
            try
            {
                // The wait cursor covers the query, and the finally block restores it even when
                // the query or the write fails.
                Cursor.Current = Cursors.WaitCursor;

                DynamicWrapper wrapper = new DynamicWrapper(rds.Sql);
                DataTable table = wrapper.GetTable();
                saveCVS(table, fileName);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void saveCVS(DataTable table, string fileName)
        {
            // The extension check ignores case, so 'Report.CSV' is left as it is.
            if (!_report.IsDefaultFileName && !fileName.ToLower().EndsWith(".csv"))
            {
                fileName += ".csv";
            }

            // Opens the file for overwriting, with the encoding the model specifies.
            StreamWriter writer = new StreamWriter(fileName, false, Encoding.GetEncoding(_report.Encoding));
            try
            {
                UiProgress.Instance.Show("Trwa zapisywanie..");

                #region Zapisuje nagłówki kolumn
                if (_report.CsvSaveHeaders)
                {
                    for (int i = 0; i < table.Columns.Count; i++)
                    {                        
                        DataColumn column = table.Columns[i];
                        writeSeparator(i, table, writer);
                        writeString(column.ColumnName, writer);
                    }
                    writeNewLine(writer);
                }
                #endregion
                #region Zapisuje wiersze w tabeli
                int j = 0;
                int max = 1;
                if (table.Rows.Count > 0)
                {
                    // Updates progress about 20 times: e.g. 100 rows give max = 5 and updates at
                    // rows 5, 10, ..., 100; fewer than 20 rows give 0, raised to 1, so every row
                    // updates.
                    max = table.Rows.Count / 20;
                }
                if (max == 0) max = 1;
                foreach (DataRow row in table.Rows)
                {
                    j++;
                    if ((j % max) == 0)
                        UiProgress.Instance.Progress(table.Rows.Count, j);

                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        DataColumn column = table.Columns[i];
                        writeSeparator(i, table, writer);

                        // String columns may get the surrounding character; all other types are
                        // written bare.
                        if (column.DataType == typeof(string))
                        {
                            writeString(row[column], writer);
                        }
                        else
                        {
                            writeValue(column, row, writer);
                        }
                    }
                    writeNewLine(writer);
                }
                #endregion
            }
            finally
            {
                if (writer != null)
                    writer.Close();
                UiProgress.Instance.Hide();
            }
        }

        private static void writeNewLine(StreamWriter writer)
        {
            writer.Write(Environment.NewLine);
        }

        private static void writeValue(DataColumn column, DataRow row,
                                       StreamWriter writer)
        {
            // Writes the value's text form; a DBNull value produces an empty field.
            writer.Write(row[column]);
        }

        private void writeSeparator(int i, DataTable table, StreamWriter writer)
        {
            // Writes nothing for the first column, so each separator sits between two fields and
            // no line ends with one.
            if (i < table.Columns.Count && i > 0)
            {
                writer.Write(_report.GetSeparator());
            }
        }

        private void writeString(object column, StreamWriter writer)
        {
            // When enabled, the same surrounder is written before and after the value; the value
            // itself is written unchanged.
            if (_report.CsvUseStringColumnSurrounder)
            {
                writer.Write(_report.CsvStringColumnSurrounder);
            }
            writer.Write(column);
            if (_report.CsvUseStringColumnSurrounder)
            {
                writer.Write(_report.CsvStringColumnSurrounder);
            }
        }
    }
}
