// Replaces Velletec.Library.Utils.DbWrapper.AbstractPostgreSQLWrapper: the base of the PostgreSQL wrappers, over Npgsql.
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace Velletec.Library.Utils.DbWrapper
{
	public abstract class AbstractPostgreSQLWrapper : AbstractProviderWrapper<NpgsqlCommand>
	{
		protected override DbProviderFactory Factory
		{
			get { return NpgsqlFactory.Instance; }
		}

		protected override string ParameterPrefix
		{
			get { return ":"; }
		}

		/// <summary>
		/// SELECT * FROM table WHERE (key = :id OR :id IS NULL): a NULL identifier gives every row.
		/// </summary>
		protected NpgsqlCommand createSelectCommand(string table, string key, NpgsqlDbType keyType)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(string.Format("SELECT * FROM {0} WHERE ({1} = :id OR :id IS NULL)", table, key));
			cmd.Parameters.Add(":id", keyType);
			return cmd;
		}
	}
}
