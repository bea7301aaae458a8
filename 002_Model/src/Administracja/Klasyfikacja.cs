using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// Podręczna pamięć klasyfikacji budżetowej (działy, rozdziały, paragrafy, finansowania
    /// paragrafów, grupy paragrafów, klasyfikacja wydatków strukturalnych) oraz przedsięwzięć
    /// i programów inwestycyjnych jednostek. Wiersze czyta się raz; instancja podaje te, które
    /// obowiązują na jej dzień (DataOd &lt;= dzień &lt;= DataDo).
    /// </summary>
    public class Klasyfikacja
    {
        public enum TypParagrafu
        {
            dochodowy,
            wydatkowy,
            przychodowy,
            rozchodowy,
            wszystkie
        }

        public enum Finansowanie
        {
            dochodow,
            wydatkow,
            wszystkich
        }

        public enum TypGrupy
        {
            systemowaZRozporzadzenia,
            systemowaZUchwaly,
            wszystkie
        }

        private static readonly object _sync = new object();
        private static readonly Dictionary<DateTime, Klasyfikacja> _instancje = new Dictionary<DateTime, Klasyfikacja>();
        private static readonly Dictionary<string, DataTable> _tabele = new Dictionary<string, DataTable>();
        private static string _zrodlo;

        private readonly DateTime _stanNa;

        private Klasyfikacja(DateTime stanNa)
        {
            _stanNa = stanNa.Date;
        }

        public static Klasyfikacja GetInstance()
        {
            return GetInstance(DateTime.Today);
        }

        public static Klasyfikacja GetInstance(DateTime stanNa)
        {
            lock (_sync)
            {
                Klasyfikacja k;
                if (!_instancje.TryGetValue(stanNa.Date, out k))
                {
                    k = new Klasyfikacja(stanNa);
                    _instancje[stanNa.Date] = k;
                }
                return k;
            }
        }

        public DateTime StanNa
        {
            get { return _stanNa; }
        }

        #region Odświeżanie

        public void OdswiezKlasyfikacje()
        {
            lock (_sync)
            {
                _tabele.Clear();
            }
        }

        public void WymusOdswiezeniePrzedsiewziec()
        {
            Usun("uch_Przedsiewziecie");
        }

        public void OdswiezProgramyInwestycyjne()
        {
            Usun("uch_Program");
        }

        private static void Usun(string tabela)
        {
            lock (_sync)
            {
                _tabele.Remove(tabela);
            }
        }

        #endregion

        #region Dane

        private static DataTable Tabela(string tabela, string klucz)
        {
            lock (_sync)
            {
                string zrodlo = AbstractMSSQLWrapper.ConnectionString;
                if (zrodlo != _zrodlo)
                {
                    _tabele.Clear();
                    _zrodlo = zrodlo;
                }
                DataTable dt;
                if (!_tabele.TryGetValue(tabela, out dt))
                {
                    dt = Zapytanie("SELECT * FROM " + tabela);
                    dt.TableName = tabela;
                    dt.PrimaryKey = new[] { dt.Columns[klucz] };
                    _tabele[tabela] = dt;
                }
                return dt;
            }
        }

        private static DataTable Zapytanie(string sql, params SqlParameter[] parametry)
        {
            using (SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection, AbstractMSSQLWrapper._transaction))
            {
                cmd.Parameters.AddRange(parametry);
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        private static DataTable Dzialy
        {
            get { return Tabela("ad_Dzial", NameFactory.ad_Dzial.ID); }
        }

        private static DataTable Rozdzialy
        {
            get { return Tabela("ad_Rozdzial", NameFactory.ad_Rozdzial.ID); }
        }

        private static DataTable Paragrafy
        {
            get { return Tabela("ad_Paragraf", NameFactory.ad_Paragraf.ID); }
        }

        private static DataTable Finansowania
        {
            get { return Tabela("ad_FinansowanieParagrafu", NameFactory.ad_FinansowanieParagrafu.ID); }
        }

        private static DataTable Grupy
        {
            get { return Tabela("ad_GrupaParagrafow", NameFactory.ad_GrupaParagrafow.ID); }
        }

        private static DataTable ParagrafyGrup
        {
            get { return Tabela("ad_GpPar", NameFactory.ad_GpPar.ID); }
        }

        private static DataTable WydatkiStrukturalne
        {
            get { return Tabela("ad_KlasyfikacjaWydatkowStrukturalnych", NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.ID); }
        }

        private static DataTable Przedsiewziecia
        {
            get { return Tabela("uch_Przedsiewziecie", NameFactory.uch_Przedsiewziecie.ID); }
        }

        private static DataTable ProgramyInwestycyjne
        {
            get { return Tabela("uch_Program", NameFactory.uch_Program.ID); }
        }

        private static string Tekst(string s)
        {
            return (s ?? string.Empty).Replace("'", "''");
        }

        private static string Data(DateTime d)
        {
            return "#" + d.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }

        private static string FiltrDaty(string dataOd, string dataDo, DateTime stanNa)
        {
            return string.Format("({0} IS NULL OR {0} <= {2}) AND ({1} IS NULL OR {1} >= {2})", dataOd, dataDo, Data(stanNa.Date));
        }

        private static string I(params string[] warunki)
        {
            List<string> w = new List<string>();
            foreach (string s in warunki)
                if (!string.IsNullOrEmpty(s))
                    w.Add("(" + s + ")");
            return string.Join(" AND ", w.ToArray());
        }

        private static DataView Widok(DataTable dt, string filtr, string sortowanie)
        {
            DataTable kopia = dt.Clone();
            foreach (DataRow dr in dt.Select(filtr, sortowanie))
                kopia.ImportRow(dr);
            kopia.AcceptChanges();
            return new DataView(kopia, null, sortowanie, DataViewRowState.CurrentRows);
        }

        private static object Wartosc(DataTable dt, string filtr, string kolumna)
        {
            DataRow[] rows = dt.Select(filtr);
            return rows.Length > 0 ? rows[0][kolumna] : null;
        }

        private static string Symbol(DataTable dt, Guid id, string kolumna)
        {
            DataRow dr = dt.Rows.Find(id);
            return dr == null ? null : dr[kolumna].ToString();
        }

        private static long Liczba(object o)
        {
            return o == null || o == DBNull.Value ? 0L : Convert.ToInt64(o);
        }

        private static string Rowne(string kolumna, Guid id)
        {
            return kolumna + " = '" + id + "'";
        }

        private static string Rowne(string kolumna, object id)
        {
            return id == null || id == DBNull.Value ? kolumna + " IS NULL" : Rowne(kolumna, (Guid)id);
        }

        private string TypParagrafuFiltr(TypParagrafu typ)
        {
            if (typ == TypParagrafu.wszystkie)
                return null;
            return Rowne(NameFactory.ad_Paragraf.Typ_slo_ID, IdTypuParagrafu(typ));
        }

        private Guid IdTypuParagrafu(TypParagrafu typ)
        {
            string kod;
            switch (typ)
            {
                case TypParagrafu.dochodowy: kod = "Dochodowy"; break;
                case TypParagrafu.wydatkowy: kod = "Wydatkowy"; break;
                case TypParagrafu.przychodowy: kod = "Przychodowy"; break;
                default: kod = "Rozchodowy"; break;
            }
            return SlownikHelper.GetInstance(_stanNa).PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyParagrafów, kod);
        }

        private string FinansowanieFiltr(Finansowanie typ)
        {
            if (typ == Finansowanie.wszystkich)
                return null;
            string kod = typ == Finansowanie.dochodow ? "CzwartaCyfraDochodow" : "CzwartaCyfraWydatkow";
            return Rowne(NameFactory.ad_FinansowanieParagrafu.Typ_slo_ID,
                SlownikHelper.GetInstance(_stanNa).PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyFinansowanParagrafow, kod));
        }

        private string TypGrupyFiltr(TypGrupy typ)
        {
            if (typ == TypGrupy.wszystkie)
                return null;
            string kod = typ == TypGrupy.systemowaZUchwaly ? "Systemowa" : "SystemowaRozporzadzenie";
            return Rowne(NameFactory.ad_GrupaParagrafow.RodzajGrupy_slo_ID,
                SlownikHelper.GetInstance(_stanNa).PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.rodzajeGrupParagrafow, kod));
        }

        private string TypGrupyParagrafowFiltr(TypParagrafu typ)
        {
            if (typ == TypParagrafu.wszystkie)
                return null;
            return Rowne(NameFactory.ad_GrupaParagrafow.TypGrupy_slo_ID, IdTypuParagrafu(typ));
        }

        private static DataTable DlaTypuJST(DataTable zrodlo, string kolumna, string dataOd, string dataDo, Guid typJst, DateTime stanNa)
        {
            long bit = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(typJst);
            DataTable dt = zrodlo.Clone();
            foreach (DataRow dr in zrodlo.Select(FiltrDaty(dataOd, dataDo, stanNa)))
                if ((Liczba(dr[kolumna]) & bit) != 0)
                    dt.ImportRow(dr);
            dt.PrimaryKey = new[] { dt.Columns[zrodlo.PrimaryKey[0].ColumnName] };
            dt.AcceptChanges();
            return dt;
        }

        #endregion

        #region Działy i rozdziały

        public DataView PodajDzialy()
        {
            return Widok(Dzialy, FiltrDaty(NameFactory.ad_Dzial.DataOd, NameFactory.ad_Dzial.DataDo, _stanNa), NameFactory.ad_Dzial.Symbol);
        }

        public DataView PodajRozdzialy()
        {
            return PodajRozdzialy(_stanNa);
        }

        public DataView PodajRozdzialy(DateTime stanNa)
        {
            return Widok(Rozdzialy, FiltrDaty(NameFactory.ad_Rozdzial.DataOd, NameFactory.ad_Rozdzial.DataDo, stanNa), NameFactory.ad_Rozdzial.Symbol);
        }

        /// <summary>
        /// Rozdziały działu o podanym symbolu.
        /// </summary>
        public DataView PodajRozdzialy(string symbolDzialu)
        {
            return Widok(Rozdzialy, I(FiltrDaty(NameFactory.ad_Rozdzial.DataOd, NameFactory.ad_Rozdzial.DataDo, _stanNa),
                NameFactory.ad_Rozdzial.SymbolDzialu + " = '" + Tekst(symbolDzialu) + "'"), NameFactory.ad_Rozdzial.Symbol);
        }

        public object PodajGuidDzialu(string symbol)
        {
            return Wartosc(Dzialy, I(FiltrDaty(NameFactory.ad_Dzial.DataOd, NameFactory.ad_Dzial.DataDo, _stanNa),
                NameFactory.ad_Dzial.Symbol + " = '" + Tekst(symbol) + "'"), NameFactory.ad_Dzial.ID);
        }

        public object PodajGuidRozdzialu(string symbol)
        {
            return Wartosc(Rozdzialy, I(FiltrDaty(NameFactory.ad_Rozdzial.DataOd, NameFactory.ad_Rozdzial.DataDo, _stanNa),
                NameFactory.ad_Rozdzial.Symbol + " = '" + Tekst(symbol) + "'"), NameFactory.ad_Rozdzial.ID);
        }

        public string PodajSymbolDzialu(Guid id)
        {
            return Symbol(Dzialy, id, NameFactory.ad_Dzial.Symbol);
        }

        public string PodajSymbolRozdzialu(Guid id)
        {
            return Symbol(Rozdzialy, id, NameFactory.ad_Rozdzial.Symbol);
        }

        public DataTable PodajDzialyDlaTypuJST(Guid typJst)
        {
            return DlaTypuJST(Dzialy, NameFactory.ad_Dzial.WystepujeWTypieJednostki, NameFactory.ad_Dzial.DataOd, NameFactory.ad_Dzial.DataDo, typJst, _stanNa);
        }

        public DataTable PodajRozdzialyDlaTypuJST(Guid typJst)
        {
            return DlaTypuJST(Rozdzialy, NameFactory.ad_Rozdzial.WystepujeWTypieJednostki, NameFactory.ad_Rozdzial.DataOd, NameFactory.ad_Rozdzial.DataDo, typJst, _stanNa);
        }

        #endregion

        #region Paragrafy i finansowania

        public DataView PodajParagrafy(TypParagrafu typ)
        {
            return PodajParagrafy(typ, _stanNa);
        }

        private DataView PodajParagrafy(TypParagrafu typ, DateTime stanNa)
        {
            return Widok(Paragrafy, I(FiltrDaty(NameFactory.ad_Paragraf.DataOd, NameFactory.ad_Paragraf.DataDo, stanNa), TypParagrafuFiltr(typ)),
                NameFactory.ad_Paragraf.Symbol);
        }

        public DataView PodajParagrafyDochodowe()
        {
            return PodajParagrafy(TypParagrafu.dochodowy);
        }

        public DataView PodajParagrafyDochodowe(DateTime stanNa)
        {
            return PodajParagrafy(TypParagrafu.dochodowy, stanNa);
        }

        public DataView PodajParagrafyWydatkowe()
        {
            return PodajParagrafy(TypParagrafu.wydatkowy);
        }

        public DataView PodajParagrafyWydatkowe(DateTime stanNa)
        {
            return PodajParagrafy(TypParagrafu.wydatkowy, stanNa);
        }

        public DataView PodajParagrafyPrzychodowe()
        {
            return PodajParagrafy(TypParagrafu.przychodowy);
        }

        public DataView PodajParagrafyRozchodowe()
        {
            return PodajParagrafy(TypParagrafu.rozchodowy);
        }

        public object PodajGuidParagrafu(string symbol, TypParagrafu typ)
        {
            return Wartosc(Paragrafy, I(FiltrDaty(NameFactory.ad_Paragraf.DataOd, NameFactory.ad_Paragraf.DataDo, _stanNa), TypParagrafuFiltr(typ),
                NameFactory.ad_Paragraf.Symbol + " = '" + Tekst(symbol) + "'"), NameFactory.ad_Paragraf.ID);
        }

        public string PodajSymbolParagrafu(Guid id)
        {
            return Symbol(Paragrafy, id, NameFactory.ad_Paragraf.Symbol);
        }

        public DataTable PodajParagrafyDlaTypuJST(Guid typJst)
        {
            return DlaTypuJST(Paragrafy, NameFactory.ad_Paragraf.WystepujeWTypieJednostki, NameFactory.ad_Paragraf.DataOd, NameFactory.ad_Paragraf.DataDo, typJst, _stanNa);
        }

        public DataView PodajFinansowania(Finansowanie typ)
        {
            return Widok(Finansowania, I(FiltrDaty(NameFactory.ad_FinansowanieParagrafu.DataOd, NameFactory.ad_FinansowanieParagrafu.DataDo, _stanNa),
                FinansowanieFiltr(typ)), NameFactory.ad_FinansowanieParagrafu.Symbol);
        }

        public object PodajGuidFinansowania(string symbol, Finansowanie typ)
        {
            return Wartosc(Finansowania, I(FiltrDaty(NameFactory.ad_FinansowanieParagrafu.DataOd, NameFactory.ad_FinansowanieParagrafu.DataDo, _stanNa),
                FinansowanieFiltr(typ), NameFactory.ad_FinansowanieParagrafu.Symbol + " = '" + Tekst(symbol) + "'"), NameFactory.ad_FinansowanieParagrafu.ID);
        }

        public string PodajSymbolFinansowania(Guid id)
        {
            return Symbol(Finansowania, id, NameFactory.ad_FinansowanieParagrafu.Symbol);
        }

        public DataTable PodajFinansowaniaDlaTypuJST(Guid typJst)
        {
            return DlaTypuJST(Finansowania, NameFactory.ad_FinansowanieParagrafu.WystepujeWTypieJednostki, NameFactory.ad_FinansowanieParagrafu.DataOd,
                NameFactory.ad_FinansowanieParagrafu.DataDo, typJst, _stanNa);
        }

        #endregion

        #region Grupy paragrafów

        /// <summary>
        /// Grupy danego rodzaju i typu paragrafów obowiązujące na dzień: ogólne oraz, gdy podano
        /// jednostkę, grupy tej jednostki.
        /// </summary>
        public DataView PodajGrupy(DateTime stanNa, TypParagrafu typ, TypGrupy typGrupy, object jstConstID)
        {
            string jednostka = jstConstID == null || jstConstID == DBNull.Value
                ? NameFactory.ad_GrupaParagrafow.jst_ConstID + " IS NULL"
                : NameFactory.ad_GrupaParagrafow.jst_ConstID + " IS NULL OR " + Rowne(NameFactory.ad_GrupaParagrafow.jst_ConstID, jstConstID);
            return Widok(Grupy, I(FiltrDaty(NameFactory.ad_GrupaParagrafow.DataOd, NameFactory.ad_GrupaParagrafow.DataDo, stanNa),
                TypGrupyParagrafowFiltr(typ), TypGrupyFiltr(typGrupy), jednostka), NameFactory.ad_GrupaParagrafow.Symbol);
        }

        public object PodajGuidGrupy(string symbol, TypParagrafu typ, TypGrupy typGrupy, object jstConstID = null)
        {
            DataView grupy = PodajGrupy(_stanNa, typ, typGrupy, jstConstID);
            grupy.RowFilter = NameFactory.ad_GrupaParagrafow.Symbol + " = '" + Tekst(symbol) + "'";
            return grupy.Count > 0 ? grupy[0][NameFactory.ad_GrupaParagrafow.ID] : null;
        }

        /// <summary>
        /// Grupa danego rodzaju, do której przypisano paragraf z danym finansowaniem (bit
        /// finansowania w gpp_Atrybut4P).
        /// </summary>
        public object PodajGuidGrupy(Guid rodzajGrupy, Guid paragrafID, Guid finansowanieID)
        {
            DataRow fp = Finansowania.Rows.Find(finansowanieID);
            long bit = fp == null ? 0L : Liczba(fp[NameFactory.ad_FinansowanieParagrafu.WartoscBitowa]);
            string daty = FiltrDaty(NameFactory.ad_GrupaParagrafow.DataOd, NameFactory.ad_GrupaParagrafow.DataDo, _stanNa);
            foreach (DataRow gpp in ParagrafyGrup.Select(Rowne(NameFactory.ad_GpPar.par_ID, paragrafID)))
            {
                if ((Liczba(gpp[NameFactory.ad_GpPar.Atrybut4P]) & bit) == 0)
                    continue;
                DataRow[] grupa = Grupy.Select(I(Rowne(NameFactory.ad_GrupaParagrafow.ID, gpp[NameFactory.ad_GpPar.gp_ID]),
                    Rowne(NameFactory.ad_GrupaParagrafow.RodzajGrupy_slo_ID, rodzajGrupy), daty));
                if (grupa.Length > 0)
                    return grupa[0][NameFactory.ad_GrupaParagrafow.ID];
            }
            return null;
        }

        public string PodajSymbolGrupy(TypParagrafu typ, TypGrupy typGrupy, Guid id)
        {
            DataRow[] rows = Grupy.Select(I(Rowne(NameFactory.ad_GrupaParagrafow.ID, id), TypGrupyParagrafowFiltr(typ), TypGrupyFiltr(typGrupy)));
            return rows.Length > 0 ? rows[0][NameFactory.ad_GrupaParagrafow.Symbol].ToString() : null;
        }

        /// <summary>
        /// Paragrafy przypisane do grupy systemowej o podanym symbolu (klucz: par_ID).
        /// </summary>
        public DataTable PodajParagrafyWGrupieSystemowej(string symbolGrupy)
        {
            DataTable dt = Paragrafy.Clone();
            object gp = PodajGuidGrupy(symbolGrupy, TypParagrafu.wszystkie, TypGrupy.systemowaZUchwaly);
            if (gp != null)
                foreach (DataRow gpp in ParagrafyGrup.Select(Rowne(NameFactory.ad_GpPar.gp_ID, gp)))
                {
                    DataRow par = Paragrafy.Rows.Find(gpp[NameFactory.ad_GpPar.par_ID]);
                    if (par != null && dt.Rows.Find(par[NameFactory.ad_Paragraf.ID]) == null)
                        dt.ImportRow(par);
                }
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Przypisania paragrafów do grup wraz z finansowaniami, które obejmują: ogólne albo (gdy
        /// podano jednostkę) grup tej jednostki.
        /// </summary>
        public DataView PodajParagrafyZGrupamiZFinansowaniemParagrafow(object jstConstID)
        {
            string sql = @"SELECT gpp.gpp_ID, gpp.gpp_par_ID, gpp.gpp_gp_ID, gpp.gpp_Atrybut4P, fp.fp_ID, fp.fp_Symbol,
                    gp.gp_Symbol, gp.gp_RodzajGrupy_slo_ID, gp.gp_TypGrupy_slo_ID, gp.gp_DataOd, gp.gp_DataDo, gp.gp_jst_ConstID
                FROM ad_GpPar gpp
                INNER JOIN ad_GrupaParagrafow gp ON gp.gp_ID = gpp.gpp_gp_ID
                INNER JOIN ad_FinansowanieParagrafu fp ON (gpp.gpp_Atrybut4P & fp.fb_WartoscBitowa) <> 0
                WHERE (@jst IS NULL AND gp.gp_jst_ConstID IS NULL) OR gp.gp_jst_ConstID = @jst";
            SqlParameter jst = new SqlParameter("@jst", SqlDbType.UniqueIdentifier);
            jst.Value = jstConstID ?? DBNull.Value;
            return new DataView(Zapytanie(sql, jst));
        }

        #endregion

        #region Klasyfikacja wydatków strukturalnych (UE)

        public DataView PodajKlasyfikacjeUnijna(DateTime stanNa)
        {
            return Widok(WydatkiStrukturalne, FiltrDaty(NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.DataOd,
                NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.DataDo, stanNa), NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.Symbol);
        }

        /// <summary>
        /// Pozycje danego poziomu (1 program, 2 priorytet, 3 działanie, 4 schemat); z rodzicem:
        /// tylko te, których symbol zaczyna się od symbolu rodzica.
        /// </summary>
        private DataView PodajPoziom(int poziom, DateTime stanNa, object nadrzedny)
        {
            string filtr = I(FiltrDaty(NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.DataOd, NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.DataDo, stanNa),
                "kws_Poziom = " + poziom);
            if (nadrzedny is Guid)
            {
                DataRow rodzic = WydatkiStrukturalne.Rows.Find(nadrzedny);
                string symbol = rodzic == null ? string.Empty : rodzic[NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.Symbol].ToString();
                filtr = I(filtr, NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.Symbol + " LIKE '" + Tekst(symbol).Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "*'");
            }
            return Widok(WydatkiStrukturalne, filtr, NameFactory.ad_KlasyfikacjaWydatkowStrukturalnych.Symbol);
        }

        public DataView PodajProgramy()
        {
            return PodajPoziom(1, _stanNa, null);
        }

        public DataView PodajProgramy(DateTime stanNa)
        {
            return PodajPoziom(1, stanNa, null);
        }

        public DataView PodajPriorytety()
        {
            return PodajPoziom(2, _stanNa, null);
        }

        public DataView PodajPriorytety(DateTime stanNa)
        {
            return PodajPoziom(2, stanNa, null);
        }

        public DataView PodajPriorytety(Guid program)
        {
            return PodajPoziom(2, _stanNa, program);
        }

        public DataView PodajDzialania()
        {
            return PodajPoziom(3, _stanNa, null);
        }

        public DataView PodajDzialania(DateTime stanNa)
        {
            return PodajPoziom(3, stanNa, null);
        }

        public DataView PodajDzialania(Guid priorytet)
        {
            return PodajPoziom(3, _stanNa, priorytet);
        }

        public DataView PodajSchematy()
        {
            return PodajPoziom(4, _stanNa, null);
        }

        public DataView PodajSchematy(Guid dzialanie)
        {
            return PodajPoziom(4, _stanNa, dzialanie);
        }

        #endregion

        #region Przedsięwzięcia i programy inwestycyjne

        private string LataFiltr(string rokOd, string rokDo)
        {
            return string.Format("({0} IS NULL OR {0} <= {2}) AND ({1} IS NULL OR {1} >= {2})", rokOd, rokDo, _stanNa.Year);
        }

        public DataView PodajPrzedsiewziecia()
        {
            return Widok(Przedsiewziecia, null, NameFactory.uch_Przedsiewziecie.Nazwa);
        }

        public DataView PodajPrzedsiewziecia(Guid jstConstID)
        {
            return Widok(Przedsiewziecia, Rowne(NameFactory.uch_Przedsiewziecie.jst_ConstID, jstConstID), NameFactory.uch_Przedsiewziecie.Nazwa);
        }

        public DataView PodajProgramyInwestycyjne()
        {
            return Widok(ProgramyInwestycyjne, LataFiltr(NameFactory.uch_Program.RokOd, NameFactory.uch_Program.RokDo), NameFactory.uch_Program.Nazwa);
        }

        public DataView PodajProgramyInwestycyjne(Guid jstConstID)
        {
            return Widok(ProgramyInwestycyjne, I(LataFiltr(NameFactory.uch_Program.RokOd, NameFactory.uch_Program.RokDo),
                Rowne(NameFactory.uch_Program.jst_ConstID, jstConstID)), NameFactory.uch_Program.Nazwa);
        }

        #endregion
    }
}
