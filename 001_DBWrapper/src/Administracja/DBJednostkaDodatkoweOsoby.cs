using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The additional contact persons of a unit (ad_JednostkaDodatkoweOsoby); changed rows are
	/// saved by the commands the library builds from the table.
	/// </summary>
	public class DBJednostkaDodatkoweOsoby : AbstractMSSQLWrapper
	{
		public DBJednostkaDodatkoweOsoby(Guid jednostkaConstID)
		{
			this.useCache = false;
			this.primaryKeyColumnName = NameFactory.ad_JednostkaDodatkoweOsoby.ID;
			this.selectCommand = new SqlCommand("SELECT * FROM ad_JednostkaDodatkoweOsoby WHERE jstk_Jednostka_jst_ConstID = @constID");
			this.selectCommand.Parameters.Add("@constID", SqlDbType.UniqueIdentifier).Value = jednostkaConstID;

			// The persons with an e-mail address, with their unit, to choose the recipients of a package from.
			this.setExtendedSelectCommand("emaile", new SqlCommand(@"SELECT o.*, o.jstk_Email AS Email, o.jstk_DomyslnyOdbiorcaSubwencji AS DomyslnyOdbiorcaSubwencji, j.jst_Nazwa
				FROM ad_JednostkaDodatkoweOsoby o
					INNER JOIN ad_Jednostka j ON j.jst_ConstID = o.jstk_Jednostka_jst_ConstID AND j.jst_DataDo IS NULL
				WHERE ISNULL(o.jstk_Email, '') <> ''
				ORDER BY j.jst_Nazwa"), NameFactory.ad_JednostkaDodatkoweOsoby.ID);
		}

		public DataTable GetEmialsTable()
		{
			return this.GetExtendedTable("emaile");
		}
	}
}
