/*
 * Builds and runs five read-only SQL Server queries, one per report kind, each returning one row
 * per report that sb_ListaSprawozdanWgDatyIPotw selects for a given kind, year, period and cut-off
 * date. Each row joins unit identifiers from ad_Jednostka, a two-digit year, the period code from
 * ad_Slownik, and the report date and version. It then adds a fixed set of value columns, pivoted
 * from a per-kind view by joining that view once per line symbol. Every method follows the same
 * sequence: compose the query text, register it with setCustomCommand under a name, attach each
 * parameter to that name, then call executeReader. The last argument of the listing function,
 * _zatwPrzezRIO, is read from the object rather than passed in.
 */
using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using VelletecModules.Administracja.Export;

namespace DBWrapper.Administracja
{
    public partial class DBDbfImport: AbstractMSSQLWrapper
    {
        /// <summary>
        /// Returns rows for 'Rb-Z' reports joined with vRbZ_PoreczeniaGwarancje. Unlike the other
        /// four methods, it also narrows the result by whether a report carries a JOP symbol,
        /// through the extra _sprawozdaniaJOP argument.
        /// </summary>
        public SqlDataReader Rbzpg(int rok, Guid kwartal, DateTime stanNa, Boolean tryb, Boolean _sprawozdaniaJOP)
        {
            // The alias number is not the symbol. Symbol 'F1' fills the F2* columns, 'F2' fills
            // F7*, 'F3' fills F8*, and so on up to 'F7', which fills F12*. A missing symbol leaves
            // its eight columns NULL but keeps the row, while two view rows for the same report
            // and symbol would double the result row. The okresyMF join matches on @kwartal alone,
            // so an id absent from ad_Slownik yields no rows at all. ON 1=1 simply adds the ROK
            // column to every row.
            string query =
            @"
SELECT
	ad_Jednostka.jst_Regon REGON, 
    ad_Jednostka.jst_Nazwa NAZWAJST,
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	
	PG_F2.rbzpg_O F2, PG_F2.rbzpg_FP F2F, PG_F2.rbzpg_G1 F2R, PG_F2.rbzpg_SP F2P, PG_F2.rbzpg_G2 F2S, PG_F2.rbzpg_G3 F2U, PG_F2.rbzpg_G4 F2G4 ,PG_F2.rbzpg_PP F2PP,
	PG_F7.rbzpg_O F7, PG_F7.rbzpg_FP F7F, PG_F7.rbzpg_G1 F7R, PG_F7.rbzpg_SP F7P, PG_F7.rbzpg_G2 F7S, PG_F7.rbzpg_G3 F7U, PG_F7.rbzpg_G4 F7G4 ,PG_F7.rbzpg_PP F7PP,
	PG_F8.rbzpg_O F8, PG_F8.rbzpg_FP F8F, PG_F8.rbzpg_G1 F8R, PG_F8.rbzpg_SP F8P, PG_F8.rbzpg_G2 F8S, PG_F8.rbzpg_G3 F8U, PG_F8.rbzpg_G4 F8G4 ,PG_F8.rbzpg_PP F8PP,
	PG_F9.rbzpg_O F9, PG_F9.rbzpg_FP F9F, PG_F9.rbzpg_G1 F9R, PG_F9.rbzpg_SP F9P, PG_F9.rbzpg_G2 F9S, PG_F9.rbzpg_G3 F9U, PG_F9.rbzpg_G4 F9G4 ,PG_F9.rbzpg_PP F9PP,
	PG_F10.rbzpg_O F10, PG_F10.rbzpg_FP F10F, PG_F10.rbzpg_G1 F10R, PG_F10.rbzpg_SP F10P, PG_F10.rbzpg_G2 F10S, PG_F10.rbzpg_G3 F10U, PG_F10.rbzpg_G4 F10G4 ,PG_F10.rbzpg_PP F10PP,
	PG_F11.rbzpg_O F11, PG_F11.rbzpg_FP F11F, PG_F11.rbzpg_G1 F11R, PG_F11.rbzpg_SP F11P, PG_F11.rbzpg_G2 F11S, PG_F11.rbzpg_G3 F11U, PG_F11.rbzpg_G4 F11G4 ,PG_F11.rbzpg_PP F11PP,
	PG_F12.rbzpg_O F12, PG_F12.rbzpg_FP F12F, PG_F12.rbzpg_G1 F12R, PG_F12.rbzpg_SP F12P, PG_F12.rbzpg_G2 F12S, PG_F12.rbzpg_G3 F12U, PG_F12.rbzpg_G4 F12G4 ,PG_F12.rbzpg_PP F12PP

FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vRbZ_PoreczeniaGwarancje AS PG_F2 ON sb_Sprawozdanie.spr_ID = PG_F2.rbzpg_spr_ID AND PG_F2.sw_Symbol = 'F1'
LEFT JOIN vRbZ_PoreczeniaGwarancje AS PG_F7 ON sb_Sprawozdanie.spr_ID = PG_F7.rbzpg_spr_ID AND PG_F7.sw_Symbol = 'F2'
LEFT JOIN vRbZ_PoreczeniaGwarancje AS PG_F8 ON sb_Sprawozdanie.spr_ID = PG_F8.rbzpg_spr_ID AND PG_F8.sw_Symbol = 'F3'
LEFT JOIN vRbZ_PoreczeniaGwarancje AS PG_F9 ON sb_Sprawozdanie.spr_ID = PG_F9.rbzpg_spr_ID AND PG_F9.sw_Symbol = 'F4'
LEFT JOIN vRbZ_PoreczeniaGwarancje AS PG_F10 ON sb_Sprawozdanie.spr_ID = PG_F10.rbzpg_spr_ID AND PG_F10.sw_Symbol = 'F5'
LEFT JOIN vRbZ_PoreczeniaGwarancje AS PG_F11 ON sb_Sprawozdanie.spr_ID = PG_F11.rbzpg_spr_ID AND PG_F11.sw_Symbol = 'F6'
LEFT JOIN vRbZ_PoreczeniaGwarancje AS PG_F12 ON sb_Sprawozdanie.spr_ID = PG_F12.rbzpg_spr_ID AND PG_F12.sw_Symbol = 'F7'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";
            
            // The command is stored under a name, and every parameter below must be attached under
            // that same name. Each @ placeholder in the query needs one before executeReader,
            // otherwise SQL Server rejects the batch with an undeclared-variable error.
            this.setCustomCommand("RbzpgData", new SqlCommand(query));
            string rokk = rok.ToString();
            // Keeps the third and fourth characters of the year text, so 2023 becomes "23". A year
            // below 1000 has fewer than four characters, and Substring then throws
            // ArgumentOutOfRangeException.
            rokk=rokk.Substring(2, 2); 
            // The integer @rok is what the listing function filters on. The string @rokl only
            // feeds the ROK output column, so ROK comes back as text such as "23", not as a
            // number.
            this.attachParameterToCustomCommand("RbzpgData", new SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("RbzpgData", new SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("RbzpgData", new SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("RbzpgData", new SqlParameter("@rokl", rokk));
            this.attachParameterToCustomCommand("RbzpgData", new SqlParameter("@tryb", tryb));
            // _zatwPrzezRIO is not an argument of this method but is read from the object.
            // Whatever value it holds at call time becomes the last argument of the listing
            // function, and all five methods pass it this way.
            this.attachParameterToCustomCommand("RbzpgData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // Because a plain Boolean is passed, @SprawozdaniaJOP is never NULL here and the first
            // branch of the WHERE test does not apply. True keeps only reports whose
            // spr_SymbolJOP_slo_ID is set, and false keeps only those where it is NULL.
            this.attachParameterToCustomCommand("RbzpgData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            // Runs the registered command and returns a forward-only reader. Callers see the
            // column aliases from the SELECT list, so renaming an alias changes what they read.
            return this.executeReader("RbzpgData");
        }



        /// <summary>
        /// Same steps as Rbzpg, but for 'rb-pdp' reports and the vrbpdp view, with no JOP argument
        /// and no WHERE filter.
        /// </summary>
        public SqlDataReader Rbpdp(int rok, Guid kwartal, DateTime stanNa, Boolean tryb)
        {
            // The column sets differ per symbol. A2 and A3 supply only rbpdp_W, A1 and A4–A7
            // supply seven values including rbpdp_O, and A8–A12 leave out rbpdp_O. A1's columns
            // carry a P suffix (A1WP, UU1P), and A12's come out under A111 names, so A12.rbpdp_W
            // is read as A111W. Here the unit join uses spr_jst_ID from the listing function
            // rather than from sb_Sprawozdanie.
            string query =
            @"
SELECT ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
A1.rbpdp_W A1WP, A1.rbpdp_WR A1WRP, A1.rbpdp_O U1, A1.rbpdp_U UU1P, A1.rbpdp_D UUU1P, A1.rbpdp_P UUU1PZ, A1.rbpdp_R UUU1PR,
A2.rbpdp_W A2W,
A3.rbpdp_W A3W,
A4.rbpdp_W A4W, A4.rbpdp_WR A4WR, A4.rbpdp_O U4, A4.rbpdp_U UU4, A4.rbpdp_D UUU4, A4.rbpdp_P UUU4Z, A4.rbpdp_R UUU4R,
A5.rbpdp_W A5W, A5.rbpdp_WR A5WR, A5.rbpdp_O U5, A5.rbpdp_U UU5, A5.rbpdp_D UUU5, A5.rbpdp_P UUU5Z, A5.rbpdp_R UUU5R,
A6.rbpdp_W A6W, A6.rbpdp_WR A6WR, A6.rbpdp_O U6, A6.rbpdp_U UU6, A6.rbpdp_D UUU6, A6.rbpdp_P UUU6Z, A6.rbpdp_R UUU6R,
A7.rbpdp_W A7W, A7.rbpdp_WR A7WR, A7.rbpdp_O U7, A7.rbpdp_U UU7, A7.rbpdp_D UUU7, A7.rbpdp_P UUU7Z, A7.rbpdp_R UUU7R,
A8.rbpdp_W A8W, A8.rbpdp_WR A8WR, A8.rbpdp_U UU8, A8.rbpdp_D UUU8, A8.rbpdp_P UUU8Z, A8.rbpdp_R UUU8R,
A9.rbpdp_W A9W, A9.rbpdp_WR A9WR, A9.rbpdp_U UU9, A9.rbpdp_D UUU9, A9.rbpdp_P UUU9Z, A9.rbpdp_R UUU9R,
A10.rbpdp_W A10W, A10.rbpdp_WR A10WR, A10.rbpdp_U UU10, A10.rbpdp_D UUU10, A10.rbpdp_P UUU10Z, A10.rbpdp_R UUU10R,
A11.rbpdp_W A11W, A11.rbpdp_WR A11WR, A11.rbpdp_U UU11, A11.rbpdp_D UUU11, A11.rbpdp_P UUU11Z, A11.rbpdp_R UUU11R,
A12.rbpdp_W A111W, A12.rbpdp_WR A111WR, A12.rbpdp_U UU111, A12.rbpdp_D UUU111, A12.rbpdp_P UUU111Z, A12.rbpdp_R UUU111R

FROM sb_ListaSprawozdanWgDatyIPotw('rb-pdp', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl) mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbpdp A1 ON A1.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A1.sw_Symbol = 'A1'
LEFT JOIN vrbpdp A2 ON A2.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A2.sw_Symbol = 'A2'
LEFT JOIN vrbpdp A3 ON A3.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A3.sw_Symbol = 'A3'
LEFT JOIN vrbpdp A4 ON A4.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A4.sw_Symbol = 'A4'
LEFT JOIN vrbpdp A5 ON A5.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A5.sw_Symbol = 'A5'
LEFT JOIN vrbpdp A6 ON A6.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A6.sw_Symbol = 'A6'
LEFT JOIN vrbpdp A7 ON A7.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A7.sw_Symbol = 'A7'
LEFT JOIN vrbpdp A8 ON A8.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A8.sw_Symbol = 'A8'
LEFT JOIN vrbpdp A9 ON A9.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A9.sw_Symbol = 'A9'
LEFT JOIN vrbpdp A10 ON A10.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A10.sw_Symbol = 'A10'
LEFT JOIN vrbpdp A11 ON A11.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A11.sw_Symbol = 'A11'
LEFT JOIN vrbpdp A12 ON A12.rbpdp_spr_id = sb_ListaSprawozdanWgDatyIPotw.spr_id AND A12.sw_Symbol = 'A12'
            ";
            this.setCustomCommand("RbpdpData", new SqlCommand(query));
            // Same two-digit year cut as in Rbzpg: 2024 becomes "24", and a year below 1000
            // throws.
            string rokk = rok.ToString();
            rokk = rokk.Substring(2, 2);
            this.attachParameterToCustomCommand("RbpdpData", new SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("RbpdpData", new SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("RbpdpData", new SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("RbpdpData", new SqlParameter("@rokl", rokk));
            this.attachParameterToCustomCommand("RbpdpData", new SqlParameter("@tryb", tryb));
            // There is no @SprawozdaniaJOP here because this query has no WHERE clause. Every
            // report from the listing function is kept as long as it has a matching unit row and
            // the @kwartal dictionary row exists.
            this.attachParameterToCustomCommand("RbpdpData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));


            // Returns the reader for "RbpdpData". A report whose vrbpdp rows are all missing still
            // appears, with every A* value column NULL.
            return this.executeReader("RbpdpData");
        }

        /// <summary>
        /// Returns rows for 'rbNDSfd' reports with rbndsfd_P and rbndsfd_W pairs from
        /// vRbNDS_FinansowanieDeficytu, nine pairs in all: symbol E and E1 through E8.
        /// </summary>
        public SqlDataReader Rbndsfd(int rok, Guid kwartal, DateTime stanNa, Boolean tryb)
        {
            // Here the alias equals the symbol, so the E3 row's rbndsfd_P comes out as E3P. Each
            // row has the twelve shared columns followed by eighteen value columns, with NULLs for
            // any symbol the view lacks for that report.
            string query =
            @"
SELECT
ad_Jednostka.jst_Regon AS REGON,
ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, 
ad_Jednostka.jst_PK AS PK, 
ad_Jednostka.jst_GK AS GK, 
ad_Jednostka.jst_GT AS GT, 
ad_Jednostka.jst_PT AS PT, 
ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod as KWARTAL, 
sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,

E.rbndsfd_P EP, E.rbndsfd_W EW,
E1.rbndsfd_P E1P, E1.rbndsfd_W E1W,
E2.rbndsfd_P E2P, E2.rbndsfd_W E2W,
E3.rbndsfd_P E3P, E3.rbndsfd_W E3W,
E4.rbndsfd_P E4P, E4.rbndsfd_W E4W,
E5.rbndsfd_P E5P, E5.rbndsfd_W E5W,
E6.rbndsfd_P E6P, E6.rbndsfd_W E6W,
E7.rbndsfd_P E7P, E7.rbndsfd_W E7W,
E8.rbndsfd_P E8P, E8.rbndsfd_W E8W


FROM sb_ListaSprawozdanWgDatyIPotw('rbNDSfd', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vRbNDS_FinansowanieDeficytu E ON E.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E.sw_Symbol = 'E'
LEFT JOIN vRbNDS_FinansowanieDeficytu E1 ON E1.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E1.sw_Symbol = 'E1'
LEFT JOIN vRbNDS_FinansowanieDeficytu E2 ON E2.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E2.sw_Symbol = 'E2'
LEFT JOIN vRbNDS_FinansowanieDeficytu E3 ON E3.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E3.sw_Symbol = 'E3'
LEFT JOIN vRbNDS_FinansowanieDeficytu E4 ON E4.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E4.sw_Symbol = 'E4'
LEFT JOIN vRbNDS_FinansowanieDeficytu E5 ON E5.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E5.sw_Symbol = 'E5'
LEFT JOIN vRbNDS_FinansowanieDeficytu E6 ON E6.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E6.sw_Symbol = 'E6'
LEFT JOIN vRbNDS_FinansowanieDeficytu E7 ON E7.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E7.sw_Symbol = 'E7'
LEFT JOIN vRbNDS_FinansowanieDeficytu E8 ON E8.rbndsfd_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND E8.sw_Symbol = 'E8'

";
            // Uses the same register, attach and execute order as the other methods, under its own
            // command name "RbndsfdData".
            this.setCustomCommand("RbndsfdData", new SqlCommand(query));
            string rokk = rok.ToString();
            rokk = rokk.Substring(2, 2);
            this.attachParameterToCustomCommand("RbndsfdData", new SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("RbndsfdData", new SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("RbndsfdData", new SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("RbndsfdData", new SqlParameter("@rokl", rokk));
            this.attachParameterToCustomCommand("RbndsfdData", new SqlParameter("@tryb", tryb));
            // Same object-held flag as in the other methods; the listing function receives it as
            // its sixth argument.
            this.attachParameterToCustomCommand("RbndsfdData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            return this.executeReader("RbndsfdData");
        }

        /// <summary>
        /// Returns rows for 'rbNDSdu' reports from vRbNDS_DaneUzupelniajace. Symbols F1, F11–F14
        /// and F2–F5 each give a P and a W column, in that order in the SELECT.
        /// </summary>
        public SqlDataReader Rbndsdu(int rok, Guid kwartal, DateTime stanNa, Boolean tryb)
        {
            // Alias names such as F11 here are this view's own symbols. They are unrelated to
            // Rbzpg's F11 columns, which come from symbol 'F6' of a different view.
            string query =
            @"
SELECT
ad_Jednostka.jst_Regon AS REGON, 
ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, 
ad_Jednostka.jst_PK AS PK, 
ad_Jednostka.jst_GK AS GK, 
ad_Jednostka.jst_GT AS GT, 
ad_Jednostka.jst_PT AS PT, 
ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL,
sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,

F1.rbndsdu_P F1P, F1.rbndsdu_W F1W,
F11.rbndsdu_P F11P, F11.rbndsdu_W F11W,
F12.rbndsdu_P F12P, F12.rbndsdu_W F12W,
F13.rbndsdu_P F13P, F13.rbndsdu_W F13W,
F14.rbndsdu_P F14P, F14.rbndsdu_W F14W,
F2.rbndsdu_P F2P, F2.rbndsdu_W F2W,
F3.rbndsdu_P F3P, F3.rbndsdu_W F3W,
F4.rbndsdu_P F4P, F4.rbndsdu_W F4W,
F5.rbndsdu_P F5P, F5.rbndsdu_W F5W


FROM sb_ListaSprawozdanWgDatyIPotw('rbNDSdu', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vRbNDS_DaneUzupelniajace F1 ON F1.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F1.sw_Symbol = 'F1'
LEFT JOIN vRbNDS_DaneUzupelniajace F11 ON F11.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F11.sw_Symbol = 'F11'
LEFT JOIN vRbNDS_DaneUzupelniajace F12 ON F12.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F12.sw_Symbol = 'F12'
LEFT JOIN vRbNDS_DaneUzupelniajace F13 ON F13.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F13.sw_Symbol = 'F13'
LEFT JOIN vRbNDS_DaneUzupelniajace F14 ON F14.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F14.sw_Symbol = 'F14'
LEFT JOIN vRbNDS_DaneUzupelniajace F2 ON F2.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F2.sw_Symbol = 'F2'
LEFT JOIN vRbNDS_DaneUzupelniajace F3 ON F3.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F3.sw_Symbol = 'F3'
LEFT JOIN vRbNDS_DaneUzupelniajace F4 ON F4.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F4.sw_Symbol = 'F4'
LEFT JOIN vRbNDS_DaneUzupelniajace F5 ON F5.rbndsdu_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F5.sw_Symbol = 'F5'
";
            // Registers under "RbndsduData", and the attach calls and executeReader below use that
            // same name, so the parameters land on this command.
            this.setCustomCommand("RbndsduData", new SqlCommand(query));
            string rokk = rok.ToString();
            rokk = rokk.Substring(2, 2);
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@rokl", rokk));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@tryb", tryb));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            return this.executeReader("RbndsduData");
        }

        /// <summary>
        /// Returns rows for 'rbNDSpr' reports from vRbNDS_PrzychodyIRozchody. Symbols G1, G11, G2,
        /// G21, F1, F11, F2 and F21 each contribute a P and a W column.
        /// </summary>
        public SqlDataReader Rbndspr(int rok, Guid kwartal, DateTime stanNa, Boolean tryb)
        {
            // The sixteen value columns follow the twelve shared ones, and their names match the
            // view symbols, so G21.rbndspr_W is read as G21W.
            string query =
            @"
SELECT
ad_Jednostka.jst_Regon AS REGON, 
ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, 
ad_Jednostka.jst_PK AS PK, 
ad_Jednostka.jst_GK AS GK, 
ad_Jednostka.jst_GT AS GT, 
ad_Jednostka.jst_PT AS PT, 
ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL,
sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,

G1.rbndspr_P G1P, G1.rbndspr_W G1W,
G11.rbndspr_P G11P, G11.rbndspr_W G11W,
G2.rbndspr_P G2P, G2.rbndspr_W G2W,
G21.rbndspr_P G21P, G21.rbndspr_W G21W,

F1.rbndspr_P F1P, F1.rbndspr_W F1W,
F11.rbndspr_P F11P, F11.rbndspr_W F11W,
F2.rbndspr_P F2P, F2.rbndspr_W F2W,
F21.rbndspr_P F21P, F21.rbndspr_W F21W


FROM sb_ListaSprawozdanWgDatyIPotw('rbNDSpr', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vRbNDS_PrzychodyIRozchody G1 ON G1.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND G1.sw_Symbol = 'G1'
LEFT JOIN vRbNDS_PrzychodyIRozchody G11 ON G11.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND G11.sw_Symbol = 'G11'
LEFT JOIN vRbNDS_PrzychodyIRozchody G2 ON G2.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND G2.sw_Symbol = 'G2'
LEFT JOIN vRbNDS_PrzychodyIRozchody G21 ON G21.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND G21.sw_Symbol = 'G21'
LEFT JOIN vRbNDS_PrzychodyIRozchody F1 ON F1.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F1.sw_Symbol = 'F1'
LEFT JOIN vRbNDS_PrzychodyIRozchody F11 ON F11.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F11.sw_Symbol = 'F11'
LEFT JOIN vRbNDS_PrzychodyIRozchody F2 ON F2.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F2.sw_Symbol = 'F2'
LEFT JOIN vRbNDS_PrzychodyIRozchody F21 ON F21.rbndspr_spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID				    AND F21.sw_Symbol = 'F21'
";
            // Every attach call and the executeReader below use "RbndsduData". All of them must
            // name the same command as this registration, or the parameters would not reach the
            // query they belong to.
            this.setCustomCommand("RbndsduData", new SqlCommand(query));
            string rokk = rok.ToString();
            rokk = rokk.Substring(2, 2);
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@rokl", rokk));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@tryb", tryb));
            this.attachParameterToCustomCommand("RbndsduData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            // Returns the reader for the command just built. As elsewhere, a @kwartal id with no
            // ad_Slownik row gives an empty reader rather than an error.
            return this.executeReader("RbndsduData");
        }
    }
}
