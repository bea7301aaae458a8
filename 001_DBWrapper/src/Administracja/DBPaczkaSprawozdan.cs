using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The packages of reports (ad_Paczka): a package holds the report types whose so_Paczka has its
	/// bit (pa_WartoscBitowa) and goes to the recipient types of pa_OdbiorcaTyp. Its level is the one it
	/// is sent from: a JO (to its JST) and a JST (to the RIO) see theirs as IsJST, the RIO (to the
	/// ministry) as IsRIO, the ministry (on) as IsMF.
	/// </summary>
	public class DBPaczkaSprawozdan : AbstractMSSQLWrapper
	{
		private const string BIT = "(SELECT ISNULL(MAX(s.slo_WartoscBitowa), 0) FROM ad_Slownik s INNER JOIN ad_MetaSlownik m ON s.slo_mslo_ID = m.mslo_ID WHERE m.mslo_Kod = 'typyOdbiorcow' AND s.slo_Kod = ";
		private const string POZIOMY = @"
						CONVERT(bit, CASE WHEN (p.pa_OdbiorcaTyp & (" + BIT + @"'RIO') | " + BIT + @"'JST'))) <> 0 THEN 1 ELSE 0 END) AS IsJST,
						CONVERT(bit, CASE WHEN (p.pa_OdbiorcaTyp & " + BIT + @"'DFST MF')) <> 0 THEN 1 ELSE 0 END) AS IsRIO,
						CONVERT(bit, CASE WHEN (p.pa_OdbiorcaTyp & (" + BIT + @"'GGK') | " + BIT + @"'KBW'))) <> 0 THEN 1 ELSE 0 END) AS IsMF";
		public DBPaczkaSprawozdan()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Paczka");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
				SqlCommand usun = new SqlCommand("DELETE FROM ad_Paczka WHERE pa_ID = @id");
				usun.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Usun", usun);

				// The recipient types (typyOdbiorcow) of the package: the bits of pa_OdbiorcaTyp.
				SqlCommand cmd = new SqlCommand(@"SELECT s.* FROM ad_Paczka p, ad_Slownik s INNER JOIN ad_MetaSlownik m ON s.slo_mslo_ID = m.mslo_ID
					WHERE p.pa_ID = @pa_ID AND m.mslo_Kod = 'typyOdbiorcow' AND (p.pa_OdbiorcaTyp & s.slo_WartoscBitowa) <> 0
					ORDER BY s.slo_Kolejnosc");
				cmd.Parameters.Add("@pa_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("TypyOdbiorcow", cmd, NameFactory.ad_Slownik.ID);

				// The packages of each reporting period: of its type of period and holding a report
				// type due in it; each at the levels it is sent from (the JO to its JST and the JST to
				// the RIO, the RIO to the ministry, the ministry on).
				this.setExtendedSelectCommand("PaczkiWOkresach", new SqlCommand(@"SELECT o.oks_ID, p.*," + POZIOMY + @"
					FROM sb_OkresSprawozdawczy o INNER JOIN ad_Paczka p ON p.pa_TypOkresu_slo_ID = o.oks_TypOkresu_slo_ID
					WHERE EXISTS (SELECT * FROM ad_SprawozdanieOkres so WHERE so.so_Okres_slo_ID = o.oks_Okres_slo_ID
						AND (so.so_Paczka & p.pa_WartoscBitowa) = p.pa_WartoscBitowa)
					ORDER BY p.pa_Kolejnosc"), null);

				this.setExtendedSelectCommand("PaczkiZPoziomami", new SqlCommand(@"SELECT p.*, CASE WHEN (p.pa_OdbiorcaTyp & " + BIT + @"'RIO')) <> 0 THEN 'JST'
						WHEN (p.pa_OdbiorcaTyp & " + BIT + @"'DFST MF')) <> 0 THEN 'RIO' WHEN (p.pa_OdbiorcaTyp & " + BIT + @"'JST')) <> 0 THEN 'JO' ELSE 'MF' END AS Poziom
					FROM ad_Paczka p ORDER BY p.pa_Kolejnosc"), NameFactory.ad_Paczka.ID);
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

		public DataTable PodajTypyOdbiorcowPaczki(Guid paczkaID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("pa_ID", paczkaID);
			return this.GetExtendedTable(pc, "TypyOdbiorcow");
		}

		/// <summary>
		/// The packages of each reporting period (oks_ID), flagged with the levels that see them (IsJST, IsRIO, IsMF).
		/// </summary>
		public DataTable PodajPaczkiWOkresach()
		{
			return this.GetExtendedTable("PaczkiWOkresach");
		}

		/// <summary>
		/// The packages with the level they are sent from (Poziom).
		/// </summary>
		public DataTable PodajPaczkiZPoziomami()
		{
			return this.GetExtendedTable("PaczkiZPoziomami");
		}
	}
}
