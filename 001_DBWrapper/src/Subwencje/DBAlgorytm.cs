using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
	/// <summary>
	/// The rows of sub_AlgorytmDefinicja; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBAlgorytm : AbstractMSSQLWrapper
	{
		public DBAlgorytm()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sub_AlgorytmDefinicja");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);
			}
		}

		/// <summary>
		/// Saves the algorithm with its parameters (sub_AlgorytmParametr) in one transaction.
		/// </summary>
		public void UpdateAll(DataTable algorytm, DataTable parametry)
		{
			Tabela.Zapisz(new string[] { "sub_AlgorytmDefinicja", "sub_AlgorytmParametr" }, algorytm, parametry);
		}
	}
}
