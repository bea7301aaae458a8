/*
 * Builds and runs the SQL queries that read quarterly Rb-Z and Rb-30 budget report data for a DBF
 * export, and returns each result as an open SqlDataReader. Each public method follows the same
 * sequence: it registers a named custom command with a fixed SQL batch, derives a two-digit year,
 * attaches parameters under that same name, and executes it. The report list comes from the table
 * function sb_ListaSprawozdanWgDatyIPotw, filtered by year, quarter, as-of date, mode and an
 * approval flag that is read from instance state rather than from the arguments.
 */
using System;
using System.Data.SqlClient;


using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

using Velletec.Library.DbWrapper;
using Velletec.Library.DataAccess;



namespace DBWrapper.Administracja
{
	/// <summary>
	/// Opis danych dla importu DBF.
	/// </summary>
	public partial class DBDbfImport : AbstractMSSQLWrapper
	{
		#region RB-ZKP
		/// <summary>
		/// Returns one row per listed Rb-Z report, with its credit and loan amounts pivoted into
		/// three column groups. The caller's _sprawozdaniaJOP chooses whether reports with a JOP
		/// symbol or reports without one are returned.
		/// </summary>
		public SqlDataReader Rbzkp(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
		{
			// The three LEFT JOINs of vRbZ_KredytyPozyczki split the view by sw_Symbol (NULL, '1',
			// '2') into the KP*, KP*1 and KP*2 column sets, so a report lacking one symbol still
			// appears with NULLs there. If the view holds several rows for the same report and
			// symbol, the output rows multiply. LP is the constant 1. Because a bool is always
			// bound, the @SprawozdaniaJOP IS NULL branch never matches here: true keeps reports
			// with spr_SymbolJOP_slo_ID set, false keeps those where it is null.
			string commandText = @"
SELECT
ad_Jednostka.jst_Regon AS REGON, 
ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
lp.LP,
K.rbzkp_BPO KPB, K.rbzkp_BPD KPBD, K.rbzkp_IZO KPI, K.rbzkp_IZD KPID,
K1.rbzkp_BPO KPB1, K1.rbzkp_BPD KPB1D, K1.rbzkp_IZO KPI1, K1.rbzkp_IZD KPI1D,
K2.rbzkp_BPO KPB2, K2.rbzkp_BPD KPB2D, K2.rbzkp_IZO KPI2, K2.rbzkp_IZD KPI2D
FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN (SELECT LP = 1)lp ON 1=1
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vRbZ_KredytyPozyczki K ON K.rbzkp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND K.sw_Symbol IS NULL
LEFT JOIN vRbZ_KredytyPozyczki K1 ON K1.rbzkp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND K1.sw_Symbol = '1'
LEFT JOIN vRbZ_KredytyPozyczki K2 ON K2.rbzkp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND K2.sw_Symbol = '2'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";

			// The key "RbzkpData" links this command to the parameter calls and to executeReader
			// below, so all of them must use the same string.
			this.setCustomCommand("RbzkpData", new SqlCommand(commandText));

			// ROK in the output is the last two digits of the year, which are sent as the separate
			// @rokl parameter while @rok keeps the full year for the report list.
			string rok22 = rok.ToString();
			// For rok 2023, "2023".Substring(2, 2) gives "23". A year with fewer than four digits
			// throws ArgumentOutOfRangeException, because the start index plus the length would
			// run past the end of the string.
			rok22 = rok22.Substring(2, 2);

			this.attachParameterToCustomCommand("RbzkpData", new SqlParameter("@rok", rok));
			this.attachParameterToCustomCommand("RbzkpData", new SqlParameter("@kwartal", kwartal));
			this.attachParameterToCustomCommand("RbzkpData", new SqlParameter("@stanNa", stanNa));
			this.attachParameterToCustomCommand("RbzkpData", new SqlParameter("@rokl", rok22));
			this.attachParameterToCustomCommand("RbzkpData", new SqlParameter("@tryb", tryb));
			// The approval flag is taken from the instance, not from the method's arguments, so
			// its current value at call time affects the list.
			this.attachParameterToCustomCommand("RbzkpData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
			this.attachParameterToCustomCommand("RbzkpData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
			return this.executeReader("RbzkpData");
		}
		#endregion

		#region RB-ZZU
		/// <summary>
		/// Returns the contracts concluded for each listed Rb-Z report, one row per row of
		/// vRbZ_ZawarteUmowy. LP, the ZBA* columns and the ZBB* columns are taken directly from
		/// that view.
		/// </summary>
		public SqlDataReader Rbzzu(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
		{
			// The INNER JOIN on vRbZ_ZawarteUmowy removes reports that have no contract rows. By
			// contrast, sb_Sprawozdanie and ad_jednostka are LEFT JOINed, so missing header data
			// gives NULL columns instead of removing the row. The JOP filter works as in Rbzkp.
			string commandText = @"
SELECT
ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
rbzzu_LP LP, rbzzu_BWN ZBAN, rbzzu_BDZ ZBAP, rbzzu_BDP ZBAS, rbzzu_BDK ZBAZ, CzyUjetoBiezace ZBAU, rbzzu_IWN ZBBN, rbzzu_IDZ ZBBP, rbzzu_IDP ZBBS, rbzzu_IDK ZBBZ, CzyUjetoInwestycyjne ZBBU
FROM sb_ListaSprawozdanWgDatyIPotw('Rb-Z', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
LEFT JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
INNER JOIN vRbZ_ZawarteUmowy ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = vRbZ_ZawarteUmowy.rbzzu_spr_ID
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";

			// As in Rbzkp, the command key must match the parameter and execute calls.
			this.setCustomCommand("RbzzuData", new SqlCommand(commandText));

			// Same two-digit year rule as Rbzkp: 2023 becomes "23", and fewer than four digits
			// throws.
			string rok22 = rok.ToString();
			rok22 = rok22.Substring(2, 2);

			this.attachParameterToCustomCommand("RbzzuData", new SqlParameter("@rok", rok));
			this.attachParameterToCustomCommand("RbzzuData", new SqlParameter("@kwartal", kwartal));
			this.attachParameterToCustomCommand("RbzzuData", new SqlParameter("@stanNa", stanNa));
			this.attachParameterToCustomCommand("RbzzuData", new SqlParameter("@rokl", rok22));
			this.attachParameterToCustomCommand("RbzzuData", new SqlParameter("@tryb", tryb));
			this.attachParameterToCustomCommand("RbzzuData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
			this.attachParameterToCustomCommand("RbzzuData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
			return this.executeReader("RbzzuData");
		}
		#endregion

		#region RB-30
		#region Rb30
		/// <summary>
		/// Returns every Rb-30 line of all listed reports as one flat result. Each row repeats the
		/// unit and report header. Unlike the Rb-Z methods, it has no JOP filter.
		/// </summary>
		public SqlDataReader Rb30(int rok, Guid kwartal, DateTime stanNa, bool tryb)
		{
			// The batch first drops any leftover #m on the connection, then fills #m with one
			// header row per report. Seven UNION ALL branches join #m to the section views.
			// Branches a1 and b1 get the fixed KOD 'G' and 'M' and carry R5 and PAR4. The other
			// branches take KOD from sw_Kod and fill missing columns with NULL. UNION ALL matches
			// columns by position, so every branch must list them in the same order and count.
			// Reports with no rows in a section give nothing for that branch. #m is dropped at the
			// end.
			string commandText = @"
if not object_id(N'[tempdb]..[#m]') IS NULL
 drop table [dbo].[#m]

SELECT
sb_ListaSprawozdanWgDatyIPotw.spr_ID, jst_REGON REGON, jst_Nazwa NAZWAJST,
jst_WK WK, jst_PK PK, jst_GK GK, jst_GT GT, jst_PT PT, jst_KodMSWiA  KODMSWIA, spr_DataSprawozdania AS DAT_SKW, SymbolPozabud RODZ, dz_Symbol DZIAL, roz_Symbol ROZDZIAL
INTO #m FROM sb_ListaSprawozdanWgDatyIPotw('Rb-30', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO  )
INNER JOIN vSprawozdanieNaglowek ON vSprawozdanieNaglowek.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal

SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'G' AS KOD, PAR, R1, R4, R5, PAR4 FROM #m
INNER JOIN (SELECT rb30a1_spr_ID, rb30a1_Paragraf PAR, rb30a1_P R1, rb30a1_W R4, rb30a1_N R5, rb30a1_FinPar PAR4 FROM vrb30a1)rb30a1 ON rb30a1.rb30a1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
'M' AS KOD, PAR, R1, R4, R5, PAR4 FROM #m
INNER JOIN (SELECT rb30b1_spr_ID, rb30b1_Paragraf PAR, rb30b1_P R1, rb30b1_W R4, rb30b1_Z R5, rb30b1_FinPar PAR4 FROM vrb30b1)rb30b1 ON rb30b1.rb30b1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30d1_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30d1_P R1, rb30d1_W R4 FROM vrb30d1)rb30d1 ON rb30d1.rb30d1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30a2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30a2_P R1, rb30a2_W R4, rb30a2_N R5 FROM vrb30a2)rb30a2 ON rb30a2.rb30a2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30b2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30b2_P R1, rb30b2_W R4, rb30b2_Z R5 FROM vrb30b2)rb30b2 ON rb30b2.rb30b2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30d2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30d2_P R1, rb30d2_O R4 FROM vrb30d2)rb30d2 ON rb30d2.rb30d2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW,
RODZ, DZIAL, ROZDZIAL,
KOD, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30c_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30c_P R1, rb30c_K R4 FROM vrb30c)rb30c ON rb30c.rb30c_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
DROP TABLE #m
            ";

			// The key "Rb30Data" ties this batch to its parameters. No @SprawozdaniaJOP parameter
			// is attached, because the SQL does not use it.
			this.setCustomCommand("Rb30Data", new SqlCommand(commandText));

			// Two-digit year as elsewhere. It fills the ROK column in every UNION branch.
			string rok22 = rok.ToString();
			rok22 = rok22.Substring(2, 2);

			this.attachParameterToCustomCommand("Rb30Data", new SqlParameter("@rok", rok));
			this.attachParameterToCustomCommand("Rb30Data", new SqlParameter("@kwartal", kwartal));
			this.attachParameterToCustomCommand("Rb30Data", new SqlParameter("@stanNa", stanNa));
			this.attachParameterToCustomCommand("Rb30Data", new SqlParameter("@rokl", rok22));
			this.attachParameterToCustomCommand("Rb30Data", new SqlParameter("@tryb", tryb));
			this.attachParameterToCustomCommand("Rb30Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
			return this.executeReader("Rb30Data");
		}
		#endregion
		#region Rb30s
		/// <summary>
		/// Rb-30s version of Rb30. It adds WERSJA from the report header, plus DZ and ROZ, which
		/// only the a1 and b1 sections fill. It keeps the same seven-section UNION layout and has
		/// no JOP filter.
		/// </summary>
		public SqlDataReader Rb30s(int rok, Guid kwartal, DateTime stanNa, bool tryb)
		{
			// The structure matches Rb30: #m is refreshed, filled from the 'Rb-30s' report list,
			// and unioned with the seven vrb30s* views before being dropped. R5 is NULL in every
			// branch. DZ and ROZ come from the section view only for the 'G' and 'M' branches, and
			// are NULL elsewhere. Every branch must keep the column order REGON … PAR4 so that
			// UNION ALL lines up, for example WERSJA right after DAT_SKW.
			string commandText = @"
if not object_id(N'[tempdb]..[#m]') IS NULL
 drop table [dbo].[#m]

SELECT
sb_ListaSprawozdanWgDatyIPotw.spr_ID, jst_REGON REGON, jst_Nazwa NAZWAJST,
jst_WK WK, jst_PK PK, jst_GK GK, jst_GT GT, jst_PT PT, jst_KodMSWiA  KODMSWIA, spr_DataSprawozdania AS DAT_SKW, spr_Wersja AS WERSJA, SymbolPozabud RODZ, dz_Symbol DZIAL, roz_Symbol ROZDZIAL
INTO #m FROM sb_ListaSprawozdanWgDatyIPotw('Rb-30s', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO  )
INNER JOIN vSprawozdanieNaglowek ON vSprawozdanieNaglowek.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal

SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl,okresyMF.slo_Kod AS KWARTAL,  DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,
'G' AS KOD, DZ, ROZ,  PAR, R1, R4, NULL AS R5, PAR4 FROM #m
INNER JOIN (SELECT rb30sa1_spr_ID, rb30sa1_Dzial DZ, rb30sa1_Rozdzial ROZ, rb30sa1_Paragraf PAR, rb30sa1_P R1, rb30sa1_W R4, rb30sa1_FinPar PAR4 FROM vrb30sa1)rb30sa1 ON rb30sa1.rb30sa1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,
'M' AS KOD, DZ, ROZ, PAR, R1, R4, NULL AS R5, PAR4 FROM #m
INNER JOIN (SELECT rb30sb1_spr_ID,  rb30sb1_Dzial DZ, rb30sb1_Rozdzial ROZ, rb30sb1_Paragraf PAR, rb30sb1_P R1, rb30sb1_W R4, rb30sb1_FinPar PAR4 FROM vrb30sb1)rb30sb1 ON rb30sb1.rb30sb1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,
KOD, NULL AS DZ, NULL AS ROZ, PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30sd1_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30sd1_P R1, rb30sd1_W R4 FROM vrb30sd1)rb30sd1 ON rb30sd1.rb30sd1_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,
KOD, NULL AS DZ, NULL AS ROZ,  PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30sa2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30sa2_P R1, rb30sa2_W R4 FROM vrb30sa2)rb30sa2 ON rb30sa2.rb30sa2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,
KOD, NULL AS DZ, NULL AS ROZ,  PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30sb2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30sb2_P R1, rb30sb2_W R4  FROM vrb30sb2)rb30sb2 ON rb30sb2.rb30sb2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL,  DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,
KOD, NULL AS DZ, NULL AS ROZ,  PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30sd2_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30sd2_P R1, rb30sd2_O R4 FROM vrb30sd2)rb30sd2 ON rb30sd2.rb30sd2_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
UNION ALL
SELECT REGON, NAZWAJST, WK, PK, GK, GT, PT, KODMSWIA,
ROK = @rokl, okresyMF.slo_Kod AS KWARTAL, DAT_SKW, WERSJA,
RODZ, DZIAL, ROZDZIAL,
KOD, NULL AS DZ, NULL AS ROZ,  PAR, R1, R4, NULL AS R5, NULL AS PAR4 FROM #m
INNER JOIN (SELECT rb30sc_spr_ID, sw_Symbol PAR, sw_Kod KOD, rb30sc_P R1, rb30sc_K R4 FROM vrb30sc)rb30sc ON rb30sc.rb30sc_spr_ID = #m.spr_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
DROP TABLE #m
            ";

			// The key "Rb30sData" must be the same in the setCustomCommand,
			// attachParameterToCustomCommand and executeReader calls.
			this.setCustomCommand("Rb30sData", new SqlCommand(commandText));

			// Two-digit year again: 2024 becomes "24", and a year under four digits throws before
			// the query is run.
			string rok22 = rok.ToString();
			rok22 = rok22.Substring(2, 2);

			this.attachParameterToCustomCommand("Rb30sData", new SqlParameter("@rok", rok));
			this.attachParameterToCustomCommand("Rb30sData", new SqlParameter("@kwartal", kwartal));
			this.attachParameterToCustomCommand("Rb30sData", new SqlParameter("@stanNa", stanNa));
			this.attachParameterToCustomCommand("Rb30sData", new SqlParameter("@rokl", rok22));
			this.attachParameterToCustomCommand("Rb30sData", new SqlParameter("@tryb", tryb));
			// As in the other methods, the approval flag comes from instance state, so callers
			// must set it before calling.
			this.attachParameterToCustomCommand("Rb30sData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
			return this.executeReader("Rb30sData");
		}
		#endregion
		#endregion
	}
}
