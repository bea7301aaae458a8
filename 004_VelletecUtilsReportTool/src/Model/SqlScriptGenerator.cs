/*
 * Writes a T-SQL script that replays the rows of one table as upserts. The constructor opens a
 * connection. GenerateTableScript reads the table's schema and rows, takes SqlCommandBuilder's
 * insert and update commands as templates, and for each row writes an sp_executesql call that
 * inserts when no row has the same primary key and updates otherwise. Text, ntext and image values
 * get placeholders in that call and are then filled in by chunked UPDATETEXT blocks. Output keeps
 * accumulating in _output across calls and is read through Script.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.Model
{
	/// <summary>
	/// SqlScriptGenerator
	/// </summary>
	public class SqlScriptGenerator
	{
		private SqlConnection _conn;
		private StringBuilder _output = new StringBuilder();
		/// <summary>
		/// Number of bytes written per UPDATETEXT block, which is 8192 hex digits per chunk.
		/// </summary>
		private int _chunkSize = 4096;
		/// <summary>
		/// Konstruktor bezparametryczny
		/// </summary>
		public SqlScriptGenerator ()
		{
			initConnection ();
		}

		/// <summary>
		/// Wygeneruj skrypt na podstawie tabeli źródłowej
		/// </summary>
		/// <param name="tableName">Nazwa tabeli</param>
		/// <param name="whereCondtions">WHERE condition</param>
		public void GenerateTableScript (string tableName, string whereCondtions)
		{
			// The connection is reopened here because the previous call closed it.
			if (_conn.State != ConnectionState.Open) _conn.Open ();
			string sql = "select * from " + tableName + " " + whereCondtions;
			SqlDataAdapter adapter = new SqlDataAdapter (sql, _conn);

			DataTable table = new DataTable (tableName);

			// FillSchema loads the primary key, which both SqlCommandBuilder and the key
			// conditions below depend on.
			adapter.FillSchema (table, SchemaType.Source);
			adapter.AcceptChangesDuringFill = false;
			adapter.Fill (table);

			// The script relies on the builder naming parameters @p1, @p2 and so on in collection
			// order. That is why parameter index i is written as @p(i+1).
			SqlCommandBuilder builder = new SqlCommandBuilder (adapter);
			SqlCommand command1 = builder.GetUpdateCommand ();
			SqlCommand command2 = builder.GetInsertCommand ();
			_conn.Close ();

			string tableDest = table.TableName;

			//utworz kwerendę selekcyjnq
			string sql2 = "select count(*) from " + tableDest + " where ";
			string cond = "";
			SqlParameter param = null;

			// Example: key columns A and B with insert parameters at indexes 0 and 2 give "A = @p1
			// and B = @p3".
			foreach (DataColumn col in table.PrimaryKey)
			{
				if (cond != "") cond += " and ";
				cond += col.ColumnName + " = @p" + (getParameterIndex (command2, col) + 1);
			}
			sql2 += cond;

			//modyfikuj query update dodając where condition
			int idx = command1.CommandText.IndexOf ("WHERE");
			// The update text is cut at WHERE and given the same key condition, so both branches
			// use the @p names declared from the insert parameters.
			string command1SQL = command1.CommandText.Substring (0, idx) + "WHERE " + cond;

			//utworz całość skryptu
			string scriptSql = "";
			scriptSql += "if((" + sql2 + ") = 0) begin " + command2.CommandText + " end else begin " + command1SQL + " end";

			writeLine ("-- Table: " + tableName + " --");//<---table name
			writeLine ();
			// Constraints and triggers are switched off before the rows and switched on again at
			// the end. This way a row that refers to a row not yet loaded does not fail its check.
			writeLine ("EXEC sp_executesql N'");
			writeLine ("ALTER TABLE " + tableName + " NOCHECK CONSTRAINT ALL"); //<---table name
			writeLine ("ALTER TABLE " + tableName + " DISABLE TRIGGER ALL'");//<---table name
			writeLine ();

			int idx2 = 0;
			foreach (DataRow row in table.Rows)
			{
				write ("exec sp_executesql N'");
				write (scriptSql + "', N'");

				int paramIndex = 0;
				foreach (SqlParameter param_ in command2.Parameters)
				{
					if (paramIndex != 0) write (", ");
					paramIndex++;
					write ("@p" + paramIndex + " " + getParamDeclaration (param_));
				}
				write ("', ");

				ArrayList imageColumns = new ArrayList ();

				for (int i = 0; i < table.Columns.Count; i++)
				{
					//kolumny bez parametru w insert (identity, timestamp) pomin
					int paramNo = getParameterIndex (command2, table.Columns[i]);
					if (paramNo < 0) continue;
					// A comma is written before every value except the one for parameter 0.
					if (paramNo != 0) write (", ");
					param = command2.Parameters[paramNo];

					bool imageColumn;

					write ("@p" + (paramNo + 1) + " = " + getParameterValue (param, row[i], out imageColumn));

					//jesli duza biblioteka to dodaj komendy do skryptu
					if (imageColumn)
					{
						imageColumns.Add (i);
					}
				}

				writeLine ();

				if (imageColumns.Count > 0)
				{//jesli jest wiele duzych bibliotek to dodaj komendy dla kazdej biblioteki
					// Outside sp_executesql there are no parameters, so the key condition for
					// locating the row is built from literal values.
					for (int imgIndex = 0; imgIndex < imageColumns.Count; imgIndex++)
					{
						int columnIndex = (int) imageColumns[imgIndex];
						string columnName = table.Columns[columnIndex].ColumnName;
						string whereCond = "";

						//zbuduj where condition
						foreach (DataColumn col in table.PrimaryKey)
						{
							if (whereCond != "") whereCond += " and ";
							param = command2.Parameters[getParameterIndex (command2, col)];
							bool dummyImg;
							whereCond += col.ColumnName + " = " + getParameterValue (param, row[col], out dummyImg);
						}

						// GO closes the batch, which lets each block declare @txtptr again.
						writeLine ("GO");
						writeLine ("-- duze dane binarne: " + columnName + "  --");

						param = command2.Parameters[getParameterIndex (command2, table.Columns[columnIndex])];
						byte[] binaryData = null;
						bool isRTFData = false;

						// ntext is encoded as UTF-16 at two bytes per character, so byte offsets
						// are halved to character positions. Example: byte 8192 becomes position
						// 4096. Text uses the system's default ANSI encoding.
						if (param.SqlDbType == SqlDbType.NText)
						{
							isRTFData = true;
							binaryData = System.Text.Encoding.Unicode.GetBytes ((string) row[columnIndex]);
						}
						else if (param.SqlDbType == SqlDbType.Text)
						{
							binaryData = System.Text.Encoding.Default.GetBytes ((string) row[columnIndex]);
						}
						else
						{
							binaryData = (byte[]) row[columnIndex];
						}

						// Example: 10,000 bytes give chunks at offsets 0, 4096 and 8192, and the
						// last one holds 1,808 bytes because convertBinaryToHexString clamps the
						// end. An insert length of 0 inserts without deleting anything.
						for (int offset = 0; offset < binaryData.Length; offset += _chunkSize)
						{
							writeLine ("DECLARE @txtptr binary(16)");
							writeLine ("SELECT @txtptr = TEXTPTR(" + columnName + ") FROM " + tableName + " WHERE " + whereCond);
							int temp_offset = isRTFData ? (offset / 2) : offset;
							writeLine ("UPDATETEXT " + tableName + "." + columnName + " @txtptr " + temp_offset + " 0 ");
							//pobierz z danych binarnych 2 * (chunkSize) bajtow od pozycji offset
							writeLine (convertBinaryToHexString (binaryData, offset, _chunkSize));
							writeLine ("GO");
						}
					}
				}

				writeLine ("--");

				idx2++;

				// A GO after every 50th row splits the data into batches of 50 rows.
				if (idx2 % 50 == 0) writeLine ("GO");
			}

			writeLine ();
			writeLine ("EXEC sp_executesql N'");
			writeLine ("ALTER TABLE " + tableName + " CHECK CONSTRAINT ALL");//<---table name
			writeLine ("ALTER TABLE " + tableName + " ENABLE TRIGGER ALL'");//<---table name
			writeLine ();
		}

		/// <summary>
		/// Skrypt
		/// </summary>
		public string Script
		{
			// _output is never cleared, so scripts from several tables are joined in call order.
			get {return _output.ToString ();}
		}

		//initializes the sql connection object
		private void initConnection ()
		{
			_conn = new SqlConnection (AbstractMSSQLWrapper.ConnectionString);
			_conn.Open ();
		}

		#region private methods 
		private void write (string sql)
		{
			_output.Append (sql);
		}

		private void writeLine (string sql)
		{
			_output.Append (sql);
			writeLine ();
		}

		private void writeLine ()
		{
			_output.Append (Environment.NewLine);
		}

		/// <summary>
		/// DBNull is checked first, so a null large column gets NULL and no UPDATETEXT blocks.
		/// Image columns get 0x and text or ntext columns get '' as placeholders, with image set to
		/// true. Other byte arrays are written as full hex. Guids are quoted, bits become 1 or 0,
		/// and Int and Float use invariant culture. Everything else is quoted as N'...' with quotes
		/// doubled (O'Brien becomes N'O''Brien'), and DateTime is written as ISO format with
		/// milliseconds.
		/// </summary>
		private string getParameterValue (SqlParameter param, object value, out bool image)
		{
			//nie wstawiaj zawartosci kolumn image do skryptu - informuj o tym poprzez parametr
			image = false;

			string result = "";

			if (value == DBNull.Value)
			{
				result += "NULL";
			}
			else if (param.SqlDbType == SqlDbType.Image)
			{//jesli kolumna jest zawartoscia binarną
				image = true;
				result += "0x";
			}
			else if (param.SqlDbType == SqlDbType.NText || param.SqlDbType == SqlDbType.Text)
			{
				image = true;
				result += "''";
			}
			else if (value.ToString () == "System.Byte[]")
			{
				byte[] data = (byte[]) value;
				result += convertBinaryToHexString (data, 0, data.Length);
			}
			else if (value is System.Guid)
			{
				result += "'" + Convert.ToString ((System.Guid) value) + "'";
			}
			else if (param.SqlDbType == SqlDbType.Bit)
			{
				if ((bool) value) result += "1";
				else result += "0";
			}
			else if (param.SqlDbType == SqlDbType.Int || param.SqlDbType == SqlDbType.Float)
			{
				result += Convert.ToString (value, CultureInfo.InvariantCulture);
			}
			else
			{
				if (value is DateTime) result = ((DateTime) value).ToString ("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff", CultureInfo.InvariantCulture);
				else result = Convert.ToString (value, CultureInfo.InvariantCulture);
				result = result.Replace ("'", "''");
				result = "N'" + result + "'";
			}
			return result;
		}

		private string convertBinaryToHexString (byte[] data, int start, int length)
		{
			// Each byte becomes two uppercase hex digits, with single digits zero-padded. Example:
			// {0x0A, 0xFF} gives 0x0AFF. The end is clamped to the array length.
			StringBuilder builder = new StringBuilder ("0x");

			int end = start + length;
			end = end > data.Length ? data.Length : end;

			for (int i = start; i < end; i++)
			{
				string hex = data[i].ToString ("X");
				if (hex.Length == 1) hex = "0" + hex;
				builder.Append (hex);
			}

			return builder.ToString ();
		}

		//indeks parametru polecenia dla kolumny, -1 gdy kolumna nie ma parametru
		private int getParameterIndex (SqlCommand command, DataColumn column)
		{
			// Matches on SourceColumn and returns the first matching index.
			for (int i = 0; i < command.Parameters.Count; i++)
			{
				if (command.Parameters[i].SourceColumn == column.ColumnName) return i;
			}
			return -1;
		}

		//get parameter declaration
		private string getParamDeclaration (SqlParameter param)
		{
			//zmien deklaracje nvarchar, varchar, nchar, char i varbinary na poprawesy rozmiar
			if (param.SqlDbType == SqlDbType.NVarChar)
			{
				return SqlDbType.NVarChar.ToString () + "(max)";
			}
			if (param.SqlDbType == SqlDbType.VarChar)
			{
				return SqlDbType.VarChar.ToString () + "(8000)";
			}
			if (param.SqlDbType == SqlDbType.NChar)
			{
				return SqlDbType.NVarChar.ToString () + "(4000)";
			}
			if (param.SqlDbType == SqlDbType.Char)
			{
				return SqlDbType.VarChar.ToString () + "(8000)";
			}
			if (param.SqlDbType == SqlDbType.VarBinary)
			{
				return SqlDbType.VarBinary.ToString () + "(max)";
			}
			return param.SqlDbType.ToString ();
		}
		#endregion
	}
}
