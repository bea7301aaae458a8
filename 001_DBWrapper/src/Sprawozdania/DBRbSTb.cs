using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-STb part of the Rb-ST report (sb_RbSTb), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbSTb : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbSTb() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbstb_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbstb_ID, NEWID()) AS rbstb_ID, rbstb_spr_ID = @spr_id, rbstb_sw_ID = sw_ID,
						rbstb_K, rbstb_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbSTb RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbstb_sw_ID = sw_ID AND (rbstb_spr_ID = @spr_id OR rbstb_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-ST' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-STb'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbstb_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbSTb] ([rbstb_ID], [rbstb_spr_ID], [rbstb_sw_ID], [rbstb_K], [rbstb_UwagaJST])
					VALUES (@rbstb_ID, @rbstb_spr_ID, @rbstb_sw_ID, @rbstb_K, @rbstb_UwagaJST)
				ELSE
					UPDATE [sb_RbSTb]
					SET [rbstb_K] = @rbstb_K,
						[rbstb_UwagaJST] = @rbstb_UwagaJST
					WHERE [rbstb_ID] = @rbstb_ID");
				this.updateCommand.Parameters.Add("@rbstb_ID", SqlDbType.UniqueIdentifier, 16, "rbstb_ID");
				this.updateCommand.Parameters.Add("@rbstb_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbstb_spr_ID");
				this.updateCommand.Parameters.Add("@rbstb_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbstb_sw_ID");
				this.updateCommand.Parameters.Add("@rbstb_K", SqlDbType.Money, 8, "rbstb_K");
				this.updateCommand.Parameters.Add("@rbstb_UwagaJST", SqlDbType.NText, 5000, "rbstb_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbSTb] WHERE [rbstb_spr_ID] = @spr_ID"));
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
