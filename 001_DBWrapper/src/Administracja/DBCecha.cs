using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The attributes of units (ad_CechaJst): the value in force of an attribute definition for a
	/// unit has no cjst_DataDo, the earlier ones are its history, closed the day before the next one
	/// starts.
	/// </summary>
	public class DBCecha : AbstractMSSQLWrapper
	{
		private const string OPISY = @"SELECT c.*, j.jst_Nazwa, j.jst_KodGUS, d.ced_Nazwa, d.ced_Kod
			FROM ad_CechaJst c
				LEFT OUTER JOIN ad_CechaDefinicja d ON d.ced_ID = c.cjst_dce_ID
				LEFT OUTER JOIN ad_Jednostka j ON j.jst_ID = c.cjst_jst_ID ";

		public DBCecha()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_CechaJst");

				SqlCommand cmd = new SqlCommand(OPISY + @"WHERE c.cjst_DataDo IS NULL AND (c.cjst_dce_ID = @cechaID OR @cechaID IS NULL) AND (c.cjst_ID = @id OR @id IS NULL)
					ORDER BY j.jst_Nazwa, d.ced_Nazwa");
				cmd.Parameters.Add("@cechaID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(cmd, NameFactory.ad_CechaJst.ID);

				// The closed values of the attributes that have a value in force.
				cmd = new SqlCommand(OPISY + @"WHERE c.cjst_DataDo IS NOT NULL AND (c.cjst_dce_ID = @cechaID OR @cechaID IS NULL)
						AND EXISTS (SELECT * FROM ad_CechaJst b WHERE b.cjst_jst_ConstID = c.cjst_jst_ConstID AND b.cjst_dce_ID = c.cjst_dce_ID AND b.cjst_DataDo IS NULL)
					ORDER BY c.cjst_DataOd DESC");
				cmd.Parameters.Add("@cechaID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("historia", cmd, NameFactory.ad_CechaJst.ID);

				this.setExtendedSelectCommand("definicje", new SqlCommand("SELECT * FROM ad_CechaDefinicja ORDER BY ced_Nazwa"), NameFactory.ad_CechaDefinicja.ID);

				cmd = new SqlCommand("SELECT ced_Typ_slo_ID FROM ad_CechaDefinicja WHERE ced_ID = @definicjaID");
				cmd.Parameters.Add("@definicjaID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("TypDefinicji", cmd);

				cmd = new SqlCommand(@"SELECT TOP 1 cjst_ID, ISNULL(cjst_Wartosc, CONVERT(nvarchar(50), cjst_WartoscNumeryczna)) AS Wartosc, cjst_DataOd FROM ad_CechaJst
					WHERE cjst_dce_ID = @definicjaID AND cjst_DataDo IS NULL
						AND cjst_jst_ConstID IN (SELECT jst_ConstID FROM ad_Jednostka WHERE jst_ID = @jstID)");
				cmd.Parameters.Add("@definicjaID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Obowiazujaca", cmd);

				cmd = new SqlCommand("UPDATE ad_CechaJst SET cjst_DataDo = DATEADD(day, -1, @dataOd) WHERE cjst_ID = @id");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@dataOd", SqlDbType.DateTime);
				this.setCustomCommand("UtworzWpisHist", cmd);

				cmd = new SqlCommand(@"SELECT COUNT(*) FROM ad_CechaJst h INNER JOIN ad_CechaJst c ON h.cjst_jst_ConstID = c.cjst_jst_ConstID AND h.cjst_dce_ID = c.cjst_dce_ID
					WHERE c.cjst_ID = @id AND h.cjst_ID <> c.cjst_ID AND h.cjst_DataDo IS NOT NULL");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Historia", cmd);

				cmd = new SqlCommand("DELETE FROM ad_CechaJst WHERE cjst_ID = @id");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Usun", cmd);
			}
		}

		/// <summary>
		/// The dictionary entry of the definition's type (Guid.Empty where it has none).
		/// </summary>
		public Guid PodajIdSlownika(Guid definicjaID)
		{
			this.attachParameterValueToCustomCommand("TypDefinicji", "@definicjaID", definicjaID);
			object typ = this.executeScalar("TypDefinicji");
			Guid id;
			return typ != null && typ != DBNull.Value && Guid.TryParse(typ.ToString(), out id) ? id : Guid.Empty;
		}

		/// <summary>
		/// The value in force of the definition for the unit (jst_ID): its id, value and start; null where there is none.
		/// </summary>
		public object[] CzyJestJuzWpis(Guid jstID, Guid definicjaID)
		{
			this.attachParameterValueToCustomCommand("Obowiazujaca", "@definicjaID", definicjaID);
			this.attachParameterValueToCustomCommand("Obowiazujaca", "@jstID", jstID);
			using (SqlDataReader dr = this.executeReader("Obowiazujaca"))
			{
				if (!dr.Read())
					return null;
				object[] wpis = new object[3];
				dr.GetValues(wpis);
				return wpis;
			}
		}

		/// <summary>
		/// The value becomes history: it ends the day before the new one starts.
		/// </summary>
		public void UtworzWpisHist(Guid id, DateTime dataOdNowego)
		{
			this.attachParameterValueToCustomCommand("UtworzWpisHist", "@id", id);
			this.attachParameterValueToCustomCommand("UtworzWpisHist", "@dataOd", dataOdNowego);
			this.executeNonQuery("UtworzWpisHist");
		}

		public bool CzyMaHistorie(Guid id)
		{
			this.attachParameterValueToCustomCommand("Historia", "@id", id);
			return Convert.ToInt32(this.executeScalar("Historia")) > 0;
		}

		public void Usun(Guid id)
		{
			this.attachParameterValueToCustomCommand("Usun", "@id", id);
			this.executeNonQuery("Usun");
		}
	}
}
