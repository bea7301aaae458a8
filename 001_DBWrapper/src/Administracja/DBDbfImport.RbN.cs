/*
 * Builds and runs three parameterized SQL queries, each returning one row per report from
 * sb_ListaSprawozdanWgDatyIPotw for a year, period and as-of date. Each row carries the unit's
 * identifying columns plus line-item values flattened into prefixed columns. Rbn and Rbn4 spread
 * different symbol groups of the vrbn view across columns, and Rbnpg does the same for four
 * symbols of vRbN_PoreczeniaGwarancje. Every method follows one sequence: register the SQL under a
 * fixed key with setCustomCommand, attach seven parameters under that key, then return the reader
 * from executeReader for the same key. All three share the two-digit year rule, the class member
 * _zatwPrzezRIO and the JOP filter.
 */
using System;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public partial class DBDbfImport : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Returns one row per report from the rb-n list, with vrbn columns for symbols N, N1,
        /// N1.1, N1.2, N2, N2.1, N2.2, N3, N3.1, N3.2 and N3.3. Each output name is the alias
        /// prefix plus a short suffix, e.g. N11.rbn_KG1 becomes N11KR and N11.rbn_ZIP becomes
        /// N11ZZ, while rbn_N appears under the bare prefix. Readers that look columns up by name
        /// depend on these exact aliases. For N1.1 and N2.1, either the dotted or the undotted
        /// symbol is matched.
        /// </summary>
        public SqlDataReader Rbn(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            // The list function decides which reports appear, and the joins only add columns. The
            // derived table mmm has one row, so joining it ON 1=1 copies the two-digit year into
            // ROK on every row. okresyMF is joined on slo_ID=@kwartal rather than on the report,
            // so every row gets the same KWARTAL code. If no dictionary row has that ID, the inner
            // join returns no rows at all. Each vrbn alias is a LEFT JOIN on report ID and symbol,
            // so a missing symbol gives NULLs instead of dropping the report. More than one
            // matching view row for one alias multiplies that report's rows.
            string qRbn = @"
SELECT
ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST, 
ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
N.rbn_N N, N.rbn_KO NKO, N.rbn_KFP NKF, N.rbn_KG1 NKR, N.rbn_KSP NKP, N.rbn_KG2 NKS, N.rbn_KG3 NKU, N.rbn_KG4 NG4, N.rbn_KBC NKC, N.rbn_KBK NKK, N.rbn_ZO NZO, N.rbn_ZIP NZZ, N.rbn_ZIF NZF,  N.rbn_KIF NIF, N.rbn_KPN NPN, N.rbn_KGD NGD, N.rbn_KIN NIN, N.rbn_ZSE NSE, N.rbn_ZPZ NPZ,
N1.rbn_N N1, N1.rbn_KO N1KO, N1.rbn_KFP N1KF, N1.rbn_KG1 N1KR, N1.rbn_KSP N1KP, N1.rbn_KG2 N1KS, N1.rbn_KG3 N1KU,N1.rbn_KG4 N1G4, N1.rbn_KBC N1KC, N1.rbn_KBK N1KK, N1.rbn_ZO N1ZO, N1.rbn_ZIP N1ZZ, N1.rbn_ZIF N1ZF, N1.rbn_KIF N1IF, N1.rbn_KPN N1PN, N1.rbn_KGD N1GD, N1.rbn_KIN N1IN,N1.rbn_ZSE N1SE, N1.rbn_ZPZ N1PZ,
N11.rbn_N N11, N11.rbn_KO N11KO, N11.rbn_KFP N11KF, N11.rbn_KG1 N11KR, N11.rbn_KSP N11KP, N11.rbn_KG2 N11KS, N11.rbn_KG3 N11KU,N11.rbn_KG4 N11G4, N11.rbn_KBC N11KC, N11.rbn_KBK N11KK, N11.rbn_ZO N11ZO, N11.rbn_ZIP N11ZZ, N11.rbn_ZIF N11ZF,  N11.rbn_KIF N11IF, N11.rbn_KPN N11PN, N11.rbn_KGD N11GD, N11.rbn_KIN N11IN, N11.rbn_ZSE N11SE, N11.rbn_ZPZ N11PZ,
N12.rbn_N N12, N12.rbn_KO N12KO, N12.rbn_KFP N12KF, N12.rbn_KG1 N12KR, N12.rbn_KSP N12KP, N12.rbn_KG2 N12KS, N12.rbn_KG3 N12KU,N12.rbn_KG4 N12G4, N12.rbn_KBC N12KC, N12.rbn_KBK N12KK, N12.rbn_ZO N12ZO, N12.rbn_ZIP N12ZZ, N12.rbn_ZIF N12ZF,	 N12.rbn_KIF N12IF, N12.rbn_KPN N12PN, N12.rbn_KGD N12GD, N12.rbn_KIN N12IN, N12.rbn_ZSE N12SE, N12.rbn_ZPZ N12PZ,
N2.rbn_N N2, N2.rbn_KO N2KO, N2.rbn_KFP N2KF, N2.rbn_KG1 N2KR, N2.rbn_KSP N2KP, N2.rbn_KG2 N2KS, N2.rbn_KG3 N2KU,N2.rbn_KG4 N2G4, N2.rbn_KBC N2KC, N2.rbn_KBK N2KK, N2.rbn_ZO N2ZO, N2.rbn_ZIP N2ZZ, N2.rbn_ZIF N2ZF,  N2.rbn_KIF N2IF, N2.rbn_KPN N2PN, N2.rbn_KGD N2GD, N2.rbn_KIN N2IN, N2.rbn_ZSE N2SE, N2.rbn_ZPZ N2PZ,
N21.rbn_N N21, N21.rbn_KO N21KO, N21.rbn_KFP N21KF, N21.rbn_KG1 N21KR, N21.rbn_KSP N21KP, N21.rbn_KG2 N21KS, N21.rbn_KG3 N21KU,N21.rbn_KG4 N21G4, N21.rbn_KBC N21KC, N21.rbn_KBK N21KK, N21.rbn_ZO N21ZO, N21.rbn_ZIP N21ZZ, N21.rbn_ZIF N21ZF,  N21.rbn_KIF N21IF, N21.rbn_KPN N21PN, N21.rbn_KGD N21GD, N21.rbn_KIN N21IN, N21.rbn_ZSE N21SE, N21.rbn_ZPZ N21PZ,
N22.rbn_N N22, N22.rbn_KO N22KO, N22.rbn_KFP N22KF, N22.rbn_KG1 N22KR, N22.rbn_KSP N22KP, N22.rbn_KG2 N22KS, N22.rbn_KG3 N22KU,N22.rbn_KG4 N22G4, N22.rbn_KBC N22KC, N22.rbn_KBK N22KK, N22.rbn_ZO N22ZO, N22.rbn_ZIP N22ZZ, N22.rbn_ZIF N22ZF,  N22.rbn_KIF N22IF, N22.rbn_KPN N22PN, N22.rbn_KGD N22GD, N22.rbn_KIN N22IN, N22.rbn_ZSE N22SE, N22.rbn_ZPZ N22PZ,
N3.rbn_N N3, N3.rbn_KO N3KO, N3.rbn_KFP N3KF, N3.rbn_KG1 N3KR, N3.rbn_KSP N3KP, N3.rbn_KG2 N3KS, N3.rbn_KG3 N3KU,N3.rbn_KG4 N3G4, N3.rbn_KBC N3KC, N3.rbn_KBK N3KK, N3.rbn_ZO N3ZO, N3.rbn_ZIP N3ZZ, N3.rbn_ZIF N3ZF,  N3.rbn_KIF N3IF, N3.rbn_KPN N3PN, N3.rbn_KGD N3GD, N3.rbn_KIN N3IN, N3.rbn_ZSE N3SE, N3.rbn_ZPZ N3PZ,
N31.rbn_N N31, N31.rbn_KO N31KO, N31.rbn_KFP N31KF, N31.rbn_KG1 N31KR, N31.rbn_KSP N31KP, N31.rbn_KG2 N31KS, N31.rbn_KG3 N31KU,N31.rbn_KG4 N31G4, N31.rbn_KBC N31KC, N31.rbn_KBK N31KK, N31.rbn_ZO N31ZO, N31.rbn_ZIP N31ZZ, N31.rbn_ZIF N31ZF,  N31.rbn_KIF N31IF, N31.rbn_KPN N31PN, N31.rbn_KGD N31GD, N31.rbn_KIN N31IN, N31.rbn_ZSE N31SE, N31.rbn_ZPZ N31PZ,
N32.rbn_N N32, N32.rbn_KO N32KO, N32.rbn_KFP N32KF, N32.rbn_KG1 N32KR, N32.rbn_KSP N32KP, N32.rbn_KG2 N32KS, N32.rbn_KG3 N32KU,N32.rbn_KG4 N32G4, N32.rbn_KBC N32KC, N32.rbn_KBK N32KK, N32.rbn_ZO N32ZO, N32.rbn_ZIP N32ZZ, N32.rbn_ZIF N32ZF,  N32.rbn_KIF N32IF, N32.rbn_KPN N32PN, N32.rbn_KGD N32GD, N32.rbn_KIN N32IN, N32.rbn_ZSE N32SE, N32.rbn_ZPZ N32PZ,
N33.rbn_N N33, N33.rbn_KO N33KO, N33.rbn_KFP N33KF, N33.rbn_KG1 N33KR, N33.rbn_KSP N33KP, N33.rbn_KG2 N33KS, N33.rbn_KG3 N33KU,N33.rbn_KG4 N33G4, N33.rbn_KBC N33KC, N33.rbn_KBK N33KK, N33.rbn_ZO N33ZO, N33.rbn_ZIP N33ZZ, N33.rbn_ZIF N33ZF,  N33.rbn_KIF N33IF, N33.rbn_KPN N33PN, N33.rbn_KGD N33GD, N33.rbn_KIN N33IN, N33.rbn_ZSE N33SE, N33.rbn_ZPZ N33PZ

FROM sb_ListaSprawozdanWgDatyIPotw('rb-n', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbn N ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N.rbn_spr_ID AND N.sw_Symbol = 'N'
LEFT JOIN vrbn N1 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N1.rbn_spr_ID AND N1.sw_Symbol = 'N1'
LEFT JOIN vrbn N11 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N11.rbn_spr_ID AND (N11.sw_Symbol = 'N11' or N11.sw_Symbol = 'N1.1')
LEFT JOIN vrbn N12 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N12.rbn_spr_ID AND N12.sw_Symbol = 'N1.2'
LEFT JOIN vrbn N2 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N2.rbn_spr_ID AND N2.sw_Symbol = 'N2'
LEFT JOIN vrbn N21 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N21.rbn_spr_ID AND (N21.sw_Symbol = 'N21' or N21.sw_Symbol = 'N2.1')
LEFT JOIN vrbn N22 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N22.rbn_spr_ID AND N22.sw_Symbol = 'N2.2'
LEFT JOIN vrbn N3 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N3.rbn_spr_ID AND N3.sw_Symbol = 'N3'
LEFT JOIN vrbn N31 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N31.rbn_spr_ID AND N31.sw_Symbol = 'N3.1'
LEFT JOIN vrbn N32 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N32.rbn_spr_ID AND N32.sw_Symbol = 'N3.2'
LEFT JOIN vrbn N33 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N33.rbn_spr_ID AND N33.sw_Symbol = 'N3.3'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";
            // The key RbnData is repeated in each attach call and in executeReader, so all of
            // these calls must use identical text.
            setCustomCommand("RbnData", new SqlCommand(qRbn));
            string rokl = rok.ToString();
            // Keeps the third and fourth characters of the year text, which are the last two
            // digits of a four-digit year: 2024 becomes "24" and is exposed as ROK. A year shorter
            // than four characters, such as 99, makes Substring throw ArgumentOutOfRangeException
            // before any SQL runs.
            rokl = rokl.Substring(2, 2);
            // ADO.NET infers each parameter's type from its value: the int, Guid, DateTime, string
            // and bool values here map to Int, UniqueIdentifier, DateTime, NVarChar and Bit.
            attachParameterToCustomCommand("RbnData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbnData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbnData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbnData", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("RbnData", new SqlParameter("@tryb", tryb));
            // _zatwPrzezRIO is a member of the class, not an argument. The list function receives
            // its value at the moment of the call, so two calls with identical arguments can
            // return different reports.
            attachParameterToCustomCommand("RbnData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            // Because _sprawozdaniaJOP is a non-nullable bool, @SprawozdaniaJOP is always 0 or 1
            // and the null branch of the WHERE clause is never taken from here. False keeps
            // reports whose spr_SymbolJOP_slo_ID is null, and true keeps those where it is set.
            attachParameterToCustomCommand("RbnData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
            // Returns a forward-only reader, which the caller iterates and then closes or
            // disposes.
            return executeReader("RbnData");
        }

		    
        /// <summary>
        /// Uses the same query shape, parameters and filters as Rbn, but under the key Rbn4Data.
        /// Its vrbn columns cover symbols N4, N4.1 (also matched as N41), N4.2, N5, N5.1, N5.2 and
        /// N5.3, with the same alias suffix scheme.
        /// </summary>
        public SqlDataReader Rbn4(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            // In the N5 group, N5KC is selected before N5G4, the reverse of every other group in
            // this file. Code that reads these columns by ordinal position has to allow for that
            // order, while reading by alias is unaffected. As in Rbn, okresyMF is joined on
            // @kwartal alone, so an unknown period ID yields an empty result.
            string qRbn4 = @"
SELECT
ad_Jednostka.jst_Regon AS REGON, ad_Jednostka.jst_Nazwa AS NAZWAJST,
ad_Jednostka.jst_WK AS WK, ad_Jednostka.jst_PK AS PK, ad_Jednostka.jst_GK AS GK, ad_Jednostka.jst_GT AS GT, ad_Jednostka.jst_PT AS PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod as KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
N4.rbn_N N4, N4.rbn_KO N4KO, N4.rbn_KFP N4KF, N4.rbn_KG1 N4KR, N4.rbn_KSP N4KP, N4.rbn_KG2 N4KS, N4.rbn_KG3 N4KU,N4.rbn_KG4 N4G4, N4.rbn_KBC N4KC, N4.rbn_KBK N4KK, N4.rbn_ZO N4ZO, N4.rbn_ZIP N4ZZ, N4.rbn_ZIF N4ZF, N4.rbn_KIF N4IF, N4.rbn_KPN N4PN, N4.rbn_KGD N4GD, N4.rbn_KIN N4IN, N4.rbn_ZSE N4SE, N4.rbn_ZPZ N4PZ,
N41.rbn_N N41, N41.rbn_KO N41KO, N41.rbn_KFP N41KF, N41.rbn_KG1 N41KR, N41.rbn_KSP N41KP, N41.rbn_KG2 N41KS, N41.rbn_KG3 N41KU,N41.rbn_KG4 N41G4, N41.rbn_KBC N41KC, N41.rbn_KBK N41KK, N41.rbn_ZO N41ZO, N41.rbn_ZIP N41ZZ, N41.rbn_ZIF N41ZF, N41.rbn_KIF N41IF, N41.rbn_KPN N41PN, N41.rbn_KGD N41GD, N41.rbn_KIN N41IN, N41.rbn_ZSE N41SE, N41.rbn_ZPZ N41PZ,
N42.rbn_N N42, N42.rbn_KO N42KO, N42.rbn_KFP N42KF, N42.rbn_KG1 N42KR, N42.rbn_KSP N42KP, N42.rbn_KG2 N42KS, N42.rbn_KG3 N42KU,N42.rbn_KG4 N42G4, N42.rbn_KBC N42KC, N42.rbn_KBK N42KK, N42.rbn_ZO N42ZO, N42.rbn_ZIP N42ZZ, N42.rbn_ZIF N42ZF, N42.rbn_KIF N42IF, N42.rbn_KPN N42PN, N42.rbn_KGD N42GD, N42.rbn_KIN N42IN, N42.rbn_ZSE N42SE, N42.rbn_ZPZ N42PZ,
N5.rbn_N N5, N5.rbn_KO N5KO, N5.rbn_KFP N5KF, N5.rbn_KG1 N5KR, N5.rbn_KSP N5KP, N5.rbn_KG2 N5KS, N5.rbn_KG3 N5KU, N5.rbn_KBC N5KC,N5.rbn_KG4 N5G4, N5.rbn_KBK N5KK, N5.rbn_ZO N5ZO, N5.rbn_ZIP N5ZZ, N5.rbn_ZIF N5ZF,  N5.rbn_KIF N5IF, N5.rbn_KPN N5PN, N5.rbn_KGD N5GD, N5.rbn_KIN N5IN, N5.rbn_ZSE N5SE, N5.rbn_ZPZ N5PZ,
N51.rbn_N N51, N51.rbn_KO N51KO, N51.rbn_KFP N51KF, N51.rbn_KG1 N51KR, N51.rbn_KSP N51KP, N51.rbn_KG2 N51KS, N51.rbn_KG3 N51KU,N51.rbn_KG4 N51G4, N51.rbn_KBC N51KC, N51.rbn_KBK N51KK, N51.rbn_ZO N51ZO, N51.rbn_ZIP N51ZZ, N51.rbn_ZIF N51ZF,  N51.rbn_KIF N51IF, N51.rbn_KPN N51PN, N51.rbn_KGD N51GD, N51.rbn_KIN N51IN, N51.rbn_ZSE N51SE, N51.rbn_ZPZ N51PZ,
N52.rbn_N N52, N52.rbn_KO N52KO, N52.rbn_KFP N52KF, N52.rbn_KG1 N52KR, N52.rbn_KSP N52KP, N52.rbn_KG2 N52KS, N52.rbn_KG3 N52KU,N52.rbn_KG4 N52G4, N52.rbn_KBC N52KC, N52.rbn_KBK N52KK, N52.rbn_ZO N52ZO, N52.rbn_ZIP N52ZZ, N52.rbn_ZIF N52ZF,  N52.rbn_KIF N52IF, N52.rbn_KPN N52PN, N52.rbn_KGD N52GD, N52.rbn_KIN N52IN, N52.rbn_ZSE N52SE, N52.rbn_ZPZ N52PZ,
N53.rbn_N N53, N53.rbn_KO N53KO, N53.rbn_KFP N53KF, N53.rbn_KG1 N53KR, N53.rbn_KSP N53KP, N53.rbn_KG2 N53KS, N53.rbn_KG3 N53KU,N53.rbn_KG4 N53G4, N53.rbn_KBC N53KC, N53.rbn_KBK N53KK, N53.rbn_ZO N53ZO, N53.rbn_ZIP N53ZZ, N53.rbn_ZIF N53ZF,  N53.rbn_KIF N53IF, N53.rbn_KPN N53PN, N53.rbn_KGD N53GD, N53.rbn_KIN N53IN, N53.rbn_ZSE N53SE, N53.rbn_ZPZ N53PZ

FROM sb_ListaSprawozdanWgDatyIPotw('rb-n', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_ListaSprawozdanWgDatyIPotw.spr_jst_ID = ad_jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vrbn N4 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N4.rbn_spr_ID AND N4.sw_Symbol = 'N4'
LEFT JOIN vrbn N41 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N41.rbn_spr_ID AND ( N41.sw_Symbol = 'N41' or N41.sw_Symbol = 'N4.1')
LEFT JOIN vrbn N42 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N42.rbn_spr_ID AND N42.sw_Symbol = 'N4.2'
LEFT JOIN vrbn N5 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N5.rbn_spr_ID AND N5.sw_Symbol = 'N5'
LEFT JOIN vrbn N51 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N51.rbn_spr_ID AND N51.sw_Symbol = 'N5.1'
LEFT JOIN vrbn N52 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N52.rbn_spr_ID AND N52.sw_Symbol = 'N5.2'
LEFT JOIN vrbn N53 ON sb_ListaSprawozdanWgDatyIPotw.spr_ID = N53.rbn_spr_ID AND N53.sw_Symbol = 'N5.3'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";
            // Rbn4Data is distinct from the keys used by Rbn and Rbnpg and is repeated in every
            // call below.
            setCustomCommand("Rbn4Data", new SqlCommand(qRbn4));
            string rokl = rok.ToString();
            // This uses the same two-digit rule as Rbn: 2025 gives "25", and a year shorter than
            // four characters throws.
            rokl = rokl.Substring(2, 2);
            attachParameterToCustomCommand("Rbn4Data", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("Rbn4Data", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("Rbn4Data", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("Rbn4Data", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("Rbn4Data", new SqlParameter("@tryb", tryb));
            // As in Rbn, this value comes from the class member at call time.
            attachParameterToCustomCommand("Rbn4Data", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            attachParameterToCustomCommand("Rbn4Data", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
            // Returns a forward-only reader for the caller to iterate and then close or dispose.
            return executeReader("Rbn4Data");
        }

		    
        /// <summary>
        /// Returns one row per report with columns from vRbN_PoreczeniaGwarancje for symbols B1 to
        /// B4, prefixed B1 to B4. These sit alongside the same unit, year, period, date and version
        /// columns as Rbn. The parameters, year rule and JOP filter match Rbn. However, the list
        /// function is called with 'Rb-N', and the unit is reached through
        /// sb_Sprawozdanie.spr_jst_ID.
        /// </summary>
        public SqlDataReader Rbnpg(int rok, Guid kwartal, DateTime stanNa, bool tryb, bool _sprawozdaniaJOP)
        {
            // The unit join and the LEFT JOINs key off sb_Sprawozdanie.spr_ID. The preceding inner
            // join makes that value equal to the list's spr_ID, so each report row is the same row
            // the list function returned. A report without a given B symbol still appears, with
            // that group's columns NULL.
            string qRbn = @"
SELECT
	ad_Jednostka.jst_Regon REGON, ad_Jednostka.jst_Nazwa NAZWAJST,
    ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
	mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
	
	PG_B1.rbnpg_O B1O, PG_B1.rbnpg_FP B1FP, PG_B1.rbnpg_G1 B1G1, PG_B1.rbnpg_G2 B1G2, PG_B1.rbnpg_G3 B1G3, PG_B1.rbnpg_G4 B1G4 ,PG_B1.rbnpg_PP B1PP,
	PG_B2.rbnpg_O B2O, PG_B2.rbnpg_FP B2FP, PG_B2.rbnpg_G2 B2G1, PG_B2.rbnpg_G2 B2G2, PG_B2.rbnpg_G3 B2G3, PG_B2.rbnpg_G4 B2G4 ,PG_B2.rbnpg_PP B2PP,
	PG_B3.rbnpg_O B3O, PG_B3.rbnpg_FP B3FP, PG_B3.rbnpg_G3 B3G1, PG_B3.rbnpg_G2 B3G2, PG_B3.rbnpg_G3 B3G3, PG_B3.rbnpg_G4 B3G4 ,PG_B3.rbnpg_PP B3PP,
	PG_B4.rbnpg_O B4O, PG_B4.rbnpg_FP B4FP, PG_B4.rbnpg_G4 B4G1, PG_B4.rbnpg_G2 B4G2, PG_B4.rbnpg_G3 B4G3, PG_B4.rbnpg_G4 B4G4 ,PG_B4.rbnpg_PP B4PP

FROM sb_ListaSprawozdanWgDatyIPotw( 'Rb-N', @rok, @kwartal, @stanNa , @tryb, @_zatwPrzezRIO  )
  INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
 INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vRbN_PoreczeniaGwarancje AS PG_B1 ON sb_Sprawozdanie.spr_ID = PG_B1.rbnpg_spr_ID AND PG_B1.sw_Symbol = 'B1'
LEFT JOIN vRbN_PoreczeniaGwarancje AS PG_B2  ON sb_Sprawozdanie.spr_ID = PG_B2.rbnpg_spr_ID AND PG_B2.sw_Symbol = 'B2'
LEFT JOIN vRbN_PoreczeniaGwarancje AS PG_B3 ON sb_Sprawozdanie.spr_ID = PG_B3.rbnpg_spr_ID AND PG_B3.sw_Symbol = 'B3'
LEFT JOIN vRbN_PoreczeniaGwarancje AS PG_B4 ON sb_Sprawozdanie.spr_ID = PG_B4.rbnpg_spr_ID AND PG_B4.sw_Symbol = 'B4'
where  (@SprawozdaniaJOP is null OR (@SprawozdaniaJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@SprawozdaniaJOP=1 and spr_SymbolJOP_slo_ID is not null))
            ";
            // The SQL is registered under RbnpgData. The local qRbn shares its name with the
            // variable in Rbn, but each is local to its own method.
            setCustomCommand("RbnpgData", new SqlCommand(qRbn));
            string rokl = rok.ToString();
            // As in the other two methods, 2023 becomes "23" for the ROK column, and a year
            // shorter than four characters throws here.
            rokl = rokl.Substring(2, 2);
            attachParameterToCustomCommand("RbnpgData", new SqlParameter("@rok", rok));
            attachParameterToCustomCommand("RbnpgData", new SqlParameter("@kwartal", kwartal));
            attachParameterToCustomCommand("RbnpgData", new SqlParameter("@stanNa", stanNa));
            attachParameterToCustomCommand("RbnpgData", new SqlParameter("@rokl", rokl));
            attachParameterToCustomCommand("RbnpgData", new SqlParameter("@tryb", tryb));
            // The list function receives the current value of the class member here as well, not a
            // value passed by the caller.
            attachParameterToCustomCommand("RbnpgData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            attachParameterToCustomCommand("RbnpgData", new SqlParameter("@SprawozdaniaJOP", _sprawozdaniaJOP));
            // Returns a forward-only reader for the caller to iterate and then close or dispose.
            return executeReader("RbnpgData");
        }
    }
}
