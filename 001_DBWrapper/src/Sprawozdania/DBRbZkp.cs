using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-Zkp part of Rb-Z (sb_RbZkp), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZkp : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZkp() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzkp_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzkp_ID, NEWID()) AS rbzkp_ID, rbzkp_spr_ID = @spr_id, rbzkp_sw_ID = sw_ID,
						rbzkp_BPD, rbzkp_BPO, rbzkp_IZD, rbzkp_IZO, rbzkp_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZkp RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbzkp_sw_ID = sw_ID AND (rbzkp_spr_ID = @spr_id OR rbzkp_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-Z' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Zkp'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbzkp_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZkp] ([rbzkp_ID], [rbzkp_spr_ID], [rbzkp_sw_ID], [rbzkp_BPD], [rbzkp_BPO], [rbzkp_IZD], [rbzkp_IZO], [rbzkp_UwagaJST])
					VALUES (@rbzkp_ID, @rbzkp_spr_ID, @rbzkp_sw_ID, @rbzkp_BPD, @rbzkp_BPO, @rbzkp_IZD, @rbzkp_IZO, @rbzkp_UwagaJST)
				ELSE
					UPDATE [sb_RbZkp]
					SET [rbzkp_BPD] = @rbzkp_BPD,
						[rbzkp_BPO] = @rbzkp_BPO,
						[rbzkp_IZD] = @rbzkp_IZD,
						[rbzkp_IZO] = @rbzkp_IZO,
						[rbzkp_UwagaJST] = @rbzkp_UwagaJST
					WHERE [rbzkp_ID] = @rbzkp_ID");
				this.updateCommand.Parameters.Add("@rbzkp_ID", SqlDbType.UniqueIdentifier, 16, "rbzkp_ID");
				this.updateCommand.Parameters.Add("@rbzkp_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzkp_spr_ID");
				this.updateCommand.Parameters.Add("@rbzkp_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbzkp_sw_ID");
				this.updateCommand.Parameters.Add("@rbzkp_BPD", SqlDbType.Money, 8, "rbzkp_BPD");
				this.updateCommand.Parameters.Add("@rbzkp_BPO", SqlDbType.Money, 8, "rbzkp_BPO");
				this.updateCommand.Parameters.Add("@rbzkp_IZD", SqlDbType.Money, 8, "rbzkp_IZD");
				this.updateCommand.Parameters.Add("@rbzkp_IZO", SqlDbType.Money, 8, "rbzkp_IZO");
				this.updateCommand.Parameters.Add("@rbzkp_UwagaJST", SqlDbType.NText, 5000, "rbzkp_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZkp] WHERE [rbzkp_spr_ID] = @spr_ID"));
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
