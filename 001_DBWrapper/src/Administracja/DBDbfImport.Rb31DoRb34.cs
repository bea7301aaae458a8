/*
 * Builds and runs one SQL batch per report type ('Rb-31', 'rb-32', 'rb-33', 'rb-34') and returns a
 * reader over the rows it produces. Each method first selects the matching report headers into a
 * temporary table #m, filtered by year, period, cut-off date, mode and the class field
 * _zatwPrzezRIO. It then stacks the rows of that report's sections under one shared column layout
 * with UNION ALL. The year is passed twice: in full as @rok for the header filter, and as its last
 * two digits as @rokl for the ROK output column. Each method names its command with one key string
 * and uses that key again to attach parameters and to execute.
 */
using System;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public partial class DBDbfImport : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Reads Rb-31 rows from eight sections (a1, b1, d, a2, b2, e, f, c) and, unlike the other
        /// three methods, outputs no NAZWAJST column. Sections a1 and b1 get the fixed KOD values
        /// 'G' and 'M' and take PAR and PAR4 from their paragraph and FinPar columns. The other
        /// sections take KOD and PAR from sw_Kod and sw_Symbol and fill missing columns with NULL,
        /// so every branch has the same column count. R5 comes from N in a-sections and Z in
        /// b-sections. R4 comes from W, or from O in sections e and f.
        /// </summary>
        public SqlDataReader Rb31(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // The batch first drops any leftover #m in the session so that SELECT INTO does not
            // fail on an existing table. It then fills #m from the rows of
            // sb_ListaSprawozdanWgDatyIPotw joined to their header. Every SELECT also inner-joins
            // ad_Slownik on slo_ID = @kwartal, so a period ID with no dictionary row yields no
            // rows at all. KWARTAL is that dictionary row's slo_Kod. Output column names come from
            // the first UNION ALL branch, so renaming a column means changing it there.
            String query = @"
if not object_id(N'[tempdb]..[#m]') IS NULL
 drop table [dbo].[#m]

SELECT
sb_ListaSprawozdanWgDatyIPotw.spr_ID, jst_REGON REGON, jst_Nazwa NAZWAJST,
jst_WK WK, jst_PK PK, jst_GK GK, jst_GT GT, jst_PT PT, jst_KodMSWiA KODMSWIA, spr_DataSprawozdania AS DAT_SKW, SymbolPozabud RODZ, dz_Symbol DZIAL, roz_Symbol ROZDZIAL
INTO #m FROM sb_ListaSprawozdanWgDatyIPotw('Rb-31', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
INNER JOIN vSprawozdanieNaglowek ON vSprawozdanieNaglowek.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'G' AS KOD, PAR, R1, R4, R5, PAR4 FROM #m
INNER JOIN (SELECT rb31a1_spr_ID, rb31a1_Paragraf PAR, rb31a1_P R1, rb31a1_W R4, rb31a1_N R5, rb31a1_FinPar PAR4 FROM vrb31a1)rb31a1 ON rb31a1.rb31a1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'M' AS KOD, PAR, R1, R4, R5, PAR4 FROM #m
INNER JOIN (SELECT rb31b1_spr_ID, rb31b1_Paragraf PAR, rb31b1_P R1, rb31b1_W R4, rb31b1_Z R5, rb31b1_FinPar PAR4 FROM vrb31b1)rb31b1 ON rb31b1.rb31b1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb31d_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb31d_P R1, rb31d_W R4 FROM vrb31d)rb31d ON rb31d.rb31d_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb31a2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb31a2_P R1, rb31a2_W R4, rb31a2_N R5 FROM vrb31a2)rb31a2 ON rb31a2.rb31a2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb31b2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb31b2_P R1, rb31b2_W R4, rb31b2_Z R5 FROM vrb31b2)rb31b2 ON rb31b2.rb31b2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb31e_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb31e_P R1, rb31e_O R4 FROM vrb31e)rb31e ON rb31e.rb31e_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb31f_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb31f_P R1, rb31f_O R4 FROM vrb31f)rb31f ON rb31f.rb31f_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb31c_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb31c_P R1, rb31c_W R4 FROM vrb31c)rb31c ON rb31c.rb31c_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
DROP TABLE #m
            ";

            // The same key string names the command here, in every parameter attachment and in
            // executeReader, so all of them must match.
            setCustomCommand("Rb31Data", new SqlCommand(query));
            String rokl = rok.ToString();
            // Keeps two characters starting at index 2 of the year text: rok 2030 gives
            // "2030".Substring(2, 2) = "30". A year with fewer than four digits, such as 99, makes
            // Substring throw ArgumentOutOfRangeException. A five-digit year keeps its third and
            // fourth digits, not its last two.
            rokl = rokl.Substring(2, 2);
            // @rok is the full year used by the header filter, while @rokl is only the two-digit
            // text written to ROK. SqlParameter infers each SQL type from the value: int here,
            // uniqueidentifier for the Guid, datetime for stanNa, nvarchar for rokl and bit for
            // the bool tryb.
            attachParameterToCustomCommand("Rb31Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb31Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb31Data", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb31Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rb31Data", new SqlParameter("@tryb", tryb));
            // _zatwPrzezRIO is read from the class field, not from an argument, so its value at
            // the time of the call becomes the sixth argument of sb_ListaSprawozdanWgDatyIPotw.
            attachParameterToCustomCommand("Rb31Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // The only rows come from the UNION ALL, because SELECT INTO and DROP TABLE return no
            // result set of their own.
            return executeReader("Rb31Data");
        }

        /// <summary>
        /// Reads Rb-32 rows from five sections (a1, b1, a2, b2, c). It includes NAZWAJST but has no
        /// R5 column, so its layout is not the same width as Rb31 or Rb33. Sections a1 and b1 are
        /// fixed to KOD 'G' and 'M', with PAR4 from FinPar. Sections a2, b2 and c take KOD from
        /// sw_Kod and set PAR4 to NULL. R4 is W except in section c, where it comes from K.
        /// </summary>
        public SqlDataReader Rb32(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // The #m step matches Rb31 except for the report type literal; only the section views
            // and the output columns differ.
            String query = @"
if not object_id(N'[tempdb]..[#m]') IS NULL
 drop table [dbo].[#m]

SELECT
sb_ListaSprawozdanWgDatyIPotw.spr_ID, jst_REGON REGON, jst_Nazwa NAZWAJST,
jst_WK WK, jst_PK PK, jst_GK GK, jst_GT GT, jst_PT PT, jst_KodMSWiA KODMSWIA, spr_DataSprawozdania AS DAT_SKW, SymbolPozabud RODZ, dz_Symbol DZIAL, roz_Symbol ROZDZIAL
INTO #m FROM sb_ListaSprawozdanWgDatyIPotw('rb-32', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
INNER JOIN vSprawozdanieNaglowek ON vSprawozdanieNaglowek.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'G' AS KOD, PAR, R1, R4, PAR4 FROM #m
INNER JOIN (SELECT rb32a1_spr_ID, rb32a1_Paragraf PAR, rb32a1_P R1, rb32a1_W R4, rb32a1_FinPar PAR4 FROM vrb32a1)rb32a1 ON rb32a1.rb32a1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'M' AS KOD, PAR, R1, R4, PAR4 FROM #m
INNER JOIN (SELECT rb32b1_spr_ID, rb32b1_Paragraf PAR, rb32b1_P R1, rb32b1_W R4, rb32b1_FinPar PAR4 FROM vrb32b1)rb32b1 ON rb32b1.rb32b1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb32a2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb32a2_P R1, rb32a2_W R4 FROM vrb32a2)rb32a2 ON rb32a2.rb32a2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb32b2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb32b2_P R1, rb32b2_W R4 FROM vrb32b2)rb32b2 ON rb32b2.rb32b2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb32c_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb32c_P R1, rb32c_K R4 FROM vrb32c)rb32c ON rb32c.rb32c_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
DROP TABLE #m
            ";

            // Parameters match Rb31 one for one; only the key differs, so both commands can exist
            // under separate names.
            setCustomCommand("Rb32Data", new SqlCommand(query));
            String rokl = rok.ToString();
            // Same two-digit year cut as in Rb31, with the same need for at least four digits.
            rokl = rokl.Substring(2, 2);
            attachParameterToCustomCommand("Rb32Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb32Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb32Data", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb32Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rb32Data", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("Rb32Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // Returns the rows of the five stacked sections for every report held in #m.
            return executeReader("Rb32Data");
        }

        /// <summary>
        /// Reads Rb-33 rows from nine sections. Beside a1, b1, a2, b2 and c, it adds d11, d12, d21
        /// and d22. Sections d11 and d21 get the fixed KOD values 'X' and 'Y', take PAR and PAR4
        /// from their paragraph and FinPar columns, and set R5 to NULL. Sections d12 and d22 take
        /// KOD and PAR from sw_Kod and sw_Symbol, with R5 and PAR4 NULL. R4 comes from K in c and
        /// all d sections and from W elsewhere; R5 comes from N or Z in the a and b sections.
        /// </summary>
        public SqlDataReader Rb33(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // UNION ALL keeps duplicates, so rows from different sections that share KOD, PAR and
            // values remain separate rows in the reader.
            String query = @"
if not object_id(N'[tempdb]..[#m]') IS NULL
 drop table [dbo].[#m]

SELECT
sb_ListaSprawozdanWgDatyIPotw.spr_ID, jst_REGON REGON, jst_Nazwa NAZWAJST, 
jst_WK WK, jst_PK PK, jst_GK GK, jst_GT GT, jst_PT PT, jst_KodMSWiA KODMSWIA, spr_DataSprawozdania AS DAT_SKW, SymbolPozabud RODZ, dz_Symbol DZIAL, roz_Symbol ROZDZIAL
INTO #m FROM sb_ListaSprawozdanWgDatyIPotw('rb-33', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
INNER JOIN vSprawozdanieNaglowek ON vSprawozdanieNaglowek.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK =@rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'G' AS KOD, PAR, R1, R4, R5, PAR4 FROM #m
INNER JOIN (SELECT rb33a1_spr_ID, rb33a1_Paragraf PAR, rb33a1_P R1, rb33a1_W R4, rb33a1_N R5, rb33a1_FinPar PAR4 FROM vrb33a1)rb33a1 ON rb33a1.rb33a1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK =@rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'M' AS KOD, PAR, R1, R4, R5, PAR4 FROM #m
INNER JOIN (SELECT rb33b1_spr_ID, rb33b1_Paragraf PAR, rb33b1_P R1, rb33b1_W R4, rb33b1_Z R5, rb33b1_FinPar PAR4 FROM vrb33b1)rb33b1 ON rb33b1.rb33b1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK =@rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb33a2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb33a2_P R1, rb33a2_W R4, rb33a2_N R5 FROM vrb33a2)rb33a2 ON rb33a2.rb33a2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb33b2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb33b2_P R1, rb33b2_W R4, rb33b2_Z R5 FROM vrb33b2)rb33b2 ON rb33b2.rb33b2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb33c_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb33c_P R1, rb33c_K R4 FROM vrb33c)rb33c ON rb33c.rb33c_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK =@rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'X' AS KOD, PAR, R1, R4, NULL AS R5, PAR4 FROM #m
INNER JOIN (SELECT rb33d11_spr_ID, rb33d11_Paragraf PAR, rb33d11_P R1, rb33d11_K R4, rb33d11_FinPar PAR4 FROM vrb33d11)rb33d11 ON rb33d11.rb33d11_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK =@rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb33d12_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb33d12_P R1, rb33d12_K R4 FROM vrb33d12)rb33d12 ON rb33d12.rb33d12_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK =@rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'Y' AS KOD, PAR, R1, R4, NULL AS R5, PAR4 FROM #m
INNER JOIN (SELECT rb33d21_spr_ID, rb33d21_Paragraf PAR, rb33d21_P R1, rb33d21_K R4, rb33d21_FinPar PAR4 FROM vrb33d21)rb33d21 ON rb33d21.rb33d21_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK =@rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb33d22_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb33d22_P R1, rb33d22_K R4 FROM vrb33d22)rb33d22 ON rb33d22.rb33d22_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
DROP TABLE #m
            ";

            // Uses its own key "Rb33Data"; the six parameters are the same as in the other
            // methods.
            setCustomCommand("Rb33Data", new SqlCommand(query));
            String rokl = rok.ToString();
            // Two-digit year again; for example rok 2030 gives ROK "30".
            rokl = rokl.Substring(2, 2);
            attachParameterToCustomCommand("Rb33Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb33Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb33Data", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb33Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rb33Data", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("Rb33Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // Returns the nine stacked sections; columns run REGON, NAZWAJST, WK to ROZDZIAL, then
            // KOD, PAR, R1, R4, R5, PAR4.
            return executeReader("Rb33Data");
        }

        /// <summary>
        /// Reads Rb-34 rows with the same five sections and column layout as Rb32: NAZWAJST is
        /// present and there is no R5. Sections a1 and b1 carry KOD 'G' and 'M' with PAR4 from
        /// FinPar, and R4 comes from K in section c and from W in the others.
        /// </summary>
        public SqlDataReader Rb34(int rok, Guid kwartal, DateTime stanNa, bool tryb)
        {
            // Same drop, fill, stack and drop sequence as the other three queries. The final DROP
            // TABLE removes #m, and the leading check covers a #m left in the session if a run
            // stopped before reaching that drop.
            String query = @"
if not object_id(N'[tempdb]..[#m]') IS NULL
 drop table [dbo].[#m]

SELECT
sb_ListaSprawozdanWgDatyIPotw.spr_ID, jst_REGON REGON, jst_Nazwa NAZWAJST, 
jst_WK WK, jst_PK PK, jst_GK GK, jst_GT GT, jst_PT PT, jst_KodMSWiA KODMSWIA, spr_DataSprawozdania AS DAT_SKW, SymbolPozabud RODZ, dz_Symbol DZIAL, roz_Symbol ROZDZIAL
INTO #m FROM sb_ListaSprawozdanWgDatyIPotw('rb-34', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
INNER JOIN vSprawozdanieNaglowek ON vSprawozdanieNaglowek.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'G' AS KOD, PAR, R1, R4, PAR4 FROM #m
INNER JOIN (SELECT rb34a1_spr_ID, rb34a1_Paragraf PAR, rb34a1_P R1, rb34a1_W R4, rb34a1_FinPar PAR4 FROM vrb34a1)rb34a1 ON rb34a1.rb34a1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'M' AS KOD, PAR, R1, R4, PAR4 FROM #m
INNER JOIN (SELECT rb34b1_spr_ID, rb34b1_Paragraf PAR, rb34b1_P R1, rb34b1_W R4, rb34b1_FinPar PAR4 FROM vrb34b1)rb34b1 ON rb34b1.rb34b1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb34a2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb34a2_P R1, rb34a2_W R4 FROM vrb34a2)rb34a2 ON rb34a2.rb34a2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb34b2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb34b2_P R1, rb34b2_W R4 FROM vrb34b2)rb34b2 ON rb34b2.rb34b2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT,KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb34c_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb34c_P R1, rb34c_K R4 FROM vrb34c)rb34c ON rb34c.rb34c_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
DROP TABLE #m
            ";

            // Registers the command under "Rb34Data"; the parameter calls below refer to it by
            // that key.
            setCustomCommand("Rb34Data", new SqlCommand(query));
            String rokl = rok.ToString();
            // Same two-digit year cut; a rok below 1000 throws before the query runs.
            rokl = rokl.Substring(2, 2);
            attachParameterToCustomCommand("Rb34Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rb34Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rb34Data", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rb34Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rb34Data", new SqlParameter("@tryb", tryb));
            attachParameterToCustomCommand("Rb34Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // The reader's column order is the first branch's: REGON, NAZWAJST, WK, PK, GK, GT,
            // PT, KODMSWIA, ROK, KWARTAL, DAT_SKW, RODZ, DZIAL, ROZDZIAL, KOD, PAR, R1, R4, PAR4.
            return executeReader("Rb34Data");
        }

    }
}
