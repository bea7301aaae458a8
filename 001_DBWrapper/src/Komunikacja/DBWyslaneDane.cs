/*
 * Lists sent messages (dn_Status 2), one row per message, with how many recipients have received
 * each one. The list can be filtered by send date and by recipient units, and rows are deleted by
 * dn_ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBWyslaneDane.
	/// </summary>
	public class DBWyslaneDane : DBBaseFilter
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zaadowaniem zapytania.</exception>
		public DBWyslaneDane()
		{
			if ( !isInCache() )
			{
				// count(di_DataOdbioru) skips NULL dates, while the ISNULL form counts every
				// recipient row, so three recipients with two receipt dates give '2 z 3'. Date
				// bounds are exclusive, and a NULL parameter disables its filter.
				SqlCommand expandedCommand = new SqlCommand(@"select dn_ID, dn_Data, dn_Opis, dn_Nazwa, dn_Podpis,
																	   cast(count(di_DataOdbioru) as varchar)+' z '+cast(count(isnull(di_DataOdbioru, 1)) as varchar) as odebrano
																   from kom_Dane, kom_DaneInfo
                                               where dn_Id = di_dn_ID and dn_Status = 2
																	 and (dn_Data > @dataOd or @dataOd is null)
																	 and (dn_Data < @dataDo or @dataDo is null)
																	 and (di_Do IN  (select jst_ConstId from #zaznaczoneJst) or @filtrJst is null)
																   group by dn_ID, dn_Data, dn_Opis, dn_Nazwa, dn_Podpis");
				setExtendedSelectCommand(expandedCommand, "dn_ID");
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@dataOd", SqlDbType.DateTime), new SqlParameter("@dataDo", SqlDbType.DateTime), new SqlParameter("@filtrJst", SqlDbType.Bit));

				deleteCommand = new SqlCommand("delete from kom_Dane where dn_ID=@dn_ID");
				// The source column binds this parameter to the dn_ID value of each row handed to
				// the adapter.
				deleteCommand.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier, 16, "dn_ID");
			}
		}
		#endregion
	}
}
