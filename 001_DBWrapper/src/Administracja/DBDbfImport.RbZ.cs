/*
 * Runs three parameterized SQL Server queries that read quarterly 'Rb-Z' report data and return an
 * open SqlDataReader. Each method follows the same sequence: build the query text, register it
 * with the base wrapper under a fixed command key, attach parameters to that key, then execute the
 * key. All three select reports the same way, through the list function, the unit and dictionary
 * joins and the JOP filter. They differ only in which per-symbol view rows are spread into columns
 * by repeated LEFT JOINs.
 */
using System;
using System.Data.SqlClient;

namespace DBWrapper.Administracja
{
public partial class DBDbfImport : Velletec.Library.DbWrapper.AbstractMSSQLWrapper 
{
    /// <summary>
    /// Returns one row per selected report with two figures from vRbZ_ZobowiazaniaKrotkoterminowe:
    /// the value under symbol 'A' as OA and under symbol 'B' as OB. rok is the full year, kwartal
    /// is the Guid of a dictionary entry, and stanNa and tryb go straight to the list function.
    /// _sprawozdaniaJOP chooses reports with or without a JOP symbol.
    /// </summary>
    public SqlDataReader Rbzzk(int rok,Guid kwartal, DateTime stanNa, bool tryb ,bool _sprawozdaniaJOP)
        {
            // The list function supplies the report and unit IDs. The derived table mmm, joined ON
            // 1=1, adds the two-digit year to every row as ROK. The join to ad_Slownik on @kwartal
            // provides the period code as KWARTAL; if no dictionary entry has that ID, the inner
            // join returns no rows at all. The LEFT JOINs keep a report that has no 'A' or 'B' row
            // and leave OA or OB NULL; several view rows for one symbol would repeat the report.
            string sqlCmd = @"
                SELECT 
                ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
                ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
                mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA, zk1.rbzzk_O AS OA,zk2.rbzzk_O AS OB
                FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok , @kwartal , @stanNa , @tryb, @_zatwPrzezRIO )
                  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
                INNER JOIN sb_Sprawozdanie ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = sb_Sprawozdanie.spr_ID
                INNER JOIN ad_Jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
                LEFT JOIN vRbZ_ZobowiazaniaKrotkoterminowe zk1 ON zk1.rbzzk_spr_ID=dbo.sb_Sprawozdanie.spr_ID AND zk1.sw_symbol='A'
                LEFT JOIN vRbZ_ZobowiazaniaKrotkoterminowe zk2 ON zk2.rbzzk_spr_ID=dbo.sb_Sprawozdanie.spr_ID AND zk2.sw_symbol='B'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";
            // The key "rbzzkData" links this registration to the attach and execute calls below,
            // so all of them must use exactly the same string.
            this.setCustomCommand("rbzzkData", new SqlCommand(sqlCmd));
            string rokl = rok.ToString();
            // Keeps the third and fourth characters of the year text, so 2023 becomes "23" and is
            // bound to @rokl for the ROK column. A year with fewer than four characters, for
            // example 999, makes Substring throw ArgumentOutOfRangeException before any query
            // runs.
            rokl = rokl.Substring(2, 2);
            // The full year goes to the list function as @rok, while the trimmed text goes only to
            // the output column.
            this.attachParameterToCustomCommand("rbzzkData", new System.Data.SqlClient.SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("rbzzkData", new System.Data.SqlClient.SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("rbzzkData", new System.Data.SqlClient.SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("rbzzkData", new System.Data.SqlClient.SqlParameter("@rokl", rokl));
            this.attachParameterToCustomCommand("rbzzkData", new System.Data.SqlClient.SqlParameter("@tryb", tryb));
            // _zatwPrzezRIO is not an argument of this method, so whatever value the instance
            // holds at call time becomes the list function's last argument.
            this.attachParameterToCustomCommand("rbzzkData", new System.Data.SqlClient.SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // A C# bool is always bound as 0 or 1, so the query's IS NULL branch never matches
            // from here. true keeps only reports whose spr_SymbolJOP_slo_ID is set, and false
            // keeps only those where it is NULL.
            this.attachParameterToCustomCommand("rbzzkData", new System.Data.SqlClient.SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
            
            // The reader is returned open, and the aliases in the query text are the column names
            // it exposes, so renaming an alias changes what consumers must look up.
            return this.executeReader("rbzzkData");
        }

    /// <summary>
    /// Returns report rows with figures from vrbz_tytulydluzne in nineteen columns for each of
    /// eleven symbols: E, E1, E1.1, E1.2, E2, E2.1, E2.2, E3, E4, E4.1 and E4.2. Each alias joins
    /// the symbol written without its dot to a suffix, so TD_E21.rbztd_KG1 becomes E21KR and
    /// TD_E.rbztd_Z becomes plain E. Parameters have the same meaning as in Rbzzk.
    /// </summary>
    public SqlDataReader Rbz(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
    {
        // Every TD_ alias is a separate LEFT JOIN on the same view, so a report that lacks a
        // symbol still appears, with that block of columns NULL. E1.1, E2.1 and E4.1 also match
        // the undotted forms E11, E21 and E41, while E1.2, E2.2 and E4.2 match only the dotted
        // form. If a report has rows under both forms of one symbol, it is returned once for each
        // match.
        string sqlCmd = @"
SELECT
	ad_Jednostka.jst_Regon REGON, 
    ad_Jednostka.jst_Nazwa NAZWAJST,
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	TD_E.rbztd_Z E, TD_E.rbztd_KO EKO, TD_E.rbztd_KFP EKF, TD_E.rbztd_KG1 EKR, TD_E.rbztd_KSP EKP, TD_E.rbztd_KG2 EKS, TD_E.rbztd_KG3 EKU,TD_E.rbztd_KG4 EG4, TD_E.rbztd_KBC EKC, TD_E.rbztd_KBK EKK, TD_E.rbztd_ZO EZO, TD_E.rbztd_ZIP EZZ, TD_E.rbztd_ZIF EZF, TD_E.rbztd_KIF EIF,TD_E.rbztd_KPN EPN,TD_E.rbztd_KGD EGD,TD_E.rbztd_KIN EIN,TD_E.rbztd_ZSE ESE,TD_E.rbztd_ZPZ EPZ,
	TD_E1.rbztd_Z E1, TD_E1.rbztd_KO E1KO, TD_E1.rbztd_KFP E1KF, TD_E1.rbztd_KG1 E1KR, TD_E1.rbztd_KSP E1KP, TD_E1.rbztd_KG2 E1KS, TD_E1.rbztd_KG3 E1KU,TD_E1.rbztd_KG4 E1G4, TD_E1.rbztd_KBC E1KC, TD_E1.rbztd_KBK E1KK, TD_E1.rbztd_ZO E1ZO, TD_E1.rbztd_ZIP E1ZZ, TD_E1.rbztd_ZIF E1ZF, TD_E1.rbztd_KIF E1IF,TD_E1.rbztd_KPN E1PN,TD_E1.rbztd_KGD E1GD,TD_E1.rbztd_KIN E1IN,TD_E1.rbztd_ZSE E1SE,TD_E1.rbztd_ZPZ E1PZ,
	TD_E11.rbztd_Z E11, TD_E11.rbztd_KO E11KO, TD_E11.rbztd_KFP E11KF, TD_E11.rbztd_KG1 E11KR, TD_E11.rbztd_KSP E11KP, TD_E11.rbztd_KG2 E11KS, TD_E11.rbztd_KG3 E11KU,TD_E11.rbztd_KG4 E11G4, TD_E11.rbztd_KBC E11KC, TD_E11.rbztd_KBK E11KK, TD_E11.rbztd_ZO E11ZO, TD_E11.rbztd_ZIP E11ZZ, TD_E11.rbztd_ZIF E11ZF, TD_E11.rbztd_KIF E11IF,TD_E11.rbztd_KPN E11PN,TD_E11.rbztd_KGD E11GD,TD_E11.rbztd_KIN E11IN,TD_E11.rbztd_ZSE E11SE,TD_E11.rbztd_ZPZ E11PZ,
	TD_E12.rbztd_Z E12, TD_E12.rbztd_KO E12KO, TD_E12.rbztd_KFP E12KF, TD_E12.rbztd_KG1 E12KR, TD_E12.rbztd_KSP E12KP, TD_E12.rbztd_KG2 E12KS, TD_E12.rbztd_KG3 E12KU,TD_E12.rbztd_KG4 E12G4, TD_E12.rbztd_KBC E12KC, TD_E12.rbztd_KBK E12KK, TD_E12.rbztd_ZO E12ZO, TD_E12.rbztd_ZIP E12ZZ, TD_E12.rbztd_ZIF E12ZF, TD_E12.rbztd_KIF E12IF,TD_E12.rbztd_KPN E12PN,TD_E12.rbztd_KGD E12GD,TD_E12.rbztd_KIN E12IN,TD_E12.rbztd_ZSE E12SE,TD_E12.rbztd_ZPZ E12PZ,
	TD_E2.rbztd_Z E2, TD_E2.rbztd_KO E2KO, TD_E2.rbztd_KFP E2KF, TD_E2.rbztd_KG1 E2KR, TD_E2.rbztd_KSP E2KP, TD_E2.rbztd_KG2 E2KS, TD_E2.rbztd_KG3 E2KU,TD_E2.rbztd_KG4 E2G4, TD_E2.rbztd_KBC E2KC, TD_E2.rbztd_KBK E2KK, TD_E2.rbztd_ZO E2ZO, TD_E2.rbztd_ZIP E2ZZ, TD_E2.rbztd_ZIF E2ZF, TD_E2.rbztd_KIF E2IF,TD_E2.rbztd_KPN E2PN,TD_E2.rbztd_KGD E2GD,TD_E2.rbztd_KIN E2IN,TD_E2.rbztd_ZSE E2SE,TD_E2.rbztd_ZPZ E2PZ,
	TD_E21.rbztd_Z E21, TD_E21.rbztd_KO E21KO, TD_E21.rbztd_KFP E21KF, TD_E21.rbztd_KG1 E21KR, TD_E21.rbztd_KSP E21KP, TD_E21.rbztd_KG2 E21KS, TD_E21.rbztd_KG3 E21KU,TD_E21.rbztd_KG4 E21G4, TD_E21.rbztd_KBC E21KC, TD_E21.rbztd_KBK E21KK, TD_E21.rbztd_ZO E21ZO, TD_E21.rbztd_ZIP E21ZZ, TD_E21.rbztd_ZIF E21ZF, TD_E21.rbztd_KIF E21IF,TD_E21.rbztd_KPN E21PN,TD_E21.rbztd_KGD E21GD,TD_E21.rbztd_KIN E21IN,TD_E21.rbztd_ZSE E21SE,TD_E21.rbztd_ZPZ E21PZ,
	TD_E22.rbztd_Z E22, TD_E22.rbztd_KO E22KO, TD_E22.rbztd_KFP E22KF, TD_E22.rbztd_KG1 E22KR, TD_E22.rbztd_KSP E22KP, TD_E22.rbztd_KG2 E22KS, TD_E22.rbztd_KG3 E22KU,TD_E22.rbztd_KG4 E22G4, TD_E22.rbztd_KBC E22KC, TD_E22.rbztd_KBK E22KK, TD_E22.rbztd_ZO E22ZO, TD_E22.rbztd_ZIP E22ZZ, TD_E22.rbztd_ZIF E22ZF,  TD_E22.rbztd_KIF E22IF,TD_E22.rbztd_KPN E22PN,TD_E22.rbztd_KGD E22GD,TD_E22.rbztd_KIN E22IN,TD_E22.rbztd_ZSE E22SE,TD_E22.rbztd_ZPZ E22PZ,
	TD_E3.rbztd_Z E3, TD_E3.rbztd_KO E3KO, TD_E3.rbztd_KFP E3KF, TD_E3.rbztd_KG1 E3KR, TD_E3.rbztd_KSP E3KP, TD_E3.rbztd_KG2 E3KS, TD_E3.rbztd_KG3 E3KU,TD_E3.rbztd_KG4 E3G4, TD_E3.rbztd_KBC E3KC, TD_E3.rbztd_KBK E3KK, TD_E3.rbztd_ZO E3ZO, TD_E3.rbztd_ZIP E3ZZ, TD_E3.rbztd_ZIF E3ZF, TD_E3.rbztd_KIF E3IF,TD_E3.rbztd_KPN E3PN,TD_E3.rbztd_KGD E3GD,TD_E3.rbztd_KIN E3IN,TD_E3.rbztd_ZSE E3SE,TD_E3.rbztd_ZPZ E3PZ,
	TD_E4.rbztd_Z E4, TD_E4.rbztd_KO E4KO, TD_E4.rbztd_KFP E4KF, TD_E4.rbztd_KG1 E4KR, TD_E4.rbztd_KSP E4KP, TD_E4.rbztd_KG2 E4KS, TD_E4.rbztd_KG3 E4KU,TD_E4.rbztd_KG4 E4G4, TD_E4.rbztd_KBC E4KC, TD_E4.rbztd_KBK E4KK, TD_E4.rbztd_ZO E4ZO, TD_E4.rbztd_ZIP E4ZZ, TD_E4.rbztd_ZIF E4ZF,  TD_E4.rbztd_KIF E4IF,TD_E4.rbztd_KPN E4PN,TD_E4.rbztd_KGD E4GD,TD_E4.rbztd_KIN E4IN,TD_E4.rbztd_ZSE E4SE,TD_E4.rbztd_ZPZ E4PZ,
	TD_E41.rbztd_Z E41, TD_E41.rbztd_KO E41KO, TD_E41.rbztd_KFP E41KF, TD_E41.rbztd_KG1 E41KR, TD_E41.rbztd_KSP E41KP, TD_E41.rbztd_KG2 E41KS, TD_E41.rbztd_KG3 E41KU,TD_E41.rbztd_KG4 E41G4, TD_E41.rbztd_KBC E41KC, TD_E41.rbztd_KBK E41KK, TD_E41.rbztd_ZO E41ZO, TD_E41.rbztd_ZIP E41ZZ, TD_E41.rbztd_ZIF E41ZF,  TD_E41.rbztd_KIF E41IF,TD_E41.rbztd_KPN E41PN,TD_E41.rbztd_KGD E41GD,TD_E41.rbztd_KIN E41IN,TD_E41.rbztd_ZSE E41SE,TD_E41.rbztd_ZPZ E41PZ,
	TD_E42.rbztd_Z E42, TD_E42.rbztd_KO E42KO, TD_E42.rbztd_KFP E42KF, TD_E42.rbztd_KG1 E42KR, TD_E42.rbztd_KSP E42KP, TD_E42.rbztd_KG2 E42KS, TD_E42.rbztd_KG3 E42KU,TD_E42.rbztd_KG4 E42G4, TD_E42.rbztd_KBC E42KC, TD_E42.rbztd_KBK E42KK, TD_E42.rbztd_ZO E42ZO, TD_E42.rbztd_ZIP E42ZZ, TD_E42.rbztd_ZIF E42ZF, TD_E42.rbztd_KIF E42IF,TD_E42.rbztd_KPN E42PN,TD_E42.rbztd_KGD E42GD,TD_E42.rbztd_KIN E42IN,TD_E42.rbztd_ZSE E42SE,TD_E42.rbztd_ZPZ E42PZ

FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbz_tytulydluzne AS TD_E ON sb_Sprawozdanie.spr_ID = TD_E.rbztd_spr_ID AND TD_E.sw_Symbol = 'E'
LEFT JOIN vrbz_tytulydluzne AS TD_E1 ON sb_Sprawozdanie.spr_ID = TD_E1.rbztd_spr_ID AND TD_E1.sw_Symbol = 'E1'
LEFT JOIN vrbz_tytulydluzne AS TD_E11 ON sb_Sprawozdanie.spr_ID = TD_E11.rbztd_spr_ID AND (TD_E11.sw_Symbol = 'E11' or TD_E11.sw_Symbol = 'E1.1')
LEFT JOIN vrbz_tytulydluzne AS TD_E12 ON sb_Sprawozdanie.spr_ID = TD_E12.rbztd_spr_ID AND  TD_E12.sw_Symbol = 'E1.2'
LEFT JOIN vrbz_tytulydluzne AS TD_E2 ON sb_Sprawozdanie.spr_ID = TD_E2.rbztd_spr_ID AND TD_E2.sw_Symbol = 'E2'
LEFT JOIN vrbz_tytulydluzne AS TD_E21 ON sb_Sprawozdanie.spr_ID = TD_E21.rbztd_spr_ID AND (TD_E21.sw_Symbol = 'E21' or TD_E21.sw_Symbol = 'E2.1')
LEFT JOIN vrbz_tytulydluzne AS TD_E22 ON sb_Sprawozdanie.spr_ID = TD_E22.rbztd_spr_ID AND TD_E22.sw_Symbol = 'E2.2'
LEFT JOIN vrbz_tytulydluzne AS TD_E3 ON sb_Sprawozdanie.spr_ID = TD_E3.rbztd_spr_ID AND TD_E3.sw_Symbol = 'E3'
LEFT JOIN vrbz_tytulydluzne AS TD_E4 ON sb_Sprawozdanie.spr_ID = TD_E4.rbztd_spr_ID AND TD_E4.sw_Symbol = 'E4'
LEFT JOIN vrbz_tytulydluzne AS TD_E41 ON sb_Sprawozdanie.spr_ID = TD_E41.rbztd_spr_ID AND (TD_E41.sw_Symbol = 'E41' or TD_E41.sw_Symbol = 'E4.1')
LEFT JOIN vrbz_tytulydluzne AS TD_E42 ON sb_Sprawozdanie.spr_ID = TD_E42.rbztd_spr_ID AND TD_E42.sw_Symbol = 'E4.2' 
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";
        // This runs the same register, attach and execute sequence as Rbzzk, under the key
        // "RbzData", which every call below repeats.
        this.setCustomCommand("RbzData", new SqlCommand(sqlCmd));
        string rokl = rok.ToString();
        // As in Rbzzk, 2023 becomes "23", and a year shorter than four characters throws here.
        rokl = rokl.Substring(2, 2);
        this.attachParameterToCustomCommand("RbzData", new System.Data.SqlClient.SqlParameter("@rok", rok));
        this.attachParameterToCustomCommand("RbzData", new System.Data.SqlClient.SqlParameter("@kwartal", kwartal));
        this.attachParameterToCustomCommand("RbzData", new System.Data.SqlClient.SqlParameter("@stanNa", stanNa));
        this.attachParameterToCustomCommand("RbzData", new System.Data.SqlClient.SqlParameter("@rokl", rokl));
        this.attachParameterToCustomCommand("RbzData", new System.Data.SqlClient.SqlParameter("@tryb", tryb));
        // This value is read from the instance, not from the arguments, just as in Rbzzk.
        this.attachParameterToCustomCommand("RbzData", new System.Data.SqlClient.SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
        // Because the argument is a bool, this filter always keeps only JOP or only non-JOP
        // reports and never both.
        this.attachParameterToCustomCommand("RbzData", new System.Data.SqlClient.SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

        // The open reader is handed back with the column names given by the aliases above.
        return this.executeReader("RbzData");
    }

    /// <summary>
    /// Returns report rows with seven figures from vRbZ_TytulyDluzneKredytyPozyczki for each symbol
    /// '1' through '6', each suffixed with its digit; for example symbol 3's rbztk_BK becomes ZBK3.
    /// The view row whose symbol is NULL is returned under the unsuffixed names ZO, ZBK, ZIF, ZIP,
    /// ZPN, ZPW and ZWZ.
    /// </summary>
    public SqlDataReader Rbztk(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
    {
        // TK_0 is matched with sw_Symbol IS NULL rather than with =, because in SQL an equality
        // with NULL never matches. This keeps the row without a symbol apart from the numbered
        // ones. A missing symbol leaves its seven columns NULL without dropping the report.
        string sqlCmd = @"
SELECT
	ad_Jednostka.jst_Regon REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	TK_1.rbztk_O ZO1, TK_1.rbztk_BK ZBK1, TK_1.rbztk_INF ZIF1, TK_1.rbztk_IP ZIP1, TK_1.rbztk_PN ZPN1, TK_1.rbztk_PW ZPW1, TK_1.rbztk_WZ ZWZ1,
	TK_2.rbztk_O ZO2, TK_2.rbztk_BK ZBK2, TK_2.rbztk_INF ZIF2, TK_2.rbztk_IP ZIP2, TK_2.rbztk_PN ZPN2, TK_2.rbztk_PW ZPW2, TK_2.rbztk_WZ ZWZ2,
	TK_3.rbztk_O ZO3, TK_3.rbztk_BK ZBK3, TK_3.rbztk_INF ZIF3, TK_3.rbztk_IP ZIP3, TK_3.rbztk_PN ZPN3, TK_3.rbztk_PW ZPW3, TK_3.rbztk_WZ ZWZ3,
	TK_4.rbztk_O ZO4, TK_4.rbztk_BK ZBK4, TK_4.rbztk_INF ZIF4, TK_4.rbztk_IP ZIP4, TK_4.rbztk_PN ZPN4, TK_4.rbztk_PW ZPW4, TK_4.rbztk_WZ ZWZ4,
	TK_5.rbztk_O ZO5, TK_5.rbztk_BK ZBK5, TK_5.rbztk_INF ZIF5, TK_5.rbztk_IP ZIP5, TK_5.rbztk_PN ZPN5, TK_5.rbztk_PW ZPW5, TK_5.rbztk_WZ ZWZ5,
	TK_6.rbztk_O ZO6, TK_6.rbztk_BK ZBK6, TK_6.rbztk_INF ZIF6, TK_6.rbztk_IP ZIP6, TK_6.rbztk_PN ZPN6, TK_6.rbztk_PW ZPW6, TK_6.rbztk_WZ ZWZ6,
	TK_0.rbztk_O ZO, TK_0.rbztk_BK ZBK, TK_0.rbztk_INF ZIF, TK_0.rbztk_IP ZIP, TK_0.rbztk_PN ZPN, TK_0.rbztk_PW ZPW, TK_0.rbztk_WZ ZWZ

FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-Z', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vRbZ_TytulyDluzneKredytyPozyczki AS TK_1 ON sb_Sprawozdanie.spr_ID = TK_1.rbztk_spr_ID AND TK_1.sw_Symbol = '1'
LEFT JOIN vRbZ_TytulyDluzneKredytyPozyczki AS TK_2 ON sb_Sprawozdanie.spr_ID = TK_2.rbztk_spr_ID AND TK_2.sw_Symbol = '2'
LEFT JOIN vRbZ_TytulyDluzneKredytyPozyczki AS TK_3 ON sb_Sprawozdanie.spr_ID = TK_3.rbztk_spr_ID AND TK_3.sw_Symbol = '3'
LEFT JOIN vRbZ_TytulyDluzneKredytyPozyczki AS TK_4 ON sb_Sprawozdanie.spr_ID = TK_4.rbztk_spr_ID AND TK_4.sw_Symbol = '4'
LEFT JOIN vRbZ_TytulyDluzneKredytyPozyczki AS TK_5 ON sb_Sprawozdanie.spr_ID = TK_5.rbztk_spr_ID AND TK_5.sw_Symbol = '5'
LEFT JOIN vRbZ_TytulyDluzneKredytyPozyczki AS TK_6 ON sb_Sprawozdanie.spr_ID = TK_6.rbztk_spr_ID AND TK_6.sw_Symbol = '6'
LEFT JOIN vRbZ_TytulyDluzneKredytyPozyczki AS TK_0 ON sb_Sprawozdanie.spr_ID = TK_0.rbztk_spr_ID AND TK_0.sw_Symbol is null
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";
        // The key "RbztkData" must match the attach and execute calls that follow.
        this.setCustomCommand("RbztkData", new SqlCommand(sqlCmd));
        string rokl = rok.ToString();
        // This keeps the last two digits of a four-digit year for the ROK column, so 2023 becomes
        // "23".
        rokl = rokl.Substring(2, 2);
        this.attachParameterToCustomCommand("RbztkData", new System.Data.SqlClient.SqlParameter("@rok", rok));
        this.attachParameterToCustomCommand("RbztkData", new System.Data.SqlClient.SqlParameter("@kwartal", kwartal));
        this.attachParameterToCustomCommand("RbztkData", new System.Data.SqlClient.SqlParameter("@stanNa", stanNa));
        this.attachParameterToCustomCommand("RbztkData", new System.Data.SqlClient.SqlParameter("@rokl", rokl));
        this.attachParameterToCustomCommand("RbztkData", new System.Data.SqlClient.SqlParameter("@tryb", tryb));
        // The value comes from the instance state at call time, as in the other two methods.
        this.attachParameterToCustomCommand("RbztkData", new System.Data.SqlClient.SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
        this.attachParameterToCustomCommand("RbztkData", new System.Data.SqlClient.SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));

            // The open reader is returned with the ZO1 to ZWZ6 and unsuffixed columns named by the
            // aliases.
            return this.executeReader("RbztkData");
        }
}}
