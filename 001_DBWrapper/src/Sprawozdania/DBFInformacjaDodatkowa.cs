using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the @spr_czesc part of the report type @spr_typ (sb_InformacjaDodatkowa), one row for each row definition valid on the report date.
	/// </summary>
	public class DBFInformacjaDodatkowa : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBFInformacjaDodatkowa() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN ind_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(ind_ID, NEWID()) AS ind_ID, ind_spr_ID = @spr_id, ind_sw_ID = sw_ID,
						ind_UwagaJST, ind_Z,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_InformacjaDodatkowa RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON ind_sw_ID = sw_ID AND (ind_spr_ID = @spr_id OR ind_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "ind_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_typ", SqlDbType.NVarChar));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_czesc", SqlDbType.NVarChar));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_InformacjaDodatkowa] ([ind_ID], [ind_spr_ID], [ind_sw_ID], [ind_UwagaJST], [ind_Z])
					VALUES (@ind_ID, @ind_spr_ID, @ind_sw_ID, @ind_UwagaJST, @ind_Z)
				ELSE
					UPDATE [sb_InformacjaDodatkowa]
					SET [ind_UwagaJST] = @ind_UwagaJST,
						[ind_Z] = @ind_Z
					WHERE [ind_ID] = @ind_ID");
				this.updateCommand.Parameters.Add("@ind_ID", SqlDbType.UniqueIdentifier, 16, "ind_ID");
				this.updateCommand.Parameters.Add("@ind_spr_ID", SqlDbType.UniqueIdentifier, 16, "ind_spr_ID");
				this.updateCommand.Parameters.Add("@ind_sw_ID", SqlDbType.UniqueIdentifier, 16, "ind_sw_ID");
				this.updateCommand.Parameters.Add("@ind_UwagaJST", SqlDbType.NText, 5000, "ind_UwagaJST");
				this.updateCommand.Parameters.Add("@ind_Z", SqlDbType.Money, 8, "ind_Z");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_InformacjaDodatkowa] WHERE [ind_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
