/*
 * Lists and saves per-object flags drawn from dictionary entries. For one object and one
 * meta-dictionary it returns each visible entry with a Zaznacz bit that shows whether a matching
 * ad_BitowaCechaRealizacja record exists. Editing Zaznacz in that table then selects, through the
 * update command, whether a record is inserted, updated or deleted. The SQL commands are built in
 * the constructor only when isInCache returns false. Two further helpers list an entry set with
 * Zaznacz cleared and stamp one date on all of an object's records.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using DBWrapper;
using System.Data.Common;

namespace DBWrapper.Administracja
{
	public class DBCechaManager : AbstractMSSQLWrapper
	{
		/// <summary>
		/// Key under which the listing of settable entries is registered as an extended select
		/// command.
		/// </summary>
		public const String CECHY_DO_USTAWIANIA = "CechyDoUstawiania";
		public const String USTAW_DATY_STATUSOW = "UstawDatyStatusow";
		public DBCechaManager(DateTime dataSlownika)
		{
			// The commands are created only when isInCache returns false.
			if (!isInCache())
			{
				CreateCommands();
			}
		}

		public DBCechaManager()
			: this(DateTime.Now)
		{
		}

		/// <summary>
		/// Loads the rows for one object and meta-dictionary. Only Zaznacz and the column named by
		/// NameFactory.ad_BitowaCechaRealizacja.Uwaga stay writable, so a caller can tick entries
		/// and add a remark while keys, names and dates remain fixed.
		/// </summary>
		public DataTable PodajCechyDlaObiektu(Guid obiekt, Guid metaSlownik)
		{
			extendedSelectCommand.Parameters["@bcr_Obiekt"].Value = obiekt;
			extendedSelectCommand.Parameters["@mslo_ID"].Value = metaSlownik;
			DataTable toReturn = null;
			
			try
			{
				toReturn = GetExtendedTable();
			}
			catch (Exception)
			{
			}
			foreach (DataColumn column in toReturn.Columns)
			{
				if (column.ColumnName == "Zaznacz" || column.ColumnName == DBWrapper.NameFactory.ad_BitowaCechaRealizacja.Uwaga)
				{
					column.ReadOnly = false;
				}
				else
				{
					column.ReadOnly = true;
				}
			}
			return toReturn;
		}

		/// <summary>
		/// Lists the entries of the meta-dictionary with Zaznacz and TylkoOdczyt both false, and
		/// returns null if GetExtendedTable throws.
		/// </summary>
		public DataTable PodajCechyDoUstawienia(Guid metaSlownik)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add("mslo_ID", metaSlownik);
			DataTable toReturn = null;
			try
			{
				 toReturn = GetExtendedTable(parameters, CECHY_DO_USTAWIANIA);
			}
			catch (Exception)
			{
			}
			return toReturn;
		}

		private void CreateCommands()
		{
			// Returns every entry of @mslo_ID not listed in ad_UkrytyStatus, left-joined to this
			// object's records, with Zaznacz 1 only where a record exists. For an entry without a
			// record, bcr_ID gets a fresh NEWID and bcr_Cecha_slo_ID falls back to slo_ID, so the
			// row already holds what the insert branch needs.
			String selectCommand = @"SELECT  Zaznacz = CASE (BCR.bcr_Cecha_slo_ID) WHEN slo_ID THEN CONVERT(bit, 1) 
						ELSE CONVERT(bit, 0) END, ad_Slownik.slo_Nazwa, BCR.bcr_Uzytkownik, BCR.bcr_DataUstawienia,
						ISNULL(BCR.bcr_ID, NEWID()) AS bcr_ID,slo_mslo_ID as bcr_mslo_ID,
						@bcr_Obiekt as bcr_Obiekt, ISNULL(BCR.bcr_Cecha_slo_ID,slo_ID) AS bcr_Cecha_slo_ID,
						 BCR.bcr_User_ID, 
						BCR.bcr_Uwaga, ad_Slownik.slo_Kod, 
						ad_Slownik.slo_Kolejnosc,  ad_Slownik.slo_Atrybut, ad_Slownik.slo_Atrybut2 , 
						nowy = CASE (ISNULL(BCR.bcr_ID,'{00000000-0000-0000-0000-000000000000}')) 
						WHEN '{00000000-0000-0000-0000-000000000000}' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END
						FROM ad_Slownik LEFT OUTER JOIN
							(SELECT * FROM ad_BitowaCechaRealizacja
                            WHERE      bcr_Obiekt = @bcr_Obiekt AND bcr_mslo_ID =@mslo_ID ) BCR 
							ON ad_Slownik.slo_ID = BCR.bcr_Cecha_slo_ID
							WHERE     (ad_Slownik.slo_mslo_ID = @mslo_ID) 
                                       AND ad_Slownik.slo_ID not in (select us_slo_ID from ad_UkrytyStatus)
								ORDER BY slo_Kolejnosc
                            
                        ";
			this.extendedSelectCommand = new SqlCommand(selectCommand);

			this.extendedSelectCommand.Parameters.Add("@bcr_Obiekt", SqlDbType.UniqueIdentifier, 16, "");
			this.extendedSelectCommand.Parameters.Add("@mslo_ID", SqlDbType.UniqueIdentifier, 16, "");
            
			// The original and current Zaznacz choose the branch: 0 to 1 inserts, 1 to 1 updates
			// by bcr_ID, 1 to 0 deletes, and 0 to 0 does nothing. Ticking a new entry therefore
			// inserts it with the bcr_ID generated by the select.
			String updateCommand = @"IF @Original_Zaznacz = 0
								BEGIN
									IF @Zaznacz = 1
										BEGIN
											INSERT INTO ad_BitowaCechaRealizacja(bcr_ID, bcr_Obiekt, bcr_mslo_ID, bcr_Cecha_slo_ID,
											 bcr_Uzytkownik, bcr_User_ID, bcr_DataUstawienia, bcr_Uwaga)
											VALUES(@bcr_ID, @bcr_Obiekt, @bcr_mslo_ID, @bcr_Cecha_slo_ID,
											 @bcr_Uzytkownik, @bcr_User_ID, @bcr_DataUstawienia, @bcr_Uwaga)
										END		
								END
							ELSE
								BEGIN
									IF @Zaznacz = 1
										BEGIN
											UPDATE [ad_BitowaCechaRealizacja]
												SET [bcr_Obiekt]=@bcr_Obiekt, 
													[bcr_mslo_ID]=@bcr_mslo_ID, [bcr_Cecha_slo_ID]=@bcr_Cecha_slo_ID,
													[bcr_Uzytkownik]=@bcr_Uzytkownik, 
													[bcr_User_ID]=@bcr_User_ID, [bcr_DataUstawienia]=@bcr_DataUstawienia,
													[bcr_Uwaga]=@bcr_Uwaga
													WHERE bcr_ID = @bcr_ID
										END
									ELSE
										BEGIN
											Delete from ad_BitowaCechaRealizacja where bcr_ID = @bcr_ID
										END
								END"; 
			this.updateCommand = new SqlCommand(updateCommand);
			// Each parameter takes its value from the same-named column of the row being saved.
			this.updateCommand.Parameters.Add("@bcr_ID", SqlDbType.UniqueIdentifier, 16, "bcr_ID");
			this.updateCommand.Parameters.Add("@bcr_Obiekt", SqlDbType.UniqueIdentifier, 16, "bcr_Obiekt");
			this.updateCommand.Parameters.Add("@bcr_mslo_ID", SqlDbType.UniqueIdentifier, 16, "bcr_mslo_ID");
			this.updateCommand.Parameters.Add("@bcr_Cecha_slo_ID", SqlDbType.UniqueIdentifier, 16, "bcr_Cecha_slo_ID");
			this.updateCommand.Parameters.Add("@bcr_Uzytkownik", SqlDbType.NVarChar, 500, "bcr_Uzytkownik");
			this.updateCommand.Parameters.Add("@bcr_User_ID", SqlDbType.UniqueIdentifier, 16, "bcr_User_ID");
			this.updateCommand.Parameters.Add("@bcr_DataUstawienia", SqlDbType.DateTime, 8, "bcr_DataUstawienia");
			this.updateCommand.Parameters.Add("@bcr_Uwaga", SqlDbType.NVarChar, 500, "bcr_Uwaga");
			this.updateCommand.Parameters.Add("@Zaznacz", SqlDbType.Bit, 1, "Zaznacz");
			// Reads the row's original Zaznacz, which the SQL compares with the current value.
			this.updateCommand.Parameters.Add("@Original_Zaznacz", SqlDbType.Bit, 1, "Zaznacz").SourceVersion = DataRowVersion.Original;
			// Leaves out entries whose slo_Atrybut2 has the 256 bit set; Zaznacz and TylkoOdczyt
			// are constant zeros.
			setExtendedSelectCommand(CECHY_DO_USTAWIANIA, new SqlCommand(@"	SELECT  Zaznacz =  CONVERT(bit, 0),ad_Slownik.slo_Kod , ad_Slownik.slo_Nazwa 	, TylkoOdczyt =  CONVERT(bit, 0)
                                                                    from ad_Slownik 
                                                                    where slo_mslo_id	= @mslo_ID
                                                                    and (slo_Atrybut2 & 256)=0
                                                                    Order by slo_Kolejnosc"));
			attachParametersToExtendedCommand(CECHY_DO_USTAWIANIA,new SqlParameter("@mslo_ID",SqlDbType.UniqueIdentifier));
			setCustomCommand(USTAW_DATY_STATUSOW, new SqlCommand(@"UPDATE ad_BitowaCechaRealizacja SET bcr_DataUstawienia = @bcr_DataUstawienia WHERE  bcr_Obiekt=@bcr_Obiekt"));
			attachParameterToCustomCommand(USTAW_DATY_STATUSOW, new SqlParameter("@bcr_Obiekt", SqlDbType.UniqueIdentifier));
			attachParameterToCustomCommand(USTAW_DATY_STATUSOW, new SqlParameter("@bcr_DataUstawienia", SqlDbType.DateTime));
		}

		/// <summary>
		/// Overwrites bcr_DataUstawienia on every record of the object in one statement, whatever
		/// its meta-dictionary, because the WHERE clause filters only on bcr_Obiekt.
		/// </summary>
		public void UstawDatyStatusow(Guid bcr_Obiekt, DateTime data)
		{
			attachParameterValueToCustomCommand(USTAW_DATY_STATUSOW, "@bcr_Obiekt",bcr_Obiekt);
			attachParameterValueToCustomCommand(USTAW_DATY_STATUSOW, "@bcr_DataUstawienia",data);
			ExecuteNonQuery(USTAW_DATY_STATUSOW);

		}
	}
}
