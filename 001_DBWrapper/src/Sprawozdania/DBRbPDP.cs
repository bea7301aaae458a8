using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-PDP part of Rb-PDP (sb_RbPDP), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbPDP : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbPDP() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbpdp_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbpdp_ID, NEWID()) AS rbpdp_ID, rbpdp_spr_ID = @spr_id, rbpdp_sw_ID = sw_ID,
						rbpdp_D, rbpdp_O, rbpdp_P, rbpdp_R, rbpdp_U, rbpdp_UwagaJST, rbpdp_W, rbpdp_WR,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbPDP RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbpdp_sw_ID = sw_ID AND (rbpdp_spr_ID = @spr_id OR rbpdp_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-PDP' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-PDP'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbpdp_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbPDP] ([rbpdp_ID], [rbpdp_spr_ID], [rbpdp_sw_ID], [rbpdp_D], [rbpdp_O], [rbpdp_P], [rbpdp_R], [rbpdp_U], [rbpdp_UwagaJST], [rbpdp_W], [rbpdp_WR])
					VALUES (@rbpdp_ID, @rbpdp_spr_ID, @rbpdp_sw_ID, @rbpdp_D, @rbpdp_O, @rbpdp_P, @rbpdp_R, @rbpdp_U, @rbpdp_UwagaJST, @rbpdp_W, @rbpdp_WR)
				ELSE
					UPDATE [sb_RbPDP]
					SET [rbpdp_D] = @rbpdp_D,
						[rbpdp_O] = @rbpdp_O,
						[rbpdp_P] = @rbpdp_P,
						[rbpdp_R] = @rbpdp_R,
						[rbpdp_U] = @rbpdp_U,
						[rbpdp_UwagaJST] = @rbpdp_UwagaJST,
						[rbpdp_W] = @rbpdp_W,
						[rbpdp_WR] = @rbpdp_WR
					WHERE [rbpdp_ID] = @rbpdp_ID");
				this.updateCommand.Parameters.Add("@rbpdp_ID", SqlDbType.UniqueIdentifier, 16, "rbpdp_ID");
				this.updateCommand.Parameters.Add("@rbpdp_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbpdp_spr_ID");
				this.updateCommand.Parameters.Add("@rbpdp_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbpdp_sw_ID");
				this.updateCommand.Parameters.Add("@rbpdp_D", SqlDbType.Money, 8, "rbpdp_D");
				this.updateCommand.Parameters.Add("@rbpdp_O", SqlDbType.Money, 8, "rbpdp_O");
				this.updateCommand.Parameters.Add("@rbpdp_P", SqlDbType.Money, 8, "rbpdp_P");
				this.updateCommand.Parameters.Add("@rbpdp_R", SqlDbType.Money, 8, "rbpdp_R");
				this.updateCommand.Parameters.Add("@rbpdp_U", SqlDbType.Money, 8, "rbpdp_U");
				this.updateCommand.Parameters.Add("@rbpdp_UwagaJST", SqlDbType.NText, 5000, "rbpdp_UwagaJST");
				this.updateCommand.Parameters.Add("@rbpdp_W", SqlDbType.Money, 8, "rbpdp_W");
				this.updateCommand.Parameters.Add("@rbpdp_WR", SqlDbType.Money, 8, "rbpdp_WR");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbPDP] WHERE [rbpdp_spr_ID] = @spr_ID"));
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

		/// <summary>
		/// The value of the column in the line of the type (sw_ID) for every unit, from its
		/// consolidated report in force for the period: spr_jst_ConstID, spr_ID, the value.
		/// </summary>
		public DataTable PodajListeWartosciPola(string kolumna, Guid wiersz, int rok, Guid kwartal, bool wgDatyStatusu, bool wgDatyWyslaniaPrzezJST, DateTime stanNa)
		{
			SqlCommand cmd = WartosciPola.Polecenie("sb_RbPDP", "rbpdp", kolumna, "p.rbpdp_sw_ID = @sw_ID");
			cmd.Parameters.Add("@sw_ID", SqlDbType.UniqueIdentifier);
			this.setExtendedSelectCommand("ListaWartosciPola", cmd, null);
			SimpleParameterCollection pc = WartosciPola.Parametry("Rb-PDP", rok, kwartal, wgDatyStatusu, wgDatyWyslaniaPrzezJST, stanNa);
			pc.Add("sw_ID", wiersz);
			return this.GetExtendedTable(pc, "ListaWartosciPola");
		}
	}
}
