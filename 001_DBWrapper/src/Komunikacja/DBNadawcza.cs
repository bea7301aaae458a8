using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBNadawcza.
	/// </summary>
	public class DBNadawcza : DBBaseFilter
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zaadowaniem zapytania.</exception>
		public DBNadawcza()
		{
			if ( !isInCache() )
			{
				// Outbox lists messages with status 0; distinct is needed because the join with
				// recipient info yields one row per recipient.
				SqlCommand expandedCommand = new SqlCommand(@"select distinct dn_ID, dn_Wersja, Convert(bit,0) as Zaznacz, dn_Data, dn_Opis, dn_Nazwa, dn_Podpis as dn_Podpis
																  from kom_Dane, kom_DaneInfo
																  where dn_Id = di_dn_ID and dn_Status = 0
																		and (di_Do IN  (select jst_ConstId from #zaznaczoneJst) or @filtrJst is null)
																  order by dn_Wersja");
				setExtendedSelectCommand(expandedCommand, "dn_ID");
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@filtrJst", SqlDbType.Bit));

				deleteCommand = new SqlCommand("delete from kom_Dane where dn_ID=@dn_ID");
				deleteCommand.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier, 16, "dn_ID");
				
				expandedCommand = new SqlCommand("select dn_Dane from kom_Dane where dn_ID=@dn_ID");
				setCustomCommand("DaneWiadomosci", expandedCommand);
				attachParameterToCustomCommand("DaneWiadomosci",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		

				// Storing signed content also sets dn_Podpis to 1.
				expandedCommand = new SqlCommand("update kom_Dane set dn_Dane = @dane, dn_Podpis = 1 where dn_ID=@dn_ID");
				setCustomCommand("ZapiszDaneWiadomosci", expandedCommand);
				attachParameterToCustomCommand("ZapiszDaneWiadomosci",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		
				attachParameterToCustomCommand("ZapiszDaneWiadomosci",  new SqlParameter("@dane", SqlDbType.Image));		

				// Returns earlier-versioned order-type messages still in the outbox (0) or drafts
				// (6), so they can be sent before the given one.
				expandedCommand = new SqlCommand(@"select dn_ID from kom_Dane where (dn_Status = 0 or dn_Status = 6) and dn_NazwaKlasy like '% order%' and dn_Wersja < (select dn_Wersja from kom_Dane where dn_ID = @dn_ID)");
				setCustomCommand("PobierzKolejnoscDlaWiadomosci", expandedCommand);
				attachParameterToCustomCommand("PobierzKolejnoscDlaWiadomosci",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		

				expandedCommand = new SqlCommand(@"select count(*) from kom_Dane where dn_ID = @dn_ID and dn_NazwaKlasy like '% order%'");
				setCustomCommand("CzyKolejnosc", expandedCommand);
				attachParameterToCustomCommand("CzyKolejnosc",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		

				// If dn_Nazwa or dn_Opis is NULL the concatenation yields NULL.
				expandedCommand = new SqlCommand(@"select dn_Nazwa+' ('+dn_Opis+')' from kom_Dane where dn_ID = @dn_ID");
				setCustomCommand("PobierzNazwe", expandedCommand);
				attachParameterToCustomCommand("PobierzNazwe",  new SqlParameter("@dn_ID", SqlDbType.UniqueIdentifier));		
			}
		}
		#endregion

		#region Publiczne metody
		/// <summary>
		/// Sprawdza czy podana wiadomo jest wiadomoci kolejnosc.
		/// </summary>
		/// <param name="guidDanych">Identyfikator wiadomoci</param>
		/// <returns>Informacja czy wiadomo jest typu kolejnosc</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public bool CzyKolejnosc(Guid guidDanych)
		{
			attachParameterValueToCustomCommand("CzyKolejnosc", "@dn_ID", guidDanych);
			// The cast to int matches count(*), which returns int.
			return (int)this.ExecuteScalar("CzyKolejnosc") > 0;
		}

		/// <summary>
		/// Pobiera lista wiadomoci kolejnoci typu kolejnosc  ktre s wysyane przed identyfikowan wiadomoci
		/// </summary>
		/// <param name="guidDanych">Identyfikator wiadomoci</param>
		/// <returns>Lista wiadomoci</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public ArrayList PobierzWczesniejszeWiadomosci(Guid guidDanych)
		{

			attachParameterValueToCustomCommand("PobierzKolejnoscDlaWiadomosci", "@dn_ID", guidDanych);
			// The reader is closed only on the normal path; an exception while reading leaves it
			// open.
			SqlDataReader reader = executeReader("PobierzKolejnoscDlaWiadomosci");
			ArrayList messages = new ArrayList();
			while ( reader.Read() )
			{
				messages.Add(reader.GetGuid(0));
			}
			reader.Close();
			return messages;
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
				if ( reader.Read() )
				{
					// A missing row leaves the result null.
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
			// Only exactly one updated row counts as success; an unknown id gives false.
			return executeNonQuery("ZapiszDaneWiadomosci") == 1;
		}

		/// <summary>
		/// Pobiera nazwy Wiadomoci z podanej listy Identyfikatorw
		/// </summary>
		/// <param name="guidyWiadomosci">Lista identyfikatorw wiadomoci</param>
		/// <returns> Lista Nazw wiadomoci </returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public ArrayList PobierzNazwyWiadomosci(ArrayList guidyWiadomosci)
		{
			ArrayList nazwyWiadomosci = new ArrayList();
			// One query per id, so the result list keeps the input order and length; unknown ids
			// add null.
			foreach (Guid guid in guidyWiadomosci)
			{
				attachParameterValueToCustomCommand("PobierzNazwe", "@dn_ID", guid);
				string nazwa = this.executeScalar("PobierzNazwe") as string;
				nazwyWiadomosci.Add(nazwa);
			}

			return nazwyWiadomosci;
		}
		#endregion
	}
}
