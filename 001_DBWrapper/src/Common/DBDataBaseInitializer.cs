/*
 * Prepares and inspects the SQL Server database through the inherited _connection. It creates a
 * database, checks the server version and whether the connection responds, and tests state markers
 * in known tables. It reports emptiness through a DbUpdater built in the constructor. Each method
 * issues its own SqlCommand on that connection, and most turn query errors into false.
 * CloseConnection disposes the connection, so it belongs after the other calls.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Common {
	public class DBDataBaseInitializer : AbstractMSSQLWrapper {
		private DbUpdater _updater;
	    public DBDataBaseInitializer() {
	        this.useCache = false;
			_updater = new DbUpdater(ConnectionString, "DatabaseResources.SqlScripts.DBInit",
			                         "DatabaseResources");
		}

        /// <summary>
        /// Close is followed by Dispose, and every other method here runs commands on _connection,
        /// so call this last.
        /// </summary>
        public void CloseConnection() {
            _connection.Close();
            _connection.Dispose();
        }

        /// <summary>
        /// Creates the database with Polish_CI_AS collation, then switches it to simple recovery,
        /// reusing the one command. Errors propagate to the caller, and if CREATE fails the ALTER
        /// never runs.
        /// </summary>
        public void CreateNewDataBase(string newDbName)
        {
            // Doubling ] escapes the name for use inside the [ ] brackets of the identifier.
            string new_db_name = newDbName.Replace("]", "]]");
            // Create New Database
            SqlCommand command = _connection.CreateCommand();
            command.CommandText = "CREATE DATABASE [" + new_db_name + "] COLLATE Polish_CI_AS";
            command.CommandType = System.Data.CommandType.Text;
            command.ExecuteNonQuery();

            command.CommandText = "ALTER DATABASE [" + new_db_name + "] SET RECOVERY SIMPLE";
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// True only for major version 11 or higher, so 10 gives false. exceptionMessage is empty
        /// on success. It carries the exception's message when creating the server object or
        /// reading the version throws, and the result is then false.
        /// </summary>
        public bool CheckIfSqlVerisonIsProper(out string exceptionMessage) {
            try {
                exceptionMessage = String.Empty;
                MSSQLServer server = new MSSQLServer();
                return server.ServerMajorVersion >= 11;
            }
            catch (Exception ex) {
                exceptionMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// This method writes as well as checks: if the Database_Type property is missing, it
        /// inserts it as SOLTENORBestia before counting. The database counts as initialised only if it
        /// has more than 1000 users and the type is SOLTENORBestia.
        /// </summary>
        public bool CheckIfDatabaseIsInitialized() {
            SqlCommand command = _connection.CreateCommand();
            command.CommandText = "select count(*) from ad_Uzytkownicy";
			try { 
						SqlCommand commandAddBestia = _connection.CreateCommand();
						commandAddBestia.CommandText = "select count(*) from App_Property where app_PropertyName = 'Database_Type'";
						// This insert step runs before any counting. Any error in it returns false
						// at once.
						if ((int)commandAddBestia.ExecuteScalar() == 0) { 
							SqlCommand commandBestia = _connection.CreateCommand();
							commandBestia.CommandText = "INSERT INTO App_Property( app_PropertyName , app_PropertyValue , app_ID ) VALUES (N'Database_Type', 'SOLTENORBestia', '503D19B6-2F59-43f3-8516-B3549605E149')";
							commandBestia.ExecuteNonQuery();
							}
							}
						catch (Exception) { 
							return false;
						}
			
			SqlCommand command2 = _connection.CreateCommand(); 
			command2.CommandText = "select count(*) from App_Property where app_PropertyName = 'Database_Type' and app_PropertyValue = 'SOLTENORBestia'";

			int count1 = 0;
			int count2 = 0;
			
			try { 
				count1 = (int) command.ExecuteScalar();
				count2 = (int) command2.ExecuteScalar();
			}
			catch (Exception) {
				return false;
			}
            // More than 1000 users is required: 1000 users gives false, while 1001 with one
            // matching property gives true.
            if(count1 > 1000) {
                return (count2 >= 1);
            }
            else{
                return false;
            }
        }

        /// <summary>
        /// Shows the fatal message and exits the application only when exactly one AppAclDomain row
        /// with that dom_ID exists. Any other count, or a query error, does nothing.
        /// </summary>
        public void CheckIfDatabaseIsProper() {
            SqlCommand command = _connection.CreateCommand();
            command.CommandText =
                "SELECT COUNT(*) FROM AppAclDomain WHERE dom_ID = '6969a732-67f8-4f11-b59f-21fe2212371a'";
            try {
                int result = (int) command.ExecuteScalar();
                if (result == 1) {
                    MessageBox.Show("Wystąpił krytyczny wyjątek. Aplikacja musi zostać zamknięta.",
                                    "Błąd krytyczny", MessageBoxButtons.OK);
                    Application.Exit();
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Returns true when AppUser is absent (count 0). Returns false when the table exists or
        /// the query throws.
        /// </summary>
        public bool CheckIfDatabaseIsAfterInitialization() {
            SqlCommand command = _connection.CreateCommand();
            command.CommandText = "select count(*) from INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'AppUser'";
            int count = 0;
            try {
                count = (int)command.ExecuteScalar();
            } catch (Exception) {
                return false;
            }
            return (!(count == 1));
        }

        public bool CheckIfDatabaseIfIsEmpty()
        {
            // Delegates to the DbUpdater created in the constructor.
            return _updater.DatabaseEmpty;
        }

		/// <summary>
		/// Runs a PRINT that returns no rows, just to see whether a command executes at all. Any
		/// exception yields false.
		/// </summary>
		public bool SprawdzCzyPolaczenieJestAktywne() {
			bool result;
			try {
				SqlCommand command = _connection.CreateCommand();
				command.CommandText = "print 'Testing connection ...'";
				command.ExecuteNonQuery();
				result = true;
			}
			catch {
				result = false;
			}
			return result;
		}
	}
}
