/*
 * Reads quarterly budget report data for one year and period from the database and returns it as
 * open SqlDataReader objects, with one method per report form. Each method follows the same path:
 * it builds a SQL text, registers it under its own command key with setCustomCommand, attaches its
 * parameters under that same key, and runs it with executeReader. Every query starts from the
 * report list that sb_ListaSprawozdanWgDatyIPotw returns for a report symbol, year, period, date,
 * mode flag and the shared _zatwPrzezRIO field. It then adds unit columns from ad_Jednostka and
 * the period code from ad_Slownik. The three Rb-UZ readers also filter on whether a report has a
 * JOP symbol.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Velletec.Library.Exceptions;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;

namespace DBWrapper.Administracja
{
    public partial class DBDbfImport : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Returns all section lines of every listed Rb-34s report as one result set. The temporary
        /// table #m first holds one header row per report, then five UNION ALL branches join it
        /// with the a1, b1, a2, b2 and c section views. Every branch must keep the same column
        /// order (header columns, then KOD, PAR, R1, R4, PAR4), or the UNION ALL fails. Sections a1
        /// and b1 get the fixed KOD values 'G' and 'M', and a1 rows keep the empty GRUPA set in #m.
        /// The last three sections take KOD from sw_Kod and leave PAR4 null, and section c puts its
        /// K column into R4.
        /// </summary>
        public SqlDataReader Rb34s(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            //odczytujemy dane rb34s z tabel sprawozdań
            string sql = @"
if not object_id(N'[tempdb]..[#m]') IS NULL
 drop table [dbo].[#m]

SELECT
sb_ListaSprawozdanWgDatyIPotw.spr_ID, jst_REGON REGON, jst_Nazwa NAZWAJST, 
jst_WK WK, jst_PK PK, jst_GK GK, jst_GT GT, jst_PT PT, jst_KodMSWiA KODMSWIA, spr_DataSprawozdania AS DAT_SKW, spr_Wersja AS WERSJA, SymbolPozabud RODZ, dz_Symbol DZIAL, roz_Symbol ROZDZIAL, '' GRUPA
INTO #m FROM sb_ListaSprawozdanWgDatyIPotw('rb-34s', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
INNER JOIN vSprawozdanieNaglowek ON vSprawozdanieNaglowek.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal

SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW, WERSJA,
RODZ, rb34sa1.DZIAL, rb34sa1.ROZDZIAL, GRUPA,
'G' AS KOD, PAR, R1, R4, PAR4 FROM #m
INNER JOIN (SELECT rb34sa1_spr_ID, rb34sa1_Dzial DZIAL, rb34sa1_Rozdzial ROZDZIAL, rb34sa1_Paragraf PAR, rb34sa1_P R1, rb34sa1_W R4, rb34sa1_FinPar PAR4 FROM vrb34sa1)rb34sa1 ON rb34sa1.rb34sa1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW, WERSJA,
RODZ, rb34sb1.DZIAL, rb34sb1.ROZDZIAL, rb34sb1.GRUPA,
'M' AS KOD, PAR, R1, R4, PAR4 FROM #m
INNER JOIN (SELECT rb34sb1_spr_ID, rb34sb1_Dzial DZIAL, rb34sb1_Rozdzial ROZDZIAL, rb34sb1_Grupa GRUPA, rb34sb1_Paragraf PAR, rb34sb1_P R1, rb34sb1_W R4, rb34sb1_FinPar PAR4 FROM vrb34sb1)rb34sb1 ON rb34sb1.rb34sb1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL, GRUPA,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb34sa2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb34sa2_P R1, rb34sa2_W R4 FROM vrb34sa2)rb34sa2 ON rb34sa2.rb34sa2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL, GRUPA,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb34sb2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb34sb2_P R1, rb34sb2_W R4 FROM vrb34sb2)rb34sb2 ON rb34sb2.rb34sb2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,GRUPA,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb34sc_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb34sc_P R1, rb34sc_K R4 FROM vrb34sc)rb34sc ON rb34sc.rb34sc_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
DROP TABLE #m
            ";

            // The SQL text first drops any #m still present on the connection, because SELECT INTO
            // fails when its target table already exists, and it drops #m again at the end. The
            // key Rb34sData must match the one in the attach calls and in executeReader, and this
            // call must come before them.
            setCustomCommand("Rb34sData", new SqlCommand(sql));

            // The two-digit year for the ROK output column is the third and fourth characters of
            // the year text: 2023 gives "2023" and then "23". A year with fewer than four digits,
            // such as 999, makes Substring throw ArgumentOutOfRangeException.
            string rokl;
            rokl = rok.ToString();
            rokl = rokl.Substring(2, 2);

            // @rok carries the full int year into the report list function, while @rokl only fills
            // the ROK column. Both names must match the placeholders in the SQL text.
            attachParameterToCustomCommand("Rb34sData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb34sData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb34sData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb34sData", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rb34sData", new SqlParameter("@tryb", tryb));
            // _zatwPrzezRIO is a field of the class, not an argument, so each query in this file
            // sends its value as it stands when the method is called.
            attachParameterToCustomCommand("Rb34sData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // UNION ALL removes no duplicates and the query has no ORDER BY, so the rows of the
            // five sections come in no fixed order.
            return executeReader("Rb34sData");
        }
        public SqlDataReader Rbun(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            //odczytujemy dane rb-un z tabel sprawozdań
            string sql = @"
SELECT
ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
UN.rbun_N N, UN.rbun_KO KO, UN.rbun_KFP KFP, UN.rbun_KG1 KG1, UN.rbun_KG2 KG2, UN.rbun_KG3 KG3, UN.rbun_KG4 KG4, UN.rbun_KBC KBC, UN.rbun_KBK KBK, 
UN.rbun_KIF KIF, UN.rbun_KPN KPN, UN.rbun_KGD KGD, UN.rbun_KIN KIN,UN.rbun_ZO ZO, UN.rbun_ZSE ZSE, UN.rbun_ZPZ ZPZ

FROM sb_ListaSprawozdanWgDatyIPotw('rb-un', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbun UN ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = UN.rbun_spr_ID 
            ";

            // mmm is a one-row SELECT of @rokl joined ON 1=1. It copies the two-digit year onto
            // every report row without changing the row count.
            setCustomCommand("RbunData", new SqlCommand(sql));

            // Same two-digit year as in Rb34s: 2024 gives "24".
            string rokl;
            rokl = rok.ToString();
            rokl = rokl.Substring(2, 2);

            // This query passes the lowercase symbol 'rb-un' to the list function and joins
            // ad_Jednostka through the function's own spr_jst_ID column, not through
            // sb_Sprawozdanie.
            attachParameterToCustomCommand("RbunData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbunData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbunData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbunData", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("RbunData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("RbunData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            return executeReader("RbunData");
        }
        /// <summary>
        /// Returns one row per listed Rb-UZ report with the Z through ZPZ columns of vrbuztd. They
        /// are LEFT JOINed, so a report without a vrbuztd row still appears with nulls.
        /// _sprawozdaniaJOP decides which reports pass the WHERE clause: true keeps only reports
        /// that have a spr_SymbolJOP_slo_ID, and false keeps only those without one.
        /// </summary>
        public SqlDataReader Rbuz(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            //odczytujemy dane rb-uz z tabel sprawozdań
            string sql = @"
SELECT
	ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST, 
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	TD.rbuztd_Z Z, TD.rbuztd_KO KO, TD.rbuztd_KFP KFP, TD.rbuztd_KG1 KG1, TD.rbuztd_KG2 KG2, TD.rbuztd_KG3 KG3,TD.rbuztd_KG4 KG4, TD.rbuztd_KBC KBC,   TD.rbuztd_KBK KBK,
    TD.rbuztd_KIF KIF,TD.rbuztd_KPN KPN,TD.rbuztd_KGD KGD,TD.rbuztd_KIN KIN,TD.rbuztd_ZO ZO, TD.rbuztd_ZSE ZSE,TD.rbuztd_ZPZ ZPZ

FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-UZ', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbuztd AS TD ON sb_Sprawozdanie.spr_ID = TD.rbuztd_spr_ID 
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))

            ";

            // The key RbuzData must be the same in all seven attach calls and in executeReader
            // below.
            setCustomCommand("RbuzData", new SqlCommand(sql));

            // Two-digit year, as above: 2021 gives "21".
            string rokl;
            rokl = rok.ToString();
            rokl = rokl.Substring(2, 2);

            attachParameterToCustomCommand("RbuzData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbuzData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbuzData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbuzData", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("RbuzData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("RbuzData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // This parameter is needed because the SQL text reads @SprawozdaniaJOP. SQL Server
            // rejects a batch that uses an undeclared variable, so leaving it out makes the query
            // fail.
            attachParameterToCustomCommand("RbuzData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            return executeReader("RbuzData");
        }
        /// <summary>
        /// Turns rows of vrbuzsw into columns. Five LEFT JOINs pick, for each report, the row whose
        /// sw_Symbol is B or A, B1 or A1, and so on up to B4 or A4. Their O, PLZ, EUR, USD, CHF,
        /// PWA and PWASA values are named with the prefixes B and B1 to B4; for example,
        /// B2.rbuzsw_EUR becomes B2EU. A join with no matching row leaves its seven columns null.
        /// If both symbols of one pair match for the same report, that report row appears once per
        /// match.
        /// </summary>
        public SqlDataReader Rbuzsw(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            //odczytujemy dane rb-uz z tabel sprawozdań
            string sql = @"
SELECT
	ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST,
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	
	B.rbuzsw_O BO, B.rbuzsw_PLZ BPL, B.rbuzsw_EUR BEU, B.rbuzsw_USD BUS, B.rbuzsw_CHF BCH, B.rbuzsw_PWA BPW, B.rbuzsw_PWASA BPWSA,
    B1.rbuzsw_O B1O, B1.rbuzsw_PLZ B1PL, B1.rbuzsw_EUR B1EU, B1.rbuzsw_USD B1US, B1.rbuzsw_CHF B1CH, B1.rbuzsw_PWA B1PW,  B1.rbuzsw_PWASA B1PWSA,
	B2.rbuzsw_O B2O, B2.rbuzsw_PLZ B2PL, B2.rbuzsw_EUR B2EU, B2.rbuzsw_USD B2US, B2.rbuzsw_CHF B2CH, B2.rbuzsw_PWA B2PW,  B2.rbuzsw_PWASA B2PWSA,
    B3.rbuzsw_O B3O, B3.rbuzsw_PLZ B3PL, B3.rbuzsw_EUR B3EU, B3.rbuzsw_USD B3US, B3.rbuzsw_CHF B3CH, B3.rbuzsw_PWA B3PW,  B3.rbuzsw_PWASA B3PWSA,
    B4.rbuzsw_O B4O, B4.rbuzsw_PLZ B4PL, B4.rbuzsw_EUR B4EU, B4.rbuzsw_USD B4US, B4.rbuzsw_CHF B4CH, B4.rbuzsw_PWA B4PW,  B4.rbuzsw_PWASA B4PWSA

	
FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-UZ', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbuzsw AS B ON sb_Sprawozdanie.spr_ID = B.rbuzsw_spr_ID AND (B.sw_Symbol = 'B' OR  B.sw_Symbol = 'A')
LEFT JOIN vrbuzsw AS B1 ON sb_Sprawozdanie.spr_ID = B1.rbuzsw_spr_ID AND (B1.sw_Symbol = 'B1' OR  B1.sw_Symbol = 'A1')
LEFT JOIN vrbuzsw AS B2 ON sb_Sprawozdanie.spr_ID = B2.rbuzsw_spr_ID AND (B2.sw_Symbol = 'B2' OR  B2.sw_Symbol = 'A2')
LEFT JOIN vrbuzsw AS B3 ON sb_Sprawozdanie.spr_ID = B3.rbuzsw_spr_ID AND (B3.sw_Symbol = 'B3' OR  B3.sw_Symbol = 'A3')
LEFT JOIN vrbuzsw AS B4 ON sb_Sprawozdanie.spr_ID = B4.rbuzsw_spr_ID AND (B4.sw_Symbol = 'B4' OR  B4.sw_Symbol = 'A4')
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";

            // The FROM part, inner joins and JOP filter are the same as in Rbuz, and LEFT JOINs
            // remove no rows. So for equal arguments both readers cover the same set of reports.
            setCustomCommand("RbuzswData", new SqlCommand(sql));

            string rokl;
            rokl = rok.ToString();
            rokl = rokl.Substring(2, 2);

            // Parameters as in Rbuz: full year for the list function, two-digit year for ROK, and
            // the JOP flag for the WHERE clause.
            attachParameterToCustomCommand("RbuzswData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbuzswData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbuzswData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbuzswData", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("RbuzswData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("RbuzswData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            attachParameterToCustomCommand("RbuzswData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            return executeReader("RbuzswData");
        }
        /// <summary>
        /// Uses the same pivot pattern for vrbuzc1. Thirteen LEFT JOINs, one for each sw_Symbol '1'
        /// to '13', each add KWL, K01, K15 and KP5 under the prefix C1 to C13. That gives 52 value
        /// columns after the 12 header columns REGON through WERSJA. A symbol with no row for a
        /// report leaves its four columns null, and the JOP filter works as in Rbuz.
        /// </summary>
        public SqlDataReader Rbuzc1(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            //odczytujemy dane rb-uz z tabel sprawozdań
            string sql = @"
SELECT
	ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST,
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	
	C1.rbuzc1_KWL C1KWL, C1.rbuzc1_K01 C1K01, C1.rbuzc1_K15 C1K15, C1.rbuzc1_KP5 C1KP5,
    C2.rbuzc1_KWL C2KWL, C2.rbuzc1_K01 C2K01, C2.rbuzc1_K15 C2K15, C2.rbuzc1_KP5 C2KP5,
    C3.rbuzc1_KWL C3KWL, C3.rbuzc1_K01 C3K01, C3.rbuzc1_K15 C3K15, C3.rbuzc1_KP5 C3KP5,
    C4.rbuzc1_KWL C4KWL, C4.rbuzc1_K01 C4K01, C4.rbuzc1_K15 C4K15, C4.rbuzc1_KP5 C4KP5,
    C5.rbuzc1_KWL C5KWL, C5.rbuzc1_K01 C5K01, C5.rbuzc1_K15 C5K15, C5.rbuzc1_KP5 C5KP5,
    C6.rbuzc1_KWL C6KWL, C6.rbuzc1_K01 C6K01, C6.rbuzc1_K15 C6K15, C6.rbuzc1_KP5 C6KP5,
    C7.rbuzc1_KWL C7KWL, C7.rbuzc1_K01 C7K01, C7.rbuzc1_K15 C7K15, C7.rbuzc1_KP5 C7KP5,
    C8.rbuzc1_KWL C8KWL, C8.rbuzc1_K01 C8K01, C8.rbuzc1_K15 C8K15, C8.rbuzc1_KP5 C8KP5,
    C9.rbuzc1_KWL C9KWL, C9.rbuzc1_K01 C9K01, C9.rbuzc1_K15 C9K15, C9.rbuzc1_KP5 C9KP5,
    C10.rbuzc1_KWL C10KWL, C10.rbuzc1_K01 C10K01, C10.rbuzc1_K15 C10K15, C10.rbuzc1_KP5 C10KP5,
    C11.rbuzc1_KWL C11KWL, C11.rbuzc1_K01 C11K01, C11.rbuzc1_K15 C11K15, C11.rbuzc1_KP5 C11KP5,
    C12.rbuzc1_KWL C12KWL, C12.rbuzc1_K01 C12K01, C12.rbuzc1_K15 C12K15, C12.rbuzc1_KP5 C12KP5,
    C13.rbuzc1_KWL C13KWL, C13.rbuzc1_K01 C13K01, C13.rbuzc1_K15 C13K15, C13.rbuzc1_KP5 C13KP5
	
FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-UZ', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbuzc1 AS C1 ON sb_Sprawozdanie.spr_ID = C1.rbuzc1_spr_ID AND C1.sw_Symbol = '1'
LEFT JOIN vrbuzc1 AS C2 ON sb_Sprawozdanie.spr_ID = C2.rbuzc1_spr_ID AND C2.sw_Symbol = '2'
LEFT JOIN vrbuzc1 AS C3 ON sb_Sprawozdanie.spr_ID = C3.rbuzc1_spr_ID AND C3.sw_Symbol = '3'
LEFT JOIN vrbuzc1 AS C4 ON sb_Sprawozdanie.spr_ID = C4.rbuzc1_spr_ID AND C4.sw_Symbol = '4'
LEFT JOIN vrbuzc1 AS C5 ON sb_Sprawozdanie.spr_ID = C5.rbuzc1_spr_ID AND C5.sw_Symbol = '5'
LEFT JOIN vrbuzc1 AS C6 ON sb_Sprawozdanie.spr_ID = C6.rbuzc1_spr_ID AND C6.sw_Symbol = '6'
LEFT JOIN vrbuzc1 AS C7 ON sb_Sprawozdanie.spr_ID = C7.rbuzc1_spr_ID AND C7.sw_Symbol = '7'
LEFT JOIN vrbuzc1 AS C8 ON sb_Sprawozdanie.spr_ID = C8.rbuzc1_spr_ID AND C8.sw_Symbol = '8'
LEFT JOIN vrbuzc1 AS C9 ON sb_Sprawozdanie.spr_ID = C9.rbuzc1_spr_ID AND C9.sw_Symbol = '9'
LEFT JOIN vrbuzc1 AS C10 ON sb_Sprawozdanie.spr_ID = C10.rbuzc1_spr_ID AND C10.sw_Symbol = '10'
LEFT JOIN vrbuzc1 AS C11 ON sb_Sprawozdanie.spr_ID = C11.rbuzc1_spr_ID AND C11.sw_Symbol = '11'
LEFT JOIN vrbuzc1 AS C12 ON sb_Sprawozdanie.spr_ID = C12.rbuzc1_spr_ID AND C12.sw_Symbol = '12'
LEFT JOIN vrbuzc1 AS C13 ON sb_Sprawozdanie.spr_ID = C13.rbuzc1_spr_ID AND C13.sw_Symbol = '13'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";

            // Adding another symbol means adding both a group of four select columns and a LEFT
            // JOIN with its sw_Symbol. The key Rbuzc1Data must stay the same in every call below.
            setCustomCommand("Rbuzc1Data", new SqlCommand(sql));

            // Two-digit year, as in the other methods: 2020 gives "20".
            string rokl;
            rokl = rok.ToString();
            rokl = rokl.Substring(2, 2);

            attachParameterToCustomCommand("Rbuzc1Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rbuzc1Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rbuzc1Data", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rbuzc1Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rbuzc1Data", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("Rbuzc1Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // The JOP flag is attached last, as in the other Rb-UZ readers. Order of attachment
            // does not matter here, because each parameter is matched by name.
            attachParameterToCustomCommand("Rbuzc1Data", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            return executeReader("Rbuzc1Data");
        }
    }
}
