/*
 * Copies the definition data of the latest year into a new year. The constructor loads that year's
 * row and its subsidy, part, amount, reserve and template tables into one DataSet, with relations
 * between their ID columns. KopiujRok raises the year value by one, passes each table and its ID
 * column to Utils.UpdatePrimaryKey, builds tables with Utils.StworzDataTableAdded and saves them
 * all in a single DBRok.UpdateAll call. On success it raises the static CheckForNewYear event and
 * reports through onDomainDialog. KopiujRok works on the state that the constructor set up.
 */
using System;
using System.Data;
using MSSQLDataSource;
using DBWrapper;
using Velletec.Library.DbWrapper;
using DBWrapper.Subwencje;
using Model.Common;
using Model.Subwencje;

namespace Model
{
    public class RokKopiowanie : Element
    {
        #region Pola prywatne
        private DataTable _tableRezerwaDefinicja;
        private DataTable _tableSubwencja;
        private DataTable _tableCzesc;
        private DataTable _tableKwota;
        private DataTable _tableSzablonDefinicja;
        private DataTable _tableSzablon;
        private DataTable _tableSubwencjaRezerwa;
        private DataTable _tableRok;

        /// <summary>
        /// Holds every table loaded in the constructor, linked by the relations added there.
        /// </summary>
        private DataSet dsDefinicjaRoku;

        #region GUID
        /// <summary>
        /// Identyfikator ostatniego roku dodanego do bazy danych.
        /// </summary>
        private Guid _ostatniRokGuid;
        #endregion

        private DataRow _rowRok;
        #endregion

        /// <summary>
        /// The event is static, so each subscriber hears about every instance, and it stays
        /// referenced until it unsubscribes.
        /// </summary>
        public static event EventHandler CheckForNewYear;

        public RokKopiowanie() {
            //Pobranie ID ostatniego roku
            _ostatniRokGuid = (Guid)new DBRok().GetOstatniRokGuid();

            // Every query below receives the same rok_ID parameter.
            SimpleParameterCollection prm = new SimpleParameterCollection();
            prm.Add("rok_ID", _ostatniRokGuid);

            #region Pobranie danych kopiowanych do nowego roku

            //Pobranie informacji o subwencjach do skopiowania
            _tableSubwencja = new DBSubwencjaDefinicja().GetExtendedTable(prm, "ExtendedKopiujSubwencje");
            // Each name is set before the table joins dsDefinicjaRoku, because a DataSet throws
            // when two of its tables share a name.
            _tableSubwencja.TableName = "SubwencjaDefinicja";

            //Pobranie informacji o czesciach do skopiowania
            _tableCzesc = new DBCzescSubwencjiDefinicja().GetExtendedTable(prm, "ExtendedKopiujCzesci");
            _tableCzesc.TableName = "CzescDefinicja";

            //Pobranie informacji o kwotach w danym roku do skobiowania
            _tableKwota = new DBKwotaSubwencjiDefinicja().GetExtendedTable(prm, "ExtendedKopiujKwoty");
            _tableKwota.TableName = "KwotaDefinicja";

            //Pobranie informacji o rezerwach do skopiowania
            _tableSubwencjaRezerwa = new DBSubwencjaRezerwa().GetExtendedTable(prm, "ExtendedSubwencjaRezerwa");
            _tableSubwencjaRezerwa.TableName = "SubwencjaRezerwa";

            _tableRezerwaDefinicja = new DBRezerwaDefinicja().GetExtendedTable(prm, "ExtendedRezerwyDoKopiowania");
            _tableRezerwaDefinicja.TableName = "RezerwaDefinicja";

            //Szablony subwencji do skopiowania
            _tableSzablonDefinicja = new DBSzablonRatDefinicja().GetExtendedTable(prm, "ExtendedSzablonDefinicjaKopiuj");
            _tableSzablonDefinicja.TableName = "SzablonDefinicja";

            _tableSzablon = new DBSzablonRat().GetExtendedTable(prm, "ExtendedSzablonKopiuj");
            _tableSzablon.TableName = "Szablon";

            #endregion

            //Pobranie danych dla nowego roku (zmiana identyfikatora i wartości)
            _tableRok = new DBRok().GetItem(_ostatniRokGuid);
            // GetItem is also given _ostatniRokGuid, so this table holds that year's row, which
            // KopiujRok reads as Rows[0].
            _tableRok.TableName = "Rok";

            dsDefinicjaRoku = new DataSet();
            dsDefinicjaRoku.Tables.Add(_tableSubwencja);
            dsDefinicjaRoku.Tables.Add(_tableCzesc);
            dsDefinicjaRoku.Tables.Add(_tableKwota);
            dsDefinicjaRoku.Tables.Add(_tableSubwencjaRezerwa);
            dsDefinicjaRoku.Tables.Add(_tableRezerwaDefinicja);
            dsDefinicjaRoku.Tables.Add(_tableSzablonDefinicja);
            dsDefinicjaRoku.Tables.Add(_tableSzablon);
            dsDefinicjaRoku.Tables.Add(_tableRok);

            // By default each Relations.Add also creates constraints whose update rule is Cascade.
            // If UpdatePrimaryKey changes a parent key in place, the linked child columns follow.
            // Add throws if any non-null child value has no matching parent row.
            dsDefinicjaRoku.Relations.Add(_tableSubwencja.Columns["sub_ID"], _tableCzesc.Columns["czs_sub_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableCzesc.Columns["czs_ID"], _tableKwota.Columns["ks_czs_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableRok.Columns["rok_ID"], _tableSubwencja.Columns["sub_rok_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableRok.Columns["rok_ID"], _tableRezerwaDefinicja.Columns["rez_rok_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableSzablonDefinicja.Columns["szd_ID"], _tableCzesc.Columns["czs_szd_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableSzablonDefinicja.Columns["szd_ID"], _tableSzablon.Columns["sza_szd_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableCzesc.Columns["czs_ID"], _tableSubwencjaRezerwa.Columns["sre_czs_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableSubwencja.Columns["sub_ID"], _tableSubwencjaRezerwa.Columns["sre_sub_ID"]);
            dsDefinicjaRoku.Relations.Add(_tableRezerwaDefinicja.Columns["rez_ID"], _tableSubwencjaRezerwa.Columns["sre_rez_ID"]);
        }

        /// <summary>
        /// Uruchomienie kopiowania roku.
        /// </summary>
        /// <returns>True - powodzenie</returns>
        public bool KopiujRok() {

            // Only the first row is used, and an empty table makes Rows[0] throw. The stored year
            // value is converted to int and raised by one, so a value of 5 becomes 6.
            _rowRok = _tableRok.Rows[0];
            _rowRok[NameFactory.sub_Rok.Wartosc] = Convert.ToInt32(_rowRok[NameFactory.sub_Rok.Wartosc]) + 1;

            // Every table is given its own ID column. sre_ID is passed as a literal and not
            // through NameFactory.
            Utils.UpdatePrimaryKey(_tableRok, NameFactory.sub_Rok.ID);
            Utils.UpdatePrimaryKey(_tableSubwencja, NameFactory.sub_SubwencjaDefinicja.ID);
            Utils.UpdatePrimaryKey(_tableCzesc, NameFactory.sub_CzescSubwencjiDefinicja.ID);
            Utils.UpdatePrimaryKey(_tableKwota, NameFactory.sub_KwotaSubwencjiDefinicja.ID);
            Utils.UpdatePrimaryKey(_tableRezerwaDefinicja, NameFactory.sub_RezerwaDefinicja.ID);
            Utils.UpdatePrimaryKey(_tableSubwencjaRezerwa, "sre_ID");
            Utils.UpdatePrimaryKey(_tableSzablonDefinicja, NameFactory.sub_RataSzablonDefinicja.ID);
            Utils.UpdatePrimaryKey(_tableSzablon, NameFactory.sub_RataSzablon.ID);

            // These tables are built only after all the key updates above.
            DataTable rowAdded_Rok = Utils.StworzDataTableAdded(_tableRok);
            DataTable rowAdded_Subwencja = Utils.StworzDataTableAdded(_tableSubwencja);
            DataTable rowAdded_Czesc = Utils.StworzDataTableAdded(_tableCzesc);
            DataTable rowAdded_Kwota = Utils.StworzDataTableAdded(_tableKwota);
            DataTable rowAdded_Rezerwa = Utils.StworzDataTableAdded(_tableRezerwaDefinicja);
            DataTable rowAdded_SubwencjaRezerwa = Utils.StworzDataTableAdded(_tableSubwencjaRezerwa);
            DataTable rowAdded_SzablonDefinicja = Utils.StworzDataTableAdded(_tableSzablonDefinicja);
            DataTable rowAdded_Szablon = Utils.StworzDataTableAdded(_tableSzablon);

            //zapisanie zmian w bazie danych, odznaczenie informacji o istnieniu zmian
            if (new DBRok().UpdateAll(rowAdded_Rok, rowAdded_Subwencja, rowAdded_Czesc, rowAdded_Kwota,
                rowAdded_SubwencjaRezerwa, rowAdded_Rezerwa, rowAdded_SzablonDefinicja, rowAdded_Szablon)) {
                // The check skips raising the event when nobody has subscribed. Handlers receive
                // this instance as sender.
                if (CheckForNewYear != null) {
                    CheckForNewYear(this, new EventArgs());
                }
                // The dialog result is ignored, and true is returned whatever it is.
                onDomainDialog(this, new DomainDialogEventArgs("Tworzenie nowego roku zakończono powodzeniem.", DomainDialog.MessageType.information));
                return true;
            }

            return false;
        }

        #region Ujednolicenie komunikacji

        #region DomainDialog
        //Zdarzenia i zmienne publiczne w tej sekcji zapewniaj¹ komunikacjê z warstwami wy¿szymi aplikacji
        public event DomainDialogEventHandler DomainDialogE;
        /// <summary>
        /// With nobody subscribed the message goes to the program's dialogs (AbstractDomainClass);
        /// returns the result the handler leaves in e.DomainDialog.
        /// </summary>
        public DomainDialog.Result onDomainDialog(object sender, DomainDialogEventArgs e) {
            // When any handler is attached, base.onDomainDialog is not called, so subscribers
            // replace the base dialog handling rather than adding to it.
            if (DomainDialogE != null) {
                DomainDialogE(sender, e);
                return e.DomainDialog.DialogResult;
            }
            else return base.onDomainDialog(sender, e);
        }
        #endregion

        #endregion
    }
}
