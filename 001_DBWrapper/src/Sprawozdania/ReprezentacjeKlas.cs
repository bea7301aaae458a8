/*
 * Defines how financial report rows are loaded and saved, plus a DataTable that carries a report
 * part code. When isInCache() is false, DBSprawozdanieFinansowe builds four commands. An extended
 * select lists every row definition for a report type and part, filled with any stored values. An
 * update command inserts or updates depending on Nowy and also serves as the insert command. One
 * delete covers only detail rows, and another deletes all rows of a report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper.Sprawozdania;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania {
    public class DBSprawozdanieFinansowe : DBAbstractPozycjeSprawozdania {
        public DBSprawozdanieFinansowe() {
            if (!isInCache()) {
                // The right join keeps the row definitions in ad_SprawozdanieWiersz, filtered by
                // type code, part code and validity on @spr_StanNa, where a null sw_DataDo means
                // no end date. A definition with no stored value for @spr_id comes back with Nowy
                // = 1, a fresh sf_ID and sf_Uszczeg 0. Stored sf_Symbol and sf_Opis override the
                // definition's text, and Uszczeg_sw_ID is set only for detail rows.
                setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"	SELECT	Nowy = CASE (ISNULL(convert(nvarchar(50), sf_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
																							ISNULL(sf_ID,newid()) AS sf_ID, sf_spr_ID = @spr_id , sf_sw_ID = sw_ID , sf_P, sf_B, sf_UwagaJST, sf_UwagaRIO,
																							sw_Kod, ISNULL(sf_Symbol,sw_Symbol) AS sw_Symbol, ISNULL(sf_Opis,sw_Opis) AS sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu,
                                                                                            sw_MoznaUszczeg, ISNULL( sf_Uszczeg,CONVERT(bit, 0)) AS sf_Uszczeg,
																							CASE(sf_Uszczeg) WHEN 1 THEN sw_ID ELSE NULL END AS Uszczeg_sw_ID, sw_Kolejnosc,
																						    sw_Symbol as SymbolNadrzedny, sf_Symbol, sf_Opis
																					FROM	sb_SprawozdanieFinansowe RIGHT OUTER JOIN
																							ad_SprawozdanieWiersz ON sf_sw_ID = sw_ID AND (sf_spr_ID = @spr_id OR sf_ID IS NULL) INNER JOIN
																							ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
																							ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
																					WHERE	sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
																					ORDER BY sw_Kolejnosc, sf_Uszczeg, sw_Symbol"), "sf_ID");

                attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
                attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
                attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_typ", SqlDbType.NVarChar));
                attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_czesc", SqlDbType.NVarChar));

                // Symbol and description are written only for detail rows. For example, a new row
                // with @Nowy = 1 and @sf_Uszczeg = 0 is inserted with sf_Symbol and sf_Opis null,
                // so the select keeps showing the definition's text.
                updateCommand = new SqlCommand(@"IF @Nowy <> 0
                            BEGIN
								INSERT INTO [sb_SprawozdanieFinansowe]([sf_ID], [sf_spr_ID], [sf_sw_ID], [sf_P], [sf_B], [sf_UwagaJST], [sf_UwagaRIO], sf_Uszczeg)
								VALUES(@sf_ID, @sf_spr_ID, @sf_sw_ID, @sf_P, @sf_B, @sf_UwagaJST, @sf_UwagaRIO, @sf_Uszczeg)
                                IF @sf_Uszczeg<>0
									UPDATE	[sb_SprawozdanieFinansowe]
									SET		[sf_Symbol] = @sw_Symbol,
											[sf_Opis] = @sw_Opis
									WHERE	[sf_ID] = @sf_ID
							END
							ELSE
							BEGIN
							UPDATE	[sb_SprawozdanieFinansowe]
								SET		[sf_P]= @sf_P,
										[sf_B]= @sf_B,
										[sf_UwagaJST]= @sf_UwagaJST,
										[sf_UwagaRIO]= @sf_UwagaRIO
								WHERE	[sf_ID] = @sf_ID
                                IF @sf_Uszczeg<>0
								    UPDATE	[sb_SprawozdanieFinansowe]
								    SET		[sf_Symbol] = @sw_Symbol,
									    	[sf_Opis] = @sw_Opis
								    WHERE	[sf_ID] = @sf_ID
                           END");
                updateCommand.Parameters.Add("@sf_ID", SqlDbType.UniqueIdentifier, 16, "sf_ID");
                updateCommand.Parameters.Add("@sf_spr_ID", SqlDbType.UniqueIdentifier, 16, "sf_spr_ID");
                updateCommand.Parameters.Add("@sf_sw_ID", SqlDbType.UniqueIdentifier, 16, "sf_sw_ID");
                updateCommand.Parameters.Add("@sf_P", SqlDbType.Money, 8, "sf_P");
                updateCommand.Parameters.Add("@sf_B", SqlDbType.Money, 8, "sf_B");
                updateCommand.Parameters.Add("@sf_UwagaJST", SqlDbType.NText, 5000, "sf_UwagaJST");
                updateCommand.Parameters.Add("@sf_UwagaRIO", SqlDbType.NText, 5000, "sf_UwagaRIO");
                updateCommand.Parameters.Add("@sw_Symbol", SqlDbType.NText, 20, "sw_Symbol");
                updateCommand.Parameters.Add("@sw_Opis", SqlDbType.NText, 1000, "sw_Opis");
                updateCommand.Parameters.Add("@sf_Uszczeg", SqlDbType.Bit, 1, "sf_Uszczeg");
                updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
                // One command covers both adapter inserts and updates, and the Nowy column chooses
                // the branch.
                insertCommand = updateCommand;

                // Only detail rows are deleted; deleting a base row removes no database row.
                deleteCommand = new SqlCommand(@"delete from sb_SprawozdanieFinansowe where sf_ID = @sf_ID and sf_Uszczeg=1");
                deleteCommand.Parameters.Add("@sf_ID", SqlDbType.UniqueIdentifier, 16, "sf_ID");

                setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_SprawozdanieFinansowe] WHERE [sf_spr_ID] = @spr_ID"));
            }
        }
    }
}

namespace DBWrapper.Sprawozdania {
    /// <summary>
    /// Adds a report part code to DataTable; here it is only stored and returned.
    /// </summary>
    public class SprawozdanieDataTable : DataTable {
        private string _czescSprawozdaniaKod;

        public SprawozdanieDataTable() : base() {}

        public string CzescSprawozdaniaKod {
            get {
                return this._czescSprawozdaniaKod;
            }
            set {
                this._czescSprawozdaniaKod = value;
            }
        }
    }
}
