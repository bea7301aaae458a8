/*
 * Manages annexes stored in uch_WPFPrzedsiewziecia. It checks whether an annex exists, reads the
 * highest year used by its limits, reads template and regulation data, and deletes an annex with
 * all its dependent rows. Unlike the sibling wrappers, its constructor builds its commands every
 * time without checking the cache. Deleting runs in two stages: year-row wrappers first clear rows
 * keyed by the annex id, then the USUN batch removes the remaining rows from child to parent.
 * Position reads are handed to DBWPFPrzedsiewzieciaPozycja.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFPrzedsiewziecia : AbstractMSSQLWrapper
    {
        private const string CZY_ZALACZNIK_ISTNIEJE = "CzyZalacznikIstnieje";
        private const string MAX_UZYTY_ROK_LIMITOW = "MAX_UZYTY_ROK_LIMITOW";
        private const string PODAJ_OPIS_WZORCA_WG_DOK = "PodajOpisWzorcaWgDok";
        private const string USUN = "USUN";

        public DBWPFPrzedsiewziecia()
        {
            createCommands();
        }

        private void createCommands()
        {
            // using base table name as the command name
            base.selectCommand = base.createSelectCommand("uch_WPFPrzedsiewziecia");


            // Returns a count rather than a row, so CzyZalacznikIstnieje can turn it straight into
            // a boolean.
            string sqlQuery = @"select count(*) from uch_WPFPrzedsiewziecia where wpp_ID = @zalacznikID";
            base.setCustomCommand(CZY_ZALACZNIK_ISTNIEJE, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(CZY_ZALACZNIK_ISTNIEJE, new SqlParameter("@zalacznikID", SqlDbType.UniqueIdentifier));

            // MAX runs over the limit years of every position of the annex, reached through
            // wppr_wppp_ID to wppp_ID.
            sqlQuery = @"SELECT max(wppr_rok) FROM uch_WPFPrzedsiewzieciaPozycjaRok
                INNER JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID=wppr_wppp_ID
                WHERE wppp_wpp_ID = @zalacznikID";
            base.setCustomCommand(MAX_UZYTY_ROK_LIMITOW, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(MAX_UZYTY_ROK_LIMITOW, new SqlParameter("@zalacznikID", SqlDbType.UniqueIdentifier));

            // The statements run from the most dependent rows up to the annex itself: first
            // simulation rows and tasks that point at its WPF links, then the links, then the
            // positions, then the header. The first two subqueries still find their link rows,
            // because the links are deleted only after them.
            sqlQuery = @"
                DELETE FROM uch_WPFPozycjaSymulacji
                    WHERE wpps_wpppw_ID IN
                    (SELECT wpppw_ID FROM uch_WPFPrzedsiewziecieWPF
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)
                DELETE FROM uch_WPFZadanie
                    WHERE wppz_wpppw_ID IN
                    (SELECT wpppw_ID FROM uch_WPFPrzedsiewziecieWPF
                    JOIN uch_WPFPrzedsiewzieciaPozycja ON wppp_ID = wpppw_wppp_ID
                    WHERE wppp_wpp_ID = @wpp_ID)
                DELETE FROM uch_WPFPrzedsiewziecieWPF
                    WHERE wpppw_wppp_ID IN
                    (SELECT wppp_ID FROM uch_WPFPrzedsiewzieciaPozycja
                    WHERE wppp_wpp_ID = @wpp_ID)
                DELETE FROM uch_WPFPrzedsiewzieciaPozycja
                    WHERE wppp_wpp_ID = @wpp_ID
                DELETE FROM uch_WPFPrzedsiewziecia
                    WHERE wpp_ID = @wpp_ID
                ";
            base.setCustomCommand(USUN, new System.Data.SqlClient.SqlCommand(sqlQuery));
            base.attachParameterToCustomCommand(USUN, new SqlParameter("@wpp_ID", SqlDbType.UniqueIdentifier));

            // The inner joins drop any annex whose template has no regulation link. The filter is
            // on wpp_plan_ID, so every annex of that id's plan is returned with its template and
            // regulation columns.
            string sqlQuerySecond = @"SELECT *
							FROM uch_WPFWzorzec inner join uch_WPFPrzedsiewziecia ON wpp_wpfw_ID=wpfw_ID
                                inner join uch_RozpWPFWzr on wpp_wpfw_ID=rwz_wpfw_ID
                                inner join uch_Rozporzadzenie on rwz_rzp_ID =rzp_ID
							WHERE wpp_plan_ID=@ID";
            base.setExtendedSelectCommand(PODAJ_OPIS_WZORCA_WG_DOK, new System.Data.SqlClient.SqlCommand(sqlQuerySecond));
            base.attachParametersToExtendedCommand(PODAJ_OPIS_WZORCA_WG_DOK, new SqlParameter[] { new SqlParameter("@ID", SqlDbType.UniqueIdentifier) });

        }

        /// <summary>
        /// Creates a fresh position wrapper and fills it with the template positions joined to this
        /// annex's positions. It fills the caller's table, or a new one when table is null.
        /// </summary>
        public DataTable PodajTabelePozycjiDlaWPFPrzedsiewziecia(Guid wppID, Guid wzorzecID, DataTable table)
        {
            DBWPFPrzedsiewzieciaPozycja wrapper_dbwppp = new DBWPFPrzedsiewzieciaPozycja();
            return wrapper_dbwppp.PodajTabelePozycjiDlaWPFPrzedsiewziecia(wppID, wzorzecID, table);
        }

        /// <summary>
        /// The count is cast to int and converted: 0 gives false, and any positive count, such as
        /// 1, gives true.
        /// </summary>
        public bool CzyZalacznikIstnieje(Guid id)
        {
            SimpleParameterCollection list = new SimpleParameterCollection();
            list.Add("zalacznikID", id);
            return Convert.ToBoolean((int)base.executeScalar(CZY_ZALACZNIK_ISTNIEJE, list));
        }

        /// <summary>
        /// Year rows go first, through the year wrappers keyed by the annex id. USUN then removes
        /// the rows those year rows hung on. The parameter list is filled only for that last call.
        /// </summary>
        public void UsunCalyZalacznik(Guid wppID)
        {
            SimpleParameterCollection list = new SimpleParameterCollection();
            DBWPFPrzedsiewzieciaPozycjaRok wrapper_pozycje_rok = new DBWPFPrzedsiewzieciaPozycjaRok();
            DBWPFPrzedsiewziecieWPFRok wrapper_wpf_rok = new DBWPFPrzedsiewziecieWPFRok();
            DBWPFZadanieRok wrapper_zadanie_rok = new DBWPFZadanieRok();
            DBWPFPozycjaSymulacjiRok wrapper_symulacja_rok = new DBWPFPozycjaSymulacjiRok();

            wrapper_symulacja_rok.UsunLataDlaWPF(wppID);
            wrapper_zadanie_rok.UsunLataDlaWPF(wppID);
            wrapper_wpf_rok.UsunLataDlaWPF(wppID);
            wrapper_pozycje_rok.UsunLataDlaWPF(wppID);

            list.Add("wpp_ID", wppID);
            base.executeScalar(USUN, list);
        }

        /// <summary>
        /// MAX over no matching rows yields NULL, which arrives as DBNull and leaves the result at
        /// 0. For example, limit years 2024 and 2027 give 2027.
        /// </summary>
        public int PodajMaxUzytyRokLimitow(Guid DokumentId)
        {
            SimpleParameterCollection list = new SimpleParameterCollection();
            list.Add("zalacznikID", DokumentId);
            object oRok = base.executeScalar(MAX_UZYTY_ROK_LIMITOW, list);
            int retRok = 0;
            if (oRok != DBNull.Value)
            {
                retRok = Convert.ToInt16(oRok);
            }
            return retRok;
        }

        /// <summary>
        /// Zwraca wzorzec i rozporzadzenie
        /// </summary>
        /// <param name="dokID">id wpf-a</param>
        /// <returns></returns>
        public DataTable PodajOpisWzorcaWgDok(Guid dokID)
        {
            base.attachParameterToExtendedCommand(PODAJ_OPIS_WZORCA_WG_DOK, "@ID", dokID);
            DataTable table = GetExtendedTable(PODAJ_OPIS_WZORCA_WG_DOK);
            table.TableName = PODAJ_OPIS_WZORCA_WG_DOK.ToString();
            return table;
        }
    }


}
