/*
 * Handles rows of uch_WPF that hang off a plan through wpf_plan_ID: it checks existence, finds the
 * ID by plan and type, reads the highest used wpfr_rok, reads wzorzec details and deletes rows.
 * createCommands registers each SQL command under a string key. Methods pass values either through
 * a SimpleParameterCollection to executeScalar or by binding them to an extended command. Deletion
 * runs from the bottom up: first wpfr rows through DBWPFPozycjaRok, then uch_WPFPozycja, then the
 * uch_WPF rows. Position tables are read through a separate DBWPFPozycja instance.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPF : AbstractMSSQLWrapper
    {
        const String CZY_ZALACZNIK_ISTNIEJE = "CzyZalacznikIstnieje";
        const String MAX_UZYTY_ROK_PROGNOZY = "MAX_UZYTY_ROK_PROGNOZY";
        const String PODAJ_OPIS_WZORCA_WG_DOK = "PodajOpisWzorcaWgDok";
        const String PODAJ_WPF_ID = "PodajWPF_ID";
        const String USUN = "USUN";
        const String USUN_DLA_DOKUMENTU = "USUN_DLA_DOKUMENTU";

        public DBWPF()
        {
            createCommands();
        }

        private void createCommands()
        {
            selectCommand = createSelectCommand("uch_WPF");
            String commandText = "select count(*) from uch_WPF where wpf_ID = @zalacznikID";
            setCustomCommand(CZY_ZALACZNIK_ISTNIEJE, new SqlCommand(commandText));
            attachParameterToCustomCommand(CZY_ZALACZNIK_ISTNIEJE,
                new SqlParameter("@zalacznikID", SqlDbType.UniqueIdentifier));

            // Returns the wpf_ID of the plan's row of a given wpf_Typ_wpf_slo_ID; if several
            // match, the scalar takes the first.
            commandText = @"select wpf_ID from uch_WPF where wpf_plan_ID = @zalacznikID and wpf_Typ_wpf_slo_ID=@typWPF";
            setCustomCommand(PODAJ_WPF_ID, new SqlCommand(commandText));
            attachParameterToCustomCommand(PODAJ_WPF_ID,
                new SqlParameter("@zalacznikID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_WPF_ID,
                new SqlParameter("@typWPF", SqlDbType.UniqueIdentifier));

            // Highest wpfr_rok among the year rows of all uch_WPFPozycja rows of one uch_WPF. MAX
            // yields NULL when there are none.
            commandText = @"SELECT max(wpfr_rok) FROM uch_WPFPozycjaRok
                INNER JOIN uch_WPFPozycja ON wpfp_ID=wpfr_wpfp_ID
                WHERE wpfp_wpf_ID = @zalacznikID";
            setCustomCommand(MAX_UZYTY_ROK_PROGNOZY, new SqlCommand(commandText));
            attachParameterToCustomCommand(MAX_UZYTY_ROK_PROGNOZY, new SqlParameter("@zalacznikID", SqlDbType.UniqueIdentifier));

            // One batch deletes the uch_WPFPozycja rows of the given wpf_ID first and then the
            // uch_WPF row itself.
            commandText = @"
                DELETE FROM uch_WPFPozycja
                    WHERE wpfp_wpf_ID = @wpf_ID
                DELETE FROM uch_WPF 
                    WHERE wpf_ID = @wpf_ID";

            setCustomCommand(USUN, new SqlCommand(commandText));
            attachParameterToCustomCommand(USUN, new SqlParameter("@wpf_ID", SqlDbType.UniqueIdentifier));

            // The position delete finds its rows through a subquery on uch_WPF by wpf_plan_ID, so
            // it must run before the uch_WPF rows are deleted, or the subquery would match
            // nothing.
            commandText = @"
                  delete FROM uch_WPFPozycja
                    WHERE wpfp_wpf_ID in (select wpf_ID from uch_WPF where wpf_plan_ID= @pl_ID)
                DELETE FROM uch_WPF 
                    WHERE wpf_plan_ID = @pl_ID";

            setCustomCommand(USUN_DLA_DOKUMENTU, new SqlCommand(commandText));
            attachParameterToCustomCommand(USUN_DLA_DOKUMENTU, new SqlParameter("@pl_ID", SqlDbType.UniqueIdentifier));

            // Joins uch_WPF to its uch_WPFWzorzec and through uch_RozpWPFWzr to
            // uch_Rozporzadzenie, so a plan yields one row per linked rozporzadzenie.
            SqlCommand createCmd = new SqlCommand(@"SELECT *
							FROM uch_WPFWzorzec inner join uch_WPF ON wpf_wpfw_ID=wpfw_ID
                            inner join uch_RozpWPFWzr on wpf_wpfw_ID=rwz_wpfw_ID
                            inner join uch_Rozporzadzenie on rwz_rzp_ID =rzp_ID
							WHERE wpf_plan_ID=@ID");
            setExtendedSelectCommand(PODAJ_OPIS_WZORCA_WG_DOK, createCmd);
            attachParametersToExtendedCommand(PODAJ_OPIS_WZORCA_WG_DOK,
                new SqlParameter[] { new SqlParameter("@ID", SqlDbType.UniqueIdentifier)});

        }

        /// <summary>
        /// A new DBWPFPozycja is used for each call; when table is non-null it is filled in place
        /// and returned.
        /// </summary>
        public DataTable PodajTabelePozycjiDlaWPF(Guid wpfID, Guid wzorzecID, DataTable table)
        {
            DBWPFPozycja pozycja = new DBWPFPozycja();
            return pozycja.PodajTabelePozycjiDlaWPF(wpfID, wzorzecID, table);

        }

        /// <summary>
        /// The wpfr rows for this wpf_ID are removed first by DBWPFPozycjaRok, because the USUN
        /// batch deletes only uch_WPFPozycja and uch_WPF. Parameter names are added without the @
        /// prefix.
        /// </summary>
        public void UsunCalyZalacznik(System.Guid wpfID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            DBWPFPozycjaRok dbWPFLata = new DBWPFPozycjaRok();
            dbWPFLata.UsunLataDlaWPF(wpfID);
            parameters.Add("wpf_ID", wpfID);
            base.executeScalar(USUN, parameters);
        }
        /// <summary>
        /// Same order as UsunCalyZalacznik, but it covers every uch_WPF row of the plan pl_ID.
        /// </summary>
        public void UsunWszystkieZalaczniki(Guid pl_ID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            DBWPFPozycjaRok dbWPFLata = new DBWPFPozycjaRok();
            dbWPFLata.UsunLataDlaWszystkichWPF(pl_ID);
            
            parameters.Add("pl_ID", pl_ID);
            base.executeScalar(USUN_DLA_DOKUMENTU, parameters);
        }
        /// <summary>
        /// Convert.ToBoolean turns the count into a flag: 0 gives false and 1 gives true.
        /// </summary>
        public bool CzyZalacznikIstnieje(Guid id)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("zalacznikID", id);
            
            return Convert.ToBoolean(
                base.executeScalar(CZY_ZALACZNIK_ISTNIEJE, parameters));
        }

        /// <summary>
        /// A NULL MAX comes back as DBNull and gives 0; otherwise, for example, 2030 passes through
        /// Convert.ToInt16 and is returned as 2030.
        /// </summary>
        public int PodajMaxUzytyRokPrognozy(Guid DokumentId)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("zalacznikID", DokumentId);

            Object o = base.executeScalar(MAX_UZYTY_ROK_PROGNOZY, parameters);

            if (o != DBNull.Value)
                return Convert.ToInt16(o);
            else
                return 0;
        }

        /// <summary>
        /// When no row matches, executeScalar's null is replaced by a newly generated random Guid,
        /// so the method never returns null.
        /// </summary>
        public Guid PodajWPFID(Guid DokumentId, Guid typWPF)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("zalacznikID", DokumentId);
            parameters.Add("typWPF", typWPF);

            return (Guid)(base.executeScalar(PODAJ_WPF_ID, parameters) ?? Guid.NewGuid());

        }

        /// <summary>
        /// The table is named after its command key, "PodajOpisWzorcaWgDok".
        /// </summary>
        public DataTable PodajOpisWzorcaWgDok(Guid dokID)
        {
            attachParameterToExtendedCommand(PODAJ_OPIS_WZORCA_WG_DOK, "@ID", dokID);
            DataTable table = GetExtendedTable(PODAJ_OPIS_WZORCA_WG_DOK);
            table.TableName = PODAJ_OPIS_WZORCA_WG_DOK.ToString();

            return table;
        }
    }
}
