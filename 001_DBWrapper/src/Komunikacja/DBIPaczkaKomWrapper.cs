using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// The rows of kom_Dane; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBIPaczkaKomWrapper : AbstractMSSQLWrapper
	{
		public DBIPaczkaKomWrapper()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("kom_Dane");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}

		/// <summary>
		/// The recipients (units, by jst_ConstID) in their current versions: id, name, GUS code and type of recipient.
		/// </summary>
		public DataTable PobierzOpisOdbiorcow(System.Collections.IEnumerable odbiorcy)
		{
			SqlCommand cmd = new SqlCommand();
			System.Text.StringBuilder lista = new System.Text.StringBuilder("NULL");
			int i = 0;
			if (odbiorcy != null)
				foreach (object odbiorca in odbiorcy)
				{
					Guid id;
					if (odbiorca is Guid)
						id = (Guid)odbiorca;
					else if (odbiorca == null || !Guid.TryParse(odbiorca.ToString(), out id))
						continue;
					lista.Append(", @o").Append(i);
					cmd.Parameters.Add("@o" + i++, SqlDbType.UniqueIdentifier).Value = id;
				}
			cmd.CommandText = @"SELECT j.jst_ConstID AS id, j.jst_Nazwa AS Nazwa, j.jst_KodGUS AS KodGUS, t.slo_Nazwa AS TypOdbiorcy
				FROM ad_Jednostka j LEFT OUTER JOIN ad_Slownik t ON t.slo_ID = j.jst_TypOdbiorcy_slo_ID
				WHERE j.jst_ConstID IN (" + lista + @")
					AND NOT EXISTS (SELECT * FROM ad_Jednostka n WHERE n.jst_ConstID = j.jst_ConstID AND n.jst_DataOd > j.jst_DataOd)
				ORDER BY j.jst_Nazwa";
			this.setExtendedSelectCommand("OpisOdbiorcow", cmd, "id");
			return this.GetExtendedTable("OpisOdbiorcow");
		}
	}
}
