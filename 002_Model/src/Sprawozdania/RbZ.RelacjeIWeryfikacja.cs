/*
 * Defines how an Rb-Z report wires its data tables, checks its data and statuses, deletes itself
 * and checks the DBF files it is imported from, building on the shared report base class. After
 * the base setup, StworzRelacje adds the report table and eleven detail tables to SprDataSet and
 * links each detail table to the report ID. After an object loads, three dictionaries are read for
 * the report's dictionary date. WeryfikujDane clears ErrorList, runs the base check and the status
 * check, and returns false when any error was recorded. Usun deletes a report together with its
 * eleven detail tables and then raises a deleted notice. The DBF checks accept a data file
 * starting with Z, derive the names of the A, K, E and L companion files by swapping the first
 * letter, and check that each of those files has its required columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBWrapper;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Sprawozdania
{
    public partial class RbZ : SprawozdanieJOP
    {
        #region Protected Methods

        /// <summary>
        /// Stworz relacje.
        /// </summary>
        protected override void StworzRelacje()
        {
            // Each detail table gets a relation from the report ID to its spr_ID column. The
            // tables must be added to SprDataSet before these relations, because a DataRelation
            // needs its columns in the same DataSet.
            try
            {
                // The base setup runs first, so it can prepare SprDataSet before the report and
                // detail tables are added.
                base.StworzRelacje();
                #region Relacje

                // dodanie tabel
                SprDataSet.Tables.Add(_sourceDataTable);
                // DetailDataSourceList needs at least 11 entries, indices 0 to 10. With fewer, the
                // indexing below throws.
                foreach (DetailDataSource detailDS in DetailDataSourceList)
                {
                    // Adding a table that already belongs to this or another DataSet throws
                    // ArgumentException, and adding a second table with the same name throws
                    // DuplicateNameException, so none of these tables may be in a DataSet when
                    // this runs.
                    SprDataSet.Tables.Add(detailDS.DetailDataTable);
                }

                // Relations are bound by position. Entry 0 must be the RbZtd table, entry 1 RbZpg,
                // and so on up to entry 10, RbZtk.
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbZtd.spr_ID]);
                // Relations.Add with a parent and a child column also creates, by default, a
                // unique constraint on the report ID column and a foreign key on spr_ID. While
                // constraints are enforced, a detail row whose spr_ID matches no report ID is
                // rejected. Columns of mismatched types throw when the relation is added.
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_RbZpg.spr_ID]);
                // Each relation looks up the spr_ID name from the NameFactory entry of the table
                // expected at that index. Swapping two entries in DetailDataSourceList therefore
                // makes the lookup search the wrong table.
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_RbZpw.spr_ID]);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_RbZkz.spr_ID]);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_RbZkp.spr_ID]);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[5].DetailDataTable.Columns[NameFactory.sb_RbZzu.spr_ID]);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[6].DetailDataTable.Columns[NameFactory.sb_RbZod.spr_ID]);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[7].DetailDataTable.Columns[NameFactory.sb_RbZdu.spr_ID]);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[8].DetailDataTable.Columns[NameFactory.sb_RbZzk.spr_ID]);
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[9].DetailDataTable.Columns[NameFactory.sb_RbZjo.spr_ID]);
                // This last index comes from a named constant rather than a literal. The relation
                // is only correct while that constant points at the RbZtd list's RbZtk entry.
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                        DetailDataSourceList[DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable.Columns[NameFactory.sb_RbZtk.spr_ID]);
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the dictionaries used by the report: instrument type, currency symbol and
        /// "czyUjeto". They are read as of StanSlownikaNaDzien, so each report sees the dictionary
        /// state valid for its own date.
        /// </summary>
        protected override void WykonajPoZaladowaniuObiektu()
        {
            base.WykonajPoZaladowaniuObiektu();

            // Base loading runs first, since StanSlownikaNaDzien may depend on the loaded object.
            _rodzajInstrumentu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.rodzajInstrumentu);
            // All three dictionary fields are replaced on every load, so after a reload they match
            // the current StanSlownikaNaDzien rather than the date of an earlier load.
            _waluta = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.symbolWaluty);
            _czyUjeto = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czyUjeto);
        }

        /// <summary>
        /// This override adds no step of its own and only calls the base behaviour.
        /// </summary>
        protected override void WykonajPrzedZatwierdzeniem()
        {
            base.WykonajPrzedZatwierdzeniem();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Weryfikacja danych.
        /// </summary>
        /// <returns>
        /// Wynik weryfikacji danych - tak / nie.
        /// </returns>
        public override bool WeryfikujDane()
        {
            // Errors from an earlier run are cleared first, so only errors from this run decide
            // the result.
            ErrorList.Clear();

            // The return value of the base check is not read. The base check affects the result
            // only through the entries it adds to ErrorList.
            base.WeryfikujDane();

            // The argument false is passed so that no separate dialog is shown here. Errors are
            // reported once, below, through the event and the message.
            WeryfikujStatusy(false);

            // A non-empty error list blocks saving. Listeners get the list before the user sees
            // the general message.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);

                // The recorded errors stay in ErrorList after this return, until the next call to
                // WeryfikujDane clears them.
                return false;
            }

            // Reached only when neither the base check nor the status check left an entry in
            // ErrorList. When WeakValidation is set, the status check returns at once and adds
            // nothing.
            return true;
        }

        /// <summary>
        /// Weryfikuje statusy
        /// </summary>
        /// <returns></returns>
        public override bool WeryfikujStatusy()
        {
            // Calling the check without an argument passes true, so the error dialog appears on
            // failure. WeryfikujDane passes false instead and reports through its own message.
            return WeryfikujStatusy(true);
        }

        /// <summary>
        /// When showDialog is true, an error dialog is shown on failure.
        /// </summary>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // #782 wyłacz weryfikacje statusow bez zakomentowywania
            if (WeakValidation) return true;

            // The base status checks run first with the same showDialog value. A false result is
            // returned at once, without reaching the local check below.
            if (!base.WeryfikujStatusy(showDialog))
                return false;
            int startErrorListCount = ErrorList.Count;

            if (ErrorList.Count > startErrorListCount)
            {
                if (showDialog)
                    this.onDomainDialog("...", DomainDialog.MessageType.error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Usuń.
        /// </summary>
        /// <param name="id">
        /// Identyfikator
        /// </param>
        public static void Usun(Guid id)
        {
            // The change event is prepared before deleting, so listeners get a "deleted" notice
            // carrying the report ID.
            DomainObjectChangedEventArgs doc = new DomainObjectChangedEventArgs();
            // The new RbZ built from the ID serves only as the object carried in the notice. The
            // delete call below takes the ID, not this object.
            doc.ModifiedObject = new RbZ(id);
            doc.ID = id;
            doc.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            // One database wrapper is created per detail table, listed in the same order as the
            // relations built in StworzRelacje: td, pg, pw, kz, kp, zu, od, du, zk, jo and tk. All
            // eleven are passed together with the report ID to a single delete call.
            DBRbZtd dbDBRbZtd = new DBRbZtd();
            DBRbZpg dbDBRbZpg = new DBRbZpg();
            DBRbZpw dbDBRbZpw = new DBRbZpw();
            DBRbZkz dbDBRbZkz = new DBRbZkz();
            DBRbZkp dbDBRbZkp = new DBRbZkp();
            DBRbZzu dbDBRbZzu = new DBRbZzu();
            DBRbZod dbDBRbZod = new DBRbZod();
            DBRbZdu dbDBRbZdu = new DBRbZdu();
            DBRbZzk dbDBRbZzk = new DBRbZzk();
            DBRbZjo dbDBRbZjo = new DBRbZjo();
            DBRbZtk dbDBRbZtk = new DBRbZtk();

            (new DBSprawozdanie()).Usun(id, new AbstractMSSQLWrapper[] { 
                dbDBRbZtd, dbDBRbZpg, dbDBRbZpw, dbDBRbZkz, dbDBRbZkp, dbDBRbZzu, 
                dbDBRbZod, dbDBRbZdu, dbDBRbZzk, dbDBRbZjo, dbDBRbZtk});

            // Notifies listeners only after the delete call has returned. If it throws, no notice
            // is sent.
            Sprawozdanie.OnDatabaseChangedStatic(doc);
        }

        #endregion

        /// <summary>
        /// Sprawdza nazwę pliku DBF
        /// </summary>
        /// <param name="fn">Nazwa pliku</param>
        /// <param name="dir">Katalog</param>
        public override void SprawdzNazwePlikuDBF(string fn, string dir)
        {
            // fn must hold at least one character, or indexing fn[0] throws. The comparison
            // upper-cases the first letter, so both "z..." and "Z..." pass.
            if (fn[0].ToString().ToUpper() != "Z")
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-Z powinien rozpoczynać się literą 'Z'.");
        }

        /// <summary>
        /// Sprawdza strukturę pliku DBF
        /// </summary>
        /// <param name="dt">DataTable z danymi</param>
        /// <param name="filename">Nazwa pliku</param>
        /// <param name="dir">Katalog</param>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, string filename, string dir)
        {
            // Z.DBF
            string strukturaPliku = string.Empty;
            // The Z checks read only the column collection of dt, which the caller has already
            // filled from the Z file. The Z file needs 125 columns: seven E groups (E, E1, E11,
            // E2, E21, E3 and E4) of twelve columns each, then F2 with five columns, and F7 to F12
            // with six columns each.
            try
            {
                // Every check overwrites strukturaPliku, so the message names only the last
                // missing column in this order. If "E" and "F12U" are both missing, only "F12U" is
                // reported.
                if (!dt.Columns.Contains("E"))
                {
                    strukturaPliku = "E";
                }
                // Each E-group column after the base name adds one of eleven suffixes, in the
                // order KO, KF, KR, KP, KS, KU, KC, KK, ZO, ZZ and ZF. Because the last missing
                // column wins, this order decides which name the message reports.
                if (!dt.Columns.Contains("EKO"))
                {
                    strukturaPliku = "EKO";
                }
                if (!dt.Columns.Contains("EKF"))
                {
                    strukturaPliku = "EKF";
                }
                if (!dt.Columns.Contains("EKR"))
                {
                    strukturaPliku = "EKR";
                }
                if (!dt.Columns.Contains("EKP"))
                {
                    strukturaPliku = "EKP";
                }
                if (!dt.Columns.Contains("EKS"))
                {
                    strukturaPliku = "EKS";
                }
                if (!dt.Columns.Contains("EKU"))
                {
                    strukturaPliku = "EKU";
                }
                if (!dt.Columns.Contains("EKC"))
                {
                    strukturaPliku = "EKC";
                }
                if (!dt.Columns.Contains("EKK"))
                {
                    strukturaPliku = "EKK";
                }
                if (!dt.Columns.Contains("EZO"))
                {
                    strukturaPliku = "EZO";
                }
                if (!dt.Columns.Contains("EZZ"))
                {
                    strukturaPliku = "EZZ";
                }
                if (!dt.Columns.Contains("EZF"))
                {
                    strukturaPliku = "EZF";
                }
                // E1 repeats the E pattern with the prefix E1, giving the twelve columns E1
                // through E1ZF.
                if (!dt.Columns.Contains("E1"))
                {
                    strukturaPliku = "E1";
                }
                if (!dt.Columns.Contains("E1KO"))
                {
                    strukturaPliku = "E1KO";
                }
                if (!dt.Columns.Contains("E1KF"))
                {
                    strukturaPliku = "E1KF";
                }
                if (!dt.Columns.Contains("E1KR"))
                {
                    strukturaPliku = "E1KR";
                }
                if (!dt.Columns.Contains("E1KP"))
                {
                    strukturaPliku = "E1KP";
                }
                if (!dt.Columns.Contains("E1KS"))
                {
                    strukturaPliku = "E1KS";
                }
                if (!dt.Columns.Contains("E1KU"))
                {
                    strukturaPliku = "E1KU";
                }
                if (!dt.Columns.Contains("E1KC"))
                {
                    strukturaPliku = "E1KC";
                }
                if (!dt.Columns.Contains("E1KK"))
                {
                    strukturaPliku = "E1KK";
                }
                if (!dt.Columns.Contains("E1ZO"))
                {
                    strukturaPliku = "E1ZO";
                }
                if (!dt.Columns.Contains("E1ZZ"))
                {
                    strukturaPliku = "E1ZZ";
                }
                if (!dt.Columns.Contains("E1ZF"))
                {
                    strukturaPliku = "E1ZF";
                }
                // E11 comes after E1 and uses the same twelve suffixes. A missing E11 column
                // replaces any missing E or E1 column in strukturaPliku.
                if (!dt.Columns.Contains("E11"))
                {
                    strukturaPliku = "E11";
                }
                if (!dt.Columns.Contains("E11KO"))
                {
                    strukturaPliku = "E11KO";
                }
                if (!dt.Columns.Contains("E11KF"))
                {
                    strukturaPliku = "E11KF";
                }
                if (!dt.Columns.Contains("E11KR"))
                {
                    strukturaPliku = "E11KR";
                }
                if (!dt.Columns.Contains("E11KP"))
                {
                    strukturaPliku = "E11KP";
                }
                if (!dt.Columns.Contains("E11KS"))
                {
                    strukturaPliku = "E11KS";
                }
                if (!dt.Columns.Contains("E11KU"))
                {
                    strukturaPliku = "E11KU";
                }
                if (!dt.Columns.Contains("E11KC"))
                {
                    strukturaPliku = "E11KC";
                }
                if (!dt.Columns.Contains("E11KK"))
                {
                    strukturaPliku = "E11KK";
                }
                if (!dt.Columns.Contains("E11ZO"))
                {
                    strukturaPliku = "E11ZO";
                }
                if (!dt.Columns.Contains("E11ZZ"))
                {
                    strukturaPliku = "E11ZZ";
                }
                if (!dt.Columns.Contains("E11ZF"))
                {
                    strukturaPliku = "E11ZF";
                }
                // Example: with E1KO and E2ZZ both absent, E2ZZ is assigned later and so is the
                // name the message reports.
                if (!dt.Columns.Contains("E2"))
                {
                    strukturaPliku = "E2";
                }
                if (!dt.Columns.Contains("E2KO"))
                {
                    strukturaPliku = "E2KO";
                }
                if (!dt.Columns.Contains("E2KF"))
                {
                    strukturaPliku = "E2KF";
                }
                if (!dt.Columns.Contains("E2KR"))
                {
                    strukturaPliku = "E2KR";
                }
                if (!dt.Columns.Contains("E2KP"))
                {
                    strukturaPliku = "E2KP";
                }
                if (!dt.Columns.Contains("E2KS"))
                {
                    strukturaPliku = "E2KS";
                }
                if (!dt.Columns.Contains("E2KU"))
                {
                    strukturaPliku = "E2KU";
                }
                if (!dt.Columns.Contains("E2KC"))
                {
                    strukturaPliku = "E2KC";
                }
                if (!dt.Columns.Contains("E2KK"))
                {
                    strukturaPliku = "E2KK";
                }
                if (!dt.Columns.Contains("E2ZO"))
                {
                    strukturaPliku = "E2ZO";
                }
                if (!dt.Columns.Contains("E2ZZ"))
                {
                    strukturaPliku = "E2ZZ";
                }
                if (!dt.Columns.Contains("E2ZF"))
                {
                    strukturaPliku = "E2ZF";
                }
                // E21 follows E2 in the same way that E11 follows E1, again with all twelve
                // columns from the base name to ZF.
                if (!dt.Columns.Contains("E21"))
                {
                    strukturaPliku = "E21";
                }
                if (!dt.Columns.Contains("E21KO"))
                {
                    strukturaPliku = "E21KO";
                }
                if (!dt.Columns.Contains("E21KF"))
                {
                    strukturaPliku = "E21KF";
                }
                if (!dt.Columns.Contains("E21KR"))
                {
                    strukturaPliku = "E21KR";
                }
                if (!dt.Columns.Contains("E21KP"))
                {
                    strukturaPliku = "E21KP";
                }
                if (!dt.Columns.Contains("E21KS"))
                {
                    strukturaPliku = "E21KS";
                }
                if (!dt.Columns.Contains("E21KU"))
                {
                    strukturaPliku = "E21KU";
                }
                if (!dt.Columns.Contains("E21KC"))
                {
                    strukturaPliku = "E21KC";
                }
                if (!dt.Columns.Contains("E21KK"))
                {
                    strukturaPliku = "E21KK";
                }
                if (!dt.Columns.Contains("E21ZO"))
                {
                    strukturaPliku = "E21ZO";
                }
                if (!dt.Columns.Contains("E21ZZ"))
                {
                    strukturaPliku = "E21ZZ";
                }
                if (!dt.Columns.Contains("E21ZF"))
                {
                    strukturaPliku = "E21ZF";
                }
                // E3 and E4 are the last twelve-column groups. E4ZF is the final E-type name that
                // can end up in the message.
                if (!dt.Columns.Contains("E3"))
                {
                    strukturaPliku = "E3";
                }
                if (!dt.Columns.Contains("E3KO"))
                {
                    strukturaPliku = "E3KO";
                }
                if (!dt.Columns.Contains("E3KF"))
                {
                    strukturaPliku = "E3KF";
                }
                if (!dt.Columns.Contains("E3KR"))
                {
                    strukturaPliku = "E3KR";
                }
                if (!dt.Columns.Contains("E3KP"))
                {
                    strukturaPliku = "E3KP";
                }
                if (!dt.Columns.Contains("E3KS"))
                {
                    strukturaPliku = "E3KS";
                }
                if (!dt.Columns.Contains("E3KU"))
                {
                    strukturaPliku = "E3KU";
                }
                if (!dt.Columns.Contains("E3KC"))
                {
                    strukturaPliku = "E3KC";
                }
                if (!dt.Columns.Contains("E3KK"))
                {
                    strukturaPliku = "E3KK";
                }
                if (!dt.Columns.Contains("E3ZO"))
                {
                    strukturaPliku = "E3ZO";
                }
                if (!dt.Columns.Contains("E3ZZ"))
                {
                    strukturaPliku = "E3ZZ";
                }
                if (!dt.Columns.Contains("E3ZF"))
                {
                    strukturaPliku = "E3ZF";
                }
                if (!dt.Columns.Contains("E4"))
                {
                    strukturaPliku = "E4";
                }
                if (!dt.Columns.Contains("E4KO"))
                {
                    strukturaPliku = "E4KO";
                }
                if (!dt.Columns.Contains("E4KF"))
                {
                    strukturaPliku = "E4KF";
                }
                if (!dt.Columns.Contains("E4KR"))
                {
                    strukturaPliku = "E4KR";
                }
                if (!dt.Columns.Contains("E4KP"))
                {
                    strukturaPliku = "E4KP";
                }
                if (!dt.Columns.Contains("E4KS"))
                {
                    strukturaPliku = "E4KS";
                }
                if (!dt.Columns.Contains("E4KU"))
                {
                    strukturaPliku = "E4KU";
                }
                if (!dt.Columns.Contains("E4KC"))
                {
                    strukturaPliku = "E4KC";
                }
                if (!dt.Columns.Contains("E4KK"))
                {
                    strukturaPliku = "E4KK";
                }
                if (!dt.Columns.Contains("E4ZO"))
                {
                    strukturaPliku = "E4ZO";
                }
                if (!dt.Columns.Contains("E4ZZ"))
                {
                    strukturaPliku = "E4ZZ";
                }
                if (!dt.Columns.Contains("E4ZF"))
                {
                    strukturaPliku = "E4ZF";
                }
                // The F columns use a shorter pattern with the suffixes F, R, P, S and U. No F2F
                // check exists, so F2 requires five columns, while F7 to F12 require six each.
                if (!dt.Columns.Contains("F2"))
                {
                    strukturaPliku = "F2";
                }
                if (!dt.Columns.Contains("F2R"))
                {
                    strukturaPliku = "F2R";
                }
                if (!dt.Columns.Contains("F2P"))
                {
                    strukturaPliku = "F2P";
                }
                if (!dt.Columns.Contains("F2S"))
                {
                    strukturaPliku = "F2S";
                }
                if (!dt.Columns.Contains("F2U"))
                {
                    strukturaPliku = "F2U";
                }
                // Numbering jumps from F2 to F7. Columns F3 to F6 are not required, and any extra
                // columns in dt are not checked at all.
                if (!dt.Columns.Contains("F7"))
                {
                    strukturaPliku = "F7";
                }
                if (!dt.Columns.Contains("F7F"))
                {
                    strukturaPliku = "F7F";
                }
                if (!dt.Columns.Contains("F7R"))
                {
                    strukturaPliku = "F7R";
                }
                if (!dt.Columns.Contains("F7P"))
                {
                    strukturaPliku = "F7P";
                }
                if (!dt.Columns.Contains("F7S"))
                {
                    strukturaPliku = "F7S";
                }
                if (!dt.Columns.Contains("F7U"))
                {
                    strukturaPliku = "F7U";
                }
                if (!dt.Columns.Contains("F8"))
                {
                    strukturaPliku = "F8";
                }
                if (!dt.Columns.Contains("F8F"))
                {
                    strukturaPliku = "F8F";
                }
                if (!dt.Columns.Contains("F8R"))
                {
                    strukturaPliku = "F8R";
                }
                if (!dt.Columns.Contains("F8P"))
                {
                    strukturaPliku = "F8P";
                }
                if (!dt.Columns.Contains("F8S"))
                {
                    strukturaPliku = "F8S";
                }
                if (!dt.Columns.Contains("F8U"))
                {
                    strukturaPliku = "F8U";
                }
                if (!dt.Columns.Contains("F9"))
                {
                    strukturaPliku = "F9";
                }
                if (!dt.Columns.Contains("F9F"))
                {
                    strukturaPliku = "F9F";
                }
                if (!dt.Columns.Contains("F9R"))
                {
                    strukturaPliku = "F9R";
                }
                if (!dt.Columns.Contains("F9P"))
                {
                    strukturaPliku = "F9P";
                }
                if (!dt.Columns.Contains("F9S"))
                {
                    strukturaPliku = "F9S";
                }
                if (!dt.Columns.Contains("F9U"))
                {
                    strukturaPliku = "F9U";
                }
                // F10, F11 and F12 use the same six-column form as F7, so their checks differ only
                // in the number.
                if (!dt.Columns.Contains("F10"))
                {
                    strukturaPliku = "F10";
                }
                if (!dt.Columns.Contains("F10F"))
                {
                    strukturaPliku = "F10F";
                }
                if (!dt.Columns.Contains("F10R"))
                {
                    strukturaPliku = "F10R";
                }
                if (!dt.Columns.Contains("F10P"))
                {
                    strukturaPliku = "F10P";
                }
                if (!dt.Columns.Contains("F10S"))
                {
                    strukturaPliku = "F10S";
                }
                if (!dt.Columns.Contains("F10U"))
                {
                    strukturaPliku = "F10U";
                }
                if (!dt.Columns.Contains("F11"))
                {
                    strukturaPliku = "F11";
                }
                if (!dt.Columns.Contains("F11F"))
                {
                    strukturaPliku = "F11F";
                }
                if (!dt.Columns.Contains("F11R"))
                {
                    strukturaPliku = "F11R";
                }
                if (!dt.Columns.Contains("F11P"))
                {
                    strukturaPliku = "F11P";
                }
                if (!dt.Columns.Contains("F11S"))
                {
                    strukturaPliku = "F11S";
                }
                if (!dt.Columns.Contains("F11U"))
                {
                    strukturaPliku = "F11U";
                }
                // F12 is checked last, so a missing F12 column takes precedence in the message
                // over every missing E or earlier F column.
                if (!dt.Columns.Contains("F12"))
                {
                    strukturaPliku = "F12";
                }
                if (!dt.Columns.Contains("F12F"))
                {
                    strukturaPliku = "F12F";
                }
                if (!dt.Columns.Contains("F12R"))
                {
                    strukturaPliku = "F12R";
                }
                if (!dt.Columns.Contains("F12P"))
                {
                    strukturaPliku = "F12P";
                }
                if (!dt.Columns.Contains("F12S"))
                {
                    strukturaPliku = "F12S";
                }
                if (!dt.Columns.Contains("F12U"))
                {
                    strukturaPliku = "F12U";
                }

                // An empty strukturaPliku means every required column of the Z file is present.
                // The exception thrown here is not an OleDbException, so the catch below does not
                // swallow it.
                if (strukturaPliku != string.Empty)
                {
                    // Example: if only EKS is missing, the text becomes "Plik 'Z' nie posiada pola
                    // EKS." It is thrown before any companion file is opened.
                    strukturaPliku = "Plik 'Z' nie posiada pola " + strukturaPliku + ".";
                    throw new ExceptionBlednaStrukturaPlikuDBF(strukturaPliku);
                }
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                // OleDb read errors on this file are shown as a warning and the checks go on to
                // the other files instead of aborting.
                this.onDomainDialog(ex.Message, DomainDialog.MessageType.warning);
            }

            //A.DBF 
            if (filename[0].ToString().ToUpper() == "Z")
            {
                // The A file name is built from the data file name by swapping the leading letter.
                // Example: "Z1234.DBF" or "z1234.DBF" becomes "A1234.DBF". A name starting with
                // any other letter is passed on unchanged.
                filename = filename.Remove(0, 1);
                filename = "A" + filename;
            }

            // The companion files are read from dir, the folder given by the caller. The Z data
            // arrives already loaded in dt, so this is the first file the method opens itself.
            DbfHandler pdhandlerA = new DbfHandler(dir);
            // This block sits outside any try, so an OleDbException raised while reading the A
            // file reaches the caller instead of being shown as a warning.
            DataTable dataTableA = pdhandlerA.PodajDataTable(filename, true);

            // As with the Z file, only the last missing column in this order is named in the
            // message. If both "LP" and "PDW" are missing, only "PDW" is reported.
            if (!dataTableA.Columns.Contains("LP"))
            {
                // A needs six columns: LP, PI, PWN, PWE, PDE and PDW. strukturaPliku is still
                // empty here, because the Z block either left it empty or threw.
                strukturaPliku = "LP";
            }
            if (!dataTableA.Columns.Contains("PI"))
            {
                strukturaPliku = "PI";
            }
            if (!dataTableA.Columns.Contains("PWN"))
            {
                strukturaPliku = "PWN";
            }
            if (!dataTableA.Columns.Contains("PWE"))
            {
                strukturaPliku = "PWE";
            }
            if (!dataTableA.Columns.Contains("PDE"))
            {
                strukturaPliku = "PDE";
            }
            if (!dataTableA.Columns.Contains("PDW"))
            {
                strukturaPliku = "PDW";
            }

            if (strukturaPliku != string.Empty)
            {
                // Example: a missing PI alone gives "Plik 'A' nie posiada pola PI.". The throw
                // ends the method, so K, E and L are not checked.
                strukturaPliku = "Plik 'A' nie posiada pola " + strukturaPliku + ".";
                throw new ExceptionBlednaStrukturaPlikuDBF(strukturaPliku);
            }


            //K.DBF 
            try
            {
                // The K name is derived from the A name, so this step depends on the A rename
                // above. Example: "A1234.DBF" becomes "K1234.DBF".
                if (filename[0].ToString() == "A")
                {
                    // This test compares the exact upper-case letter without ToUpper. It matches
                    // because the A step always writes an upper-case A. A name passed in that
                    // already starts with an upper-case A also becomes a K name here.
                    filename = filename.Remove(0, 1);
                    filename = "K" + filename;
                }

                DbfHandler pdhandlerK = new DbfHandler(dir);
                // The K name is set before this read. If the read fails with an OleDbException and
                // the warning is shown, the E step below still finds a name starting with K.
                DataTable dataTableK = pdhandlerK.PodajDataTable(filename, true);

                if (!dataTableK.Columns.Contains("LP"))
                {
                    // K needs six columns: LP, KZN, KZW, KZO, KDZ and KDS.
                    strukturaPliku = "LP";
                }
                if (!dataTableK.Columns.Contains("KZN"))
                {
                    strukturaPliku = "KZN";
                }
                if (!dataTableK.Columns.Contains("KZW"))
                {
                    strukturaPliku = "KZW";
                }
                if (!dataTableK.Columns.Contains("KZO"))
                {
                    strukturaPliku = "KZO";
                }
                if (!dataTableK.Columns.Contains("KDZ"))
                {
                    strukturaPliku = "KDZ";
                }
                if (!dataTableK.Columns.Contains("KDS"))
                {
                    strukturaPliku = "KDS";
                }

                // Entering this block, strukturaPliku is still empty, since any missing column in
                // an earlier file has already thrown.
                if (strukturaPliku != string.Empty)
                {
                    // Example: a missing KDS gives "Plik 'K' nie posiada pola KDS.". This
                    // exception type is not an OleDbException, so it escapes the catch below and
                    // stops the method before E and L.
                    strukturaPliku = "Plik 'K' nie posiada pola " + strukturaPliku + ".";
                    throw new ExceptionBlednaStrukturaPlikuDBF(strukturaPliku);
                }
            }

            catch (System.Data.OleDb.OleDbException ex)
            {
                this.onDomainDialog(ex.Message, DomainDialog.MessageType.warning);
            }


            //E.DBF 
            try
            {
                // The name chain runs Z -> A -> K -> E -> L. Each step swaps the leading letter of
                // the previous name, so these blocks must stay in this order.
                if (filename[0].ToString() == "K")
                {
                    // The rename runs before the read inside the try. An unreadable E file
                    // therefore still leaves the name ready for the L step.
                    filename = filename.Remove(0, 1);
                    filename = "E" + filename;
                }

                DbfHandler pdhandlerE = new DbfHandler(dir);
                DataTable dataTableE = pdhandlerE.PodajDataTable(filename, true);

                if (!dataTableE.Columns.Contains("LP"))
                {
                    // E needs thirteen columns: LP, then KPB and KPI in a plain form, a 1 form and
                    // a 2 form, each followed by the same name with a D suffix, such as KPB1 and
                    // KPB1D.
                    strukturaPliku = "LP";
                }
                if (!dataTableE.Columns.Contains("KPB"))
                {
                    strukturaPliku = "KPB";
                }
                if (!dataTableE.Columns.Contains("KPBD"))
                {
                    strukturaPliku = "KPBD";
                }
                if (!dataTableE.Columns.Contains("KPI"))
                {
                    strukturaPliku = "KPI";
                }
                if (!dataTableE.Columns.Contains("KPID"))
                {
                    strukturaPliku = "KPID";
                }
                if (!dataTableE.Columns.Contains("KPB1"))
                {
                    strukturaPliku = "KPB1";
                }
                if (!dataTableE.Columns.Contains("KPB1D"))
                {
                    strukturaPliku = "KPB1D";
                }
                if (!dataTableE.Columns.Contains("KPI1"))
                {
                    strukturaPliku = "KPI1";
                }
                if (!dataTableE.Columns.Contains("KPI1D"))
                {
                    strukturaPliku = "KPI1D";
                }
                if (!dataTableE.Columns.Contains("KPB2"))
                {
                    strukturaPliku = "KPB2";
                }
                if (!dataTableE.Columns.Contains("KPB2D"))
                {
                    strukturaPliku = "KPB2D";
                }
                if (!dataTableE.Columns.Contains("KPI2"))
                {
                    strukturaPliku = "KPI2";
                }
                if (!dataTableE.Columns.Contains("KPI2D"))
                {
                    strukturaPliku = "KPI2D";
                }

                if (strukturaPliku != string.Empty)
                {
                    // Example: a missing KPI2D gives "Plik 'E' nie posiada pola KPI2D.". The throw
                    // escapes the OleDbException catch, so L is not checked.
                    strukturaPliku = "Plik 'E' nie posiada pola " + strukturaPliku + ".";
                    throw new ExceptionBlednaStrukturaPlikuDBF(strukturaPliku);
                }
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                this.onDomainDialog(ex.Message, DomainDialog.MessageType.warning);
            }

            //L.DBF 
            try
            {
                // Example: "E1234.DBF" becomes "L1234.DBF". If an earlier step did not rename, the
                // first letter here is not "E" and the name stays as it was.
                if (filename[0].ToString() == "E")
                {
                    filename = filename.Remove(0, 1);
                    filename = "L" + filename;
                }

                // All four companion files are opened through a new handler on the same dir, so
                // the A, K, E and L files must sit in one folder.
                DbfHandler pdhandlerL = new DbfHandler(dir);
                DataTable dataTableL = pdhandlerL.PodajDataTable(filename, true);

                if (!dataTableL.Columns.Contains("LP"))
                {
                    // L needs eleven columns: LP plus ZBA and ZBB, each followed by N, P, S, Z and
                    // U, giving ZBAN through ZBBU.
                    strukturaPliku = "LP";
                }
                if (!dataTableL.Columns.Contains("ZBAN"))
                {
                    strukturaPliku = "ZBAN";
                }
                if (!dataTableL.Columns.Contains("ZBAP"))
                {
                    strukturaPliku = "ZBAP";
                }
                if (!dataTableL.Columns.Contains("ZBAS"))
                {
                    strukturaPliku = "ZBAS";
                }
                if (!dataTableL.Columns.Contains("ZBAZ"))
                {
                    strukturaPliku = "ZBAZ";
                }
                if (!dataTableL.Columns.Contains("ZBAU"))
                {
                    strukturaPliku = "ZBAU";
                }
                if (!dataTableL.Columns.Contains("ZBBN"))
                {
                    strukturaPliku = "ZBBN";
                }
                if (!dataTableL.Columns.Contains("ZBBP"))
                {
                    strukturaPliku = "ZBBP";
                }
                if (!dataTableL.Columns.Contains("ZBBS"))
                {
                    strukturaPliku = "ZBBS";
                }
                if (!dataTableL.Columns.Contains("ZBBZ"))
                {
                    strukturaPliku = "ZBBZ";
                }
                if (!dataTableL.Columns.Contains("ZBBU"))
                {
                    strukturaPliku = "ZBBU";
                }

                if (strukturaPliku != string.Empty)
                {
                    // Example: a missing ZBBU gives "Plik 'L' nie posiada pola ZBBU.". This is the
                    // last structure error the method can raise.
                    strukturaPliku = "Plik 'L' nie posiada pola " + strukturaPliku + ".";
                    throw new ExceptionBlednaStrukturaPlikuDBF(strukturaPliku);
                }
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                // After this warning the method ends normally, so a caller gets no exception when
                // the L file cannot be read. The same holds for read failures in the K and E
                // blocks.
                this.onDomainDialog(ex.Message, DomainDialog.MessageType.warning);
            }
        }


    }
}
