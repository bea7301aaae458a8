using System;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBRoboczaDane.
	/// </summary>
	public class DBRoboczaDane : DBBaseFilter
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zaadowaniem zapytania.</exception>
		public DBRoboczaDane()
		{
			if ( !isInCache() )
			{
				// Drafts have status 6; distinct collapses the per-recipient rows from
				// kom_DaneInfo.
				SqlCommand expandedCommand = new SqlCommand(@"select distinct dn_ID, Convert(bit,0) as Zaznacz, dn_Data, dn_Opis, dn_Nazwa, dn_Podpis
																   from kom_Dane, kom_DaneInfo
																   where dn_Id = di_dn_ID and dn_Status = 6
																		 and (di_Do IN  (select jst_ConstId from #zaznaczoneJst) or @filtrJst is null)");
				setExtendedSelectCommand(expandedCommand, "dn_ID");
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@filtrJst", SqlDbType.Bit));

				// Only the description is editable for a draft row.
				updateCommand = new SqlCommand("update kom_Dane set dn_Opis = @dn_Opis where dn_ID = @dn_ID");
				updateCommand.Parameters.Add("@dn_Opis", SqlDbType.Text, 256, "dn_Opis");
				updateCommand.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier, 16, "dn_ID");

				deleteCommand = new SqlCommand("delete from kom_Dane where dn_ID=@dn_ID");
				deleteCommand.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier, 16, "dn_ID");


				expandedCommand = new SqlCommand("select dn_Dane from kom_Dane where dn_ID=@dn_ID");
				setCustomCommand("DaneWiadomosci", expandedCommand);
				attachParameterToCustomCommand("DaneWiadomosci",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		

				expandedCommand = new SqlCommand("update kom_Dane set dn_Dane = @dane, dn_Podpis = 1 where dn_ID=@dn_ID");
				setCustomCommand("ZapiszDaneWiadomosci", expandedCommand);
				attachParameterToCustomCommand("ZapiszDaneWiadomosci",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		
				attachParameterToCustomCommand("ZapiszDaneWiadomosci",  new SqlParameter("@dane", SqlDbType.Image));		

				// Moving to the outbox sets status 0 and restamps the date with the server time.
				expandedCommand = new SqlCommand("update kom_Dane set dn_Status = 0, dn_Data = GETDATE() where dn_ID=@dn_ID and dn_Status = 6");
				setCustomCommand("ZapiszDoNadawczej", expandedCommand);
				attachParameterToCustomCommand("ZapiszDoNadawczej",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		

				// Reads the first value of the configuration table; with several rows the one
				// returned is not fixed by the query.
				expandedCommand = new SqlCommand("select kon_Bilet from kom_Konfiguracja");
				setCustomCommand("bilet", expandedCommand);
			}
		}
		#endregion

		#region Publiczne metody
		/// <summary>
		/// Metoda pobiera bilet komunikacyjny.
		/// </summary>
		/// <returns>Bilet</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public Guid PobierzBilet()
		{
			object res = executeScalar("bilet");
			// A NULL ticket becomes Guid.Empty; an empty table makes executeScalar return null,
			// which also becomes Guid.Empty.
			if ( res != null && res != System.DBNull.Value )
			{
				return (Guid)res;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Metoda pobiera dane wiadomoci.
		/// </summary>
		/// <param name="guidDanych">Identyfikator danych</param>
		/// <returns>Tablica zawierajca dane lub null.</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public byte[] PobierzDaneWiadomosci(Guid guidDanych)
		{
			attachParameterValueToCustomCommand("DaneWiadomosci", "@dn_ID", guidDanych);
			SqlDataReader reader = executeReader("DaneWiadomosci");
			byte[] result = null;
			try
			{
				if ( reader.Read() && !reader.IsDBNull(0) )
				{
					result = (byte[])reader.GetSqlBinary(0);
				}
			}
			finally
			{
				reader.Close();
			}
			return result;
		}

		/// <summary>
		/// Metoda zapisuje do bazy podpisane dane.
		/// </summary>
		/// <param name="guidDanych">Identyfiaktor danych</param>
		/// <param name="dane">Dane do zapisania</param>
		/// <returns>True jeli pomylnie zapisane</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public bool ZapiszPodpisaneDaneDlaWaidomosci(Guid guidDanych, byte[] dane)
		{
			attachParameterValueToCustomCommand("ZapiszDaneWiadomosci", "@dn_ID", guidDanych);
			attachParameterValueToCustomCommand("ZapiszDaneWiadomosci", "@dane", dane);
			return executeNonQuery("ZapiszDaneWiadomosci") == 1;
		}

		/// <summary>
		/// Przepisuje robocz do nadawczej.
		/// </summary>
		/// <param name="guidDanych">Identyfikator wiadomoci</param>
		/// <returns>Czy operacja sie powiodla</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public bool ZapiszDoNadawczej(Guid guidDanych)
		{
			attachParameterValueToCustomCommand("ZapiszDoNadawczej", "@dn_ID", guidDanych);
			// False when no draft row has this id.
			return executeNonQuery("ZapiszDoNadawczej") == 1;
		}
		#endregion
	}
}
