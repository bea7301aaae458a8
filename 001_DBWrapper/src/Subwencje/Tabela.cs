using System.Data;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// Saves the changed rows of a table of the subsidies by the commands the library builds from it.
	/// </summary>
	internal class Tabela : AbstractMSSQLWrapper
	{
		public Tabela(string nazwa)
		{
			this.useCache = false;
			this.selectCommand = this.createSelectCommand(nazwa);
		}

		/// <summary>
		/// Saves the changed rows of each table into the table of the same position, in one transaction.
		/// </summary>
		public static void Zapisz(string[] nazwy, params DataTable[] tabele)
		{
			Tabela pierwsza = new Tabela(nazwy[0]);
			pierwsza.BeginTransaction();
			try
			{
				for (int i = 0; i < nazwy.Length; i++)
					if (tabele[i] != null)
						new Tabela(nazwy[i]).UpdateTable(tabele[i]);
				pierwsza.CommitTransaction();
			}
			catch (System.Exception)
			{
				pierwsza.RollbackTransaction();
				throw;
			}
		}
	}
}
