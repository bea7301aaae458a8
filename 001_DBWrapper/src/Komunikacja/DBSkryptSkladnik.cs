using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBSkryptSkladnik.
	/// </summary>
	public class DBSkryptSkladnik : AbstractMSSQLWrapper
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zaadowaniem zapytania.</exception>
		public DBSkryptSkladnik()
		{
		}
		#endregion

		#region Publiczne metody
		/// <summary>
		/// Metoda wykonuje zadane polecenie na bazie danych.
		/// </summary>
		/// <param name="commandText">Polecenie do wykonania.</param>
		/// <returns>Liczba wierszy objetych poleceniem</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public int WykonajPolecenie(string commandText)
		{
			// The text is executed as given, with no parameters, and replaces any earlier
			// "Polecenie" command.
			SqlCommand expandedCommand = new SqlCommand(commandText);
			setCustomCommand("Polecenie", expandedCommand);
			// Returns the affected-row count reported by SQL Server, which can be -1 for
			// statements that report none.
			return executeNonQuery("Polecenie");
		}
		#endregion

	}
}
