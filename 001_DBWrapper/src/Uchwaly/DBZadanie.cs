/*
 * Wraps the uch_Zadanie table. The constructor registers two count commands, a select of tasks by
 * unit and pds, and a symbol check, each under a string key. The public methods then fill these
 * commands with parameter values and execute them through the base class. The array overload of
 * PodajZadania builds its SQL on every call, because the list of task types is written into the
 * query text, and registers that SQL before running it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Velletec.Library.DbWrapper;
using DBWrapper;

namespace DBWrapper.Uchwaly
{
    public class DBZadanie : AbstractMSSQLWrapper
    {
        public DBZadanie()
        {
            this.useCache = false;
            this.selectCommand = this.createSelectCommand("uch_Zadanie");

            #region wstawienie domyslnych komend do adaptera

            // Counts uch_pozycja rows whose poz_tyt_ID equals the task id. MaUchwaly treats any
            // count above zero as true.
            string cmd = "SELECT COUNT(*)\r\n\t\t\t\tFROM uch_pozycja\r\n\t\t\t\tWHERE poz_tyt_ID = @id";
            SqlCommand cmda = new SqlCommand(cmd);
            cmda.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setCustomCommand("maUchwaly", cmda);

            // Uses the same count pattern against uch_WPFZadanie; MaWPF reads the result.
            cmd = "SELECT COUNT(*)\r\n\t\t\t\tFROM uch_WPFZadanie\r\n\t\t\t\tWHERE wppz_zad_ID = @id";
            cmda = new SqlCommand(cmd);
            cmda.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setCustomCommand(MA_WPF, cmda);

            // The filter on jo dates sits in the join, so tasks with no matching executing unit are
            // kept with a NULL unit name. Only tasks linked to an undertaking are returned;
            // NULL parameters mean "any".
            cmd = "SELECT distinct z.*, \r\n                    j.jst_Nazwa as jst_Nazwa, jo.jst_Nazwa as JO_jst_Nazwa\r\n                FROM uch_Zadanie z\r\n\t\t\t\tJOIN ad_Jednostka j ON j.jst_ID = zad_jst_ID\r\n\t\t\t\tLEFT OUTER JOIN ad_Jednostka jo \r\n                    ON jo.jst_ConstID = zad_JO_jst_ConstID\r\n                    AND jo.jst_DataOd <=@StanNa AND (jo.jst_DataDo >=@StanNa OR jo.jst_DataDo IS NULL )\r\n\t\t\t\tWHERE (zad_jst_ConstID = @jst_ConstID OR @jst_ConstID IS NULL)\r\n                    AND zad_pds_ID IS NOT NULL \r\n                    AND (zad_pds_ID = @pds_ID OR @pds_ID IS NULL)\r\n                ORDER BY zad_pds_ID, zad_ID\r\n                ";
            cmda = new SqlCommand(cmd);
            // This command is keyed by the task ID column and is run by
            // PodajZadaniaDlaPrzedsiewziecia.
            this.setExtendedSelectCommand(PODAJ_ZADANIA_DLA_PRZEDSIEWZIECIA, cmda, NameFactory.uch_Zadanie.ID);
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA_DLA_PRZEDSIEWZIECIA, new SqlParameter("@StanNa", SqlDbType.DateTime));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA_DLA_PRZEDSIEWZIECIA, new SqlParameter("@jst_ConstID", SqlDbType.UniqueIdentifier));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA_DLA_PRZEDSIEWZIECIA, new SqlParameter("@pds_ID", SqlDbType.UniqueIdentifier));
            #endregion
            #region SYMBOLE_SPRAWDZANIE
            // Returns a row only when another task of the same type in the same unit ConstID
            // already uses this symbol; the zad_ID != @idZadania test excludes the task being
            // edited. ISNULL turns a missing symbol into '', so passing '' matches tasks that have
            // no symbol.
            cmd = "select (isnull(zad_symbol,'')) from uch_Zadanie where isnull(zad_symbol,'') = @symbol and zad_Typ_slo_ID=@idTypSlownika and zad_ID!=@idZadania and zad_jst_ConstID=@idJednostki";
            cmda = new SqlCommand(cmd);
            this.setCustomCommand(SYMBOLE_SPRAWDZANIE, cmda);
            this.attachParameterToCustomCommand(SYMBOLE_SPRAWDZANIE, new SqlParameter("@symbol", SqlDbType.VarChar));
            this.attachParameterToCustomCommand(SYMBOLE_SPRAWDZANIE, new SqlParameter("@idTypSlownika", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(SYMBOLE_SPRAWDZANIE, new SqlParameter("@idZadania", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(SYMBOLE_SPRAWDZANIE, new SqlParameter("@idJednostki", SqlDbType.UniqueIdentifier));
            
            #endregion
        }

        /// <summary>
        /// This one key is reused by the array overload of PodajZadania, which registers its
        /// command under it again on every call.
        /// </summary>
        private const string PODAJ_ZADANIA = "PodajZadania";
        private const string PODAJ_ZADANIA_DLA_PRZEDSIEWZIECIA = "PODAJ_ZADANIA_DLA_PRZEDSIEWZIECIA";
        private const string MA_WPF = "MA_WPF";
        private const string SYMBOLE_SPRAWDZANIE = "SprawdzCzyIstniejeSymbol";

        /// <summary>
        /// Each item in typy must be a Guid, because the foreach cast throws InvalidCastException
        /// for anything else. The type ids are written directly into the WHERE clause as quoted
        /// literals joined by OR.
        /// </summary>
        public DataTable PodajZadania(ArrayList typy)
        {
            StringBuilder sb = new StringBuilder(
            "SELECT uch_Zadanie.*, sloTyp.slo_Nazwa as Typ, jst.*,\r\n" +
                "SlownikPoziomu.slo_Kod AS poziom,\r\n" +
                "uch_Przedsiewziecie.pds_Nazwa AS Przedsiewziecie,\r\n" +
				"(select top 1 jst_Nazwa from ad_Jednostka where jst_ConstID=zad_JO_jst_ConstID order by jst_Wersja desc) as jo_Nazwa\r\n" +
				"FROM uch_Zadanie\r\n" +
				"JOIN ad_Slownik sloTyp\r\n" +
				"ON sloTyp.slo_ID = zad_Typ_slo_ID\r\n" +
				"JOIN ad_Jednostka jst\r\n" +
				"ON zad_jst_ID = jst.jst_ID\r\n" +
				"JOIN #zaznaczoneJst\r\n" +
				"ON jst.jst_ConstID = #zaznaczoneJst.jst_ConstID \t\t\t\t\r\n");
            sb.AppendLine("LEFT outer JOIN ad_Slownik SlownikPoziomu ON uch_Zadanie.zad_PoziomSystemu_slo_ID = SlownikPoziomu.slo_ID" );
            sb.AppendLine("LEFT outer JOIN  uch_Przedsiewziecie  ON uch_Zadanie.zad_pds_ID = uch_Przedsiewziecie.pds_ID    ");
            sb.Append("WHERE (zad_ID = @id OR @id IS NULL) AND ");
            foreach (Guid id in typy)
                sb.Append(String.Format("{0} = '{1}' OR ", NameFactory.uch_Zadanie.Typ_slo_ID, id.ToString()));
            // Removing the last 4 characters drops the " OR " left after the final type id. For
            // ids a and b, the clause ends "... = 'a' OR ... = 'b'".
            SqlCommand cmd = new SqlCommand(sb.Remove(sb.Length - 4, 4).ToString());
            cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            

            // Registers the command as the unnamed extended select keyed by the task ID, then runs
            // it with an empty parameter collection.
            this.setExtendedSelectCommand(cmd, NameFactory.uch_Zadanie.ID);

            return this.GetExtendedTable(new SimpleParameterCollection());
        }

        /// <summary>
        /// An empty types list gives IN (NULL), which matches no task. Each Wyst flag set to false
        /// means no filter on that flag, and pominWystepowanie ignores all three.
        /// </summary>
        public DataTable PodajZadania(Guid[] typy, Guid jstConstID, bool WystWPI, bool WystZI, bool WystZU, bool pominWystepowanie, int rok)
        {
            // For ids a and b, the loop builds ",'a','b'". Substring(1) then drops the leading
            // comma, giving "'a','b'" for the IN list.
            string types = string.Empty;
            foreach (Guid id in typy)
                types += ",'" + id.ToString() + "'";
            types = types.Length > 0 ? types.Substring(1) : "NULL";

            // A task qualifies when either its own unit or its JO unit has @jstConstID and its
            // year span covers @rok. For example, with @rok 2020, a task with RokOd 2018 and RokDo
            // NULL is included, while a task with RokDo 2019 is excluded.
            string cmd = @"select zad_ID, zad_Nazwa, zad_Symbol, zad_WartoscCalkowita, zad_JO_jst_ConstID,
							zad_dz_ID, zad_roz_ID, zad_par_ID, zad_fp_ID , zad_RokOd, zad_RokDo, zad_WystWPI, zad_WystZI, zad_WystZU, SlownikPoziomu.slo_Kod AS poziom
							FROM uch_Zadanie LEFT outer JOIN
							ad_Slownik SlownikPoziomu ON uch_Zadanie.zad_PoziomSystemu_slo_ID = SlownikPoziomu.slo_ID
							WHERE (zad_jst_ConstID = @jstConstID OR zad_JO_jst_ConstID = @jstConstID ) AND 
							(((zad_WystWPI = @WystWPI OR @WystWPI=0) AND (zad_WystZI = @WystZI OR @WystZI=0 ) AND 
							(zad_WystZU = @WystZU OR @WystZU=0)) OR @PominWystepowanie=1) AND
							zad_Typ_slo_ID in (" + types + @") AND 
							(zad_RokOd<=@rok and  (zad_RokDo>=@rok OR zad_RokDo IS NULL))";

            // The command text changes with the types list, so it is registered again under
            // PODAJ_ZADANIA, and its parameters are attached again, on every call.
            this.setExtendedSelectCommand(PODAJ_ZADANIA, new SqlCommand(cmd));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA, new SqlParameter("@WystWPI", SqlDbType.Bit));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA, new SqlParameter("@WystZI", SqlDbType.Bit));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA, new SqlParameter("@WystZU", SqlDbType.Bit));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA, new SqlParameter("@PominWystepowanie", SqlDbType.Bit));
            this.attachParametersToExtendedCommand(PODAJ_ZADANIA, new SqlParameter("@rok", SqlDbType.Int));

            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add("jstConstID", jstConstID);
            spc.Add("WystWPI", WystWPI);
            spc.Add("WystZI", WystZI);
            spc.Add("WystZU", WystZU);
            spc.Add("PominWystepowanie", pominWystepowanie);
            spc.Add("rok", rok);

            DataTable table = GetExtendedTable(spc, PODAJ_ZADANIA);
            // Setting the primary key on the task ID column lets callers look rows up with
            // Rows.Find. The table is also renamed "szczegoly".
            table.PrimaryKey = new DataColumn[] { table.Columns[NameFactory.uch_Zadanie.ID] };
            table.TableName = "szczegoly";

            return table;
        }

        /// <summary>
        /// Gives the same result as PodajZadania called with the same arguments.
        /// </summary>
        public DataTable PodajZadaniaWydatkowe(Guid[] typy, Guid jstConstID, bool WystWPI, bool WystZI, bool WystZU, bool pominWystepowanie, int rok)
        {
            return this.PodajZadania(typy, jstConstID, WystWPI, WystZI, WystZU, pominWystepowanie, rok);
        }

        public DataTable PodajZadaniaDlaPrzedsiewziecia(DateTime StanNa, Guid? jst_ConstID, Guid? pds_ID)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add("@StanNa", StanNa);
            if (jst_ConstID.HasValue)
                spc.Add("@jst_ConstID", jst_ConstID);
            if (pds_ID.HasValue)
                spc.Add("@pds_ID", pds_ID);
            DataTable table = GetExtendedTable(spc, PODAJ_ZADANIA_DLA_PRZEDSIEWZIECIA);
            table.TableName = "zadaniadlaprzed";
            return table;
        }

        public bool MaUchwaly(Guid ID)
        {
            this.attachParameterValueToCustomCommand("maUchwaly", "@id", ID);
            // COUNT(*) comes back as an int, so the cast holds. Any count above zero means the
            // task has rows in uch_pozycja.
            return ((int)this.ExecuteScalar("maUchwaly") > 0);
        }

        public bool MaWPF(Guid ID)
        {
            this.attachParameterValueToCustomCommand(MA_WPF, "@id", ID);
            return ((int)this.ExecuteScalar(MA_WPF) > 0);
        }

        public string SprawdzCzyIstniejeSymbol(string symbol, Guid typZadania, Guid idZadania, object idJednostki)
        {
            this.attachParameterValueToCustomCommand(SYMBOLE_SPRAWDZANIE, "@symbol", symbol);
            this.attachParameterValueToCustomCommand(SYMBOLE_SPRAWDZANIE, "@idTypSlownika", typZadania);
            this.attachParameterValueToCustomCommand(SYMBOLE_SPRAWDZANIE, "@idZadania", idZadania);
            this.attachParameterValueToCustomCommand(SYMBOLE_SPRAWDZANIE, "@idJednostki", idJednostki);
            return (string)this.ExecuteScalar(SYMBOLE_SPRAWDZANIE);

        }
        
    }
}
