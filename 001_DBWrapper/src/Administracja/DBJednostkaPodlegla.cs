/*
 * Reads the active subordinate units of a set of ticked parent units as of one date. Each row
 * carries dictionary names, section symbols, three yes/no attribute columns and the bounds of the
 * latest account period. The constructor registers the query as the extended select
 * "ListaPodleglych", and PodajListe supplies the date and runs it.
 */
using System;
using System.Linq;

using System.Data;

using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace DBWrapper.Administracja
{
    public class DBJednostkaPodlegla : AbstractMSSQLWrapper
    {
        /// <summary>
        /// The query joins #zaznaczoneJst, so that temporary table must already exist on the same
        /// connection, holding the ticked parents (one version's jst_ID each), before the command runs.
        /// Subordinates point to their parent by its jst_ConstID.
        /// </summary>
        public DBJednostkaPodlegla()
        {
            #region commands

            // Pobranie listy jednostek
            string cmd =
@"SELECT JO.*, SloOdb.slo_Nazwa AS jst_TypOdbiorcy, SloTyp.slo_Nazwa AS jst_Typ, SloPod.slo_Nazwa AS jst_Podtyp, SloOrg.slo_Nazwa AS jst_OrganWykonawczy, dz_Symbol, roz_Symbol,
case when atrjs.slo_WartoscBitowa = 0 or atrjs.slo_WartoscBitowa is null then 'NIE' when atrjs.slo_WartoscBitowa > 0 then 'TAK' end AS 'Jednostka sprawozdawcza', 
case when atrw.slo_WartoscBitowa = 0 or atrw.slo_WartoscBitowa is null then 'NIE' when atrw.slo_WartoscBitowa > 0 then 'TAK' end AS 'występuje w części F Rb-Z',
case when atrjp.slo_WartoscBitowa = 0 or atrjp.slo_WartoscBitowa is null then 'NIE' when atrjp.slo_WartoscBitowa > 0 then 'TAK' end AS 'Jednostka planistyczna',
				(select top 1 RokOd from vOkresyRachunku where or_jst_ConstID=JO.jst_ConstID order by RokOd desc) as or_RokOd,
				(select top 1 OkresOd from vOkresyRachunku where or_jst_ConstID=JO.jst_ConstID order by RokOd desc, KolejnoscOkresOd desc) as or_OkresOd,
				(select top 1 RodDo from vOkresyRachunku where or_jst_ConstID=JO.jst_ConstID order by RokOd desc) as or_RokDo,
				(select top 1 OkresDo from vOkresyRachunku where or_jst_ConstID=JO.jst_ConstID order by RokOd desc, KolejnoscOkresOd desc) as or_OkresDo
FROM ad_Jednostka JST 
JOIN ad_Jednostka JO ON JO.jst_JednostkaNadrzedna_jst_ID = JST.jst_ConstID 
LEFT JOIN ad_Slownik SloOdb ON JO.jst_TypOdbiorcy_slo_ID = SloOdb.slo_ID
LEFT JOIN ad_Slownik SloTyp ON JO.jst_Typ_slo_ID = SloTyp.slo_ID
LEFT JOIN ad_Slownik SloPod ON JO.jst_Podtyp_slo_ID = SloPod.slo_ID
LEFT JOIN ad_Slownik SloOrg ON JO.jst_OrganWykonawczy_slo_ID = SloOrg.slo_ID
LEFT JOIN ad_Dzial ON JO.jst_dz_ID = ad_Dzial.dz_ID
LEFT JOIN ad_Rozdzial ON JO.jst_roz_ID = ad_Rozdzial.roz_ID
LEFT JOIN dbo.ad_Slownik atrjp ON (JO.jst_Atrybut & atrjp.slo_WartoscBitowa) > 0 AND atrjp.slo_WartoscBitowa=16 AND atrjp.slo_mslo_ID='0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6'
LEFT JOIN dbo.ad_Slownik atrjs ON (JO.jst_Atrybut & atrjs.slo_WartoscBitowa) > 0 AND atrjs.slo_WartoscBitowa=4 AND atrjs.slo_mslo_ID='0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6'
LEFT JOIN dbo.ad_Slownik atrw ON (JO.jst_Atrybut & atrw.slo_WartoscBitowa) > 0 AND atrw.slo_WartoscBitowa=8 AND atrw.slo_mslo_ID='0AA8C30C-FEC7-45B2-AEA6-0C1D16AD98E6' 
JOIN #zaznaczoneJst ON #zaznaczoneJst.jst_ID = JST.jst_ID 
WHERE JO.jst_Aktywna = 1 AND JO.jst_DataOd <= @stanNa AND ( JO.jst_DataDo >= @stanNa or JO.jst_DataDo is null) ORDER BY jst_Nazwa";

            // Each attribute column tests one bit of jst_Atrybut against a dictionary entry: 16
            // for planning, 4 for reporting and 8 for part F. For example, jst_Atrybut = 20 (16 +
            // 4) gives 'TAK' for the planning and reporting columns and 'NIE' for part F. A
            // missing match also gives 'NIE'.
            SqlCommand sqlCmd = new SqlCommand(cmd);
            sqlCmd.Parameters.Add("@id", SqlDbType.DateTime);
            // A subordinate is kept only if its validity range covers @stanNa: jst_DataOd <=
            // @stanNa, and jst_DataDo is null or >= @stanNa.
            sqlCmd.Parameters.Add("@stanNa", SqlDbType.DateTime);

            // Rows are keyed by jst_ID; each parent is joined in its one ticked version.
            setExtendedSelectCommand("ListaPodleglych", sqlCmd, "jst_ID");
            #endregion
        }

        public DataTable PodajListe(object stanNa)
        {
            SimpleParameterCollection pc = new SimpleParameterCollection();
            // A null date is sent as DBNull. In SQL every comparison with NULL is unknown, so the
            // WHERE clause then rejects all rows and the table comes back empty.
            stanNa = stanNa != null ? stanNa : DBNull.Value;            
            pc.Add("stanNa", stanNa);

            // Returns one row per subordinate version valid on the date, sorted by jst_Nazwa.
            return this.GetExtendedTable(pc, "ListaPodleglych");
        }
    }
}
