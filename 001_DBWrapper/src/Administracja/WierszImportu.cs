using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// A row as the package importers stage it (untyped columns named as the table's): saved over
	/// the row of the same key, else added.
	/// </summary>
	internal static class WierszImportu
	{
		/// <summary>
		/// IF EXISTS (key) UPDATE ... ELSE INSERT ... over the row's columns.
		/// </summary>
		public static SqlCommand Polecenie(string tabela, string klucz, DataRow dr)
		{
			StringBuilder set = new StringBuilder(), kolumny = new StringBuilder(), wartosci = new StringBuilder();
			foreach (DataColumn c in dr.Table.Columns)
			{
				if (set.Length > 0)
				{
					set.Append(", ");
					kolumny.Append(", ");
					wartosci.Append(", ");
				}
				set.Append('[').Append(c.ColumnName).Append("] = @").Append(c.ColumnName);
				kolumny.Append('[').Append(c.ColumnName).Append(']');
				wartosci.Append('@').Append(c.ColumnName);
			}
			return new SqlCommand("IF EXISTS (SELECT * FROM " + tabela + " WHERE " + klucz + " = @" + klucz + ") UPDATE " + tabela + " SET " + set
				+ " WHERE " + klucz + " = @" + klucz + " ELSE INSERT INTO " + tabela + " (" + kolumny + ") VALUES (" + wartosci + ")");
		}

		/// <summary>
		/// The row's values typed by the column's name: ids (_ID, ConstID) as Guid, dates (Data...)
		/// as DateTime, Wersja as int, the bit columns (Atrybut..., Kategoria, WystepujeWTypieJednostki) as long.
		/// </summary>
		public static SimpleParameterCollection Parametry(DataRow dr)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			foreach (DataColumn c in dr.Table.Columns)
				pc.Add(c.ColumnName, Wartosc(c.ColumnName, dr[c]));
			return pc;
		}

		private static object Wartosc(string kolumna, object wartosc)
		{
			if (wartosc == null || wartosc == DBNull.Value || (wartosc is string && ((string)wartosc).Length == 0 && !kolumna.EndsWith("Uwagi")))
				return DBNull.Value;
			if (!(wartosc is string))
				return wartosc;
			string s = (string)wartosc;
			string nazwa = kolumna.Substring(kolumna.IndexOf('_') + 1);
			if (nazwa == "ID" || nazwa == "ConstID" || nazwa.EndsWith("_ID", StringComparison.OrdinalIgnoreCase))
				return new Guid(s);
			if (nazwa.StartsWith("Data"))
				return DateTime.Parse(s, CultureInfo.CurrentCulture);
			if (nazwa == "Wersja")
				return int.Parse(s);
			if (nazwa.StartsWith("Atrybut") || nazwa == "Kategoria" || nazwa == "WystepujeWTypieJednostki")
				return long.Parse(s);
			return s;
		}
	}
}
