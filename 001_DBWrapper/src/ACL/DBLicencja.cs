/*
 * Keeps the licence keys of the units in ad_Uzytkownicy and checks them against the SHA-1 hashes
 * stored in the same rows. The constructor registers named SQL commands with the wrapper base only
 * when isInCache() returns false. Each public method then fills the parameters of one named
 * command and runs it, so a command name used in a method must match one registered here.
 * SprawdzLicencje hashes every stored key with Hash and compares the result with Rowne.
 * UaktulanijSlownikNowejJednostki builds its own INSERT commands instead and runs them on the base
 * class's connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Velletec.Library.DbWrapper;

namespace DBWrapper.ACL
{
	/// <summary>
	/// The licence kept in ad_Uzytkownicy: every unit has a row with the hash (SHA-1) of its
	/// licence key; the program is licensed when a stored key gives the hash of its row.
	/// </summary>
	public class DBLicencja : AbstractMSSQLWrapper
	{
		public DBLicencja()
		{
			// The named commands are registered only when isInCache() returns false.
			if (!isInCache())
			{
				setCustomCommand("PobierzKlucze", new SqlCommand("SELECT uz_Klucz, uz_Hash FROM ad_Uzytkownicy WHERE uz_Klucz IS NOT NULL"));

				SqlCommand cmd = new SqlCommand("UPDATE ad_Uzytkownicy SET uz_Klucz = @uz_Klucz WHERE uz_Hash = @uz_Hash");
				cmd.Parameters.Add("@uz_Klucz", SqlDbType.VarBinary);
				cmd.Parameters.Add("@uz_Hash", SqlDbType.VarBinary);
				setCustomCommand("WprowadzKlucz", cmd);

				cmd = new SqlCommand("UPDATE ad_Uzytkownicy SET uz_Klucz = @uz_Klucz WHERE uz_ConstID = @uz_ConstID");
				cmd.Parameters.Add("@uz_Klucz", SqlDbType.VarBinary);
				cmd.Parameters.Add("@uz_ConstID", SqlDbType.UniqueIdentifier);
				setCustomCommand("WprowadzKluczDlaID", cmd);

				cmd = new SqlCommand(@"IF EXISTS (SELECT * FROM ad_Uzytkownicy WHERE uz_ConstID = @uz_ConstID)
						UPDATE ad_Uzytkownicy SET uz_Klucz = @uz_Klucz, uz_Nazwa = @uz_Nazwa, uz_Typ = @uz_Typ WHERE uz_ConstID = @uz_ConstID
					ELSE
						INSERT INTO ad_Uzytkownicy (uz_ConstID, uz_Klucz, uz_Nazwa, uz_Typ) VALUES (@uz_ConstID, @uz_Klucz, @uz_Nazwa, @uz_Typ)");
				cmd.Parameters.Add("@uz_ConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@uz_Klucz", SqlDbType.VarBinary);
				cmd.Parameters.Add("@uz_Nazwa", SqlDbType.NVarChar);
				cmd.Parameters.Add("@uz_Typ", SqlDbType.Int);
				setCustomCommand("WprowadzCalaLicencje", cmd);

				setCustomCommand("CzyscLicencje", new SqlCommand("UPDATE ad_Uzytkownicy SET uz_Klucz = NULL WHERE uz_Klucz IS NOT NULL"));

				cmd = new SqlCommand("SELECT COUNT(*) FROM ad_Uzytkownicy WHERE uz_ConstID = @uz_ConstID");
				cmd.Parameters.Add("@uz_ConstID", SqlDbType.UniqueIdentifier);
				setCustomCommand("CzyJestID", cmd);

				// A licensed unit that is in ad_Jednostka gives its unit data; another one (a JO) its name.
				setExtendedSelectCommand("SkroconeInfo", new SqlCommand(@"IF EXISTS (SELECT * FROM ad_Uzytkownicy INNER JOIN ad_Jednostka ON jst_ConstID = uz_ConstID AND jst_DataDo IS NULL WHERE uz_Klucz IS NOT NULL)
						SELECT uz_ConstID, uz_Typ FROM ad_Uzytkownicy WHERE uz_Klucz IS NOT NULL
					ELSE
						SELECT uz_ConstID, uz_Nazwa, uz_Typ FROM ad_Uzytkownicy WHERE uz_Klucz IS NOT NULL"), null);

				// The inner join keeps only units with an ad_Jednostka row whose jst_DataDo is
				// null, so a licensed unit without such a row gives no rows; ad_Slownik is
				// left-joined, so slo_Nazwa is DBNull when no dictionary row matches.
				setExtendedSelectCommand("Info", new SqlCommand(@"SELECT uz_Klucz, uz_Hash, uz_ConstID, uz_Nazwa, uz_Typ, ad_Jednostka.*, slo_Nazwa
					FROM ad_Uzytkownicy
						INNER JOIN ad_Jednostka ON jst_ConstID = uz_ConstID AND jst_DataDo IS NULL
						LEFT OUTER JOIN ad_Slownik ON slo_ID = jst_Typ_slo_ID
					WHERE uz_Klucz IS NOT NULL"), null);

				cmd = new SqlCommand("SELECT slo_Kod FROM ad_Slownik WHERE slo_ID = @slo_ID");
				cmd.Parameters.Add("@slo_ID", SqlDbType.UniqueIdentifier);
				setCustomCommand("KodTypu", cmd);

				cmd = new SqlCommand("UPDATE kom_Konfiguracja SET kon_UrlSerwera = @kon_UrlSerwera");
				cmd.Parameters.Add("@kon_UrlSerwera", SqlDbType.NVarChar);
				setCustomCommand("UstawAdresSerwera", cmd);
			}
		}

		/// <summary>
		/// Hashes the raw key bytes; ComputeHash throws on a null array, so callers must pass a
		/// key.
		/// </summary>
		private static byte[] Hash(byte[] klucz)
		{
			using (SHA1 sha = SHA1.Create())
				return sha.ComputeHash(klucz);
		}

		/// <summary>
		/// Compares byte by byte; a null on either side or a length mismatch gives false, so a row
		/// without a stored hash never matches. Example: {1,2} against {1,3} fails at index 1.
		/// </summary>
		private static bool Rowne(byte[] a, byte[] b)
		{
			if (a == null || b == null || a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
				if (a[i] != b[i])
					return false;
			return true;
		}

		/// <summary>
		/// True when a stored key gives the hash of its unit's row.
		/// </summary>
		public bool SprawdzLicencje()
		{
			using (SqlDataReader reader = executeReader("PobierzKlucze"))
			{
				while (reader.Read())
				{
					// DBNull in either column becomes null; the query already excludes a null key,
					// but the hash column may still be null.
					byte[] klucz = reader.IsDBNull(0) ? null : (byte[])reader[0];
					byte[] hash = reader.IsDBNull(1) ? null : (byte[])reader[1];
					// Empty keys are skipped, the first matching row ends the scan with true, and
					// no stored keys give false.
					if (klucz != null && klucz.Length > 0 && Rowne(Hash(klucz), hash))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Stores the key in the row of the unit whose hash it gives; false when no unit has that hash.
		/// </summary>
		public bool WprowadzLicencje(byte[] klucz)
		{
			attachParameterValueToCustomCommand("WprowadzKlucz", "@uz_Klucz", klucz);
			attachParameterValueToCustomCommand("WprowadzKlucz", "@uz_Hash", Hash(klucz));
			// The UPDATE selects rows by uz_Hash, so the key lands only in rows whose stored hash
			// equals its hash; no affected rows returns false.
			return executeNonQuery("WprowadzKlucz") > 0;
		}

		/// <summary>
		/// Writes the key by uz_ConstID without checking it against the row's hash; SprawdzLicencje
		/// counts it only if it hashes to that row's uz_Hash.
		/// </summary>
		public void WprowadzLicencjeDlaID(Guid constID, byte[] klucz)
		{
			attachParameterValueToCustomCommand("WprowadzKluczDlaID", "@uz_Klucz", klucz);
			attachParameterValueToCustomCommand("WprowadzKluczDlaID", "@uz_ConstID", constID);
			executeNonQuery("WprowadzKluczDlaID");
		}

		/// <summary>
		/// Stores the unit with its key; the hash of the row is left as the unit's data gives it.
		/// </summary>
		public void WprowadzCalaLicencje(Guid constID, byte[] klucz, string nazwa, int typ)
		{
			// The command updates the row with this uz_ConstID when one exists and inserts it
			// otherwise; uz_Hash is not among its columns.
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("uz_ConstID", constID);
			parametry.Add("uz_Klucz", klucz);
			parametry.Add("uz_Nazwa", nazwa);
			parametry.Add("uz_Typ", typ);
			executeNonQuery("WprowadzCalaLicencje", parametry);
		}

		public void CzyscLicencje()
		{
			// Clears every stored key, after which SprawdzLicencje returns false.
			executeNonQuery("CzyscLicencje");
		}

		public bool CzyJestID(Guid constID)
		{
			attachParameterValueToCustomCommand("CzyJestID", "@uz_ConstID", constID);
			return (int)executeScalar("CzyJestID") > 0;
		}

		public DataTable PobierzSkroconeInfoOJednostce()
		{
			return GetExtendedTable("SkroconeInfo");
		}

		public DataTable PobierzInformacjeOJednostce()
		{
			return GetExtendedTable("Info");
		}

		public string KodTypuJednostki(Guid typSloID)
		{
			attachParameterValueToCustomCommand("KodTypu", "@slo_ID", typSloID);
			// No matching row, or a slo_Kod that is not a string such as DBNull, gives an empty
			// string.
			return executeScalar("KodTypu") as string ?? string.Empty;
		}

		public void UstawAdresSerwera(string adres)
		{
			attachParameterValueToCustomCommand("UstawAdresSerwera", "@kon_UrlSerwera", adres);
			// The UPDATE has no WHERE clause, so every row of kom_Konfiguracja gets the address.
			executeNonQuery("UstawAdresSerwera");
		}

		/// <summary>
		/// Adds the rows of the new unit's dictionaries (tables named as in the database) that the database lacks.
		/// </summary>
		public void UaktulanijSlownikNowejJednostki(DataSet slowniki)
		{
			// Each table name is used as a database table and its first column as the key; a row
			// is inserted only when no row with that key exists, so repeating the call adds
			// nothing new, and tables without columns are skipped.
			foreach (DataTable tabela in slowniki.Tables)
			{
				if (tabela.Columns.Count == 0)
					continue;
				string klucz = tabela.Columns[0].ColumnName;
				foreach (DataRow wiersz in tabela.Rows)
				{
					SqlCommand cmd = new SqlCommand();
					string kolumny = "", wartosci = "";
					for (int i = 0; i < tabela.Columns.Count; i++)
					{
						// Names are bracket-quoted with ] doubled, and values go as parameters in
						// column order. Example: columns ID, Nazwa give ([ID], [Nazwa]) VALUES
						// (@p0, @p1), with @p0 as the key.
						kolumny += (i > 0 ? ", " : "") + "[" + tabela.Columns[i].ColumnName.Replace("]", "]]") + "]";
						wartosci += (i > 0 ? ", " : "") + "@p" + i;
						cmd.Parameters.AddWithValue("@p" + i, wiersz[i]);
					}
					cmd.CommandText = "IF NOT EXISTS (SELECT * FROM [" + tabela.TableName.Replace("]", "]]") + "] WHERE [" + klucz.Replace("]", "]]") + "] = @p0) INSERT INTO ["
						+ tabela.TableName.Replace("]", "]]") + "] (" + kolumny + ") VALUES (" + wartosci + ")";
					// Uses the wrapper's current connection and transaction directly rather than a
					// named command.
					cmd.Connection = _connection;
					cmd.Transaction = _transaction;
					cmd.ExecuteNonQuery();
				}
			}
		}
	}
}
