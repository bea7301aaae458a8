using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_RezerwaRealizacja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBRezerwaRealizacja : AbstractMSSQLWrapper
	{
		public DBRezerwaRealizacja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaRealizacja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// How many realisations the division has for units of the kind (typyJednostekSubwencja), the unit's type
				// (typyJst) having the kind's code.
				SqlCommand cmd = new SqlCommand(@"SELECT COUNT(*) AS ilosc FROM sub_RezerwaRealizacja r INNER JOIN ad_Jednostka j ON j.jst_ID = r.rer_jst_ID
					INNER JOIN ad_Slownik t ON t.slo_ID = j.jst_Typ_slo_ID
					WHERE r.rer_rep_ID = @rep_ID AND t.slo_Kod = (SELECT slo_Kod FROM ad_Slownik WHERE slo_ID = @typ_ID)");
				cmd.Parameters.Add("@rep_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@typ_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("RezerwyDlaTypuJSTIPodzialu", cmd, null);

				// The realisations of the division may not exceed its amount (where it has one).
				cmd = new SqlCommand(@"SELECT CASE WHEN p.rep_Kwota IS NULL OR ISNULL((SELECT SUM(r.rer_Kwota) FROM sub_RezerwaRealizacja r WHERE r.rer_rep_ID = p.rep_ID), 0) <= p.rep_Kwota
					THEN 1 ELSE 0 END FROM sub_RezerwaPodzial p WHERE p.rep_ID = @rep_ID");
				cmd.Parameters.Add("@rep_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("KwotaPodzialu", cmd);

				cmd = new SqlCommand(@"SELECT COUNT(*) FROM sub_RezerwaRealizacja WHERE rer_psm_ID = @psm_ID");
				cmd.Parameters.Add("@psm_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("IloscPozycjiPisma", cmd);

				// The units in force, by which imported GUS codes are found.
				this.setExtendedSelectCommand("JednostkiBiezace", new SqlCommand(@"SELECT jst_ID, jst_ConstID, jst_Nazwa, jst_KodGUS FROM ad_Jednostka WHERE jst_DataDo IS NULL"), null);
			}
		}

		/// <summary>
		/// How many realisations the letter (sub_Pismo) is linked to.
		/// </summary>
		public int PodajIloscPozycjiPisma(Guid psm_ID)
		{
			this.attachParameterValueToCustomCommand("IloscPozycjiPisma", "@psm_ID", psm_ID);
			return Convert.ToInt32(this.executeScalar("IloscPozycjiPisma"));
		}

		/// <summary>
		/// Saves the realisations imported from a spreadsheet with the purposes, their definitions
		/// and the instalments in one transaction; false, saving nothing, when the realisations would
		/// exceed the amount of the division.
		/// </summary>
		public bool UpdateDaneExcel(DataTable realizacje, DataTable celeDefinicje, DataTable cele, DataTable raty, object rez_ID, object rep_ID)
		{
			this.beginTransaction();
			try
			{
				if (celeDefinicje != null)
					new Tabela("sub_RezerwaCelDefinicja").UpdateTable(celeDefinicje);
				if (cele != null)
					new Tabela("sub_RezerwaCel").UpdateTable(cele);
				if (realizacje != null)
					this.UpdateTable(realizacje);
				if (raty != null)
					new Tabela("sub_Rata").UpdateTable(raty);
				this.attachParameterValueToCustomCommand("KwotaPodzialu", "@rep_ID", rep_ID ?? DBNull.Value);
				object wynik = this.executeScalar("KwotaPodzialu");
				if (wynik != null && Convert.ToInt32(wynik) == 0)
				{
					this.rollbackTransaction();
					return false;
				}
				this.commitTransaction();
				return true;
			}
			catch (Exception)
			{
				this.rollbackTransaction();
				return false;
			}
		}
	}
}
