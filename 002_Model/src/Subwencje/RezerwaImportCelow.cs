/*
 * Turns pasted text, one target name per line, into new rows of the reserve target definition
 * table for one year, and later saves those rows. ImportujCele splits the text, trims each entry
 * and skips blanks. When duplicates are not allowed, it also skips names already stored in the
 * database or already queued in the current run. Progress and dialog events report the run to the
 * user. ZapiszDoBazy writes the table built by the most recent ImportujCele call, so the import
 * has to run before saving.
 */
using System;
using System.Data;

using Velletec.Library.DbWrapper;

using Model.Common;

namespace Model.Subwencje
{
    public class RezerwaImportCelow : Element
    {
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        /// <summary>
        /// Year that every imported row is assigned to through ced_rok_ID.
        /// </summary>
        private Guid _rok_ID;
        /// <summary>
        /// Year value read once at construction; when it is DBNull, Rok returns an empty string.
        /// </summary>
        private object _rok;
        private DataTable _tableWszystkieCele;
        private DataTable _tableCele;
        private DataRow _rowCel;
        /// <summary>
        /// Raw pasted text; null and DBNull are both read as an empty string through CeleDoImportu.
        /// </summary>
        private object _celeDoImportu;

        private string _nazwaCelu = "";
        /// <summary>
        /// True lets the same name be imported again; false makes the import check both the
        /// database and the current batch.
        /// </summary>
        private bool _czyPowielacCele = true;

        public RezerwaImportCelow(Guid rok_ID)
        {
            _rok_ID = rok_ID;
            _rok = new DBWrapper.Subwencje.DBRok().GetRok(_rok_ID);
        }

        public string Rok
        {
            get
            {
                if (_rok != DBNull.Value)
                    return _rok.ToString();
                else
                    return "";
            }
        }

        public bool CzyPowielacCele
        {
            get { return _czyPowielacCele; }
            set
            {
                _czyPowielacCele = value;
                onCzyPowielacCeleChanged();
            }
        }

        public event EventHandler CzyPowielacCeleChanged;
        protected void onCzyPowielacCeleChanged()
        {
            if (this.CzyPowielacCeleChanged != null)
                this.CzyPowielacCeleChanged(this, new EventArgs());
        }

        /// <summary>
        /// Returns the table of new, unsaved rows and shows a summary dialog. Each row gets a fresh
        /// Guid, and nothing reaches the database until ZapiszDoBazy runs.
        /// </summary>
        public DataTable ImportujCele()
        {
            CeleDoImportu.Trim();
            if (CeleDoImportu != "")
            {
                // CR and LF are separate split characters, so a Windows line break leaves an empty
                // entry between two lines, which the blank check below drops. For "A\r\nB" the
                // parts are A, an empty string and B, giving two rows.
                char[] separator = "\r\n".ToCharArray();
                string s = _celeDoImportu.ToString();
                string[] header = null;
                header = s.Split(separator);

                // Fetching by Guid.Empty and then clearing gives an empty table with the
                // definition schema, which serves as the container for the new rows.
                _tableCele = new DBWrapper.Subwencje.DBRezerwaCelDefinicja().GetItem(Guid.Empty);
                _tableCele.Clear();

                // The progress total counts raw split entries, empty ones included.
                onProgressStart("Wczytywanie celów rezerwy drogowej", header.Length);
                for (int i = 0; i < header.Length; i++)
                {
                    onProgressChanged(i);

                    _nazwaCelu = header[i];
                    _nazwaCelu = _nazwaCelu.Trim();

                    if (_nazwaCelu != "")
                    {
                        if (_czyPowielacCele == true)
                        {
                            _rowCel = _tableCele.NewRow();
                            _rowCel["ced_ID"] = Guid.NewGuid();
                            _rowCel["ced_Nazwa"] = _nazwaCelu;
                            _rowCel["ced_rok_ID"] = _rok_ID;
                            _tableCele.Rows.Add(_rowCel);
                        }
                        else
                        {
                            DBWrapper.Subwencje.DBRezerwaCelDefinicja db = new DBWrapper.Subwencje.DBRezerwaCelDefinicja();
                            SimpleParameterCollection _parametry = new SimpleParameterCollection();
                            _parametry.Add("ced_Nazwa", _nazwaCelu);
                            // Looks up stored targets with this name; any returned row means the
                            // name already exists.
                            _tableWszystkieCele = db.GetExtendedTable(_parametry, "IstniejaceCele");

                            // Checking rows queued earlier in this run as well means a name
                            // repeated in the pasted text is imported only once.
                            if (_tableWszystkieCele.Rows.Count == 0 && !CzyCelWKolejce(_nazwaCelu))
                            {
                                _rowCel = _tableCele.NewRow();
                                _rowCel["ced_ID"] = Guid.NewGuid();
                                _rowCel["ced_Nazwa"] = _nazwaCelu;
                                _rowCel["ced_rok_ID"] = _rok_ID;

                                _tableCele.Rows.Add(_rowCel);
                            }

                            _tableWszystkieCele.Clear();
                        }
                    }
                }
                onProgressStop();

                if (_tableCele.Rows.Count > 0)
                    onDomainDialog("Wczytywanie celów rezerwy zostało zakończone. Zaimportowano " + _tableCele.Rows.Count.ToString() + " pozycji.\n Naciśnij OK aby zapisać dane w bazie.", Common.DomainDialog.MessageType.information);
                else
                    onDomainDialog("Nie wczytano żadnych pozycji.", Common.DomainDialog.MessageType.information);

                return _tableCele;
            }
            else
            {
                onDomainDialog("Lista jest pusta. Skopiuj do tego pola cele które mają zostać wczytane do systemu.", Common.DomainDialog.MessageType.error);
                return _tableCele;
            }
        }

        /// <summary>
        /// Scans the queued rows and compares against ced_Nazwa with an exact, case-sensitive
        /// match.
        /// </summary>
        private bool CzyCelWKolejce(string nazwa)
        {
            foreach (DataRow r in _tableCele.Rows)
                if (nazwa.Equals(r["ced_Nazwa"]))
                    return true;
            return false;
        }

        public string CeleDoImportu
        {
            get { if (_celeDoImportu != DBNull.Value && _celeDoImportu != null) return _celeDoImportu.ToString(); else return ""; }
            set { _celeDoImportu = value; }
        }

        /// <summary>
        /// Writes the rows built by ImportujCele; an exception produces a false result and no
        /// dialog.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            try
            {
                DBWrapper.Subwencje.DBRezerwaCelDefinicja db = new DBWrapper.Subwencje.DBRezerwaCelDefinicja();
                db.UpdateTable(_tableCele);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards change notifications to the static event that is shared by all instances.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }
    }
}
