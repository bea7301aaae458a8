/*
 * Builds SQL Server queries for report data. BskonAktywa and BskonPasywa list the reports that
 * sb_ListaSprawozdanWgDatyIPotw picks for 'B-Skon' as wide rows holding unit codes, period code
 * and the P and K value of each asset or liability position, and return them as an open reader.
 * WPFProjekt and WPFUchwala pass a fixed dictionary ID to WPFHelper. WPFHelper looks up that ID's
 * slo_Kod, queries uch_ListaWPFWgDatyIPotw and keeps one row per pl_jstConstID. Every query also
 * gets the instance's _zatwPrzezRIO value, and each method sets a named custom command, attaches
 * its parameters and only then runs it by that name.
 */
using System;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Administracja
{
    public partial class DBDbfImport : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Returns one row per report from the list function, called with rok, kwartal, stanNa,
        /// tryb and _zatwPrzezRIO. Column pairs such as AAIIIP and AAIIIK hold the P and K values
        /// of one position. The caller should read and then close the returned SqlDataReader.
        /// </summary>
        public SqlDataReader BskonAktywa(int rok, Guid kwartal, DateTime stanNa, bool tryb) 
        {   //metoda tworzy dane do importu xml w formacie SIU bilansu skonsolidowanego aktywa
            // Each LEFT JOIN takes the vBilansAktywa row for one symbol with bakt_Uszczeg=0, so a
            // report that lacks a position still appears, with NULL in that column pair. If the
            // view held two such rows for one symbol, the report's row would repeat. The INNER
            // JOIN on ad_Slownik means a kwartal ID with no dictionary row returns no rows at all.
            // ROK comes from @rokl, joined on 1=1 so that every row carries it.
            string tmpSQL = @"
SELECT
ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST, 
ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
BA_A.bakt_P AAP, BA_A.bakt_K AAK, BA_A1.bakt_P AAIP, BA_A1.bakt_K AAIK, BA_A2.bakt_P AAIIP, BA_A2.bakt_K AAIIK,
BA_A3.bakt_P AAIIIP, BA_A3.bakt_K AAIIIK, BA_A311.bakt_P AAIII11P, BA_A311.bakt_K AAIII11K,
BA_A312.bakt_P AAIII12P, BA_A312.bakt_K AAIII12K, BA_A313.bakt_P AAIII13P, BA_A313.bakt_K AAIII13K,
BA_A314.bakt_P AAIII14P, BA_A314.bakt_K AAIII14K, BA_A315.bakt_P AAIII15P, BA_A315.bakt_K AAIII15K,
BA_A4.bakt_P AAIVP, BA_A4.bakt_K AAIVK, BA_A411.bakt_P AAIV11P, BA_A411.bakt_K AAIV11K,
BA_A412.bakt_P AAIV12P, BA_A412.bakt_K AAIV12K, BA_A413.bakt_P AAIV13P, BA_A413.bakt_K AAIV13K,
BA_A5.bakt_P AAVP, BA_A5.bakt_K AAVK, BA_A6.bakt_P AAVIP, BA_A6.bakt_K AAVIK,
BA_B.bakt_P ABP, BA_B.bakt_K ABK, BA_B1.bakt_P ABIP, BA_B1.bakt_K ABIK,
BA_B2.bakt_P ABIIP, BA_B2.bakt_K ABIIK, BA_B3.bakt_P ABIIIP, BA_B3.bakt_K ABIIIK,
BA_B4.bakt_P ABIVP, BA_B4.bakt_K ABIVK, BA_B5.bakt_P ABVP, BA_B5.bakt_K ABVK,
BA_C.bakt_P ACP, BA_C.bakt_K ACK, BA_D.bakt_P ADP, BA_D.bakt_K ADK,
BA_S.bakt_P ASP, BA_S.bakt_K ASK
FROM sb_ListaSprawozdanWgDatyIPotw('B-Skon', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vBilansAktywa AS BA_A ON sb_Sprawozdanie.spr_ID = BA_A.bakt_spr_ID AND BA_A.sw_Symbol = 'A' and BA_A.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A1 ON sb_Sprawozdanie.spr_ID = BA_A1.bakt_spr_ID AND BA_A1.sw_Symbol = 'A.I' and BA_A1.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A2 ON sb_Sprawozdanie.spr_ID = BA_A2.bakt_spr_ID AND BA_A2.sw_Symbol = 'A.II' and BA_A2.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A3 ON sb_Sprawozdanie.spr_ID = BA_A3.bakt_spr_ID AND BA_A3.sw_Symbol = 'A.III' and BA_A3.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A311 ON sb_Sprawozdanie.spr_ID = BA_A311.bakt_spr_ID AND BA_A311.sw_Symbol = 'A.III.1.1' and BA_A311.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A312 ON sb_Sprawozdanie.spr_ID = BA_A312.bakt_spr_ID AND BA_A312.sw_Symbol = 'A.III.1.2' and BA_A312.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A313 ON sb_Sprawozdanie.spr_ID = BA_A313.bakt_spr_ID AND BA_A313.sw_Symbol = 'A.III.1.3' and BA_A313.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A314 ON sb_Sprawozdanie.spr_ID = BA_A314.bakt_spr_ID AND BA_A314.sw_Symbol = 'A.III.1.4' and BA_A314.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A315 ON sb_Sprawozdanie.spr_ID = BA_A315.bakt_spr_ID AND BA_A315.sw_Symbol = 'A.III.1.5' and BA_A315.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A4 ON sb_Sprawozdanie.spr_ID = BA_A4.bakt_spr_ID AND BA_A4.sw_Symbol = 'A.IV' and BA_A4.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A411 ON sb_Sprawozdanie.spr_ID = BA_A411.bakt_spr_ID AND BA_A411.sw_Symbol = 'A.IV.1.1' and BA_A411.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A412 ON sb_Sprawozdanie.spr_ID = BA_A412.bakt_spr_ID AND BA_A412.sw_Symbol = 'A.IV.1.2' and BA_A412.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A413 ON sb_Sprawozdanie.spr_ID = BA_A413.bakt_spr_ID AND BA_A413.sw_Symbol = 'A.IV.1.3' and BA_A413.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A5 ON sb_Sprawozdanie.spr_ID = BA_A5.bakt_spr_ID AND BA_A5.sw_Symbol = 'A.V' and BA_A5.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_A6 ON sb_Sprawozdanie.spr_ID = BA_A6.bakt_spr_ID AND BA_A6.sw_Symbol = 'A.VI' and BA_A6.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_B ON sb_Sprawozdanie.spr_ID = BA_B.bakt_spr_ID AND BA_B.sw_Symbol = 'B' and BA_B.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_B1 ON sb_Sprawozdanie.spr_ID = BA_B1.bakt_spr_ID AND BA_B1.sw_Symbol = 'B.I' and BA_B1.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_B2 ON sb_Sprawozdanie.spr_ID = BA_B2.bakt_spr_ID AND BA_B2.sw_Symbol = 'B.II' and BA_B2.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_B3 ON sb_Sprawozdanie.spr_ID = BA_B3.bakt_spr_ID AND BA_B3.sw_Symbol = 'B.III' and BA_B3.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_B4 ON sb_Sprawozdanie.spr_ID = BA_B4.bakt_spr_ID AND BA_B4.sw_Symbol = 'B.IV' and BA_B4.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_B5 ON sb_Sprawozdanie.spr_ID = BA_B5.bakt_spr_ID AND BA_B5.sw_Symbol = 'B.V' and BA_B5.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_C ON sb_Sprawozdanie.spr_ID = BA_C.bakt_spr_ID AND BA_C.sw_Symbol = 'C' and BA_C.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_D ON sb_Sprawozdanie.spr_ID = BA_D.bakt_spr_ID AND BA_D.sw_Symbol = 'D' and BA_D.bakt_Uszczeg=0
LEFT JOIN vBilansAktywa AS BA_S ON sb_Sprawozdanie.spr_ID = BA_S.bakt_spr_ID AND BA_S.sw_Symbol = '' and BA_S.bakt_Uszczeg=0
";
            // Both Bskon methods use the command name "BskonData". The SQL is set first so that
            // the parameters below attach to this query.
            this.setCustomCommand("BskonData", new SqlCommand(tmpSQL));
            //parametry dla powyższego SQL
            string Rokl = rok.ToString();
            // Two-digit year for the ROK column: rok 2023 gives "2023".Substring(2, 2) = "23". A
            // rok whose text is shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException.
            Rokl = Rokl.Substring(2, 2);
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@rok", rok));
            // @kwartal serves both as a function argument and as the key for the ad_Slownik join
            // that supplies KWARTAL.
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@stanNa", stanNa));
            // @rokl is sent as a string, so ROK holds text such as "23". The list function gets
            // the full year through @rok.
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@rokl", Rokl));
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@tryb", tryb));
            // _zatwPrzezRIO is read from the instance at call time and passed as the last argument
            // of the list function.
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            return executeReader("BskonData");
        }

        /// <summary>
        /// BSKON PASYWA
        /// </summary>
        /// <returns></returns>
        public SqlDataReader BskonPasywa(int rok, Guid kwartal, DateTime stanNa, bool tryb) 
        {   //metoda tworzy dane do importu xml w formacie SIU bilansu skonsolidowanego pasywa
            // Same shape as BskonAktywa, but it joins vBilansPasywa on bpas_spr_ID with
            // bpas_Uszczeg=0. For example, PAV11P and PAV11K come from symbol 'A.V.1.1', and a
            // missing position leaves them NULL.
            string tmpSQL = @"
SELECT
ad_Jednostka.jst_Regon REGON, jst_Nazwa NAZWAJST, 
ad_Jednostka.jst_WK WK, ad_Jednostka.jst_PK PK, ad_Jednostka.jst_GK GK, ad_Jednostka.jst_GT GT, ad_Jednostka.jst_PT PT, ad_Jednostka.jst_KodMSWiA AS KODMSWIA,
mmm.ROK, okresyMF.slo_Kod AS KWARTAL, sb_Sprawozdanie.spr_DataSprawozdania AS DAT_SKW, sb_Sprawozdanie.spr_Wersja AS WERSJA,
BP_A.bpas_P PAP, BP_A.bpas_K PAK, BP_A1.bpas_P PAIP, BP_A1.bpas_K PAIK, BP_A2.bpas_P PAIIP, BP_A2.bpas_K PAIIK,
BP_A3.bpas_P PAIIIP, BP_A3.bpas_K PAIIIK, BP_A4.bpas_P PAIVP, BP_A4.bpas_K PAIVK,
BP_A411.bpas_P PAIV11P, BP_A411.bpas_K PAIV11K, BP_A412.bpas_P PAIV12P, BP_A412.bpas_K PAIV12K,
BP_A5.bpas_P PAVP, BP_A5.bpas_K PAVK, BP_A511.bpas_P PAV11P, BP_A511.bpas_K PAV11K,
BP_A512.bpas_P PAV12P, BP_A512.bpas_K PAV12K, BP_A6.bpas_P PAVIP, BP_A6.bpas_K PAVIK,
BP_A7.bpas_P PAVIIP, BP_A7.bpas_K PAVIIK, BP_B.bpas_P PBP, BP_B.bpas_K PBK,
BP_B1.bpas_P PBIP, BP_B1.bpas_K PBIK, BP_B2.bpas_P PBIIP, BP_B2.bpas_K PBIIK,
BP_C.bpas_P PCP, BP_C.bpas_K PCK, BP_C1.bpas_P PCIP, BP_C1.bpas_K PCIK,
BP_C2.bpas_P PCIIP, BP_C2.bpas_K PCIIK, BP_C3.bpas_P PCIIIP, BP_C3.bpas_K PCIIIK,
BP_C4.bpas_P PCIVP, BP_C4.bpas_K PCIVK, BP_D.bpas_P PDP, BP_D.bpas_K PDK,
BP_E.bpas_P PEP, BP_E.bpas_K PEK, BP_F.bpas_P PFP, BP_F.bpas_K PFK,
BP_S.bpas_P PSP, BP_S.bpas_K PSK
FROM sb_ListaSprawozdanWgDatyIPotw('B-Skon', @rok, @kwartal, @stanNa , @tryb , @_zatwPrzezRIO )
INNER JOIN (SELECT ROK=@rokl)mmm ON 1=1 
INNER JOIN sb_Sprawozdanie ON sb_Sprawozdanie.spr_ID = sb_ListaSprawozdanWgDatyIPotw.spr_ID
INNER JOIN ad_jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID
INNER JOIN ad_Slownik okresyMF
                            ON slo_ID=@kwartal
LEFT JOIN vBilansPasywa AS BP_A ON sb_Sprawozdanie.spr_ID = BP_A.bpas_spr_ID AND BP_A.sw_Symbol = 'A' and BP_A.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A1 ON sb_Sprawozdanie.spr_ID = BP_A1.bpas_spr_ID AND BP_A1.sw_Symbol = 'A.I' and BP_A1.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A2 ON sb_Sprawozdanie.spr_ID = BP_A2.bpas_spr_ID AND BP_A2.sw_Symbol = 'A.II' and BP_A2.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A3 ON sb_Sprawozdanie.spr_ID = BP_A3.bpas_spr_ID AND BP_A3.sw_Symbol = 'A.III' and BP_A3.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A4 ON sb_Sprawozdanie.spr_ID = BP_A4.bpas_spr_ID AND BP_A4.sw_Symbol = 'A.IV' and BP_A4.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A411 ON sb_Sprawozdanie.spr_ID = BP_A411.bpas_spr_ID AND BP_A411.sw_Symbol = 'A.IV.1.1' and BP_A411.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A412 ON sb_Sprawozdanie.spr_ID = BP_A412.bpas_spr_ID AND BP_A412.sw_Symbol = 'A.IV.1.2' and BP_A412.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A5 ON sb_Sprawozdanie.spr_ID = BP_A5.bpas_spr_ID AND BP_A5.sw_Symbol = 'A.V' and BP_A5.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A511 ON sb_Sprawozdanie.spr_ID = BP_A511.bpas_spr_ID AND BP_A511.sw_Symbol = 'A.V.1.1' and BP_A511.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A512 ON sb_Sprawozdanie.spr_ID = BP_A512.bpas_spr_ID AND BP_A512.sw_Symbol = 'A.V.1.2' and BP_A512.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A6 ON sb_Sprawozdanie.spr_ID = BP_A6.bpas_spr_ID AND BP_A6.sw_Symbol = 'A.VI' and BP_A6.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_A7 ON sb_Sprawozdanie.spr_ID = BP_A7.bpas_spr_ID AND BP_A7.sw_Symbol = 'A.VII' and BP_A7.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_B ON sb_Sprawozdanie.spr_ID = BP_B.bpas_spr_ID AND BP_B.sw_Symbol = 'B' and BP_B.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_B1 ON sb_Sprawozdanie.spr_ID = BP_B1.bpas_spr_ID AND BP_B1.sw_Symbol = 'B.I' and BP_B1.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_B2 ON sb_Sprawozdanie.spr_ID = BP_B2.bpas_spr_ID AND BP_B2.sw_Symbol = 'B.II' and BP_B2.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_C ON sb_Sprawozdanie.spr_ID = BP_C.bpas_spr_ID AND BP_C.sw_Symbol = 'C' and BP_C.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_C1 ON sb_Sprawozdanie.spr_ID = BP_C1.bpas_spr_ID AND BP_C1.sw_Symbol = 'C.I' and BP_C1.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_C2 ON sb_Sprawozdanie.spr_ID = BP_C2.bpas_spr_ID AND BP_C2.sw_Symbol = 'C.II' and BP_C2.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_C3 ON sb_Sprawozdanie.spr_ID = BP_C3.bpas_spr_ID AND BP_C3.sw_Symbol = 'C.III' and BP_C3.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_C4 ON sb_Sprawozdanie.spr_ID = BP_C4.bpas_spr_ID AND BP_C4.sw_Symbol = 'C.IV' and BP_C4.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_D ON sb_Sprawozdanie.spr_ID = BP_D.bpas_spr_ID AND BP_D.sw_Symbol = 'D' and BP_D.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_E ON sb_Sprawozdanie.spr_ID = BP_E.bpas_spr_ID AND BP_E.sw_Symbol = 'E' and BP_E.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_F ON sb_Sprawozdanie.spr_ID = BP_F.bpas_spr_ID AND BP_F.sw_Symbol = 'F' and BP_F.bpas_Uszczeg=0
LEFT JOIN vBilansPasywa AS BP_S ON sb_Sprawozdanie.spr_ID = BP_S.bpas_spr_ID AND BP_S.sw_Symbol = '' and BP_S.bpas_Uszczeg=0
            ";

            // Same command name and parameter set as BskonAktywa; only the SQL text differs.
            this.setCustomCommand("BskonData", new SqlCommand(tmpSQL));

            //parametry dla powyższego SQL
            string Rokl = rok.ToString();
            Rokl = Rokl.Substring(2, 2);
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@kwartal", kwartal));
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@rokl", Rokl));
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@tryb", tryb));
            this.attachParameterToCustomCommand("BskonData", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));

            return executeReader("BskonData");
        }

        /// <summary>
        /// Passes a fixed dictionary ID to WPFHelper. The slo_Kod looked up for it there chooses
        /// which records uch_ListaWPFWgDatyIPotw returns.
        /// </summary>
        public DataTable WPFProjekt(int rok, DateTime stanNa, bool tryb)
        {
            return WPFHelper(rok, new Guid("E6546796-13D2-4A28-A5F5-561C88EA818D"), stanNa,tryb);
        }

        /// <summary>
        /// Same path as WPFProjekt with a different dictionary ID.
        /// </summary>
        public DataTable WPFUchwala(int rok, DateTime stanNa, bool tryb)
        {
            return WPFHelper(rok, new Guid("dc5f09ed-fa69-498d-ae04-2d83a87fa907"),stanNa,tryb);
        }

        /// <summary>
        /// Runs two queries in order: first the slo_Kod for typID, then the list function with that
        /// code. The whole result is loaded into memory and reduced to one row per pl_jstConstID.
        /// </summary>
        private DataTable WPFHelper(int rok, Guid typID, DateTime stanNa, bool tryb)
        {
            string SQL = String.Empty;
            // Holds the distinct pl_jstConstID values in the order they are first seen.
            // ArrayList.Contains compares boxed Guids by value, so an ID is added only once.
            System.Collections.ArrayList jstID = new System.Collections.ArrayList();
            //pobranie kodu słownikowego
            string SQLs = String.Empty;
            SQLs = "SELECT slo_Kod FROM ad_Slownik where slo_ID = @typID ";
            this.setCustomCommand("SLO_KOD", new SqlCommand(SQLs));
            //parametry dla powyższego SQL
            this.attachParameterToCustomCommand("SLO_KOD", new SqlParameter("@typID", typID));
            // The scalar is cast straight to string, so slo_Kod must come back as text. It is then
            // passed to the list function as @sloKod.
            string uchwalaKod = (string)this.executeScalar("SLO_KOD");
            SQL = @"SELECT * FROM uch_ListaWPFWgDatyIPotw(@sloKod ,@rok ,@stanNa,@tryb,@_zatwPrzezRIO)";
            this.setCustomCommand("WPF", new SqlCommand(SQL));

            this.attachParameterToCustomCommand("WPF", new SqlParameter("@stanNa", stanNa));
            this.attachParameterToCustomCommand("WPF", new SqlParameter("@rok", rok));
            this.attachParameterToCustomCommand("WPF", new SqlParameter("@sloKod", uchwalaKod));
            this.attachParameterToCustomCommand("WPF", new SqlParameter("@tryb", tryb));
            this.attachParameterToCustomCommand("WPF", new SqlParameter("@_zatwPrzezRIO", _zatwPrzezRIO));
            SqlDataReader result = executeReader("WPF");
            DataTable res = new DataTable();
            // Load reads the reader's rows into res and gives res the schema that Clone copies
            // below.
            res.Load(result);
            DataTable resFinal = null;
            // Clone copies the columns and constraints but no rows. If the function returned
            // nothing, the result is this empty table with the same columns.
            resFinal = res.Clone();
            for (int i = 0; i < res.Rows.Count; i++)
            {
                // The cast throws InvalidCastException if pl_jstConstID is NULL or is not a
                // uniqueidentifier.
                Guid jst = (Guid)res.Rows[i]["pl_jstConstID"];
                if (!jstID.Contains(jst))
                {
                    jstID.Add(jst);
                }
            }

            // Example: rows with IDs X, Y, X give jstID = [X, Y]. resFinal then gets one X row
            // (drArr[0]) followed by the Y row.
            for (int i = 0; i < jstID.Count; i++)
            {
                // The filter compares the column with the Guid's string form, which matches
                // because the first loop already required the column to hold Guids.
                DataRow[] drArr = res.Select(string.Format("pl_jstConstID='{0}'", jstID[i]));
                // Each ID was taken from res, so a match is expected. The check keeps an empty
                // match from indexing drArr[0].
                if (drArr != null && drArr.Length > 0)
                {
                    // With fAcceptChanges true the copied values end up as an Unchanged row in
                    // resFinal.
                    resFinal.LoadDataRow(drArr[0].ItemArray, true);
                }
            }
            return resFinal;
        }
    }
}
