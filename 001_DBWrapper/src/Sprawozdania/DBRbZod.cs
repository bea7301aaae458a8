using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-Zod part of Rb-Z (sb_RbZod), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZod : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZod() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzod_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzod_ID, NEWID()) AS rbzod_ID, rbzod_spr_ID = @spr_id, rbzod_sw_ID = sw_ID,
						rbzod_UwagaJST, rbzod_ZN, rbzod_ZO, rbzod_ZW,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZod RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbzod_sw_ID = sw_ID AND (rbzod_spr_ID = @spr_id OR rbzod_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-Z' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Zod'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbzod_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZod] ([rbzod_ID], [rbzod_spr_ID], [rbzod_sw_ID], [rbzod_UwagaJST], [rbzod_ZN], [rbzod_ZO], [rbzod_ZW])
					VALUES (@rbzod_ID, @rbzod_spr_ID, @rbzod_sw_ID, @rbzod_UwagaJST, @rbzod_ZN, @rbzod_ZO, @rbzod_ZW)
				ELSE
					UPDATE [sb_RbZod]
					SET [rbzod_UwagaJST] = @rbzod_UwagaJST,
						[rbzod_ZN] = @rbzod_ZN,
						[rbzod_ZO] = @rbzod_ZO,
						[rbzod_ZW] = @rbzod_ZW
					WHERE [rbzod_ID] = @rbzod_ID");
				this.updateCommand.Parameters.Add("@rbzod_ID", SqlDbType.UniqueIdentifier, 16, "rbzod_ID");
				this.updateCommand.Parameters.Add("@rbzod_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzod_spr_ID");
				this.updateCommand.Parameters.Add("@rbzod_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbzod_sw_ID");
				this.updateCommand.Parameters.Add("@rbzod_UwagaJST", SqlDbType.NText, 5000, "rbzod_UwagaJST");
				this.updateCommand.Parameters.Add("@rbzod_ZN", SqlDbType.Money, 8, "rbzod_ZN");
				this.updateCommand.Parameters.Add("@rbzod_ZO", SqlDbType.Money, 8, "rbzod_ZO");
				this.updateCommand.Parameters.Add("@rbzod_ZW", SqlDbType.Money, 8, "rbzod_ZW");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZod] WHERE [rbzod_spr_ID] = @spr_ID"));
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
