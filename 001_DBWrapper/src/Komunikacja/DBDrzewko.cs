using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// What the communication tree shows beyond its fixed mailboxes: receipts the server has not
	/// confirmed (kom_NieZatwierdzone) and messages sent offline (kom_Dane, dn_Status 3).
	/// </summary>
	public class DBDrzewko : AbstractMSSQLWrapper
	{
		public DBDrzewko()
		{
			if (!isInCache())
			{
				this.setCustomCommand("Problem", new SqlCommand("SELECT COUNT(*) FROM kom_NieZatwierdzone"));
				this.setCustomCommand("WyslaneOffline", new SqlCommand("SELECT COUNT(*) FROM kom_Dane WHERE dn_Status = 3"));
			}
		}

		public bool CzyJestProblem()
		{
			return Convert.ToInt32(this.executeScalar("Problem")) > 0;
		}

		public bool CzySaWyslaneOffline()
		{
			return Convert.ToInt32(this.executeScalar("WyslaneOffline")) > 0;
		}
	}
}
