/*
 * Creates and drops MySQL tables from caller SQL that contains the temporary_table marker,
 * swapping the marker for a table name. createTemplateLocal uses the fixed name rt_template_local,
 * and prepareSql and dropTemplate() work on that same name. createTemplateGlobal generates a fresh
 * name and returns it, and the caller must pass that name to dropTemplate(name) to remove the
 * table.
 */
using System;
using MySql.Data.MySqlClient;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MySQLWrapper
{
	public class OlapWrapper : AbstractMySQLWrapper, IOlapWrapper
	{
        /// <summary>
        /// The SQL must contain this marker, or createTemplate throws before running anything.
        /// Every occurrence is replaced.
        /// </summary>
        const string template = "temporary_table";

        const string localTemp = "rt_template_local";
		
        public void createTemplateLocal(string sql)
        {
            this.createTemplate(sql, OlapWrapper.localTemp);
        }

        public string createTemplateGlobal(string sql)
        {
            // Removing the hyphens leaves 32 hex digits, so each call yields a different table
            // name such as rt_template_global_ followed by 32 hex characters.
            string name = "rt_template_global_" + Guid.NewGuid().ToString().Replace("-", "");
            this.createTemplate(sql, name);
            return name;
        }

        private void createTemplate(string sql, string name)
        {
            if (sql.IndexOf(OlapWrapper.template) < 0)
                throw new Exception("W tabeli nie zdefiniowano znacznika temporary_table");
            MySqlCommand mysqlCommand = new MySqlCommand(
                            sql.Replace(
                                    OlapWrapper.template
                                    , name
                                    ));
            this.setCustomCommand("createTemplate", mysqlCommand);
            this.ExecuteNonQuery("createTemplate");
        }

        public string prepareSql(string sql)
        {
            // The result has zero rows from the local template table, which gives only its column
            // structure.
            return string.Format("SELECT * FROM {0} LIMIT 0", OlapWrapper.localTemp);
        }

        #region IOlapWrapper Members

        public void dropTemplate()
        {
            dropTemplate(OlapWrapper.localTemp);
        }

        public void dropTemplate(string name)
        {
            MySqlCommand mysqlCommand = new MySqlCommand(string.Format("DROP TABLE {0}", name));
            this.setCustomCommand("dropTemplate", mysqlCommand);
            this.ExecuteNonQuery("dropTemplate");
        }

        #endregion
    }
}
