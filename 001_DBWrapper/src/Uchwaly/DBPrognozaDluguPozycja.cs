/*
 * Loads and saves the positions of one debt forecast header against the template it is built from.
 * PodajTablePozycjiDlaNaglowka binds the header and template IDs, runs the extended select, makes
 * every column writable and re-marks rows that have no stored position. The update command then
 * turns those rows into INSERTs and the rest into UPDATEs. The marker is the New column: it holds
 * the stored pdl_ID as text, or 'New' when the template row has no stored counterpart.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;
using Velletec.Library.KeysGenerator;

namespace DBWrapper.Uchwaly {
	/// <summary>
	/// Opis pozycji do wieloletniej prognozy finansowej.
	/// </summary>
	public class DBPrognozaDluguPozycja : AbstractMSSQLWrapper {

		#region constants
		/// <summary>
		/// Nazwa komendy do pobrania pozycji dla za³¹cznika.
		/// </summary>
		private const string PODAJ_POZYCJE_DLA_NAGLOWKA = "PodajPozycjeDlaNaglowka";
		#endregion


		#region constructor
		/// <summary>
		/// createCommands runs only when isInCache() returns false; otherwise no commands are built
		/// here.
		/// </summary>
		public DBPrognozaDluguPozycja() {
			if(!isInCache()){
				createCommands();
			}
		}
		#endregion

		#region methods
		private void createCommands(){
			selectCommand = createSelectCommand("uch_PrognozaDluguPozycja");
			// The RIGHT OUTER JOIN keeps every template row for @wzorzecID even when no position
			// is stored for @pdn_ID. For such rows pdl_ID is a fresh NEWID(), New is 'New', every
			// amount is 0 and pdl_pdn_ID is taken from @pdn_ID, so the row is ready to insert.
			// Rows come back in template order, pdwp_Kolejnosc.
			string sql=@"SELECT     t.pdwp_Kolejnosc, ISNULL(CONVERT(varchar(40), uch_PrognozaDluguPozycja.pdl_ID), 'New') AS New, ISNULL(uch_PrognozaDluguPozycja.pdl_ID, 
                      NEWID()) AS pdl_ID, t.pdwp_ID AS pdl_pdwp_ID, t.pdwp_Pozycja, t.pdwp_Formula, t.pdwp_FormulaWykonania, t.pdwp_FormulaPrognozy , t.pdwp_Wymagane, t.pdwp_Format, t.pdwp_Wyliczany, 
                      t.pdwp_Weryfikowany, t.pdwp_Wyszczegolnienie, t.pdwp_TylkoOdczyt, @pdn_ID AS pdl_pdn_ID, t.pdwp_Sekcja, t.pdwp_Poziom, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Wykonanie03, 0) AS pdl_Wykonanie03, ISNULL(uch_PrognozaDluguPozycja.pdl_Wykonanie02, 0) 
                      AS pdl_Wykonanie02, ISNULL(uch_PrognozaDluguPozycja.pdl_Wykonanie01, 0) AS pdl_Wykonanie01, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza00, 0) AS pdl_Prognoza00, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza01, 0) 
                      AS pdl_Prognoza01, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza02, 0) AS pdl_Prognoza02, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza03, 0) AS pdl_Prognoza03, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza04, 0) 
                      AS pdl_Prognoza04, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza05, 0) AS pdl_Prognoza05, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza06, 0) AS pdl_Prognoza06, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza07, 0) 
                      AS pdl_Prognoza07, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza08, 0) AS pdl_Prognoza08, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza09, 0) AS pdl_Prognoza09, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza10, 0) 
                      AS pdl_Prognoza10, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza11, 0) AS pdl_Prognoza11, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza12, 0) AS pdl_Prognoza12, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza13, 0) 
                      AS pdl_Prognoza13, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza14, 0) AS pdl_Prognoza14, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza15, 0) AS pdl_Prognoza15, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza16, 0) 
                      AS pdl_Prognoza16, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza17, 0) AS pdl_Prognoza17, 
                      ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza18, 0) AS pdl_Prognoza18, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza19, 0) 
                      AS pdl_Prognoza19, ISNULL(uch_PrognozaDluguPozycja.pdl_Prognoza20, 0) AS pdl_Prognoza20
						FROM uch_PrognozaDluguPozycja RIGHT OUTER JOIN
                          (SELECT * FROM uch_ProgDlWzorzecPozycja
                            WHERE pdwp_pdw_ID = @wzorzecID) t ON uch_PrognozaDluguPozycja.pdl_pdwp_ID = t.pdwp_ID AND
							uch_PrognozaDluguPozycja.pdl_pdn_ID = @pdn_ID
					  ORDER BY t.pdwp_Kolejnosc";

			// pdl_ID is named as the key column; for missing positions it is the NEWID() value
			// produced by the query.
			setExtendedSelectCommand(PODAJ_POZYCJE_DLA_NAGLOWKA, new SqlCommand(sql), "pdl_ID");
			attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_NAGLOWKA, new SqlParameter[]{new SqlParameter("@pdn_ID", SqlDbType.UniqueIdentifier)});
			attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_NAGLOWKA, new SqlParameter[]{new SqlParameter("@wzorzecID", SqlDbType.UniqueIdentifier)});

			//------------ Wstawienie komendy updatuj¹cej

			sql=@"
		IF @original_new <> @new
		BEGIN
			INSERT INTO [uch_PrognozaDluguPozycja] ([pdl_ID], [pdl_pdwp_ID], [pdl_pdn_ID], [pdl_Wykonanie03], 
			[pdl_Wykonanie02], [pdl_Wykonanie01], [pdl_Prognoza00], [pdl_Prognoza01], 
			[pdl_Prognoza02], [pdl_Prognoza03], [pdl_Prognoza04], [pdl_Prognoza05], 
			[pdl_Prognoza06], [pdl_Prognoza07], [pdl_Prognoza08], [pdl_Prognoza09], 
			[pdl_Prognoza10], [pdl_Prognoza11], [pdl_Prognoza12], [pdl_Prognoza13], 
			[pdl_Prognoza14], [pdl_Prognoza15], [pdl_Prognoza16], [pdl_Prognoza17], 
			[pdl_Prognoza18], [pdl_Prognoza19], [pdl_Prognoza20])
				VALUES(@pdl_ID, @pdl_pdwp_ID, @pdl_pdn_ID, @pdl_Wykonanie03, @pdl_Wykonanie02, @pdl_Wykonanie01, 
				@pdl_Prognoza00, @pdl_Prognoza01, @pdl_Prognoza02, @pdl_Prognoza03, @pdl_Prognoza04, 
				@pdl_Prognoza05, @pdl_Prognoza06, @pdl_Prognoza07, @pdl_Prognoza08, @pdl_Prognoza09, 
				@pdl_Prognoza10, @pdl_Prognoza11, @pdl_Prognoza12, @pdl_Prognoza13, @pdl_Prognoza14,
				@pdl_Prognoza15, @pdl_Prognoza16, @pdl_Prognoza17, @pdl_Prognoza18, @pdl_Prognoza19, @pdl_Prognoza20)
		END
		ELSE
		BEGIN
			UPDATE [uch_PrognozaDluguPozycja]
				SET [pdl_pdwp_ID]=@pdl_pdwp_ID, 
					[pdl_pdn_ID]=@pdl_pdn_ID, [pdl_Wykonanie03]=@pdl_Wykonanie03, 
					[pdl_Wykonanie02]=@pdl_Wykonanie02, [pdl_Wykonanie01]=@pdl_Wykonanie01, 
					[pdl_Prognoza00]=@pdl_Prognoza00, [pdl_Prognoza01]=@pdl_Prognoza01, 
					[pdl_Prognoza02]=@pdl_Prognoza02, [pdl_Prognoza03]=@pdl_Prognoza03, 
					[pdl_Prognoza04]=@pdl_Prognoza04, [pdl_Prognoza05]=@pdl_Prognoza05, 
					[pdl_Prognoza06]=@pdl_Prognoza06, [pdl_Prognoza07]=@pdl_Prognoza07, 
					[pdl_Prognoza08]=@pdl_Prognoza08, [pdl_Prognoza09]=@pdl_Prognoza09, 
					[pdl_Prognoza10]=@pdl_Prognoza10, [pdl_Prognoza11]=@pdl_Prognoza11, 
					[pdl_Prognoza12]=@pdl_Prognoza12, [pdl_Prognoza13]=@pdl_Prognoza13, 
					[pdl_Prognoza14]=@pdl_Prognoza14, [pdl_Prognoza15]=@pdl_Prognoza15, 
					[pdl_Prognoza16]=@pdl_Prognoza16, [pdl_Prognoza17]=@pdl_Prognoza17, 
					[pdl_Prognoza18]=@pdl_Prognoza18, [pdl_Prognoza19]=@pdl_Prognoza19, 
					[pdl_Prognoza20]=@pdl_Prognoza20
				WHERE (pdl_ID = @pdl_ID)

		END
		";
			// This is an upsert driven by the New column: when the row's Original value differs
			// from its current one the row is inserted, otherwise it is updated by pdl_ID. A
			// template row loaded as 'New' and set to 'changed' by the load methods gives 'New' <>
			// 'changed', so it is inserted. A stored row keeps its pdl_ID text in both versions,
			// so it is updated.
			updateCommand = new SqlCommand(sql);
			// parametry

			updateCommand.Parameters.Add(new SqlParameter("@pdl_ID", SqlDbType.UniqueIdentifier, 16, "pdl_ID"));
			updateCommand.Parameters.Add(new SqlParameter("@pdl_pdwp_ID", SqlDbType.UniqueIdentifier, 16, "pdl_pdwp_ID"));
			updateCommand.Parameters.Add(new SqlParameter("@pdl_pdn_ID", SqlDbType.UniqueIdentifier, 16, "pdl_pdn_ID"));
			// i runs from 0 to 20 and the "00" format pads it, so i = 7 gives @pdl_Prognoza07
			// bound to column pdl_Prognoza07. These 21 Money parameters match the 21 Prognoza
			// columns in the SQL.
			for (int i = 0; i <= 20; i++) {
				updateCommand.Parameters.Add(new SqlParameter("@pdl_Prognoza" + i.ToString("00"), SqlDbType.Money, 8, "pdl_Prognoza" + i.ToString("00")));
			}
			// Only Wykonanie01 to Wykonanie03 exist in the SQL, so this loop starts at 1.
			for (int i = 1; i <= 3; i++) {
				updateCommand.Parameters.Add(new SqlParameter("@pdl_Wykonanie" + i.ToString("00"), SqlDbType.Money, 8, "pdl_Wykonanie" + i.ToString("00")));
			}
			updateCommand.Parameters.Add(new SqlParameter("@new", SqlDbType.NVarChar, 10, "new"));
			// Reading the Original version lets the SQL see what New held at load time, while @new
			// above reads the current value.
			SqlParameter param = new SqlParameter("@original_new", SqlDbType.NVarChar, 10, "New");
			param.SourceVersion = DataRowVersion.Original;
			updateCommand.Parameters.Add(param);


		}

		/// <summary>
		/// Parameter values are set on the shared extended command before it runs, so the two
		/// bindings must come before GetExtendedTable.
		/// </summary>
		public DataTable PodajTablePozycjiDlaNaglowka(Guid naglowekID, Guid wzorzecID){
			attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_NAGLOWKA,"@pdn_ID",naglowekID);
			attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_NAGLOWKA,"@wzorzecID",wzorzecID);
			DataTable table = GetExtendedTable(PODAJ_POZYCJE_DLA_NAGLOWKA);
			// Every column is made writable so that the loop below, and callers editing amounts,
			// can assign values.
			foreach(DataColumn column in table.Columns){
				column.ReadOnly = false;
			}
			foreach(DataRow row in table.Rows){
				// The cast does not meet DBNull because the query wraps New in ISNULL. Column
				// lookup by name is case-insensitive, so "new" reaches the New column. Changing
				// the value also marks the row Modified, which the update command needs in order
				// to pick it up.
				if((string)row["new"] == "New"){
					row["new"] = "changed";
				}
			}
			return table;
		}

		/// <summary>
		/// Same steps as the overload above, but FillExtendedTable loads into the table the caller
		/// passes in, and that same table is returned.
		/// </summary>
		public DataTable PodajTablePozycjiDlaNaglowka(Guid naglowekID, Guid wzorzecID, DataTable table){
			attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_NAGLOWKA,"@pdn_ID",naglowekID);
			attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_NAGLOWKA,"@wzorzecID",wzorzecID);
			FillExtendedTable(table, PODAJ_POZYCJE_DLA_NAGLOWKA);
			foreach(DataColumn column in table.Columns){
				column.ReadOnly = false;
			}
			foreach(DataRow row in table.Rows){
				if((string)row["new"] == "New"){
					row["new"] = "changed";
				}
			}
			return table;
		}

		#endregion
	}
}
