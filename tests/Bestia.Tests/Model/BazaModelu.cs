using System;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// One database on the stand-in with the program's schema (DbUpdater over its embedded scripts),
	/// shared by the Model tests and published as the program's connection string.
	/// </summary>
	internal static class BazaModelu
	{
		private static readonly object Blokada = new object();
		private static string _baza;

		public static void Ustaw()
		{
			lock (Blokada)
			{
				if (_baza == null)
				{
					string cs = TestServer.CreateDatabase("model_" + Guid.NewGuid().ToString("N"));
					// The schema scripts are resources of DBWrapper.dll, which DbUpdater finds among the loaded assemblies.
					Assert.NotNull(typeof(DBDefinicjaCechyJST).Assembly);
					new DbUpdater(cs).UpdateDatabase();
					_baza = cs;
				}
			}
			if (AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString != _baza)
			{
				AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = _baza;
				// The rights were read from the database another test used.
				global::DBWrapper.ACL.Manager.Acl.Refresh();
			}
		}
	}
}
