/*
 * Wraps sb_SprawozdaniePodpisXades_ with a plain select and one named update,
 * zapiszDaneWeryfikacji, which stores verification bytes for signatures matched by
 * sprp_SignatureName. ZapiszDaneWeryfikacji fills both parameters of that shared command, then
 * executes it.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	public class DBSprawozdaniePodpisXades_ : AbstractMSSQLWrapper
	{
		public DBSprawozdaniePodpisXades_()
		{
			if (!isInCache())
			{
				selectCommand = createSelectCommand("sb_SprawozdaniePodpisXades_");

				setCustomCommand("zapiszDaneWeryfikacji", new SqlCommand("UPDATE sb_SprawozdaniePodpisXades_ SET sprp_VerificationData = @daneWeryfikacji WHERE sprp_SignatureName = @name"));
				attachParameterToCustomCommand("zapiszDaneWeryfikacji", new SqlParameter("@daneWeryfikacji", SqlDbType.Binary));
				attachParameterToCustomCommand("zapiszDaneWeryfikacji", new SqlParameter("@name", SqlDbType.NVarChar));
			}
		}

		#region Public Methods

		public void ZapiszDaneWeryfikacji(string name, byte[] daneWeryfikacji)
		{
			attachParameterValueToCustomCommand("zapiszDaneWeryfikacji", "@name", name);
			attachParameterValueToCustomCommand("zapiszDaneWeryfikacji", "@daneWeryfikacji", daneWeryfikacji);
			// Every row carrying that signature name is updated; a name that matches nothing
			// updates no rows.
			executeNonQuery("zapiszDaneWeryfikacji");
		}

		#endregion
	}
}
