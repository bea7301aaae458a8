/*
 * Loads and saves the SP1ra lines of one SP-1 report in sb_SP1ra. The extended select right-joins
 * the report's stored lines onto the SP-1 definitions of part SP1ra valid on the report date, so
 * each such definition shows up, given a new key when it has no stored line. Saving sends every
 * row through one update command that inserts or updates according to the Nowy flag computed by
 * that select. Usun deletes all lines of a report in one statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The SP1ra part of the SP-1 report (sb_SP1ra), one row for each row definition valid on the report date.
	/// </summary>
	public class DBSP1ra : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		/// <summary>
		/// The commands are set up only when isInCache() returns false; otherwise this constructor
		/// assigns none of them.
		/// </summary>
		public DBSP1ra() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN sp1ra_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(sp1ra_ID, NEWID()) AS sp1ra_ID, sp1ra_spr_ID = @spr_id, sp1ra_sw_ID = sw_ID,
						sp1ra_BrakStawki, sp1ra_Opis, sp1ra_P, sp1ra_RoznaStawka, sp1ra_S, sp1ra_Symbol, sp1ra_Uszczeg, sp1ra_UwagaJST, sp1ra_Z,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_SP1ra RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON sp1ra_sw_ID = sw_ID AND (sp1ra_spr_ID = @spr_id OR sp1ra_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'SP-1' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'SP1ra'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "sp1ra_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// A definition is kept when sw_DataOd is not after the report date and sw_DataDo
				// is either null or not before it, so an open-ended definition applies to every
				// later report.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_SP1ra] ([sp1ra_ID], [sp1ra_spr_ID], [sp1ra_sw_ID], [sp1ra_BrakStawki], [sp1ra_Opis], [sp1ra_P], [sp1ra_RoznaStawka], [sp1ra_S], [sp1ra_Symbol], [sp1ra_Uszczeg], [sp1ra_UwagaJST], [sp1ra_Z])
					VALUES (@sp1ra_ID, @sp1ra_spr_ID, @sp1ra_sw_ID, @sp1ra_BrakStawki, @sp1ra_Opis, @sp1ra_P, @sp1ra_RoznaStawka, @sp1ra_S, @sp1ra_Symbol, @sp1ra_Uszczeg, @sp1ra_UwagaJST, @sp1ra_Z)
				ELSE
					UPDATE [sb_SP1ra]
					SET [sp1ra_BrakStawki] = @sp1ra_BrakStawki,
						[sp1ra_Opis] = @sp1ra_Opis,
						[sp1ra_P] = @sp1ra_P,
						[sp1ra_RoznaStawka] = @sp1ra_RoznaStawka,
						[sp1ra_S] = @sp1ra_S,
						[sp1ra_Symbol] = @sp1ra_Symbol,
						[sp1ra_Uszczeg] = @sp1ra_Uszczeg,
						[sp1ra_UwagaJST] = @sp1ra_UwagaJST,
						[sp1ra_Z] = @sp1ra_Z
					WHERE [sp1ra_ID] = @sp1ra_ID");
				// Values come from the named columns of the row being saved; the UPDATE branch
				// never changes sp1ra_spr_ID or sp1ra_sw_ID, so those two are used only by the
				// INSERT branch.
				this.updateCommand.Parameters.Add("@sp1ra_ID", SqlDbType.UniqueIdentifier, 16, "sp1ra_ID");
				this.updateCommand.Parameters.Add("@sp1ra_spr_ID", SqlDbType.UniqueIdentifier, 16, "sp1ra_spr_ID");
				this.updateCommand.Parameters.Add("@sp1ra_sw_ID", SqlDbType.UniqueIdentifier, 16, "sp1ra_sw_ID");
				this.updateCommand.Parameters.Add("@sp1ra_BrakStawki", SqlDbType.Bit, 1, "sp1ra_BrakStawki");
				this.updateCommand.Parameters.Add("@sp1ra_Opis", SqlDbType.NVarChar, 500, "sp1ra_Opis");
				this.updateCommand.Parameters.Add("@sp1ra_P", SqlDbType.Money, 8, "sp1ra_P");
				this.updateCommand.Parameters.Add("@sp1ra_RoznaStawka", SqlDbType.Bit, 1, "sp1ra_RoznaStawka");
				this.updateCommand.Parameters.Add("@sp1ra_S", SqlDbType.Money, 8, "sp1ra_S");
				this.updateCommand.Parameters.Add("@sp1ra_Symbol", SqlDbType.NVarChar, 500, "sp1ra_Symbol");
				this.updateCommand.Parameters.Add("@sp1ra_Uszczeg", SqlDbType.Bit, 1, "sp1ra_Uszczeg");
				this.updateCommand.Parameters.Add("@sp1ra_UwagaJST", SqlDbType.NText, 5000, "sp1ra_UwagaJST");
				this.updateCommand.Parameters.Add("@sp1ra_Z", SqlDbType.Money, 8, "sp1ra_Z");
				// Nowy exists only as the select's computed column and is not stored in sb_SP1ra.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_SP1ra] WHERE [sp1ra_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The report id is bound here because the delete command was built with no parameters.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
