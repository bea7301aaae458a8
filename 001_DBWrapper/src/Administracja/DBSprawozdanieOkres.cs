using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_SprawozdanieOkres; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBSprawozdanieOkres : AbstractMSSQLWrapper
	{
		public DBSprawozdanieOkres()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SprawozdanieOkres");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
				SqlCommand usun = new SqlCommand("DELETE FROM ad_SprawozdanieOkres WHERE so_ID = @id");
				usun.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Usun", usun);

				// The report types due in the period from units of the kind (its bit), valid on the day.
				SqlCommand typy = new SqlCommand(@"SELECT so.*, t.slo_Kod, ISNULL(t.slo_Atrybut, 0) AS slo_Atrybut, t.slo_Nazwa
					FROM ad_SprawozdanieOkres so INNER JOIN ad_Slownik t ON t.slo_ID = so.so_TypSprawozdania_slo_ID
					WHERE so.so_Okres_slo_ID = @okres AND (so.so_TypJednostki & @typJednostki) <> 0
						AND (so.so_DataOd <= @stanNa OR so.so_DataOd IS NULL) AND (so.so_DataDo >= @stanNa OR so.so_DataDo IS NULL)
						AND (@podlegaLikwidacji IS NULL OR so.so_JednostkiPodlegajaceLikwidacji IS NULL OR so.so_JednostkiPodlegajaceLikwidacji = @podlegaLikwidacji)
					ORDER BY t.slo_Kolejnosc, t.slo_Kod");
				typy.Parameters.Add("@okres", SqlDbType.UniqueIdentifier);
				typy.Parameters.Add("@typJednostki", SqlDbType.BigInt);
				typy.Parameters.Add("@stanNa", SqlDbType.DateTime);
				typy.Parameters.Add("@podlegaLikwidacji", SqlDbType.Bit);
				this.setExtendedSelectCommand("SprawozdaniaJednostkiDlaOkresu", typy, "so_ID");
			}
		}

		/// <summary>
		/// Deletes the row of the key.
		/// </summary>
		public void Usun(Guid id)
		{
			this.attachParameterValueToCustomCommand("Usun", "@id", id);
			this.executeNonQuery("Usun");
		}

		/// <summary>
		/// The report types a unit of the kind (the bit of its type) makes for the period.
		/// </summary>
		public DataTable PodajSprawozdaniaJednostkiDlaOkresu(Guid okres_slo_ID, long typJednostki, DateTime stanNa, object podlegaLikwidacji, bool czyJST)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("okres", okres_slo_ID);
			pc.Add("typJednostki", typJednostki);
			pc.Add("stanNa", stanNa);
			pc.Add("podlegaLikwidacji", podlegaLikwidacji ?? DBNull.Value);
			return this.GetExtendedTable(pc, "SprawozdaniaJednostkiDlaOkresu");
		}
	}
}
