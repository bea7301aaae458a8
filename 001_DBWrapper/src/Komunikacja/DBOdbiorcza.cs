/*
 * Lists received messages (dn_Status 4) with each sender's current name, optionally narrowed by
 * receipt date and by the units in #zaznaczoneJst. A delete command bound to the row id removes
 * messages.
 */
using System;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;


namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBOdbiorcza.
	/// </summary>
	public class DBOdbiorcza : DBBaseFilter
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zaadowaniem zapytania.</exception>
		public DBOdbiorcza()
		{
			if ( !isInCache() )
			{
				// The subquery keeps only the sender row with the highest jst_Wersja. Date bounds
				// are exclusive, and a NULL parameter switches its filter off. A NULL jst_KodGUS
				// makes the bracketed part NULL, so ISNULL leaves the name with no suffix. Without
				// DISTINCT, a message yields one row per matching kom_DaneInfo record.
				SqlCommand expandedCommand = new SqlCommand(@"select dn_ID, dn_Wersja, Convert(bit,0) as Zaznacz, dn_Data, jst_Nazwa+ISNULL(' ('+jst_KodGUS+')', '') as jst_Nazwa, dn_Opis, dn_Nazwa, di_DataOdbioru, dn_Podpis as dn_Podpis
																	from kom_Dane, kom_DaneInfo, ad_Jednostka jst
																	where di_dn_ID = dn_ID and jst_ConstID = dn_Od 
                                                                  and (jst_Wersja =  (SELECT MAX(jst_Wersja) FROM ad_Jednostka AS ad_Jednostka_1 WHERE (ad_Jednostka_1.jst_ConstID = jst.jst_ConstID)) )
                                                                  and dn_Status = 4
																	  and (di_DataOdbioru > @dataOd or @dataOd is null)
																	  and (di_DataOdbioru < @dataDo or @dataDo is null)
																	  and (dn_Od IN  (select jst_ConstID from #zaznaczoneJst) or @filtrJst is null)
																	ORDER BY dn_Wersja");
				setExtendedSelectCommand(expandedCommand, "dn_ID");
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@dataOd", SqlDbType.DateTime), new SqlParameter("@dataDo", SqlDbType.DateTime), new SqlParameter("@filtrJst", SqlDbType.Bit));

				deleteCommand = new SqlCommand("delete from kom_Dane where dn_ID=@dn_ID");
				deleteCommand.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier, 16, "dn_ID");
			}
		}
		#endregion
	}
}
