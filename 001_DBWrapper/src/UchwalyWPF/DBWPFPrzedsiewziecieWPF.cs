/*
 * Handles the links between annex positions and WPF entries in uch_WPFPrzedsiewziecieWPF. It reads
 * links per annex, reads them together with position and template data, checks required columns,
 * and looks up link ordinals. Commands are registered only when the base reports it is not in
 * cache. The two read queries share one sort order, so the plain and the template-joined tables
 * list links the same way. The column check reads the schema through GetEmptyTable and marks
 * errors directly on the caller's rows, returning nothing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFPrzedsiewziecieWPF : AbstractMSSQLWrapper
    {
        private const string PODAJ_POZYCJE_DLA_WPFPRZ = "PodajPozycjeDlaWPFPRZ";
        private const string PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA = "PodajPozycjeDlaWPFPRZPozWzorca";
        private const string PODAJ_KOLEJNOSC = "PodajKolejnosc";

        public DBWPFPrzedsiewziecieWPF()
            : base()
        {
            if (!base.isInCache())
                createCommands();
        }

        private void createCommands()
        {
            // using base table name as the command name
            base.selectCommand = base.createSelectCommand("uch_WPFPrzedsiewziecieWPF");

            // NowePrz is 1 when the link has no wpppw_pds_ID, and 0 when it is tied to an
            // undertaking.
            string sqlQuery = @"SELECT w.*,   cast(CASE WHEN wpppw_pds_ID IS NULL THEN 1 ELSE 0  END as bit) as NowePrz
                FROM uch_WPFPrzedsiewziecieWPF w 
                Where wpppw_wppp_ID IN
                    (SELECT wppp_ID FROM uch_WPFPrzedsiewzieciaPozycja 
                        WHERE wppp_wpp_ID=@wpp_ID)
                ORDER BY wpppw_wppp_ID, wpppw_Kolejnosc, wpppw_NazwaCel, wpppw_jst_Nazwa, wpppw_RokOd, wpppw_RokDo";
            base.setExtendedSelectCommand(PODAJ_POZYCJE_DLA_WPFPRZ, new System.Data.SqlClient.SqlCommand(sqlQuery), "wpppw_ID");
            base.attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ,
                new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });

            // Symbol2 takes the first three characters of wpfpw_Symbol, and Opis2 prefixes the
            // description with its fifth character. For example, symbol "ABC.D" gives Symbol2
            // "ABC" and Opis2 "D" followed by the text. Edytowane is 1 when any simulation row
            // points at the link.
            sqlQuery = @"SELECT p.*, w.* ,  wz.*, 
				SUBSTRING(wpfpw_Symbol,1,3) as Symbol2, SUBSTRING(wpfpw_Symbol,5,1)  + wpfpw_Wyszczegolnienie as Opis2,
				 wz.wpfpw_Symbol,   cast(CASE WHEN wpppw_pds_ID IS NULL THEN 1 ELSE 0  END as bit) as NowePrz,
               cast(CASE WHEN EXISTS (select wpps_ID from uch_WPFPozycjaSymulacji where wpps_wpppw_ID= wpppw_ID) THEN 1 ELSE 0  END as bit) as Edytowane
                FROM uch_WPFPrzedsiewzieciaPozycja p 
				inner  join uch_WPFPrzedsiewziecieWPF w  on wppp_ID= wpppw_wppp_ID and wppp_wpp_ID=@wpp_ID
				inner join uch_WPFPozycjaWzorca wz on  p.wppp_wpfpw_ID= wz.wpfpw_ID 
				  Where wpfpw_wpfw_ID=@wpfw_ID
                ORDER BY wpppw_wppp_ID, wpppw_Kolejnosc, wpppw_NazwaCel, wpppw_jst_Nazwa, wpppw_RokOd, wpppw_RokDo";
            base.setExtendedSelectCommand(PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA, new System.Data.SqlClient.SqlCommand(sqlQuery), "wpppw_ID");
            base.attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA,
                new SqlParameter[] { new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA,
                new SqlParameter[] { new SqlParameter("@wpfw_ID", SqlDbType.UniqueIdentifier) });


            // The inner joins drop links without an undertaking or a unit. Rows are sorted
            // descending, so the first row holds the largest wpppw_Kolejnosc among those that
            // remain.
            sqlQuery = @"SELECT wpppw_Kolejnosc
                FROM uch_WPFPrzedsiewziecieWPF w JOIN uch_Przedsiewziecie p ON pds_ID = wpppw_pds_ID JOIN ad_Jednostka j ON jst_ID = pds_jst_ID where wpppw_wppp_ID = @wpppw_wppp_ID ORDER BY wpppw_Kolejnosc DESC";
            base.setCustomCommand(PODAJ_KOLEJNOSC, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(PODAJ_KOLEJNOSC, new SqlParameter("@wpppw_wppp_ID", SqlDbType.UniqueIdentifier));

        }

        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia(Guid wppID)
        {
            return PodajTabelePozycjiDlaWPFPrzedsiewziecia(wppID, null);
        }

        /// <summary>
        /// When a table is passed, FillExtendedTable fills it instead of creating a new one. All
        /// columns are made writable, including the computed NowePrz.
        /// </summary>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia(Guid wppID, DataTable table)
        {
            base.attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ, "@wpp_ID", wppID);

            if (table == null)
                table = GetExtendedTable(PODAJ_POZYCJE_DLA_WPFPRZ);
            else
                FillExtendedTable(table, PODAJ_POZYCJE_DLA_WPFPRZ);

            foreach (DataColumn col in table.Columns)
                col.ReadOnly = false;

            return table;
        }


        /// <summary>
        /// Same flow as the plain read, but both the annex id and the template id must be bound
        /// before the fill. Computed columns such as Symbol2 and Edytowane come back writable too.
        /// </summary>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewzieciaIPozycjeWzorca(Guid wppID, Guid wzorzecID, DataTable table)
        {
            base.attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA, "@wpp_ID", wppID);
            base.attachParameterToExtendedCommand(PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA, "@wpfw_ID", wzorzecID);

            if (table == null)
                table = GetExtendedTable(PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA);
            else
                FillExtendedTable(table, PODAJ_POZYCJE_DLA_WPFPRZ_POZ_WZORCA);

            foreach (DataColumn col in table.Columns)
                col.ReadOnly = false;

            return table;
        }



        /// <summary>
        /// Sprawdza czy wszystkie wymagane pola NIE są puste i ustawia im error.
        /// Od roku 2017 kolumna wpppw_Kolejnosc również jest wymagana.
        /// </summary>
        /// <param name="tabela">Tabela z informacjami dotyczącymi pozycji w wpf</param>
        /// <param name="rok">Rok budżetu</param>
        public void SprawdzKolumnyNotNull(DataTable tabela, int rok)
        {
            // Required columns come from the stored table's schema: every column that disallows
            // DBNull, plus wpppw_Kolejnosc from 2017 on. The else-if stops an already required
            // column from being listed twice. For example, rok 2016 with a nullable
            // wpppw_Kolejnosc leaves it unchecked, while rok 2017 adds it.
            ArrayList kolumna = new ArrayList();
            foreach (DataColumn kolumnaTmp in this.GetEmptyTable().Columns)
            {
                if (!kolumnaTmp.AllowDBNull)
                {
                    kolumna.Add(kolumnaTmp.ColumnName);
                }
                //dla roku 2017 przywracamy wpppw_Kolejnosc  jako NOT NULL
                else if (rok >= 2017 && kolumnaTmp.ColumnName.ToString() == "wpppw_Kolejnosc")
                {
                    kolumna.Add(kolumnaTmp.ColumnName);
                }
            }

            foreach (DataRow wiersz in tabela.Rows)
            {
                // Errors are cleared first, so a row fixed since the last check loses its old
                // marks.
                wiersz.ClearErrors();
                // Deleted rows are skipped because reading their current values throws.
                if (wiersz.RowState != DataRowState.Deleted)
                {
                    foreach (string nazwaKolumny in kolumna)
                    {
                        // Columns missing from the caller's table are ignored rather than treated
                        // as empty. Each empty required column gets its own column error, and the
                        // row gets one shared message.
                        if (tabela.Columns.Contains(nazwaKolumny) && wiersz[nazwaKolumny] == DBNull.Value)
                        {
                            wiersz.RowError = "Nie wszystkie kolumny są wypełnione";
                            wiersz.SetColumnError(nazwaKolumny, "kolumna musi zostać wypełniona");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the scalar as the base gives it, with no conversion and no DBNull check.
        /// </summary>
        public object PodajKolejnosc(Guid id)
        {
            SimpleParameterCollection list = new SimpleParameterCollection();
            list.Add("wpppw_wppp_ID", id);
            return base.ExecuteScalar(PODAJ_KOLEJNOSC, list);
        }

    }


}
