using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Import templates of unit attributes (ad_SzablonyImportowCech): a template copies the XML of
	/// its pattern (sic_Wzorzec_sic_ID); imported values go to ad_CechaJst from the import day.
	/// </summary>
	public class DBSzablonyImportuCech : AbstractMSSQLWrapper
	{
		private const string WPROWADZ_CECHE = "WprowadzCeche";

		public DBSzablonyImportuCech()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_SzablonyImportowCech");
				// Templates of one attribute definition (@ced_ID), or all with NULL.
				SqlCommand lista = new SqlCommand("SELECT * FROM ad_SzablonyImportowCech WHERE (sic_ID = @id OR @id IS NULL) AND (sic_ced_ID = @ced_ID OR @ced_ID IS NULL) ORDER BY sic_Nazwa");
				lista.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				lista.Parameters.Add("@ced_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(lista, "sic_ID");

				SqlCommand cmd = new SqlCommand("SELECT sic_Szablon FROM ad_SzablonyImportowCech WHERE sic_ID = @wzorzecID");
				cmd.Parameters.Add("@wzorzecID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("SzablonWzorca", cmd);

				// The type of the attribute is a dictionary entry; "numeryczna" keeps numbers.
				cmd = new SqlCommand(@"SELECT s.slo_Kod FROM ad_CechaDefinicja c INNER JOIN ad_Slownik s ON s.slo_ID = c.ced_Typ_slo_ID WHERE c.ced_ID = @definicjaID");
				cmd.Parameters.Add("@definicjaID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("TypCechy", cmd);

				// The value of the unit's attribute from the day: the one in force closes the day before,
				// one given from the same day is replaced.
				cmd = new SqlCommand(@"DELETE FROM ad_CechaJst WHERE cjst_dce_ID = @definicjaID AND cjst_jst_ConstID = @constID AND cjst_DataOd = @stanNa
					UPDATE ad_CechaJst SET cjst_DataDo = DATEADD(day, -1, @stanNa)
						WHERE cjst_dce_ID = @definicjaID AND cjst_jst_ConstID = @constID AND cjst_DataDo IS NULL AND cjst_DataOd < @stanNa
					INSERT INTO ad_CechaJst (cjst_ID, cjst_dce_ID, cjst_jst_ID, cjst_jst_ConstID, cjst_Wartosc, cjst_WartoscNumeryczna, cjst_DataOd, cjst_StanData)
					VALUES (NEWID(), @definicjaID, @jstID, @constID, @wartosc, @wartoscNumeryczna, @stanNa, @stanNa)");
				cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
				cmd.Parameters.Add("@definicjaID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@constID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@wartosc", SqlDbType.NVarChar, -1);
				cmd.Parameters.Add("@wartoscNumeryczna", SqlDbType.Money);
				this.setCustomCommand(WPROWADZ_CECHE, cmd);
			}
		}

		public string PobierzSzablonWzorca(Guid wzorzecID)
		{
			this.attachParameterValueToCustomCommand("SzablonWzorca", "@wzorzecID", wzorzecID);
			return this.executeScalar("SzablonWzorca") as string;
		}

		public bool CzyNumeryczna(Guid definicjaID)
		{
			this.attachParameterValueToCustomCommand("TypCechy", "@definicjaID", definicjaID);
			return string.Equals(this.executeScalar("TypCechy") as string, "numeryczna");
		}

		public void WprowadzCechce(SimpleParameterCollection parameters)
		{
			this.executeNonQuery(WPROWADZ_CECHE, parameters);
		}
	}
}
