/*
 * Builds a fixed set of SQL Server commands once per instance and serves two kinds of results:
 * lists of selectable entries (the subwencje, wskazniki and cechy lists plus one fixed zero
 * entry), and for one chosen entry a view of GUS codes with values. The constructor registers each
 * command under a string key, and the private getters later fetch results with that same key. The
 * data getters attach @id before fetching. getLista and getDaneView use the same 0–3 numbering, so
 * an ID read from a row of list n goes back to getDaneView with kind n.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace DBWrapper.Common {
    public class DBBestiaDane : AbstractMSSQLWrapper {
        public DBBestiaDane() {
            // SQL Server has no MIN for UNIQUEIDENTIFIER, so the IDs are cast to text, the
            // smallest string is taken and the result is cast back. This yields one representative
            // pwa_ID per name, year and group. Kwartał is NULL because these rows are grouped by
            // year only. Only rows with both unit IDs set take part.
            SqlCommand command = new SqlCommand(@"SELECT CAST(MIN(CAST(pwa_ID AS CHAR(36))) AS UNIQUEIDENTIFIER) AS ID, slo_Nazwa AS Grupa, rok_Wartosc AS Rok, NULL AS Kwartał, sprm_Nazwa AS Nazwa
				FROM sub_ParametrDefinicja
				INNER JOIN sub_ParametrWartoscMax
				ON sprm_ID = pwa_sprm_ID
				INNER JOIN sub_Rok
				ON pwa_rok_ID = rok_ID
				INNER JOIN ad_Slownik
				ON sprm_Grupa_slo_ID = slo_ID
				WHERE pwa_jst_ID IS NOT NULL
				AND pwa_jst_Const_ID IS NOT NULL
				GROUP BY sprm_Nazwa, rok_Wartosc, slo_Nazwa");
            this.setExtendedSelectCommand("subwencjeLista", command, "ID");

            // Not grouped: each indicator calculation is its own row, with its own quarter and the
            // definition code as Nazwa.
            command = new SqlCommand(@"SELECT wsw_ID AS ID, sloGrupa.slo_Nazwa AS Grupa, wsw_Rok AS Rok, wsw_Kwartal AS Kwartał, wsd_Kod AS Nazwa
				FROM ma_WskaznikWyliczenie
				INNER JOIN ma_WskaznikDefinicja
				ON wsd_ID = wsw_wsd_ID
				INNER JOIN ad_slownik sloGrupa
				ON wsd_Grupa_slo_ID = slo_ID");
            this.setExtendedSelectCommand("wskaznikiLista", command, "ID");

            // (MONTH + 2) / 3 is integer division that maps a month to its quarter: January gives
            // 3/3 = 1, March 5/3 = 1, April 6/3 = 2 and December 14/3 = 4. Each group of feature
            // name, year and quarter keeps its smallest cjst_ID as ID. Rows with a NULL
            // cjst_DataDo form their own group with NULL Rok and Kwartał.
            command = new SqlCommand(@"SELECT CAST(MIN(CAST(cjst_ID AS CHAR(36))) AS UNIQUEIDENTIFIER) AS ID, 'Cecha' AS Grupa, YEAR(cjst_DataDo) AS Rok, (MONTH(cjst_DataDo) + 2) / 3 AS Kwartał, ced_Nazwa AS NAZWA
				FROM ad_CechaDefinicja
				INNER JOIN ad_CechaJst
				ON ced_ID = cjst_dce_ID
				GROUP BY ced_Nazwa, YEAR(ad_CechaJst.cjst_DataDo), (MONTH(ad_CechaJst.cjst_DataDo) + 2) / 3");
            this.setExtendedSelectCommand("cechyLista", command, "ID");

            // Every pwa_ID in a list group points here to the same parameter and year, so the
            // representative ID from subwencjeLista fetches values for the whole group, limited to
            // units in #zaznaczoneJst. That temporary table is not created by this class, so it
            // has to exist in the connection's session when the command runs. An unknown @id
            // leaves both variables NULL, and the equality tests then match no rows.
            command = new SqlCommand(@"DECLARE @sprm_ID UNIQUEIDENTIFIER, @rok_ID UNIQUEIDENTIFIER
				SET @sprm_ID = (SELECT pwa_Sprm_ID FROM sub_ParametrWartoscMax WHERE pwa_ID=@id)
				SET @rok_ID  = (SELECT pwa_rok_ID  FROM sub_ParametrWartoscMax WHERE pwa_ID=@id)

				SELECT jst_KodGUS AS GUS, pwa_Wartosc AS Wartosc
				FROM #zaznaczoneJst
				INNER JOIN ad_Jednostka
				ON #zaznaczoneJst.jst_ID = ad_Jednostka.jst_ID
				INNER JOIN sub_ParametrWartoscMax
				ON ad_Jednostka.jst_ID = pwa_jst_ID
				WHERE pwa_rok_ID = @rok_ID
				AND pwa_sprm_ID = @sprm_ID");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setExtendedSelectCommand("subwencjeDane", command);

            // Gives 0 for every unit in #zaznaczoneJst. It has no @id, which is why getZeroView
            // attaches nothing.
            command = new SqlCommand(@"SELECT jst_KodGUS AS GUS, 0 AS Wartosc
				FROM #zaznaczoneJst
				INNER JOIN ad_Jednostka
				ON #zaznaczoneJst.jst_ID = ad_Jednostka.jst_ID");
            this.setExtendedSelectCommand("zeroDane", command);

            // Unlike subwencjeDane, this is not limited to #zaznaczoneJst: every position of the
            // chosen calculation is returned.
            command = new SqlCommand(@"SELECT jst_KodGUS AS GUS, wwp_Wartosc AS Wartosc
				FROM ma_WskaznikWyliczeniePozycja
				INNER JOIN ad_Jednostka
				ON jst_ID = wwp_jst_ID
				WHERE wwp_wsw_ID = @id");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setExtendedSelectCommand("wskaznikiDane", command);

            // @data becomes the last second of the quarter holding the chosen row's cjst_DataDo.
            // DATEADD(Year, YEAR - 1900, 0) gives 1 January of that year, then 3 × quarter months
            // are added and one second is taken off. For example, 2020-05-10 is quarter 2, giving
            // 2020-07-01 minus one second, which is 2020-06-30 23:59:59. Values of the same
            // feature valid at that moment are returned, with NULL bounds treated as open. If
            // cjst_DataDo is NULL, @data is NULL and only rows without an end date match. The text
            // value is preferred over the numeric one.
            command = new SqlCommand(@"DECLARE @data DATETIME, @cecha UNIQUEIDENTIFIER
				SELECT @data = DATEADD(second, -1, DATEADD(Month, 3 * ((MONTH(cjst_DataDo) + 2) / 3), DATEADD(Year, YEAR(cjst_DataDo) - 1900, 0))), @cecha = cjst_dce_ID
				FROM ad_CechaJst
				WHERE cjst_ID = @id

				SELECT jst_KodGUS AS GUS, COALESCE(cjst_Wartosc, cjst_WartoscNumeryczna) AS Wartosc
				FROM ad_CechaJst
				INNER JOIN ad_Jednostka
				ON cjst_jst_ID = jst_ID
				WHERE cjst_dce_ID = @cecha
				AND (((cjst_DataOd < @data OR cjst_DataOd IS NULL) AND (cjst_DataDo >= @data OR cjst_DataDo IS NULL))
					OR (@data IS NULL AND cjst_DataDo IS NULL))");
            command.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setExtendedSelectCommand("cechyDane", command);
        }

        /// <summary>
        /// Returns the list columns with no rows, the same result getLista gives for an unknown
        /// number.
        /// </summary>
        public DataTable getLista() {
            return emptyTable();
        }

        /// <summary>
        /// 0 gives subwencje, 1 the single zero entry, 2 wskazniki and 3 cechy. Any other number
        /// gives an empty table with the list columns.
        /// </summary>
        public DataTable getLista(int listaNr) {
            switch (listaNr) {
                case 0:
                    return this.getSubwencjeTable();
                case 1:
                    return this.getZeroTable();
                case 2:
                    return this.getWskaznikiTable();
                case 3:
                    return this.getCechyTable();
                default:
                    return emptyTable();
            }
        }

        /// <summary>
        /// Column layout for the lists. getZeroTable builds its row on it so that the zero entry
        /// has the same columns as the query-backed lists.
        /// </summary>
        private DataTable emptyTable() {
            return new DataTable {Columns = {
                {"ID", typeof(Guid)},
                {"Grupa", typeof(string)},
                {"Rok", typeof(int)},
                {"Kwartał", typeof(int)},
                {"Nazwa", typeof(string)}
            }};
        }

        private DataTable getSubwencjeTable() {
            DataTable subwencje = GetExtendedTable("subwencjeLista");
            subwencje.TableName = "Subwencje";
            return subwencje;
        }

        private DataTable getZeroTable() {
            var zero = emptyTable();
            DataRow row = zero.NewRow();
            // getDaneView ignores the ID for kind 1, so passing Guid.Empty back still yields
            // zeroDane.
            row["ID"] = Guid.Empty;
            row["Grupa"] = "";
            // Rok and Kwartał are left NULL because the zero entry belongs to no year or quarter.
            row["Rok"] = DBNull.Value;
            row["Kwartał"] = DBNull.Value;
            row["Nazwa"] = "Wyzeruj (0)";
            zero.Rows.Add(row);
            zero.TableName = "Zero";
            return zero;
        }

        private DataTable getWskaznikiTable() {
            DataTable wskazniki = GetExtendedTable("wskaznikiLista");
            wskazniki.TableName = "Wskazniki";
            return wskazniki;
        }

        private DataTable getCechyTable() {
            DataTable cechy = GetExtendedTable("cechyLista");
            cechy.TableName = "Cechy";
            return cechy;
        }

        /// <summary>
        /// Returns the GUS/Wartosc columns with no rows.
        /// </summary>
        public DataView getDaneView() {
            return emptyView();
        }

        /// <summary>
        /// Uses the same 0–3 numbering as getLista. ID is the row ID taken from that list, and kind
        /// 1 ignores it.
        /// </summary>
        public DataView getDaneView(int daneID, Guid ID) {
            switch (daneID) {
                case 0:
                    return this.getSubwencjeView(ID);
                case 1:
                    return this.getZeroView();
                case 2:
                    return this.getWskaznikiView(ID);
                case 3:
                    return this.getCechyView(ID);
                default:
                    return emptyView();
            }
        }

        private DataView emptyView() {
            return new DataTable {Columns = {
                {"GUS", typeof(string)},
                {"Wartosc", typeof(decimal)}
            }}.DefaultView;
        }

        private DataView getSubwencjeView(Guid ID) {
            // The ID is attached before GetExtendedTable so the registered command runs with it.
            // getWskaznikiView and getCechyView follow the same order.
            this.attachParameterToExtendedCommand("subwencjeDane", "@id", ID);
            DataTable result = GetExtendedTable("subwencjeDane");
            return result.DefaultView;
        }

        private DataView getZeroView() {
            DataTable result = GetExtendedTable("zeroDane");
            return result.DefaultView;
        }

        private DataView getWskaznikiView(Guid ID) {
            this.attachParameterToExtendedCommand("wskaznikiDane", "@id", ID);
            DataTable result = GetExtendedTable("wskaznikiDane");
            return result.DefaultView;
        }

        private DataView getCechyView(Guid ID) {
            this.attachParameterToExtendedCommand("cechyDane", "@id", ID);
            DataTable result = GetExtendedTable("cechyDane");
            return result.DefaultView;
        }
    }
}
