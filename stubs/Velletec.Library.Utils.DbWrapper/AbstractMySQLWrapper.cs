// Replaces Velletec.Library.Utils.DbWrapper.AbstractMySQLWrapper: the base of the MySQL wrappers, over MySql.Data.
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace Velletec.Library.Utils.DbWrapper
{
	public abstract class AbstractMySQLWrapper : AbstractProviderWrapper<MySqlCommand>
	{
		protected override DbProviderFactory Factory
		{
			get { return MySqlClientFactory.Instance; }
		}

		protected override string ParameterPrefix
		{
			get { return "?"; }
		}

		/// <summary>
		/// SELECT * FROM table WHERE (key = ?id OR ?id IS NULL): a NULL identifier gives every row.
		/// </summary>
		protected MySqlCommand createSelectCommand(string table, string key, MySqlDbType keyType)
		{
			MySqlCommand cmd = new MySqlCommand(string.Format("SELECT * FROM {0} WHERE ({1} = ?id OR ?id IS NULL)", table, key));
			cmd.Parameters.Add("?id", keyType);
			return cmd;
		}
	}
}
