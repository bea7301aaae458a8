using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The divisions of the reserves (sub_RezerwaPodzial); changed rows are saved by the commands the
	/// library builds from the table.
	/// </summary>
	public class DBRezerwaPodzial : AbstractMSSQLWrapper
	{
		public DBRezerwaPodzial()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_RezerwaPodzial");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT * FROM sub_RezerwaPodzial WHERE rep_rez_ID = @rez_ID ORDER BY rep_Tytul");
				cmd.Parameters.Add("@rez_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("PodzialyRezerwy", cmd, NameFactory.sub_RezerwaPodzial.ID);

				cmd = new SqlCommand("SELECT COUNT(*) FROM sub_RezerwaPodzial WHERE rep_rez_ID = @rez_ID AND rep_Tytul = @tytul AND rep_ID <> @rep_ID");
				cmd.Parameters.Add("@rez_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@tytul", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@rep_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("TakiSamTytul", cmd);
			}
		}

		public DataTable GetPodzialyByRezerwa(Guid rez_ID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("rez_ID", rez_ID);
			return this.GetExtendedTable(pc, "PodzialyRezerwy");
		}

		/// <summary>
		/// Saves the division with the kinds of units it is for (sub_RezerwaPodzialTyp) in one
		/// transaction; false, saving nothing, when another division of the reserve has its title.
		/// </summary>
		public bool UpdateAll(DataRow podzial, DataTable typy)
		{
			this.attachParameterValueToCustomCommand("TakiSamTytul", "@rez_ID", podzial[NameFactory.sub_RezerwaPodzial.rez_ID]);
			this.attachParameterValueToCustomCommand("TakiSamTytul", "@tytul", podzial[NameFactory.sub_RezerwaPodzial.Tytul]);
			this.attachParameterValueToCustomCommand("TakiSamTytul", "@rep_ID", podzial[NameFactory.sub_RezerwaPodzial.ID]);
			if (Convert.ToInt32(this.executeScalar("TakiSamTytul")) > 0)
				return false;
			this.beginTransaction();
			try
			{
				this.UpdateRow(podzial);
				if (typy != null)
					new DBRezerwaPodzialTyp().UpdateTable(typy);
				this.commitTransaction();
				return true;
			}
			catch (Exception)
			{
				this.rollbackTransaction();
				return false;
			}
		}
	}
}
