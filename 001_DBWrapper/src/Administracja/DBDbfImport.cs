/*
 * Builds and runs one read-only SQL Server query per report form, each returning an SqlDataReader
 * whose column aliases (REGON, ROK, KWARTAL, R1 and so on) are what callers read. Every public
 * method follows the same sequence on the base class: register the SQL text under its own command
 * name with setCustomCommand, attach parameters to that name, then call executeReader with the
 * same name. The source rows always come from the table function sb_ListaSprawozdanWgDatyIPotw,
 * called with a form code, year, period id, cut-off date, tryb and the instance-wide _zatwPrzezRIO
 * flag. Each query joins that list to ad_Jednostka, sb_Sprawozdanie and the single ad_Slownik row
 * for @kwartal.
 */
using System;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public partial class DBDbfImport : AbstractMSSQLWrapper
    {
       
        private bool _zatwPrzezRIO = false;

        public DBDbfImport(bool uwzgledniajRowniezNieZatwPrzezRIO)
        {
            // Stores the negation of the argument, so passing true stores false and passing false
            // stores true.
            _zatwPrzezRIO =! uwzgledniajRowniezNieZatwPrzezRIO;
        }

        /// <summary>
        /// Returns one row per unit, report and classification (DZIAL, ROZDZIAL, PAR, PAR4), with
        /// each amount column summed into R1 through R11R. jst_StareID is grouped but not selected,
        /// so two units that differ only in jst_StareID come back as separate rows with identical
        /// key columns.
        /// </summary>
        public SqlDataReader Rb27s(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // The join to ad_Slownik okresyMF matches only the dictionary row whose id is
            // @kwartal, so an id with no row yields an empty result. The derived table mmm is
            // joined ON 1=1 only to add the constant ROK column to every row.
            string cmdString = @"
                SELECT
                    ad_Jednostka.jst_Regon AS REGON,
                    ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
                    mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA, 
                    sb_Rb27s.rb27s_Dzial AS DZIAL, sb_Rb27s.rb27s_Rozdzial AS ROZDZIAL, sb_Rb27s.rb27s_Paragraf AS PAR, sb_Rb27s.rb27s_FinPar AS PAR4,
                    SUM(sb_Rb27s.rb27s_PL) AS R1, SUM(sb_Rb27s.rb27s_NA) AS R2,
                    SUM(sb_Rb27s.rb27s_PO) AS R3, SUM(sb_Rb27s.rb27s_DW) AS R4,
                    SUM(sb_Rb27s.rb27s_DO) AS R9, SUM(sb_Rb27s.rb27s_NO) AS R10,
                    SUM(sb_Rb27s.rb27s_NZ) AS R5, SUM(sb_Rb27s.rb27s_NP) AS R6,
                    SUM(sb_Rb27s.rb27s_SO) AS R7, SUM(sb_Rb27s.rb27s_SU) AS R8,
                    SUM(sb_Rb27s.rb27s_SD) AS R11, SUM(sb_Rb27s.rb27s_UZ) AS R11Z,
					SUM(sb_Rb27s.rb27s_OT) AS R11R
                    FROM  sb_Rb27s
                INNER JOIN sb_ListaSprawozdanWgDatyIPotw( 'Rb-27s', @rok , @kwartal , @stanNa , @tryb, @_zatwPrzezRIO   )
                    ON sb_Rb27s.rb27s_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
                INNER JOIN ad_Jednostka
                    ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_Jednostka.jst_ID
                INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1              
                INNER JOIN sb_Sprawozdanie
                    ON sb_Rb27s.rb27s_spr_ID = sb_Sprawozdanie.spr_ID
                INNER JOIN ad_Slownik okresyMF
                    ON slo_ID=@kwartal
                GROUP BY
                    ad_Jednostka.jst_StareID, ad_Jednostka.jst_Regon,
                    ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, ad_Jednostka.jst_GK, ad_Jednostka.jst_GT, ad_Jednostka.jst_PT,ad_Jednostka.jst_KodMSWiA,
                    mmm.ROK, okresyMF.slo_Kod, sb_Sprawozdanie.spr_DataSprawozdania, sb_Sprawozdanie.spr_Wersja,
                    sb_Rb27s.rb27s_Dzial, sb_Rb27s.rb27s_Rozdzial, sb_Rb27s.rb27s_Paragraf, sb_Rb27s.rb27s_FinPar";
            
            // The command must be registered under "Rb27sData" before any parameter is attached,
            // because attachParameterToCustomCommand looks the command up by that name.
            setCustomCommand("Rb27sData", new SqlCommand(cmdString));
            string skrRok = rok.ToString();
            // Keeps the last two digits of a four-digit year, so 2023 becomes "23". A year with
            // fewer than four digits makes Substring throw ArgumentOutOfRangeException before any
            // query runs.
            skrRok = skrRok.Substring(2, 2);
 

            // The full integer year goes to the table function, while the two-digit string @rokl
            // only fills the output column ROK.
            attachParameterToCustomCommand("Rb27sData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb27sData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb27sData", new SqlParameter("@stanNa", stanNa));
            // Passed as a string, so ROK comes back as text such as "23", not as a number.
            attachParameterToCustomCommand("Rb27sData", new SqlParameter("@rokl", skrRok));
            attachParameterToCustomCommand("Rb27sData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("Rb27sData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // The reader's columns follow the aliases in the SELECT list above, so renaming an
            // alias changes what callers must read.
            return executeReader("Rb27sData");
        }

        /// <summary>
        /// Follows the same pattern as Rb27s for the 'Rb-28s' form. It adds GRUPA to the output and
        /// to the grouping, and sums a different set of amount columns into R1, R4 and R9 through
        /// R13 plus R12U and R12B.
        /// </summary>
        public SqlDataReader Rb28s(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // The cross join with mmm is written before the ON clause of the function join. SQL
            // Server therefore joins the function result to mmm first and then applies that ON
            // condition to the combined set. Because mmm has exactly one row, the result is the
            // same as joining the tables one after another.
            string cmdString = @"
 		            SELECT
                    ad_Jednostka.jst_Regon AS REGON,
                    ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
                    mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
                    sb_Rb28s.rb28s_Dzial AS DZIAL, sb_Rb28s.rb28s_Rozdzial AS ROZDZIAL,  sb_Rb28s.rb28s_Grupa AS GRUPA,  sb_Rb28s.rb28s_Paragraf AS PAR, sb_Rb28s.rb28s_FinPar AS PAR4,
                    SUM(sb_Rb28s.rb28s_PL) AS R1, 
                    SUM(sb_Rb28s.rb28s_ZA) AS R10,
                    SUM(sb_Rb28s.rb28s_WW) AS R4,
                    SUM(sb_Rb28s.rb28s_ZO) AS R11, 
                    SUM(sb_Rb28s.rb28s_ZW) AS R12,
					SUM(sb_Rb28s.rb28s_LU) AS R12U,
					SUM(sb_Rb28s.rb28s_RB) AS R12B,
                    SUM(sb_Rb28s.rb28s_WN) AS R9,
                    SUM(sb_Rb28s.rb28s_WFS) AS R13
                    FROM  sb_Rb28s
                    INNER JOIN sb_Sprawozdanie
                        ON sb_Rb28s.rb28s_spr_ID = sb_Sprawozdanie.spr_ID
                    INNER JOIN sb_ListaSprawozdanWgDatyIPotw( 'Rb-28s', @rok , @kwartal , @stanNa , @tryb, @_zatwPrzezRIO )
                      INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
                    ON sb_Rb28s.rb28s_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
                    INNER JOIN ad_Jednostka
                    ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_Jednostka.jst_ID
                    INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
                    GROUP BY
                    ad_Jednostka.jst_StareID, ad_Jednostka.jst_Regon,
                    ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, ad_Jednostka.jst_GK, ad_Jednostka.jst_GT, ad_Jednostka.jst_PT,ad_Jednostka.jst_KodMSWiA,
                    mmm.ROK, okresyMF.slo_Kod , sb_Sprawozdanie.spr_DataSprawozdania, sb_Sprawozdanie.spr_Wersja,
                    sb_Rb28s.rb28s_Dzial, sb_Rb28s.rb28s_Rozdzial, sb_Rb28s.rb28s_Paragraf, sb_Rb28s.rb28s_FinPar, sb_Rb28s.rb28s_Grupa ";

            setCustomCommand("Rb28sData", new SqlCommand(cmdString));
            string skrRok = rok.ToString();
            // A year of 2023 becomes "23", as in Rb27s. A shorter year throws.
            skrRok = skrRok.Substring(2, 2);

            attachParameterToCustomCommand("Rb28sData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb28sData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb28sData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb28sData", new SqlParameter("@rokl", skrRok));
            attachParameterToCustomCommand("Rb28sData", new SqlParameter("@tryb", tryb));
            // Uses the same instance flag as every other query, so Rb-27s and Rb-28s results from
            // one instance are filtered alike.
            attachParameterToCustomCommand("Rb28sData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            return executeReader("Rb28sData");
        }
        /// <summary>
        /// Unlike the other methods, this query has no GROUP BY. It returns one row per listed
        /// report, and five LEFT JOINs to vrb28sd turn the rows for symbols D1, D2, D21, D22 and
        /// D23 into P/W column pairs. A symbol with no row gives NULL in its two columns. More than
        /// one view row for the same report and symbol would repeat the report row.
        /// </summary>
        public SqlDataReader Rb28sd(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // Here the unit is joined through sb_Sprawozdanie.spr_jst_ID instead of the table
            // function's spr_jst_ID, and the table function itself is the driving table.
            string cmdString = @"
SELECT
ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK,  okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
D1.rb28sd_P D1P, D1.rb28sd_W D1W, D2.rb28sd_P D2P, D2.rb28sd_W D2W,
D21.rb28sd_P D21P, D21.rb28sd_W D21W, D22.rb28sd_P D22P, D22.rb28sd_W D22W, D23.rb28sd_P D23P, D23.rb28sd_W D23W

FROM sb_ListaSprawozdanWgDatyIPotw('rb-28s', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                    ON slo_ID=@kwartal
LEFT JOIN vrb28sd D1 ON D1.rb28sd_spr_ID = sb_Sprawozdanie.spr_ID				AND D1.sw_Symbol = 'D1'
LEFT JOIN vrb28sd D2 ON D2.rb28sd_spr_ID = sb_Sprawozdanie.spr_ID			AND D2.sw_Symbol = 'D2'
LEFT JOIN vrb28sd D21 ON D21.rb28sd_spr_ID = sb_Sprawozdanie.spr_ID			AND D21.sw_Symbol = 'D21'
LEFT JOIN vrb28sd D22 ON D22.rb28sd_spr_ID = sb_Sprawozdanie.spr_ID			AND D22.sw_Symbol = 'D22'
LEFT JOIN vrb28sd D23 ON D23.rb28sd_spr_ID = sb_Sprawozdanie.spr_ID			AND D23.sw_Symbol = 'D23'
            ";
            setCustomCommand("Rb28sdData", new SqlCommand(cmdString));
            string skrRok = rok.ToString();
            // "2023" becomes "23" for the ROK column.
            skrRok = skrRok.Substring(2, 2);

            attachParameterToCustomCommand("Rb28sdData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb28sdData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb28sdData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb28sdData", new SqlParameter("@rokl", skrRok));
            attachParameterToCustomCommand("Rb28sdData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("Rb28sdData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // Each report row carries ten D-columns whatever data exists, so callers must handle
            // NULL values.
            return executeReader("Rb28sdData");
        }

        
        /// <summary>
        /// Follows the Rb28s pattern for the 'Rb-28nws' form, adding the unit name NAZWAJST. It
        /// sums only the P and W columns per unit, report and classification including GRUPA.
        /// </summary>
        public SqlDataReader Rb28nws(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // jst_Nazwa has to appear in GROUP BY because it is selected without aggregation.
            string cmdString = @"
 		            SELECT
                    ad_Jednostka.jst_Regon AS REGON,
                    ad_Jednostka.jst_Nazwa AS NAZWAJST,
                    ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
                    mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
                    sb_Rb28nws.rb28nws_Dzial AS DZIAL, sb_Rb28nws.rb28nws_Rozdzial AS ROZDZIAL, sb_Rb28nws.rb28nws_Grupa AS GRUPA,  sb_Rb28nws.rb28nws_Paragraf AS PAR, sb_Rb28nws.rb28nws_FinPar AS PAR4,
                    SUM(sb_Rb28nws.rb28nws_P) AS P, 
                    SUM(sb_Rb28nws.rb28nws_W) AS W
                    FROM  sb_Rb28nws
                    INNER JOIN sb_Sprawozdanie
                        ON sb_Rb28nws.rb28nws_spr_ID = sb_Sprawozdanie.spr_ID
                    INNER JOIN sb_ListaSprawozdanWgDatyIPotw( 'Rb-28nws', @rok , @kwartal , @stanNa , @tryb , @_zatwPrzezRIO )
                     INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
                    ON sb_Rb28nws.rb28nws_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
                    INNER JOIN ad_Jednostka
                    ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                    ON slo_ID=@kwartal
                    GROUP BY
                    ad_Jednostka.jst_StareID, ad_Jednostka.jst_Regon, ad_Jednostka.jst_Nazwa,
                    ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, ad_Jednostka.jst_GK, ad_Jednostka.jst_GT, ad_Jednostka.jst_PT,ad_Jednostka.jst_KodMSWiA,
                    mmm.ROK,  okresyMF.slo_Kod , sb_Sprawozdanie.spr_DataSprawozdania, sb_Sprawozdanie.spr_Wersja, 
                    sb_Rb28nws.rb28nws_Dzial, sb_Rb28nws.rb28nws_Rozdzial,  sb_Rb28nws.rb28nws_Grupa , sb_Rb28nws.rb28nws_Paragraf, sb_Rb28nws.rb28nws_FinPar";

            setCustomCommand("Rb28nwsData", new SqlCommand(cmdString));
            string skrRok = rok.ToString();
            // A year of 2023 gives "23".
            skrRok = skrRok.Substring(2, 2);

            attachParameterToCustomCommand("Rb28nwsData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb28nwsData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb28nwsData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb28nwsData", new SqlParameter("@rokl", skrRok));
            attachParameterToCustomCommand("Rb28nwsData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("Rb28nwsData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            return executeReader("Rb28nwsData");
        }


        /// <summary>
        /// Lists the 'Rb-Z' rows from sb_rbzkz with no aggregation, so one reader row corresponds
        /// to one sb_rbzkz row. The currency code KZW comes from a second join to ad_Slownik. The
        /// extra bool parameter selects reports by whether spr_SymbolJOP_slo_ID is set.
        /// </summary>
        public SqlDataReader Rbzkz(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            // ad_Slownik is joined twice here, once unaliased for the currency and once as
            // okresyMF. That is why the period condition names okresyMF.slo_ID explicitly: an
            // unqualified slo_ID would be ambiguous between the two. The WHERE clause keeps
            // reports with a null spr_SymbolJOP_slo_ID when @SprawozdaniaJOP is 0, and reports
            // with a non-null value when it is 1.
            string cmdString = @"
SELECT ad_Jednostka.jst_Regon AS REGON, 
ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
rbzkz_LP AS LP, rbzkz_WN AS KZN, ad_Slownik.slo_Kod AS KZW, rbzkz_OP AS KZO, rbzkz_DZ AS KDZ, rbzkz_DS AS KDS
FROM  sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok , @kwartal, @stanNa ,@tryb , @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
INNER JOIN ad_Jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_Jednostka.jst_ID
INNER JOIN sb_rbzkz ON sb_rbzkz.rbzkz_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_Slownik ON ad_Slownik.slo_ID = sb_rbzkz.rbzkz_Waluta_slo_ID
   INNER JOIN ad_Slownik okresyMF
                    ON okresyMF.slo_ID=@kwartal
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";

            setCustomCommand("RbzkzData", new SqlCommand(cmdString));
            string skrRok = rok.ToString();
            // 2023 becomes "23".
            skrRok = skrRok.Substring(2, 2);

            attachParameterToCustomCommand("RbzkzData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbzkzData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbzkzData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbzkzData", new SqlParameter("@rokl", skrRok));
            attachParameterToCustomCommand("RbzkzData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("RbzkzData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // A C# bool is sent as a SQL bit, so false matches the @SprawozdaniaJOP=0 branch and
            // true matches the =1 branch.
            attachParameterToCustomCommand("RbzkzData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
            return executeReader("RbzkzData");
        }

        /// <summary>
        /// Uses the same 'Rb-Z' report list and JOP filter as Rbzkz, but reads sb_rbzpw rows
        /// one-to-one. It resolves two dictionary codes: PI from the instrument-type id and PWE
        /// from the currency id through the alias ad_Slownik_wal.
        /// </summary>
        public SqlDataReader Rbzpw(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            // Three joins to ad_Slownik are needed, one per dictionary id, and each needs its own
            // alias or table name.
            string cmdString = @"
                SELECT ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
                ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
                mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
                rbzpw_LP AS LP, ad_Slownik.slo_Kod AS PI, rbzpw_WN AS PWN, ad_slownik_wal.slo_Kod AS PWE, rbzpw_DE AS PDE, rbzpw_DW AS PDW
                FROM sb_rbzpw
                INNER JOIN sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok , @kwartal , @stanNa , @tryb , @_zatwPrzezRIO ) ON sb_rbzpw.rbzpw_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
                 INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
				INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
                INNER JOIN ad_Jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_Jednostka.jst_ID
                INNER JOIN ad_Slownik ON ad_Slownik.slo_ID = sb_rbzpw.rbzpw_RodzajInstrumentu_slo_ID
		        INNER JOIN ad_Slownik AS ad_Slownik_wal ON ad_Slownik_wal.slo_ID = sb_rbzpw.rbzpw_Waluta_slo_ID
 INNER JOIN ad_Slownik okresyMF
                            ON okresyMF.slo_ID=@kwartal
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";


            setCustomCommand("RbzpwData", new SqlCommand(cmdString));
            string skrRok = rok.ToString();
            // "2023" becomes "23".
            skrRok = skrRok.Substring(2, 2);

            attachParameterToCustomCommand("RbzpwData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbzpwData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbzpwData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbzpwData", new SqlParameter("@rokl", skrRok));
            attachParameterToCustomCommand("RbzpwData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("RbzpwData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // With true, only reports that have a spr_SymbolJOP_slo_ID are returned.
            attachParameterToCustomCommand("RbzpwData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
            return executeReader("RbzpwData");
        }


        /// <summary>
        /// Returns one row per 'Rb-Z' report with supplementary data spread into columns. LEFT
        /// JOINs pick the vrbz_DaneUzupelniajace rows with symbols '1' through '4' into P1/W1
        /// through P4/W4, and the row with a NULL symbol into P/W.
        /// </summary>
        public SqlDataReader Rbzdu(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            // The query starts from sb_rbzdu, so a report with several sb_rbzdu rows would appear
            // once per row. None of those columns are selected, and the joined values depend only
            // on the report, so the duplicates are identical and SELECT DISTINCT collapses them. A
            // symbol with no view row leaves its pair NULL.
            string cmdString = @"
                SELECT DISTINCT 
                   ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
                    ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
                    mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
                    du1.rbzdu_P AS P1,du1.rbzdu_W as W1, du2.rbzdu_P AS P2,du2.rbzdu_W as W2,du3.rbzdu_P AS P3,du3.rbzdu_W as W3,du4.rbzdu_P AS P4,du4.rbzdu_W as W4
                    ,du.rbzdu_P AS P,du.rbzdu_W as W                
                FROM sb_rbzdu
                INNER JOIN sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok , @kwartal , @stanNa , @tryb , @_zatwPrzezRIO ) ON sb_rbzdu.rbzdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
                  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
                INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
                INNER JOIN ad_Jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
                LEFT JOIN vrbz_DaneUzupelniajace du1 ON du1.rbzdu_spr_id=dbo.sb_Sprawozdanie.spr_ID AND du1.sw_symbol='1'
                LEFT JOIN vrbz_DaneUzupelniajace du2 ON du2.rbzdu_spr_id=dbo.sb_Sprawozdanie.spr_ID AND du2.sw_symbol='2'
                LEFT JOIN vrbz_DaneUzupelniajace du3 ON du3.rbzdu_spr_id=dbo.sb_Sprawozdanie.spr_ID AND du3.sw_symbol='3'
                LEFT JOIN vrbz_DaneUzupelniajace du4 ON du4.rbzdu_spr_id=dbo.sb_Sprawozdanie.spr_ID AND du4.sw_symbol='4'
                LEFT JOIN vrbz_DaneUzupelniajace du ON du.rbzdu_spr_id=dbo.sb_Sprawozdanie.spr_ID AND du.sw_Symbol is null
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";

         
            setCustomCommand("RbzduData", new SqlCommand(cmdString));
            string skrRok = rok.ToString();
            // A year of 2023 gives "23". A year with fewer than four digits throws here.
            skrRok = skrRok.Substring(2, 2);

            attachParameterToCustomCommand("RbzduData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbzduData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbzduData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbzduData", new SqlParameter("@rokl", skrRok));
            attachParameterToCustomCommand("RbzduData", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("RbzduData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            attachParameterToCustomCommand("RbzduData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
            // Same JOP rule as Rbzkz and Rbzpw: false keeps reports without spr_SymbolJOP_slo_ID,
            // and true keeps those with it.
            return executeReader("RbzduData");
        }

    }
}
