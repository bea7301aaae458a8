/*
 * Reads Rb-UZ report data from SQL Server for a DBF export, through three methods that differ only
 * in the view they spread out (vrbuzc2, vrbuzc3 or vrbuzc4) and the command key they use. Each
 * method builds one SELECT text and registers it with the base wrapper as a named custom command.
 * It then attaches the same seven parameters under that name, runs the command and returns its
 * SqlDataReader. The query starts from the reports listed by the table function
 * sb_ListaSprawozdanWgDatyIPotw and adds unit and period data. It then lays up to thirteen view
 * rows side by side, giving one wide row per report. The key string links the three base calls, so
 * it must be the same in setCustomCommand, every attachParameterToCustomCommand and executeReader.
 */
using System;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;
using DBWrapper.Administracja;

namespace DBWrapper.Administracja
{
    /// <summary>
    /// klasa odpowiedzialna za wydobycie danych z bazy SQL, ktore trafi do pliku DBF
    /// </summary>
    public partial class DBDbfImport : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Returns one row per report that the function lists and the JOP filter keeps. Each row
        /// carries unit codes, the two-digit year, the period code, the report date and its
        /// version. It then has four columns (KWL, K01, K15, KP5) for each symbol 1 to 13, read
        /// from vrbuzc2.
        /// </summary>
        public SqlDataReader Rbuzc2(Int32 rok, Guid kwartal, DateTime stanNa, Boolean tryb, Boolean _sprawozdaniaJOP)
        {
            // The derived table mmm is a single row holding @rokl, so joining it ON 1=1 adds the
            // ROK column without changing the row count. The join to ad_Slownik on @kwartal is
            // INNER, so a period Guid with no dictionary row gives an empty result. Each LEFT JOIN
            // alias Cn takes the view row with sw_Symbol 'n'. An absent symbol leaves its four
            // columns NULL, and two view rows for one report and symbol would repeat the report
            // row. Aliases such as C1KWL are the column names the reader exposes.
            String hqlRbUz2 =
            @"
SELECT
	ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST, 
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	
	C1.rbuzc2_KWL C1KWL, C1.rbuzc2_K01 C1K01, C1.rbuzc2_K15 C1K15, C1.rbuzc2_KP5 C1KP5,
    C2.rbuzc2_KWL C2KWL, C2.rbuzc2_K01 C2K01, C2.rbuzc2_K15 C2K15, C2.rbuzc2_KP5 C2KP5,
    C3.rbuzc2_KWL C3KWL, C3.rbuzc2_K01 C3K01, C3.rbuzc2_K15 C3K15, C3.rbuzc2_KP5 C3KP5,
    C4.rbuzc2_KWL C4KWL, C4.rbuzc2_K01 C4K01, C4.rbuzc2_K15 C4K15, C4.rbuzc2_KP5 C4KP5,
    C5.rbuzc2_KWL C5KWL, C5.rbuzc2_K01 C5K01, C5.rbuzc2_K15 C5K15, C5.rbuzc2_KP5 C5KP5,
    C6.rbuzc2_KWL C6KWL, C6.rbuzc2_K01 C6K01, C6.rbuzc2_K15 C6K15, C6.rbuzc2_KP5 C6KP5,
    C7.rbuzc2_KWL C7KWL, C7.rbuzc2_K01 C7K01, C7.rbuzc2_K15 C7K15, C7.rbuzc2_KP5 C7KP5,
    C8.rbuzc2_KWL C8KWL, C8.rbuzc2_K01 C8K01, C8.rbuzc2_K15 C8K15, C8.rbuzc2_KP5 C8KP5,
    C9.rbuzc2_KWL C9KWL, C9.rbuzc2_K01 C9K01, C9.rbuzc2_K15 C9K15, C9.rbuzc2_KP5 C9KP5,
    C10.rbuzc2_KWL C10KWL, C10.rbuzc2_K01 C10K01, C10.rbuzc2_K15 C10K15, C10.rbuzc2_KP5 C10KP5,
    C11.rbuzc2_KWL C11KWL, C11.rbuzc2_K01 C11K01, C11.rbuzc2_K15 C11K15, C11.rbuzc2_KP5 C11KP5,
    C12.rbuzc2_KWL C12KWL, C12.rbuzc2_K01 C12K01, C12.rbuzc2_K15 C12K15, C12.rbuzc2_KP5 C12KP5,
    C13.rbuzc2_KWL C13KWL, C13.rbuzc2_K01 C13K01, C13.rbuzc2_K15 C13K15, C13.rbuzc2_KP5 C13KP5
	
FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-UZ', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbuzc2 AS C1 ON sb_Sprawozdanie.spr_ID = C1.rbuzc2_spr_ID AND C1.sw_Symbol = '1'
LEFT JOIN vrbuzc2 AS C2 ON sb_Sprawozdanie.spr_ID = C2.rbuzc2_spr_ID AND C2.sw_Symbol = '2'
LEFT JOIN vrbuzc2 AS C3 ON sb_Sprawozdanie.spr_ID = C3.rbuzc2_spr_ID AND C3.sw_Symbol = '3'
LEFT JOIN vrbuzc2 AS C4 ON sb_Sprawozdanie.spr_ID = C4.rbuzc2_spr_ID AND C4.sw_Symbol = '4'
LEFT JOIN vrbuzc2 AS C5 ON sb_Sprawozdanie.spr_ID = C5.rbuzc2_spr_ID AND C5.sw_Symbol = '5'
LEFT JOIN vrbuzc2 AS C6 ON sb_Sprawozdanie.spr_ID = C6.rbuzc2_spr_ID AND C6.sw_Symbol = '6'
LEFT JOIN vrbuzc2 AS C7 ON sb_Sprawozdanie.spr_ID = C7.rbuzc2_spr_ID AND C7.sw_Symbol = '7'
LEFT JOIN vrbuzc2 AS C8 ON sb_Sprawozdanie.spr_ID = C8.rbuzc2_spr_ID AND C8.sw_Symbol = '8'
LEFT JOIN vrbuzc2 AS C9 ON sb_Sprawozdanie.spr_ID = C9.rbuzc2_spr_ID AND C9.sw_Symbol = '9'
LEFT JOIN vrbuzc2 AS C10 ON sb_Sprawozdanie.spr_ID = C10.rbuzc2_spr_ID AND C10.sw_Symbol = '10'
LEFT JOIN vrbuzc2 AS C11 ON sb_Sprawozdanie.spr_ID = C11.rbuzc2_spr_ID AND C11.sw_Symbol = '11'
LEFT JOIN vrbuzc2 AS C12 ON sb_Sprawozdanie.spr_ID = C12.rbuzc2_spr_ID AND C12.sw_Symbol = '12'
LEFT JOIN vrbuzc2 AS C13 ON sb_Sprawozdanie.spr_ID = C13.rbuzc2_spr_ID AND C13.sw_Symbol = '13'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            "
            ;
            // Registers the text under "Rbuzc2Data"; the parameter and execute calls below refer
            // to the command by this same key.
            setCustomCommand("Rbuzc2Data", new SqlCommand(hqlRbUz2));

            string rokl = rok.ToString();
            // Keeps the last two characters of a four-digit year for ROK: 2024 becomes "2024" and
            // then "24". Substring(2, 2) needs at least four characters, so a year below 1000
            // throws ArgumentOutOfRangeException, and a five-digit year yields its middle
            // characters (10000 gives "00").
            rokl = rokl.Substring(2, 2);
            //parametry
            attachParameterToCustomCommand("Rbuzc2Data", new SqlParameter("@rok", rok));
            // The period Guid feeds both the table function and the ad_Slownik lookup that
            // supplies the KWARTAL code.
            attachParameterToCustomCommand("Rbuzc2Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rbuzc2Data", new SqlParameter("@stanNa", stanNa));

            // Bound as a string, so ROK reaches the reader as text, not as a number.
            attachParameterToCustomCommand("Rbuzc2Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rbuzc2Data", new SqlParameter("@tryb", tryb));
            // _zatwPrzezRIO is not an argument of this method but a member of the class or its
            // base, so whatever value it holds at call time goes to the table function.
            attachParameterToCustomCommand("Rbuzc2Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // Bound from a bool: false keeps reports whose spr_SymbolJOP_slo_ID is null, and true
            // keeps those where it is set.
            attachParameterToCustomCommand("Rbuzc2Data", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            // Executes the command registered under "Rbuzc2Data" and hands its reader back to the
            // caller.
            return executeReader("Rbuzc2Data");
        }

        /// <summary>
        /// Same result shape as Rbuzc2, with the thirteen symbol groups taken from the rbuzc3_*
        /// columns of vrbuzc3.
        /// </summary>
        public SqlDataReader Rbuzc3(Int32 rok, Guid kwartal, DateTime stanNa, Boolean tryb, Boolean _sprawozdaniaJOP)
        {
            // Matches the Rbuzc2 text except for the view name and column prefix. A change to the
            // joins or the filter in one of the three texts leaves the other two as they were.
            String hqlRbUz3 =
           @"
SELECT
	ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST, 
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	
	C1.rbuzc3_KWL C1KWL, C1.rbuzc3_K01 C1K01, C1.rbuzc3_K15 C1K15, C1.rbuzc3_KP5 C1KP5,
    C2.rbuzc3_KWL C2KWL, C2.rbuzc3_K01 C2K01, C2.rbuzc3_K15 C2K15, C2.rbuzc3_KP5 C2KP5,
    C3.rbuzc3_KWL C3KWL, C3.rbuzc3_K01 C3K01, C3.rbuzc3_K15 C3K15, C3.rbuzc3_KP5 C3KP5,
    C4.rbuzc3_KWL C4KWL, C4.rbuzc3_K01 C4K01, C4.rbuzc3_K15 C4K15, C4.rbuzc3_KP5 C4KP5,
    C5.rbuzc3_KWL C5KWL, C5.rbuzc3_K01 C5K01, C5.rbuzc3_K15 C5K15, C5.rbuzc3_KP5 C5KP5,
    C6.rbuzc3_KWL C6KWL, C6.rbuzc3_K01 C6K01, C6.rbuzc3_K15 C6K15, C6.rbuzc3_KP5 C6KP5,
    C7.rbuzc3_KWL C7KWL, C7.rbuzc3_K01 C7K01, C7.rbuzc3_K15 C7K15, C7.rbuzc3_KP5 C7KP5,
    C8.rbuzc3_KWL C8KWL, C8.rbuzc3_K01 C8K01, C8.rbuzc3_K15 C8K15, C8.rbuzc3_KP5 C8KP5,
    C9.rbuzc3_KWL C9KWL, C9.rbuzc3_K01 C9K01, C9.rbuzc3_K15 C9K15, C9.rbuzc3_KP5 C9KP5,
    C10.rbuzc3_KWL C10KWL, C10.rbuzc3_K01 C10K01, C10.rbuzc3_K15 C10K15, C10.rbuzc3_KP5 C10KP5,
    C11.rbuzc3_KWL C11KWL, C11.rbuzc3_K01 C11K01, C11.rbuzc3_K15 C11K15, C11.rbuzc3_KP5 C11KP5,
    C12.rbuzc3_KWL C12KWL, C12.rbuzc3_K01 C12K01, C12.rbuzc3_K15 C12K15, C12.rbuzc3_KP5 C12KP5,
    C13.rbuzc3_KWL C13KWL, C13.rbuzc3_K01 C13K01, C13.rbuzc3_K15 C13K15, C13.rbuzc3_KP5 C13KP5
	
FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-UZ', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbuzc3 AS C1 ON sb_Sprawozdanie.spr_ID = C1.rbuzc3_spr_ID AND C1.sw_Symbol = '1'
LEFT JOIN vrbuzc3 AS C2 ON sb_Sprawozdanie.spr_ID = C2.rbuzc3_spr_ID AND C2.sw_Symbol = '2'
LEFT JOIN vrbuzc3 AS C3 ON sb_Sprawozdanie.spr_ID = C3.rbuzc3_spr_ID AND C3.sw_Symbol = '3'
LEFT JOIN vrbuzc3 AS C4 ON sb_Sprawozdanie.spr_ID = C4.rbuzc3_spr_ID AND C4.sw_Symbol = '4'
LEFT JOIN vrbuzc3 AS C5 ON sb_Sprawozdanie.spr_ID = C5.rbuzc3_spr_ID AND C5.sw_Symbol = '5'
LEFT JOIN vrbuzc3 AS C6 ON sb_Sprawozdanie.spr_ID = C6.rbuzc3_spr_ID AND C6.sw_Symbol = '6'
LEFT JOIN vrbuzc3 AS C7 ON sb_Sprawozdanie.spr_ID = C7.rbuzc3_spr_ID AND C7.sw_Symbol = '7'
LEFT JOIN vrbuzc3 AS C8 ON sb_Sprawozdanie.spr_ID = C8.rbuzc3_spr_ID AND C8.sw_Symbol = '8'
LEFT JOIN vrbuzc3 AS C9 ON sb_Sprawozdanie.spr_ID = C9.rbuzc3_spr_ID AND C9.sw_Symbol = '9'
LEFT JOIN vrbuzc3 AS C10 ON sb_Sprawozdanie.spr_ID = C10.rbuzc3_spr_ID AND C10.sw_Symbol = '10'
LEFT JOIN vrbuzc3 AS C11 ON sb_Sprawozdanie.spr_ID = C11.rbuzc3_spr_ID AND C11.sw_Symbol = '11'
LEFT JOIN vrbuzc3 AS C12 ON sb_Sprawozdanie.spr_ID = C12.rbuzc3_spr_ID AND C12.sw_Symbol = '12'
LEFT JOIN vrbuzc3 AS C13 ON sb_Sprawozdanie.spr_ID = C13.rbuzc3_spr_ID AND C13.sw_Symbol = '13'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            " 
            ;
            // Uses its own key, "Rbuzc3Data", so its parameters attach to this command and not to
            // the commands of the other two methods.
            setCustomCommand("Rbuzc3Data", new SqlCommand(hqlRbUz3));

            string rokl = rok.ToString();
            // Same two-digit cut as in Rbuzc2: 2025 gives "25".
            rokl = rokl.Substring(2, 2);
            //parametry
            attachParameterToCustomCommand("Rbuzc3Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rbuzc3Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rbuzc3Data", new SqlParameter("@stanNa", stanNa));

            attachParameterToCustomCommand("Rbuzc3Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rbuzc3Data", new SqlParameter("@tryb", tryb));
            // Sends the class member's current value, as in Rbuzc2.
            attachParameterToCustomCommand("Rbuzc3Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // Same JOP choice: false selects reports without a JOP symbol, true those with one.
            attachParameterToCustomCommand("Rbuzc3Data", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            // Runs the command stored under "Rbuzc3Data" and returns its reader.
            return executeReader("Rbuzc3Data");
        }

        /// <summary>
        /// Same result shape again, with the symbol groups read from the rbuzc4_* columns of
        /// vrbuzc4.
        /// </summary>
        public SqlDataReader Rbuzc4(Int32 rok, Guid kwartal, DateTime stanNa, Boolean tryb, Boolean _sprawozdaniaJOP)
        {
            // Differs from the other two texts only in the view name and column prefix, so the
            // output column names are the same across all three methods.
            String hqlRbUz4 =
          @"
SELECT
	ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST, 
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	
	C1.rbuzc4_KWL C1KWL, C1.rbuzc4_K01 C1K01, C1.rbuzc4_K15 C1K15, C1.rbuzc4_KP5 C1KP5,
    C2.rbuzc4_KWL C2KWL, C2.rbuzc4_K01 C2K01, C2.rbuzc4_K15 C2K15, C2.rbuzc4_KP5 C2KP5,
    C3.rbuzc4_KWL C3KWL, C3.rbuzc4_K01 C3K01, C3.rbuzc4_K15 C3K15, C3.rbuzc4_KP5 C3KP5,
    C4.rbuzc4_KWL C4KWL, C4.rbuzc4_K01 C4K01, C4.rbuzc4_K15 C4K15, C4.rbuzc4_KP5 C4KP5,
    C5.rbuzc4_KWL C5KWL, C5.rbuzc4_K01 C5K01, C5.rbuzc4_K15 C5K15, C5.rbuzc4_KP5 C5KP5,
    C6.rbuzc4_KWL C6KWL, C6.rbuzc4_K01 C6K01, C6.rbuzc4_K15 C6K15, C6.rbuzc4_KP5 C6KP5,
    C7.rbuzc4_KWL C7KWL, C7.rbuzc4_K01 C7K01, C7.rbuzc4_K15 C7K15, C7.rbuzc4_KP5 C7KP5,
    C8.rbuzc4_KWL C8KWL, C8.rbuzc4_K01 C8K01, C8.rbuzc4_K15 C8K15, C8.rbuzc4_KP5 C8KP5,
    C9.rbuzc4_KWL C9KWL, C9.rbuzc4_K01 C9K01, C9.rbuzc4_K15 C9K15, C9.rbuzc4_KP5 C9KP5,
    C10.rbuzc4_KWL C10KWL, C10.rbuzc4_K01 C10K01, C10.rbuzc4_K15 C10K15, C10.rbuzc4_KP5 C10KP5,
    C11.rbuzc4_KWL C11KWL, C11.rbuzc4_K01 C11K01, C11.rbuzc4_K15 C11K15, C11.rbuzc4_KP5 C11KP5,
    C12.rbuzc4_KWL C12KWL, C12.rbuzc4_K01 C12K01, C12.rbuzc4_K15 C12K15, C12.rbuzc4_KP5 C12KP5,
    C13.rbuzc4_KWL C13KWL, C13.rbuzc4_K01 C13K01, C13.rbuzc4_K15 C13K15, C13.rbuzc4_KP5 C13KP5

FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-UZ', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbuzc4 AS C1 ON sb_Sprawozdanie.spr_ID = C1.rbuzc4_spr_ID AND C1.sw_Symbol = '1'
LEFT JOIN vrbuzc4 AS C2 ON sb_Sprawozdanie.spr_ID = C2.rbuzc4_spr_ID AND C2.sw_Symbol = '2'
LEFT JOIN vrbuzc4 AS C3 ON sb_Sprawozdanie.spr_ID = C3.rbuzc4_spr_ID AND C3.sw_Symbol = '3'
LEFT JOIN vrbuzc4 AS C4 ON sb_Sprawozdanie.spr_ID = C4.rbuzc4_spr_ID AND C4.sw_Symbol = '4'
LEFT JOIN vrbuzc4 AS C5 ON sb_Sprawozdanie.spr_ID = C5.rbuzc4_spr_ID AND C5.sw_Symbol = '5'
LEFT JOIN vrbuzc4 AS C6 ON sb_Sprawozdanie.spr_ID = C6.rbuzc4_spr_ID AND C6.sw_Symbol = '6'
LEFT JOIN vrbuzc4 AS C7 ON sb_Sprawozdanie.spr_ID = C7.rbuzc4_spr_ID AND C7.sw_Symbol = '7'
LEFT JOIN vrbuzc4 AS C8 ON sb_Sprawozdanie.spr_ID = C8.rbuzc4_spr_ID AND C8.sw_Symbol = '8'
LEFT JOIN vrbuzc4 AS C9 ON sb_Sprawozdanie.spr_ID = C9.rbuzc4_spr_ID AND C9.sw_Symbol = '9'
LEFT JOIN vrbuzc4 AS C10 ON sb_Sprawozdanie.spr_ID = C10.rbuzc4_spr_ID AND C10.sw_Symbol = '10'
LEFT JOIN vrbuzc4 AS C11 ON sb_Sprawozdanie.spr_ID = C11.rbuzc4_spr_ID AND C11.sw_Symbol = '11'
LEFT JOIN vrbuzc4 AS C12 ON sb_Sprawozdanie.spr_ID = C12.rbuzc4_spr_ID AND C12.sw_Symbol = '12'
LEFT JOIN vrbuzc4 AS C13 ON sb_Sprawozdanie.spr_ID = C13.rbuzc4_spr_ID AND C13.sw_Symbol = '13'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            " 
            ;
            // Registered under "Rbuzc4Data"; the following calls must use this exact string to
            // reach the command.
            setCustomCommand("Rbuzc4Data", new SqlCommand(hqlRbUz4));

            string rokl = rok.ToString();
            // Two-digit year as before, for example 2023 gives "23"; a year with fewer than four
            // digits throws here.
            rokl = rokl.Substring(2, 2);
            //parametry
            attachParameterToCustomCommand("Rbuzc4Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rbuzc4Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rbuzc4Data", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rbuzc4Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rbuzc4Data", new SqlParameter("@tryb", tryb));
            // Again passes the class member _zatwPrzezRIO, not a method argument.
            attachParameterToCustomCommand("Rbuzc4Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            attachParameterToCustomCommand("Rbuzc4Data", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            // Executes the command stored under "Rbuzc4Data" and returns the reader to the caller.
            return executeReader("Rbuzc4Data");
        }
    }
}
