/*
 * Lists imported messages (dn_Status 8) with the sender's current name, filtered by receipt date
 * and by recipient units. It also moves single messages to status 8 or 10. Transaction begin,
 * commit and rollback are passed straight through to the base class.
 */
using System;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Summary description for DBZaimportowane.
	/// </summary>
	public class DBZaimportowane : DBBaseFilter
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zaadowaniem zapytania.</exception>
		public DBZaimportowane()
		{
			if ( !isInCache() )
			{
				// This query matches the received-message list except that the unit filter tests
				// the recipient di_Do rather than the sender. The sender row with the highest
				// jst_Wersja supplies the name, and the jst_KodGUS suffix is dropped when that
				// code is NULL. A NULL date or filter parameter switches its condition off, and
				// date bounds are exclusive.
				System.Data.SqlClient.SqlCommand expandedCommand = new System.Data.SqlClient.SqlCommand(@"select dn_ID, dn_Wersja, Convert(bit,0) as Zaznacz, dn_Data, jst_Nazwa+ISNULL(' ('+jst_KodGUS+')', '') as jst_Nazwa, dn_Opis, dn_Nazwa, di_DataOdbioru, dn_Podpis 
																		from kom_Dane, kom_DaneInfo, ad_Jednostka jst
																		where di_dn_ID = dn_ID and jst_ConstID = dn_Od 
                                                                      and (jst_Wersja =  (SELECT MAX(jst_Wersja) FROM ad_Jednostka AS ad_Jednostka_1 WHERE (ad_Jednostka_1.jst_ConstID = jst.jst_ConstID)) )
                                                                      and dn_Status = 8
																		  and (di_DataOdbioru > @dataOd or @dataOd is null)
																		  and (di_DataOdbioru < @dataDo or @dataDo is null)
																		  and (di_Do IN  (select jst_ConstID from #zaznaczoneJst) or @filtrJst is null)
																		ORDER BY dn_Wersja");
				setExtendedSelectCommand(expandedCommand, "dn_ID");
				attachParametersToExtendedCommand("defaultExtendedAdapter", new System.Data.SqlClient.SqlParameter("@dataOd", System.Data.SqlDbType.DateTime), new System.Data.SqlClient.SqlParameter("@dataDo", System.Data.SqlDbType.DateTime), new System.Data.SqlClient.SqlParameter("@filtrJst", System.Data.SqlDbType.Bit));

				deleteCommand = new System.Data.SqlClient.SqlCommand("delete from kom_Dane where dn_ID=@dn_ID");
				deleteCommand.Parameters.Add("@dn_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "dn_ID");

				// Setting status 8 puts the message into this class's own list query.
				expandedCommand = new System.Data.SqlClient.SqlCommand("update kom_Dane set dn_Status = 8 where dn_ID = @idWiad");
				setCustomCommand("Zaimportowana", expandedCommand);
				attachParameterToCustomCommand("Zaimportowana",  new System.Data.SqlClient.SqlParameter("@idWiad", System.Data.SqlDbType.UniqueIdentifier));		

				// The list query does not match status 10, so a message marked this way drops out
				// of it.
				expandedCommand = new System.Data.SqlClient.SqlCommand("update kom_Dane set dn_Status = 10 where dn_ID = @idWiad");
				setCustomCommand("ZleZaimportowana", expandedCommand);
				attachParameterToCustomCommand("ZleZaimportowana",  new System.Data.SqlClient.SqlParameter("@idWiad", System.Data.SqlDbType.UniqueIdentifier));		
			}
		}
		#endregion

		#region Publiczne metody
		/// <summary>
		/// Implementuje rozpoczcie transakcji
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z rozpoczcien transakcji.</exception>
		public void RozpocznijTransakcje()
		{
			// A transaction begun here is ended by ZatwierdzTransakcje or CofnijTransakcje.
			beginTransaction();
		}

		/// <summary>
		/// Implementuje zatwierdzenie transakcji
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z zatwierdzeniem transakcji.</exception>
		public void ZatwierdzTransakcje()
		{
			commitTransaction();
		}
		/// <summary>
		/// Implementuje cofniecie transakcji
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z cofniciem transakcjej.</exception>
		public void CofnijTransakcje()
		{
			// Rolls back through the base class, discarding changes made since
			// RozpocznijTransakcje.
			rollbackTransaction();
		}

		/// <summary>
		/// Ustawia status wiadomoci na Zaimportowana.
		/// </summary>
		/// <param name="guidWiadomosci">Identyfikator wiadomoci.</param>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void UstawStatusNaZaimportowana(Guid guidWiadomosci)
		{
			// The id is attached before each run because one command object serves every call. The
			// affected-row count is discarded, so an unknown id changes nothing and raises no
			// error here.
			attachParameterValueToCustomCommand("Zaimportowana", "@idWiad", guidWiadomosci);
			executeNonQuery("Zaimportowana");
		}

		/// <summary>
		/// Ustawia status wiadomoci na Bdna importa.
		/// </summary>
		/// <param name="guidWiadomosci">Identyfikator wiadomoci.</param>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void UstawStatusNaZleZaimportowana(Guid guidWiadomosci)
		{
			// Follows the same pattern as the status-8 update; only the target status differs.
			attachParameterValueToCustomCommand("ZleZaimportowana", "@idWiad", guidWiadomosci);
			executeNonQuery("ZleZaimportowana");
		}
		#endregion
	}
}
