/*
 * Declares a wrapper class with no members of its own beyond what AbstractMSSQLWrapper provides.
 */
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	public class DBImportExcelDaneKontrolne : AbstractMSSQLWrapper
	{
	}
}
