using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_CzescSubwencjiRealizacja (a part of a subsidy granted to a unit) with its amounts,
	/// the reserves that increased it and their instalments.
	/// </summary>
	public class DBCzescSubwencjiRealizacja : AbstractMSSQLWrapper
	{
		public DBCzescSubwencjiRealizacja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_CzescSubwencjiRealizacja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
				// The unit and the part's name (the reserve definition bound to the part).
				SqlCommand cmd = new SqlCommand(@"SELECT c.cre_ID, s.sur_jst_ID, d.czs_szd_ID,
					(SELECT TOP 1 r.rez_NazwaRezerwy FROM sub_SubwencjaRezerwa sr INNER JOIN sub_RezerwaDefinicja r ON r.rez_ID = sr.sre_rez_ID WHERE sr.sre_czs_ID = d.czs_ID) AS rez_NazwaRezerwy
					FROM sub_CzescSubwencjiRealizacja c INNER JOIN sub_SubwencjaRealizacja s ON s.sur_ID = c.cre_sur_ID
					INNER JOIN sub_CzescSubwencjiDefinicja d ON d.czs_ID = c.cre_czs_ID WHERE c.cre_ID = @cre_ID");
				cmd.Parameters.Add("@cre_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("Naglowek", cmd, null);
				cmd = new SqlCommand(@"SELECT k.kwr_ID, d.ks_Nazwa, k.kwr_Kwota, k.kwr_cre_ID, k.kwr_ksd_ID
					FROM sub_KwotaSubwencjiRealizacja k INNER JOIN sub_KwotaSubwencjiDefinicja d ON d.ksd_ID = k.kwr_ksd_ID WHERE k.kwr_cre_ID = @cre_ID");
				cmd.Parameters.Add("@cre_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("Kwoty", cmd, null);
				// The part's realisations of reserves with their division, reserve and letter, as the part screen shows them.
				cmd = new SqlCommand(@"SELECT r.*, p.rep_Tytul, d.rez_NazwaRezerwy, s.psm_Numer FROM sub_RezerwaRealizacja r
					LEFT OUTER JOIN sub_RezerwaPodzial p ON p.rep_ID = r.rer_rep_ID LEFT OUTER JOIN sub_RezerwaDefinicja d ON d.rez_ID = p.rep_rez_ID
					LEFT OUTER JOIN sub_Pismo s ON s.psm_ID = r.rer_psm_ID WHERE r.rer_cre_ID = @cre_ID");
				cmd.Parameters.Add("@cre_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("Rezerwy", cmd, null);
				cmd = new SqlCommand(@"SELECT sub_Rata.* FROM sub_Rata INNER JOIN sub_RezerwaRealizacja ON rer_ID = rat_rer_ID WHERE rer_cre_ID = @cre_ID ORDER BY rat_DataPlanowanejRealizacji");
				cmd.Parameters.Add("@cre_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("Raty", cmd, null);
			}
		}

		/// <summary>
		/// Saves the part, its amounts, reserves and instalments in one transaction.
		/// </summary>
		public void Zapisz(DataTable czesc, DataTable kwoty, DataTable rezerwy, DataTable raty)
		{
			Tabela.Zapisz(new string[] { "sub_CzescSubwencjiRealizacja", "sub_KwotaSubwencjiRealizacja", "sub_RezerwaRealizacja", "sub_Rata" },
				czesc, kwoty, rezerwy, raty);
		}
	}
}
