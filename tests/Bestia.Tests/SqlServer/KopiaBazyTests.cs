/*
 * Backs up a scratch database twice into one file through DBDataBaseBackup, lists the backup sets
 * held in that file, and restores them by position to see which data each brings back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.SqlServer
{
	/// <summary>
	/// The database's backup copy (as the automatic backup on opening a period makes it) is listed
	/// in its file and brings the data back on restore.
	/// </summary>
	[Collection("Database")]
	public class KopiaBazyTests
	{
		[Fact]
		public void KopiaZapisanaWPlikuPrzywracaDane()
		{
			string cs = TestServer.CreateDatabase("bestia_sql_kopia");
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			// A unique temp file keeps runs apart, and the finally block deletes it whatever the
			// outcome.
			string plik = Path.Combine(Path.GetTempPath(), "bestia_kopia_" + Guid.NewGuid().ToString("N") + ".bak");
			new SqlCommand("CREATE TABLE ad_Proba (pr_ID int NOT NULL PRIMARY KEY, pr_Nazwa nvarchar(50)) INSERT INTO ad_Proba VALUES (1, N'przed kopią')", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
			try
			{
				DBDataBaseBackup kopia = new DBDataBaseBackup();
				List<int> postep = new List<int>();
				// Every progress value is collected; the test only asks that at least one arrives.
				kopia.PercentProgress += (s, e) => postep.Add(((PostepWProcentachEvArgs)e).ProcentPostepu);
				Assert.True(kopia.CreateCompleteBackup("Kopia 1", "Okres 2024", plik, true, 0));
				Assert.NotEmpty(postep);
				new SqlCommand("DELETE FROM ad_Proba", AbstractMSSQLWrapper.Connection).ExecuteNonQuery();
				Assert.True(kopia.CreateCompleteBackup("Kopia 2", null, plik, false, 1));

				DataTable kopie = kopia.PobierzInformacjieOKopiach(plik);
				// Two sets after two calls show that the second call, with false, adds to the file
				// the first call started.
				Assert.Equal(2, kopie.Rows.Count);
				Assert.Equal("Kopia 1", kopie.Rows[0]["BackupName"]);
				// The listing gives Position as a short, hence the cast.
				Assert.Equal((short)1, kopie.Rows[0]["Position"]);
				Assert.True((long)kopie.Rows[0]["BackupSize"] > 0);

				// Kopia 2 jak kopia automatyczna przy otwarciu okresu (typ 1: dysk): pełna, przywraca się sama.
				Assert.True(kopia.RestoreCompleteBackup(plik, 2, true));
				// Set 2 was taken after the DELETE, so the row is gone.
				Assert.Null(new SqlCommand("SELECT pr_Nazwa FROM ad_Proba WHERE pr_ID = 1", AbstractMSSQLWrapper.Connection).ExecuteScalar());
				Assert.True(kopia.RestoreCompleteBackup(plik, 1, true));
				// Set 1 predates the DELETE and brings the row back.
				Assert.Equal("przed kopią", new SqlCommand("SELECT pr_Nazwa FROM ad_Proba WHERE pr_ID = 1", AbstractMSSQLWrapper.Connection).ExecuteScalar());
				// The file holds only two sets, so position 3 makes the restore return false.
				Assert.False(kopia.RestoreCompleteBackup(plik, 3, true));
			}
			finally
			{
				File.Delete(plik);
			}
		}
	}
}
