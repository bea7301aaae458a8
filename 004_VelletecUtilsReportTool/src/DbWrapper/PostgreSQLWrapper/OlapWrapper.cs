/*
 * Runs caller SQL that creates a table after replacing every temporary_table marker in it with a
 * real name: a fixed local name, or a fresh global one that is returned to the caller. SQL without
 * the marker is rejected with an exception before anything runs.
 */
using System;
using Npgsql;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.DbWrapper.PostgreSQLWrapper
{
	public class OlapWrapper : AbstractPostgreSQLWrapper, IOlapWrapper
	{
		private const string template =  "temporary_table";
		private const string localTemp = "rt_template_local";
		public void createTemplateLocal(string sql) {
			createTemplate(sql,localTemp);
		}
		
		public string createTemplateGlobal(string sql){
			// The GUID without dashes gives 32 hex characters, so each call yields a distinct
			// table name.
			string name = "rt_template_global_"+Guid.NewGuid().ToString().Replace("-","");
			createTemplate(sql, name);
			return name;
		}
		
		private void createTemplate(string sql, string name) {
			if (sql.IndexOf(template) < 0){
				throw new Exception("W tabeli nie zdefiniowano znacznika temporary_table");
			}
			NpgsqlCommand command = new NpgsqlCommand(sql.Replace(template,name));
			setCustomCommand("createTemplate",command);
			ExecuteNonQuery("createTemplate");
		}
		
		public string prepareSql(string sql) {
			// LIMIT 0 returns only the local template's columns, with no rows.
			return string.Format("SELECT * FROM {0} LIMIT 0",localTemp);
		}
		
		public void dropTemplate() {
			dropTemplate(localTemp);
		}
		
		public void dropTemplate(string name){
			NpgsqlCommand command = new NpgsqlCommand(
				string.Format("DROP TABLE {0}",name));
			setCustomCommand("dropTemplate",command);
			ExecuteNonQuery("dropTemplate");
		}
	}
}
