/*
 * Holds the password policy as one database row per type value: the main row that the user edits,
 * plus two rows of the same shape that hold the lowest and highest allowed value of each numeric
 * setting. Each property reads or writes one column of its row and falls back to a fixed default
 * when the column is DBNull. A main instance loads its min and max siblings in its constructor.
 * WeryfikujDane compares the numeric properties against those siblings by reflection and collects
 * errors in ErrorList. ZapiszDane builds a change report, saves through the base class and logs
 * the report only when the save succeeded.
 */
using System;

namespace Model.Administracja
{
    public class PolitykaHasel : Common.Element
    {
        #region Stałe
        /// <summary>
        /// Typ niekonkretny, używane to generowania kontrolek
        /// </summary>
        public const int TYP_MIN = -1;
        /// <summary>
        /// Główny element w bazie
        /// </summary>
        public const int TYP_GLOWNA = 0;
        /// <summary>
        /// Typ gdzie przechowywane są wartości mieszczące się w przedziale
        /// </summary>
        public const int TYP_MAX = 1;
        #endregion

        #region Komentarze informacyjne
        
        public const string MSG_ZMIANA_HASLA_ZBYT_SZYBKO = "Nie minęła wystarczająca liczba dni od ostatniej zmiany hasła.";
        public const string MSG_UZYTK_CZASOWO_ZABLOKOWANY = "Ten użytkownik został czasowo zablokowany.";
        public const string MSG_UZYTK_NA_STALE_ZABLOKOWANY = "Ten użytkownik został zablokowany.";
        public const string MSG_UZYTK_PERMANENTNIE_ZABLOKOWANY = "Ten użytkownik został zablokowany przez administratora systemu.";
        #endregion

        #region stałe operacyjne
        /// <summary>
        /// Bit flags combined with OR in Zlozonosc; each is a distinct power of two, so for example
        /// 5 means uppercase (1) plus digits (4), and all four together give 15.
        /// </summary>
        public const int ZLOZONOSC_WIELKIE_LITERY = 1;
        public const int ZLOZONOSC_MALE_LITERY = 2;
        public const int ZLOZONOSC_CYFRY = 4;
        public const int ZLOZONOSC_SYMBOLE = 8;
        public const int MAKS_DLUGOSC_HISTORII_HASEL = 20;
        #endregion

        /// <summary>
        /// Chooses which row the constructor loads: TYP_GLOWNA, TYP_MIN or TYP_MAX.
        /// </summary>
        int _typ = TYP_GLOWNA;
        /// <summary>
        /// Bound objects, set only when _typ is TYP_GLOWNA; in the min and max instances themselves
        /// they stay null, so SprawdzWartosc and WeryfikujDane are meaningful only on a main
        /// instance.
        /// </summary>
        PolitykaHasel _wartosciMin;
        PolitykaHasel _wartosciMaks;

        #region konstruktory
        /// <summary>
        /// Loads the main policy together with its two bound objects.
        /// </summary>
        public PolitykaHasel()
            : this(TYP_GLOWNA)
        {
        }

        public PolitykaHasel(int typ)
        {
            _typ = typ;
            // Each instance creates its own wrapper before querying, so the nested min and max
            // instances query independently.
            dbWrapper = new DBWrapper.Administracja.DBPolitykaHasel();

            //pobieramy z bazy
            Velletec.Library.DbWrapper.SimpleParameterCollection parColl = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            // The query is filtered by type, so each of the three instances gets its own row.
            parColl.Add("ph_Typ", typ);
            _sourceDataTable = dbWrapper.GetExtendedTable(parColl);
            // Exactly one matching row is used as is; any other count falls back to a new detached
            // row from the same table, whose columns read as DBNull unless the table gives them
            // defaults, so the getters then return their fixed defaults.
            if (_sourceDataTable.Rows.Count == 1)
            {
                _row = _sourceDataTable.Rows[0];
            }
            else
            {
                _row = _sourceDataTable.NewRow();
            }
            
            //przy okazji generowania konkretnego typu polityki, generujemy też jej min i maks
            if (_typ == TYP_GLOWNA)
            {
                _wartosciMin = new PolitykaHasel(TYP_MIN);
                _wartosciMaks = new PolitykaHasel(TYP_MAX);
            }
        }
        #endregion

        #region Właściwości

        /// <summary>
        /// Master switch: the *Enabled properties AND it with their group flag, so turning it off
        /// disables every group at once while the stored group flags keep their values.
        /// </summary>
        public bool Wymuszaj
        {
            get 
            { 
                if ((_row[DBWrapper.NameFactory.ad_PolitykaHasel.Wymuszaj] == System.DBNull.Value))
                    return false;
                else
                    return Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.Wymuszaj]); 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.Wymuszaj] = value; }
        }

        #region CzyGrupaHistoriiEnabled

        public bool CzyGrupaHistoriiEnabled
        {
            get { return Wymuszaj && CzyGrupaHistorii; }
        }
        #endregion

        public bool CzyGrupaHistorii
        {
            // DBNull reads as false, as in the other group flags.
            get { return _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaHistorii] != System.DBNull.Value && Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaHistorii]); }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaHistorii] = value; }
        }

        public int DlugoscHistorii
        {
            get 
            { 
                // Numeric getters return a fixed default on DBNull (here 5) and otherwise cast the
                // column value directly, so the column must hold an Int32.
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.DlugoscHistorii] == System.DBNull.Value)
                    return 5;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.DlugoscHistorii]; 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.DlugoscHistorii] = value; }
        }

        public int MaksLiczbaDniWaznosc
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.MaksLiczbaDniWaznosc] == System.DBNull.Value)
                    return 90;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.MaksLiczbaDniWaznosc]; 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.MaksLiczbaDniWaznosc] = value; }
        }

        public int MinLiczbaDniWaznosc
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.MinLiczbaDniWaznosc] == System.DBNull.Value)
                    return 2;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.MinLiczbaDniWaznosc]; 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.MinLiczbaDniWaznosc] = value; }
        }

        #region CzyGrupaZlozonosciEnabled
        public bool CzyGrupaZlozonosciEnabled
        {
            get { return Wymuszaj && CzyGrupaZlozonosci; }
        }

        #endregion

        public bool CzyGrupaZlozonosci
        {
            get { return _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaZlozonosci] != System.DBNull.Value && Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaZlozonosci]); }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaZlozonosci] = value; }
        }

        public int MinDlugosc
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.MinDlugosc] == System.DBNull.Value)
                    return 12;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.MinDlugosc]; 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.MinDlugosc] = value; }
        }

        /// <summary>
        /// Bitmask of the ZLOZONOSC_* flags held as Int64; on DBNull it defaults to 1|2|4 = 7
        /// (uppercase, lowercase, digits, no symbols), and a stored value must be an Int64 for the
        /// cast to work.
        /// </summary>
        public Int64 Zlozonosc
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.Zlozonosc] == System.DBNull.Value)
                    return ZLOZONOSC_WIELKIE_LITERY | ZLOZONOSC_MALE_LITERY | ZLOZONOSC_CYFRY;
                else
                    return (Int64)_row[DBWrapper.NameFactory.ad_PolitykaHasel.Zlozonosc]; 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.Zlozonosc] = value; }
        }

        public bool BlokujTozsamoscLoginuiIHasla
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokujTozsamoscLoginuiIHasla] == System.DBNull.Value)
                    return false;
                else
                    return Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokujTozsamoscLoginuiIHasla]); 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokujTozsamoscLoginuiIHasla] = value; }
        }

        public bool BlokujZawieranieHaslaWLoginie
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokujZawieranieHaslaWLoginie] == System.DBNull.Value)
                    return false;
                else
                    return Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokujZawieranieHaslaWLoginie]); 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokujZawieranieHaslaWLoginie] = value; }
        }

        /// <summary>
        /// Dictionary of complexity groups, used by ZapiszDane to describe a change of the
        /// Zlozonosc bitmask in readable form.
        /// </summary>
        public System.Data.DataView SlownikGrupZlozonosci
        {
            get 
            {
                return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.GrupyZlozonosci);
            }
        }

        #region CzyGrupaBlokadyEnabled

        public bool CzyGrupaBlokadyEnabled
        {
            get { return Wymuszaj && CzyGrupaBlokady; }
        }
        #endregion

        public bool CzyGrupaBlokady
        {
            get { return _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaBlokady] != System.DBNull.Value && Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaBlokady]); }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyGrupaBlokady] = value; }
        }

        public int ProgBlokadyKonta
        {
            get 
            {
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.ProgBlokadyKonta] == System.DBNull.Value)
                    return 5;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.ProgBlokadyKonta]; 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.ProgBlokadyKonta] = value; }
        }

        #region LiczbaMinutBlokadyKontaEnabled

        /// <summary>
        /// The lock duration applies only to a timed lock, so it also needs BlokadaCzasowa.
        /// </summary>
        public bool LiczbaMinutBlokadyKontaEnabled
        {
            get { return Wymuszaj && CzyGrupaBlokady && BlokadaCzasowa; }
        }
        #endregion

        public int LiczbaMinutBlokadyKonta
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutBlokadyKonta] == System.DBNull.Value)
                    return 30;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutBlokadyKonta]; 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutBlokadyKonta] = value; }
        }

        #region LiczbaMinutOpoznNieudLogowanEnabled

        /// <summary>
        /// Same condition as LiczbaMinutBlokadyKontaEnabled: the failed-login reset delay counts
        /// only with a timed lock.
        /// </summary>
        public bool LiczbaMinutOpoznNieudLogowanEnabled
        {
            get { return Wymuszaj && CzyGrupaBlokady && BlokadaCzasowa; }
        }
        #endregion

        public int LiczbaMinutOpoznNieudLogowan
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutOpoznNieudLogowan] == System.DBNull.Value)
                    return 5;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutOpoznNieudLogowan];
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutOpoznNieudLogowan] = value; }
        }

        public bool CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem
        {
            get { return _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem] != System.DBNull.Value && Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem]); }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem] = value; }
        }

        #region LiczbaDniOstrzPrzedWygasnieciemEnabled

        public bool LiczbaDniOstrzPrzedWygasnieciemEnabled
        {
            get { return Wymuszaj && CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem; }
        }
        #endregion

        public int LiczbaDniOstrzPrzedWygasnieciem
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaDniOstrzPrzedWygasnieciem] == System.DBNull.Value)
                    return 5;
                else
                    return (int)_row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaDniOstrzPrzedWygasnieciem];
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaDniOstrzPrzedWygasnieciem] = value; }
        }

        /// <summary>
        /// DBNull reads as true, so a policy with no stored value uses a timed lock.
        /// </summary>
        public bool BlokadaCzasowa
        {
            get 
            { 
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokadaCzasowa] == System.DBNull.Value)
                    return true;
                else
                    return Convert.ToBoolean(_row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokadaCzasowa]); 
            }
            set { _row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokadaCzasowa] = value; }
        }

        /// <summary>
        /// Derived and read-only: the inverse of BlokadaCzasowa, except that DBNull gives false
        /// here while BlokadaCzasowa gives true, so the two stay opposite in that case too.
        /// </summary>
        public bool BlokadaStala
        {
            get 
            {
                if (_row[DBWrapper.NameFactory.ad_PolitykaHasel.BlokadaCzasowa] == System.DBNull.Value)
                    return false;
                else
                    return !BlokadaCzasowa; 
            }
        }
        #endregion

        #region Metody wywoływane przez komponent widoku

        /// <summary>
        /// Finds the public property by name and reads it from this object and from the min and max
        /// instances, adding one error per violated bound under that property name; for example
        /// MinDlugosc 6 against a min of 8 adds "Minimalna możliwa wartość to 8 ". The name must
        /// match an existing property exactly and its value must convert to Int32.
        /// </summary>
        private void SprawdzWartosc(string nazwaWlasciwosci)
        {
            const string msgMin = "Minimalna możliwa wartość to";
            const string msgMax = "Maksymalna możliwa wartość to";
            System.Reflection.PropertyInfo wlasciwosc = GetType().GetProperty(nazwaWlasciwosci);
            int wartoscDanegoElementu = Convert.ToInt32(wlasciwosc.GetValue(this));
            // Bounds go through the same getters, so a bound row without stored values supplies
            // the defaults: an unset MinDlugosc gives 12 as both minimum and maximum.
            int wartoscMin = Convert.ToInt32(wlasciwosc.GetValue(_wartosciMin));
            int wartoscMaks = Convert.ToInt32(wlasciwosc.GetValue(_wartosciMaks));

            // The two checks are independent, so if a stored min exceeds the max, a value can
            // collect both errors.
            if(wartoscDanegoElementu < wartoscMin)
                ErrorList.Add(new Common.Error(String.Format("{0} {1} ", msgMin, wartoscMin), nazwaWlasciwosci));

            if (wartoscDanegoElementu > wartoscMaks)
                ErrorList.Add(new Common.Error(String.Format("{0} {1} ", msgMax, wartoscMaks), nazwaWlasciwosci));
        }

        public override bool WeryfikujDane()
        {
            // Earlier errors are cleared first, so each call reports only the current state.
            ErrorList.Clear();

            // Range checks run whatever the state of Wymuszaj or the group flags, so values of
            // disabled fields must still lie within their bounds.
            SprawdzWartosc("DlugoscHistorii");
            SprawdzWartosc("MaksLiczbaDniWaznosc");
            SprawdzWartosc("MinLiczbaDniWaznosc");
            SprawdzWartosc("MinDlugosc");
            SprawdzWartosc("ProgBlokadyKonta");
            SprawdzWartosc("LiczbaMinutBlokadyKonta");
            SprawdzWartosc("LiczbaMinutOpoznNieudLogowan");
            SprawdzWartosc("LiczbaDniOstrzPrzedWygasnieciem");

            //zbiorcze warunki logiczne nie mieszczące się w polu obok kontrolki
            if (CzyGrupaZlozonosci && Zlozonosc == 0)
                ErrorList.Add(new Common.Error("Należy wybrać co najmniej jedną grupę", "Zlozonosc"));

            // With enforcement on, at least one of the three groups must be active; the error is
            // reported under CzyGrupaHistorii.
            if (Wymuszaj && !(CzyGrupaBlokady || CzyGrupaHistorii || CzyGrupaZlozonosci))
                ErrorList.Add(new Common.Error("Należy uaktywnić co najmniej jedną grupę opcji", "CzyGrupaHistorii"));

            // True only when neither the range checks nor the two combined conditions added an
            // error.
            if (ErrorList.Count > 0)
                return false;
            else
                return true;
        }

        public override bool ZapiszDane()
        {
            // The report is built from the current row, and each DodajKolumne call registers a
            // readable label for one column.
            Common.ReportOfChanges changesReport = new Common.ReportOfChanges(Row);

            changesReport.DodajKolumne("Wymuszaj politykę bezpieczeństwa", DBWrapper.NameFactory.ad_PolitykaHasel.Wymuszaj);
            changesReport.DodajKolumne("Długość historii", DBWrapper.NameFactory.ad_PolitykaHasel.DlugoscHistorii);
            changesReport.DodajKolumne("Maksymalny okres ważności", DBWrapper.NameFactory.ad_PolitykaHasel.MaksLiczbaDniWaznosc);
            changesReport.DodajKolumne("Minimalny okres ważności", DBWrapper.NameFactory.ad_PolitykaHasel.MinLiczbaDniWaznosc);
            changesReport.DodajKolumne("Minimalna długość", DBWrapper.NameFactory.ad_PolitykaHasel.MinDlugosc);
            // Complexity is a bitmask, so its change is described through the group dictionary.
            changesReport.DodajKolumne("Złożoność", DBWrapper.NameFactory.ad_PolitykaHasel.Zlozonosc, this.SlownikGrupZlozonosci);
            changesReport.DodajKolumne("Blokada tożsamości loginu i hasła", DBWrapper.NameFactory.ad_PolitykaHasel.BlokujTozsamoscLoginuiIHasla);
            changesReport.DodajKolumne("Blokada zawierania loginu w haśle", DBWrapper.NameFactory.ad_PolitykaHasel.BlokujZawieranieHaslaWLoginie);
            changesReport.DodajKolumne("Próg blokady konta", DBWrapper.NameFactory.ad_PolitykaHasel.ProgBlokadyKonta);
            changesReport.DodajKolumne("Blokada czasowa", DBWrapper.NameFactory.ad_PolitykaHasel.BlokadaCzasowa);
            changesReport.DodajKolumne("Czas trwania blokady konta", DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutBlokadyKonta);
            changesReport.DodajKolumne("Wyzerowanie licznika blokady konta", DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaMinutOpoznNieudLogowan);
            changesReport.DodajKolumne("Monit użytkownika przed wygasnięciem", DBWrapper.NameFactory.ad_PolitykaHasel.LiczbaDniOstrzPrzedWygasnieciem);

            // Taken before base.ZapiszDane, so it describes the row's edits as they stand before
            // the save.
            string changesReportString = changesReport.GetResult();

            bool result = base.ZapiszDane();

            // Logs only when the save succeeded and the report is not empty, that is, when a
            // registered column changed.
            if (result && changesReportString != String.Empty)
                EventLog.Instance.LogEvent("Zmieniono politykę haseł:" + changesReportString, EventDomain.Administracja, EventType.Normal);
            
            return result;
        }
        #endregion
    }
}
