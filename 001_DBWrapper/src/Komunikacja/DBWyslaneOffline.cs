/*
 * Lists messages with dn_Status 3, each with a constant unchecked Zaznacz column, and deletes them
 * by dn_ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBWyslaneOffline.
	/// </summary>
	public class DBWyslaneOffline : DBBaseFilter
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zaadowaniem zapytania.</exception>
		public DBWyslaneOffline()
		{
			if ( !isInCache() )
			{
				SqlCommand expandedCommand = new SqlCommand(@"select distinct dn_ID, Convert(bit,0) as Zaznacz, dn_Data, dn_Opis, dn_Nazwa, dn_Podpis as dn_Podpis
																  from kom_Dane
																  where dn_Status = 3");
				// The query takes no parameters, so unlike the sibling lists nothing is attached
				// to the default adapter.
				setExtendedSelectCommand(expandedCommand, "dn_ID");

				deleteCommand = new SqlCommand("delete from kom_Dane where dn_ID=@dn_ID");
				deleteCommand.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier, 16, "dn_ID");
			}
		}
		#endregion
	}
}
