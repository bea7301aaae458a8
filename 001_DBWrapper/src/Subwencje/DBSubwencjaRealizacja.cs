using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_SubwencjaRealizacja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSubwencjaRealizacja : AbstractMSSQLWrapper
	{
		public DBSubwencjaRealizacja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_SubwencjaRealizacja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// Plan (the part's amount) and execution (instalments planned up to @Data) of the
				// parts of the year's subsidies, by unit, part and decision letter.
				SqlCommand cmd = new SqlCommand(@"SELECT sur_jst_ID, cre_ID, cre_Kwota, SUM(rat_Kwota) AS rat_KwotaSuma, czs_dz_ID, czs_roz_ID, czs_par_ID, psm_Numer
					FROM sub_CzescSubwencjiRealizacja
					INNER JOIN sub_SubwencjaRealizacja ON cre_sur_ID = sur_ID
					INNER JOIN sub_CzescSubwencjiDefinicja ON cre_czs_ID = czs_ID
					INNER JOIN sub_SubwencjaDefinicja ON czs_sub_ID = sub_ID
					INNER JOIN sub_Rok ON sub_rok_ID = rok_ID
					INNER JOIN sub_RezerwaRealizacja ON rer_cre_ID = cre_ID
					INNER JOIN sub_Rata ON rat_rer_ID = rer_ID
					LEFT JOIN sub_Pismo ON psm_ID = rat_Decyzja_psm_ID
					WHERE rok_Wartosc = @RokInt AND rat_DataPlanowanejRealizacji <= @Data
					GROUP BY sur_jst_ID, cre_ID, cre_Kwota, czs_dz_ID, czs_roz_ID, czs_par_ID, psm_Numer");
				cmd.Parameters.Add("@RokInt", SqlDbType.Int);
				cmd.Parameters.Add("@Data", SqlDbType.DateTime);
				this.setExtendedSelectCommand("Subwencje - Gminy(Wykonanie)", cmd, null);

				// The units' realisations of the subsidy with what reserves already added to them
				// and to their parts.
				cmd = new SqlCommand(@"SELECT jst_ConstID, sur_ID, sur_Kwota,
					ISNULL((SELECT SUM(r.rer_Kwota) FROM sub_RezerwaRealizacja r WHERE r.rer_sur_ID = s.sur_ID), 0) AS rer_KwotaSuma,
					ISNULL((SELECT SUM(r.rer_Kwota) FROM sub_RezerwaRealizacja r INNER JOIN sub_CzescSubwencjiRealizacja c ON r.rer_cre_ID = c.cre_ID WHERE c.cre_sur_ID = s.sur_ID), 0) AS rer_KwotaSumaCzesci
					FROM sub_SubwencjaRealizacja s INNER JOIN ad_Jednostka ON jst_ID = s.sur_jst_ID
					WHERE EXISTS (SELECT * FROM sub_CzescSubwencjiRealizacja c INNER JOIN sub_CzescSubwencjiDefinicja d ON c.cre_czs_ID = d.czs_ID
						WHERE c.cre_sur_ID = s.sur_ID AND d.czs_sub_ID = @sub_ID)");
				cmd.Parameters.Add("@sub_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("ZwiekszeniaSubwencji", cmd, null);

				// The units' realisations of the part with what reserves already added to them.
				cmd = new SqlCommand(@"SELECT jst_ConstID, cre_ID, cre_Kwota,
					ISNULL((SELECT SUM(r.rer_Kwota) FROM sub_RezerwaRealizacja r WHERE r.rer_cre_ID = c.cre_ID), 0) AS rer_KwotaSuma
					FROM sub_CzescSubwencjiRealizacja c INNER JOIN sub_SubwencjaRealizacja ON c.cre_sur_ID = sur_ID
					INNER JOIN ad_Jednostka ON jst_ID = sur_jst_ID
					WHERE c.cre_czs_ID = @czs_ID");
				cmd.Parameters.Add("@czs_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("ZwiekszeniaCzesci", cmd, null);
			}
		}
	}
}
