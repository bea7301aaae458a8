using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-STa part of the Rb-ST report (sb_RbSTa), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbSTa : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbSTa() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbsta_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbsta_ID, NEWID()) AS rbsta_ID, rbsta_spr_ID = @spr_id, rbsta_sw_ID = sw_ID,
						rbsta_K, rbsta_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbSTa RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbsta_sw_ID = sw_ID AND (rbsta_spr_ID = @spr_id OR rbsta_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-ST' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-STa'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbsta_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbSTa] ([rbsta_ID], [rbsta_spr_ID], [rbsta_sw_ID], [rbsta_K], [rbsta_UwagaJST])
					VALUES (@rbsta_ID, @rbsta_spr_ID, @rbsta_sw_ID, @rbsta_K, @rbsta_UwagaJST)
				ELSE
					UPDATE [sb_RbSTa]
					SET [rbsta_K] = @rbsta_K,
						[rbsta_UwagaJST] = @rbsta_UwagaJST
					WHERE [rbsta_ID] = @rbsta_ID");
				this.updateCommand.Parameters.Add("@rbsta_ID", SqlDbType.UniqueIdentifier, 16, "rbsta_ID");
				this.updateCommand.Parameters.Add("@rbsta_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbsta_spr_ID");
				this.updateCommand.Parameters.Add("@rbsta_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbsta_sw_ID");
				this.updateCommand.Parameters.Add("@rbsta_K", SqlDbType.Money, 8, "rbsta_K");
				this.updateCommand.Parameters.Add("@rbsta_UwagaJST", SqlDbType.NText, 5000, "rbsta_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbSTa] WHERE [rbsta_spr_ID] = @spr_ID"));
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
