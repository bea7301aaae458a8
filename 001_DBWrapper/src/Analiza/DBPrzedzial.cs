using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The rows of ma_PrzedzialDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBPrzedzial : AbstractMSSQLWrapper
	{
		public DBPrzedzial()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_PrzedzialDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT pwd_ID FROM ma_PrzedzialDefinicja WHERE pwd_wsd_ID = @wsd_ID");
				cmd.Parameters.Add("@wsd_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Przedzialy", cmd);

				// The range with its threshold values, for the new version of the indicator.
				cmd = new SqlCommand(@"INSERT INTO ma_PrzedzialDefinicja (pwd_ID, pwd_Kolor, pwd_Nazwa, pwd_wsd_ID)
						SELECT @nowy, pwd_Kolor, pwd_Nazwa, @wsd_ID FROM ma_PrzedzialDefinicja WHERE pwd_ID = @pwd_ID
					INSERT INTO ma_WartoscProgowa (wp_ID, wp_grp_ID, wp_pwd_ID, wp_Minimum, wp_Maksimum)
						SELECT NEWID(), wp_grp_ID, @nowy, wp_Minimum, wp_Maksimum FROM ma_WartoscProgowa WHERE wp_pwd_ID = @pwd_ID");
				cmd.Parameters.Add("@pwd_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@nowy", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@wsd_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("KopiujPrzedzial", cmd);
			}
		}

		/// <summary>
		/// Copies the ranges of the indicator's version, with their threshold values, to its new version.
		/// </summary>
		public void kopiujPrzedzialy(Guid zWskaznika, Guid doWskaznika)
		{
			System.Collections.Generic.List<Guid> przedzialy = new System.Collections.Generic.List<Guid>();
			this.attachParameterValueToCustomCommand("Przedzialy", "@wsd_ID", zWskaznika);
			using (SqlDataReader dr = this.executeReader("Przedzialy"))
				while (dr.Read())
					przedzialy.Add(dr.GetGuid(0));
			foreach (Guid przedzial in przedzialy)
			{
				this.attachParameterValueToCustomCommand("KopiujPrzedzial", "@pwd_ID", przedzial);
				this.attachParameterValueToCustomCommand("KopiujPrzedzial", "@nowy", Guid.NewGuid());
				this.attachParameterValueToCustomCommand("KopiujPrzedzial", "@wsd_ID", doWskaznika);
				this.executeNonQuery("KopiujPrzedzial");
			}
		}
	}
}
