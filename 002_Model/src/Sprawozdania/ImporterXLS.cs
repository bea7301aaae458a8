/*
 * Runs each import template defined for one report type against an XLS file and keeps, per
 * template, a view of the rows for the expected unit group. ImportujWszystko reads the templates
 * from the database and has SzablonImportu.ImportujDane parse the file for each one. It then
 * checks group, period and REGON on the matching rows before storing the view in Zaimportowane.
 * The period and REGON it checks against are fixed in the constructor, and Zaimportowane is meant
 * to be read after ImportujWszystko returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Common;
using System.Windows.Forms;
using System.Data;
using DBWrapper.Sprawozdania;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;


namespace Model.Sprawozdania
{
    /// <summary>
    /// Importer danych sprawozdania z pliku XLS według szablonów importu danego typu sprawozdania.
    /// </summary>

    public class ImporterXLS : Element
    {
        private Guid _typSprawozdania;
        private string _path;
        /// <summary>
        /// Accumulates across calls: views added before a failing template stay here, since nothing
        /// in this class removes entries.
        /// </summary>
        private Dictionary<string, DataView> _zaimportowane;

        public Dictionary<string, DataView> Zaimportowane
        {
            get { return _zaimportowane; }
        }

        private string _regon;

        private int _kwartal;
        private int _rok;

        public ImporterXLS(Guid typSprawozdania, string path, int kwartal, int rok, string regon)
        {
            _typSprawozdania = typSprawozdania;
            _path = path;
            _zaimportowane = new Dictionary<string, DataView>();
            _kwartal = kwartal;
            _rok = rok;
            _regon = regon;
        }

        /// <summary>
        /// Returns true only when every template imported and passed all checks; any failed check
        /// shows a dialog and returns false at once, while a null import returns false without one.
        /// </summary>
        public bool ImportujWszystko(string kodJOP)
        {
            DataTable szablony = new DBSzablonyImportu().PodajSzablony(_typSprawozdania);
            bool niezgodnoscRegon = false;
            try
            {
                // The progress bar is closed in the finally block, so every early return inside
                // the loop also stops it.
                AbstractDomainClass.onProgressStart("Import ...", szablony.Rows.Count);
                int licznik = 0;
                foreach (DataRow szablon in szablony.Rows)
                {
                    string kodImportu = szablon[DBWrapper.NameFactory.sb_SzablonImportu.Kod].ToString();
                    string str_nazwaImportu = szablon[DBWrapper.NameFactory.sb_SzablonImportu.Nazwa].ToString();
                    // With 5 templates the first step shows 'pozostało: 5' and the last
                    // 'pozostało: 1'.
                    AbstractDomainClass.onProgressChanged(licznik, string.Format("{0}: (pozostało: {1} )", str_nazwaImportu, szablony.Rows.Count - licznik));

                    DataTable importowane = SzablonImportu.ImportujDane(_typSprawozdania, kodImportu, _path);
                    if (importowane == null) return false;

                    DataView dv = new DataView(importowane);

                    // kodJOP goes into the filter expression unquoted, so a code of 12 gives "PT =
                    // 12"; no matching row means the file holds another unit group.
                    dv.RowFilter = "PT = " + kodJOP;

                    if (dv.Count == 0)
                    {
                        onDomainDialog("Importowany plik XLS zawiera dane dla INNEGO rodzaju jednostki (niewłaściwy symbol GRUPY).\n Oczekiwany: '" + kodJOP + "' w części '" + kodImportu + "'.",
                            DomainDialog.MessageType.error);
                        return false;
                    }

                    // Period and REGON come from the first filtered row only and are compared as
                    // text, so a _kwartal of 3 matches a cell "3" but not "03".
                    string kwart = dv[0]["KWARTAL"].ToString();
                    string rok = dv[0]["ROK"].ToString();
                    if (!kwart.Equals(_kwartal.ToString()) || !rok.Equals(_rok.ToString()))
                    {
                        onDomainDialog("W pliku źródłowym wykryto niezgodność okresu sprawozdawczego: " +
                            "(" + kwart + " kwartał " + rok + ")", DomainDialog.MessageType.error);
                        return false;
                    }

                    // After the user accepts one REGON mismatch the flag skips this check for all
                    // remaining templates; while the REGONs match, the check repeats for each
                    // template.
                    if (!niezgodnoscRegon) // jednorazowe ostrzeżenie
                    {
                        // Spaces are stripped on both sides, so "123 456 789" equals "123456789".
                        string regon = dv[0]["REGON"].ToString().Replace(" ", "");
                        if (!regon.Equals(_regon.ToString().Replace(" ", "")))
                        {
                            if (onDomainDialog("W pliku źródłowym wykryto niezgodność numeru REGON: (" +
                                regon + ")\nCzy kontynuować import danych ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                            {
                                niezgodnoscRegon = true;
                            }
                            else
                                return false;
                        }
                    }

                    // Add throws on a duplicate template code; that exception lands in the catch
                    // below, which returns false.
                    _zaimportowane.Add(kodImportu, dv);
                    licznik++;
                }

            }
            catch (Exception ex)
            {
                string message = ex.ToString();
                if (ex.InnerException != null)
                {
                    message += ex.InnerException.ToString();
                }
                onDomainDialog(message, DomainDialog.MessageType.error);
                return false;
            }
            finally
            {
                AbstractDomainClass.onProgressStop();
            }
            return true;
        }
    }
}
