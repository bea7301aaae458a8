/*
 * Reads investment programs limited to the selected units, and counts the tasks attached to a
 * program.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;
using Velletec.Library.KeysGenerator;
using Velletec.Library.Properties;

namespace DBWrapper.Uchwaly {

	public class DBProgramInwestycyjny : AbstractMSSQLWrapper {


		#region constructors
		public DBProgramInwestycyjny() : base() {
			selectCommand = createSelectCommand("uch_Program");
			// Because of the join with #zaznaczoneJst, that temporary table must exist on the same
			// connection when this runs. A null @id returns every program of the selected units;
			// otherwise only the program with pro_ID = @id is returned.
			SqlCommand command = new SqlCommand(@"SELECT uch_Program.*, ad_Jednostka.*
				FROM uch_Program
				JOIN ad_Jednostka
				ON ad_Jednostka.jst_ID = pro_jst_ID
				JOIN #zaznaczoneJst
				ON ad_Jednostka.jst_ConstID = #zaznaczoneJst.jst_ConstID
				WHERE (pro_ID = @id OR @id IS NULL)");
			command.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
			setExtendedSelectCommand(command, DBWrapper.NameFactory.uch_Program.ID);
			command = new SqlCommand(@"SELECT COUNT(*)
				FROM uch_Zadanie
				WHERE zad_Program_pro_ID = @id");
			command.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
			setCustomCommand("maZadania", command);
		}
		#endregion
		/// <summary>
		/// Sprawdza czy program ma przypisane jakieœ zadania
		/// </summary>
		/// <param name="ID">identyfikator programu</param>
		/// <returns>prawda je¿eli jest przypisane zadanie</returns>
		public bool MaZadania(Guid ID) {
			attachParameterValueToCustomCommand("maZadania", "@id", ID);
			// COUNT(*) is an int, so one or more tasks give true and zero gives false.
			return ((int)ExecuteScalar("maZadania")) > 0;
		}
	}
}
