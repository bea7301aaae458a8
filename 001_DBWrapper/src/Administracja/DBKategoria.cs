/*
 * Gives access to analysis categories. The constructor builds its commands only when they are not
 * already cached: the whole-table select, two lookup lists (report types and distinct group names)
 * and a two-statement delete. UsunKategorie puts the id into that delete and runs it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Analysis categories (ad_Kategoria, kat_*) with their items (DBKategoriaItem).
	/// </summary>
	public class DBKategoria : AbstractMSSQLWrapper
	{
		public DBKategoria()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Kategoria");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				// The report types a category can be built on.
				this.setExtendedSelectCommand("listaSprawozdan", new SqlCommand(@"SELECT s.slo_ID, s.slo_Kod, s.slo_Nazwa FROM ad_Slownik s
					INNER JOIN ad_MetaSlownik m ON s.slo_mslo_ID = m.mslo_ID WHERE m.mslo_Kod = 'sprawozdania' ORDER BY s.slo_Kolejnosc, s.slo_Kod"), "slo_ID");
				this.setExtendedSelectCommand("listaGrup", new SqlCommand("SELECT DISTINCT kat_Grupa FROM ad_Kategoria WHERE kat_Grupa IS NOT NULL ORDER BY kat_Grupa"), null);

				// The category's items are deleted before the category row itself. Both statements
				// share the single @id parameter, so one value removes both.
				SqlCommand cmd = new SqlCommand(@"DELETE FROM ad_KategoriaPozycja WHERE kap_kat_ID = @id
					DELETE FROM ad_Kategoria WHERE kat_ID = @id");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("UsunKategorie", cmd);
			}
		}

		public void UsunKategorie(Guid id)
		{
			this.attachParameterValueToCustomCommand("UsunKategorie", "@id", id);
			this.executeNonQuery("UsunKategorie");
		}
	}
}
