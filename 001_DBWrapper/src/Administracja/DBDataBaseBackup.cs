using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The progress of a backup or restore in percent.
	/// </summary>
	public class PostepWProcentachEvArgs : EventArgs
	{
		public PostepWProcentachEvArgs(int procentPostepu)
		{
			ProcentPostepu = procentPostepu;
		}

		public int ProcentPostepu { get; private set; }
	}

	/// <summary>
	/// Backup and restore of the program's database on its SQL Server, backups scheduled as SQL
	/// Server Agent jobs, shrinking and rebuilding the indexes.
	/// </summary>
	public class DBDataBaseBackup : AbstractMSSQLWrapper
	{
		/// <summary>
		/// Raised with PostepWProcentachEvArgs as the server reports the progress (STATS).
		/// </summary>
		public event EventHandler PercentProgress;

		public double SizeBefore { get; private set; }

		public double SizeAfter { get; private set; }

		public DBDataBaseBackup()
		{
			this.useCache = false;
		}

		public string DataBaseName
		{
			get { return (string)Wykonaj("SELECT DB_NAME()").ExecuteScalar(); }
		}

		private SqlCommand Wykonaj(string sql)
		{
			SqlCommand cmd = new SqlCommand(sql, _connection, _transaction);
			cmd.CommandTimeout = 0;
			return cmd;
		}

		private void Postep(object sender, SqlInfoMessageEventArgs e)
		{
			Match m = Regex.Match(e.Message, @"^\s*(\d+)\s+(percent|procent)", RegexOptions.IgnoreCase);
			if (m.Success && PercentProgress != null)
				PercentProgress(this, new PostepWProcentachEvArgs(int.Parse(m.Groups[1].Value)));
		}

		/// <summary>
		/// Whether the file is there, as the server sees it.
		/// </summary>
		public bool fileExist(string fileName)
		{
			if (checkIfServerIsLocall())
				return File.Exists(fileName);
			SqlCommand cmd = Wykonaj("EXEC master.dbo.xp_fileexist @plik");
			cmd.Parameters.Add("@plik", SqlDbType.NVarChar, 4000).Value = fileName;
			using (SqlDataReader dr = cmd.ExecuteReader())
				return dr.Read() && Convert.ToInt32(dr[0]) == 1;
		}

		/// <summary>
		/// A full backup of the database to the file, over the backups in it (nadpisz) or added to
		/// them; backupType is the kind of device (1: disk, as AutoBackup gives it), a disk file either way.
		/// </summary>
		public bool CreateCompleteBackup(string backupName, string backupDescription, string fileName, bool nadpisz, int backupType)
		{
			SqlCommand cmd = Wykonaj("DECLARE @baza sysname = DB_NAME() BACKUP DATABASE @baza TO DISK = @plik WITH NAME = @nazwa, DESCRIPTION = @opis, "
				+ (nadpisz ? "INIT" : "NOINIT") + ", STATS = 5");
			cmd.Parameters.Add("@plik", SqlDbType.NVarChar, 4000).Value = fileName;
			cmd.Parameters.Add("@nazwa", SqlDbType.NVarChar, 128).Value = (object)backupName ?? DBNull.Value;
			cmd.Parameters.Add("@opis", SqlDbType.NVarChar, 255).Value = (object)backupDescription ?? DBNull.Value;
			SqlConnection connection = _connection;
			connection.InfoMessage += Postep;
			try
			{
				cmd.ExecuteNonQuery();
				return true;
			}
			catch (SqlException)
			{
				return false;
			}
			finally
			{
				connection.InfoMessage -= Postep;
			}
		}

		/// <summary>
		/// Restores the database from the backup set of the file, on a connection of its own to master.
		/// </summary>
		public bool RestoreCompleteBackup(string fileName, int fileNumber, bool nadpisz)
		{
			SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(ConnectionString);
			string baza = csb.InitialCatalog;
			csb.InitialCatalog = "master";
			csb.Pooling = false;
			try
			{
				Connection.Close();
				using (SqlConnection master = new SqlConnection(csb.ConnectionString))
				{
					master.Open();
					master.InfoMessage += Postep;
					SqlCommand cmd = new SqlCommand(@"DECLARE @sql nvarchar(max)
						SET @sql = N'ALTER DATABASE ' + QUOTENAME(@baza) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE'
						EXEC (@sql)
						RESTORE DATABASE @baza FROM DISK = @plik WITH FILE = @numer, STATS = 5" + (nadpisz ? ", REPLACE" : "") + @"
						SET @sql = N'ALTER DATABASE ' + QUOTENAME(@baza) + N' SET MULTI_USER'
						EXEC (@sql)", master);
					cmd.CommandTimeout = 0;
					cmd.Parameters.Add("@baza", SqlDbType.NVarChar, 128).Value = baza;
					cmd.Parameters.Add("@plik", SqlDbType.NVarChar, 4000).Value = fileName;
					cmd.Parameters.Add("@numer", SqlDbType.Int).Value = fileNumber;
					cmd.ExecuteNonQuery();
				}
				return true;
			}
			catch (SqlException)
			{
				return false;
			}
		}

		/// <summary>
		/// The backup sets in the file (RESTORE HEADERONLY), BackupSize as a long.
		/// </summary>
		public DataTable PobierzInformacjieOKopiach(string fileName)
		{
			SqlCommand cmd = Wykonaj("RESTORE HEADERONLY FROM DISK = @plik");
			cmd.Parameters.Add("@plik", SqlDbType.NVarChar, 4000).Value = fileName;
			DataTable table = new DataTable("KopieBazy");
			using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
				adapter.Fill(table);
			if (table.Columns.Contains("BackupSize") && table.Columns["BackupSize"].DataType != typeof(long))
			{
				DataColumn size = table.Columns.Add("BackupSize_", typeof(long));
				foreach (DataRow row in table.Rows)
					row[size] = row["BackupSize"] == DBNull.Value ? 0L : Convert.ToInt64(row["BackupSize"]);
				int ordinal = table.Columns["BackupSize"].Ordinal;
				table.Columns.Remove("BackupSize");
				size.ColumnName = "BackupSize";
				size.SetOrdinal(ordinal);
				table.AcceptChanges();
			}
			return table;
		}

		/// <summary>
		/// The size of the database files (MB) before and after shrinking.
		/// </summary>
		public bool ShrinkDataBase()
		{
			const string rozmiar = "SELECT CONVERT(float, SUM(CONVERT(bigint, size))) * 8 / 1024 FROM sys.database_files";
			try
			{
				SizeBefore = Convert.ToDouble(Wykonaj(rozmiar).ExecuteScalar());
				Wykonaj("DBCC SHRINKDATABASE (0)").ExecuteNonQuery();
				SizeAfter = Convert.ToDouble(Wykonaj(rozmiar).ExecuteScalar());
				return true;
			}
			catch (SqlException)
			{
				return false;
			}
		}

		public void RebuildIndexAndStatistics()
		{
			Wykonaj(@"DECLARE @sql nvarchar(max) = N''
				SELECT @sql = @sql + N'ALTER INDEX ALL ON ' + QUOTENAME(SCHEMA_NAME(schema_id)) + N'.' + QUOTENAME(name) + N' REBUILD; ' FROM sys.tables
				EXEC (@sql)
				EXEC sp_updatestats").ExecuteNonQuery();
		}

		/// <summary>
		/// A SQL Server Agent job that backs the database up to the file: daily, weekly or monthly
		/// (by the kind's first letter: d, t, m) every interval days, weeks or months, from the time given.
		/// </summary>
		public void CreateSchedule(DateTime scheduleTime, string fileName, string jobName, string interval, string rodzaj, string nazwaSerwera, string nazwaBazy, int backupType, string jobDescription, bool nadpisz)
		{
			int czestotliwosc = 4;
			if (!string.IsNullOrEmpty(rodzaj))
			{
				char r = char.ToLowerInvariant(rodzaj[0]);
				czestotliwosc = r == 't' || r == 'w' ? 8 : r == 'm' ? 16 : 4;
			}
			int co;
			if (!int.TryParse(interval, out co) || co < 1)
				co = 1;
			string polecenie = "BACKUP DATABASE [" + (nazwaBazy ?? DataBaseName).Replace("]", "]]") + "] TO DISK = N'" + fileName.Replace("'", "''") + "' WITH "
				+ (nadpisz ? "INIT" : "NOINIT");

			SqlCommand cmd = Wykonaj(@"EXEC msdb.dbo.sp_add_job @job_name = @job, @description = @opis
				EXEC msdb.dbo.sp_add_jobstep @job_name = @job, @step_name = @job, @subsystem = N'TSQL', @database_name = N'master', @command = @polecenie
				EXEC msdb.dbo.sp_add_jobschedule @job_name = @job, @name = @job, @freq_type = @freq_type,
					@freq_interval = @freq_interval, @freq_recurrence_factor = @co, @active_start_date = @data, @active_start_time = @czas
				EXEC msdb.dbo.sp_add_jobserver @job_name = @job, @server_name = @serwer");
			cmd.Parameters.Add("@job", SqlDbType.NVarChar, 128).Value = jobName;
			cmd.Parameters.Add("@opis", SqlDbType.NVarChar, 512).Value = (object)jobDescription ?? DBNull.Value;
			cmd.Parameters.Add("@polecenie", SqlDbType.NVarChar, -1).Value = polecenie;
			cmd.Parameters.Add("@freq_type", SqlDbType.Int).Value = czestotliwosc;
			cmd.Parameters.Add("@freq_interval", SqlDbType.Int).Value = czestotliwosc == 4 ? co : czestotliwosc == 8 ? 1 << (int)scheduleTime.DayOfWeek : scheduleTime.Day;
			cmd.Parameters.Add("@co", SqlDbType.Int).Value = co;
			cmd.Parameters.Add("@data", SqlDbType.Int).Value = scheduleTime.Year * 10000 + scheduleTime.Month * 100 + scheduleTime.Day;
			cmd.Parameters.Add("@czas", SqlDbType.Int).Value = scheduleTime.Hour * 10000 + scheduleTime.Minute * 100 + scheduleTime.Second;
			cmd.Parameters.Add("@serwer", SqlDbType.NVarChar, 128).Value = string.IsNullOrEmpty(nazwaSerwera) ? "(local)" : nazwaSerwera;
			cmd.ExecuteNonQuery();
		}

		public void UsunHarmonogram(string harmonogram, string nazwaSerwera)
		{
			SqlCommand cmd = Wykonaj("EXEC msdb.dbo.sp_delete_job @job_name = @job");
			cmd.Parameters.Add("@job", SqlDbType.NVarChar, 128).Value = harmonogram;
			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// The backup jobs of the program (described Backup_...) with their next run.
		/// </summary>
		public DataTable ListaHarmonogramow(string nazwaTabeli)
		{
			DataTable table = new DataTable(nazwaTabeli);
			using (SqlDataAdapter adapter = new SqlDataAdapter(Wykonaj(@"SELECT j.name AS Nazwa, j.description AS Opis, j.enabled AS Aktywny,
					s.next_run_date AS NastepneUruchomienieData, s.next_run_time AS NastepneUruchomienieCzas
				FROM msdb.dbo.sysjobs j LEFT OUTER JOIN msdb.dbo.sysjobschedules s ON s.job_id = j.job_id
				WHERE j.description LIKE N'Backup[_]%' ORDER BY j.name")))
				adapter.Fill(table);
			return table;
		}

		/// <summary>
		/// The subfolders (first list) and files (second) of the folder on the server.
		/// </summary>
		public ArrayList[] getFileListForDir(string directoryName)
		{
			ArrayList katalogi = new ArrayList(), pliki = new ArrayList();
			SqlCommand cmd = Wykonaj("EXEC master.sys.xp_dirtree @katalog, 1, 1");
			cmd.Parameters.Add("@katalog", SqlDbType.NVarChar, 4000).Value = directoryName;
			using (SqlDataReader dr = cmd.ExecuteReader())
			{
				while (dr.Read())
				{
					if (Convert.ToInt32(dr[2]) == 1)
						pliki.Add(dr.GetString(0));
					else
						katalogi.Add(dr.GetString(0));
				}
			}
			return new ArrayList[] { katalogi, pliki };
		}

		/// <summary>
		/// The Windows service of the server's instance, on this machine (".") when the server runs here.
		/// </summary>
		public ServiceController GetSQLServerService()
		{
			object instancja = Wykonaj("SELECT SERVERPROPERTY('InstanceName')").ExecuteScalar();
			string usluga = instancja == null || instancja == DBNull.Value ? "MSSQLSERVER" : "MSSQL$" + instancja;
			string maszyna = checkIfServerIsLocall() ? "." : Convert.ToString(Wykonaj("SELECT SERVERPROPERTY('MachineName')").ExecuteScalar());
			return new ServiceController(usluga, maszyna);
		}

		public bool CheckIfSqlVerisonIsProper()
		{
			return new MSSQLServer().ServerMajorVersion >= 11;
		}

		public bool checkIfServerIsLocall()
		{
			object maszyna = Wykonaj("SELECT SERVERPROPERTY('MachineName')").ExecuteScalar();
			return maszyna != null && string.Equals(maszyna.ToString(), Environment.MachineName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Every edition but Express (engine edition 4) has the Agent.
		/// </summary>
		public bool ServerHaveSQLAgent()
		{
			return Convert.ToInt32(Wykonaj("SELECT CONVERT(int, SERVERPROPERTY('EngineEdition'))").ExecuteScalar()) != 4;
		}

		/// <summary>
		/// The login may back the database up: sysadmin, or owner or backup operator of the database.
		/// </summary>
		public bool SprawdzPrawa()
		{
			return Convert.ToInt32(Wykonaj(@"SELECT CASE WHEN IS_SRVROLEMEMBER('sysadmin') = 1 OR IS_MEMBER('db_owner') = 1
				OR IS_MEMBER('db_backupoperator') = 1 THEN 1 ELSE 0 END").ExecuteScalar()) == 1;
		}
	}
}
