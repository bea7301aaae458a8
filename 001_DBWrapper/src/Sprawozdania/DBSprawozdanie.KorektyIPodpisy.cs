using Velletec.Library.DbWrapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DBWrapper.Administracja;

namespace DBWrapper.Sprawozdania
{
    

	public partial class DBSprawozdanie : AbstractMSSQLWrapper
	{



        #region Korekty sprawozdan

        /// <summary>
		/// Metoda sprawdza istnienie sprawozdaniei o zadanej wersji lub nieco nowszej zgodnie z zasadami dostępu; rzuca wyjątkami (np. niepoprawna wersja, nie znaleziono sprawozdania) 
		/// </summary>
		/// <param name="spr_ConstID">GUID sprawozdania</param>
		/// <param name="spr_Wersja">wersja sprawozdania</param>
		/// <returns>bool</returns>
		public bool CzySprawozdaniePosiadaKorekte(Guid spr_ConstID, int spr_Wersja)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection ();
			parameters.Add (new SimpleParameter ("spr_ConstID", spr_ConstID));
			parameters.Add (new SimpleParameter ("spr_Wersja", spr_Wersja));
			// The catch around this rethrows with "throw ex", which resets the stack trace to this
			// method. Callers still get the same exception type.
			try
			{
				// Only the first cell of the first row is read. An empty result throws
				// IndexOutOfRangeException and a DBNull cell throws InvalidCastException instead
				// of returning false. Any non-zero count, including a negative one, returns true.
				if (Convert.ToInt32 (GetExtendedTable (parameters, "CzySprawozdaniePosiadaKorekte").Rows[0][0]) == 0) return false;
			}
			catch (Exception ex) { throw ex; }
			return true;
		}

        /// <summary>
        /// Metoda sprawdza jakie wymagane korekty nie zostały obsłużone.
        /// </summary>
        /// <returns>Tabela z korektami</returns>
        public DataTable ListaNieobsluzonychWymaganKorekty()
        {
            try
            {
                return GetExtendedTable("ListaNieobsluzonychWymaganKorekty");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metoda sprawdza sprawozdania i ich korekty dla poprzednich okresów z informacją o wysyłce.
        /// </summary>
        /// <returns>Tabela z informacjami o sprawozdaniach</returns>
        public DataTable ListaNiewyslanychDoTrezoraLubRIOSprawozdan()
        {
            try
            {
                return GetExtendedTable("ListaNiewyslanychDoTrezoraLubRIOSprawozdan");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metoda sprawdza sprawozdania i ich korekty dla poprzednich okresów z informacją o wysyłce.
        /// </summary>
        /// <returns>Tabela z informacjami o sprawozdaniach</returns>
        public DataTable ListaNieWyslanychKorektZPoprzednichOkresow()
        {
            try
            {
                return GetExtendedTable("ListaNieWyslanychKorektZPoprzednichOkresow");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		#endregion

		#region Funkcje związane z obsługą sprawozdań

		/// <summary>
		/// Metoda pozwalająca określić, czy usunięcie sprawozdania nie spowoduje naruszenia jednej ze zdefiniowanych reguł (na podstawie statusu sprawozdania). Rzuca wyjątkami.
		/// </summary>
		/// <param name="spr_ID">ID sprawozdania</param>
		/// <returns>bool</returns>
		public bool CzyStatusPozwalaNaUsuniecieSprawozdania(Guid spr_ID)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection ();
			parameters.Add (new SimpleParameter ("spr_ID", spr_ID));
			try
			{
				// Inverted test compared with the other status checks: here a non-zero first cell
				// means deletion is blocked, and only a count of exactly 0 returns true. Keep the
				// sense of the query and this comparison in step.
				if (Convert.ToInt32 (GetExtendedTable (parameters, "CzyStatusPozwalaNaUsuniecieSprawozdania").Rows[0][0]) != 0) return false; 
			}
			catch (Exception ex) { throw ex; }
			return true;
		}

		/// <summary>
		/// Metoda pozwalająca określić, czy dla sprawozdania można stworzyć jego korektę, czy nie zostanie naruszona jedna ze zdefiniowanych reguł (na podstawie statusu sprawozdania). Rzuca wyjątkami.
		/// </summary>
		/// <param name="spr_ID">ID sprawozdania</param>
		/// <returns>bool</returns>
		public bool CzyStatusPozwalaNaStworzenieKorekty(Guid spr_ID)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection ();
			parameters.Add (new SimpleParameter ("spr_ID", spr_ID));
			try
			{
				if (Convert.ToInt32 (GetExtendedTable (parameters, "CzyStatusPozwalaNaStworzenieKorekty").Rows[0][0]) == 0) return false;
			}
			catch (Exception ex) { throw ex; }
			return true;
		}

		/// <summary>
		/// Metoda pozwalająca określić, czy dla sprawozdania można wykonać agregację - trzeba wziąc pod uwagę stan sprawozdania. Rzuca wyjątkami.
		/// </summary>
		/// <param name="spr_ID">ID sprawozdania</param>
		/// <returns>bool</returns>
		public bool CzyStatusPozwalaNaAgregacjeSprawozdan(Guid spr_ID)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection ();
			parameters.Add (new SimpleParameter ("spr_ID", spr_ID));
			try
			{
				if (Convert.ToInt32 (GetExtendedTable (parameters, "CzyStatusPozwalaNaAgregacjeSprawozdan").Rows[0][0]) == 0) return false;
			}
			catch (Exception ex) { throw ex; }
			return true;
		}

		/// <summary>
		/// Metoda pozwalająca określić, czy dane sprawozdanie pochodzi z JO. Rzuca wyjątkami.
		/// </summary>
		/// <param name="spr_ID">ID sprawozdania</param>
		/// <returns>bool - czy z JO</returns>
		public bool CzySprawozdanieJO(Guid spr_ID)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add(new SimpleParameter("spr_ID", spr_ID));
			try
			{
                return Convert.ToInt32(GetExtendedTable(parameters, "CzySprawozdanieJO").Rows[0][0]) != 0;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Metoda podająca liczbę sprawozdań w paczce dla danego okresu.
        /// Stan ten został dostosowany specjalnie dla widoków modułu Sprawozdań (load-detail oraz load-outbox), gdzie interesuje nas
        /// wartość z Odbiorcy = 1.
        /// </summary>
        /// <param name="oks_ID">ID okresu sprawozdawczego</param>
        /// <param name="paczka_ID">ID paczki grupującej</param>
        /// <param name="czyDlaWszystkichJST">flaga - czy dla wszystkich JST</param>
        /// <param name="paczkaZawieraJOP">flaga - czy paczka zawiera JOP</param>
        /// <returns>liczba sprawozdań</returns>
        public int PodajLiczbeSprawozdanWPaczce(Guid oks_ID, Guid paczka_ID, bool czyDlaWszystkichJST, bool paczkaZawieraJOP)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("oks_ID", oks_ID));
            parameters.Add(new SimpleParameter("paczka_ID", paczka_ID));
            parameters.Add(new SimpleParameter("paczkaZawieraJOP", paczkaZawieraJOP));

            // wybieramy odpowiednie zapytanie w zależności od wybranej opcji
            string nazwaPytania = string.Empty;
            // True picks the load-detail query, which counts across all JST recipients. False
            // picks the load-outbox query, which covers only the selected ones. Both take the same
            // three parameters.
            if (czyDlaWszystkichJST)
                nazwaPytania = LICZBA_SPRAWOZDAN_W_PACZCE_WSZYSTKIE_JST;
            else
                nazwaPytania = LICZBA_SPRAWOZDAN_W_PACZCE_ZAZNACZONE_JST;
            
            try
            {
                DataTable dt = GetExtendedTable(parameters, nazwaPytania); // pobranie wartości
                // The count is read from the first cell. An empty result throws instead of
                // returning 0.
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region Sprawozdania

        /// <summary>
        /// Metoda sprawdza istnienie sprawozdania z korektą o danej wersji dla danego GUID; wraca datę wykonania korekty
        /// </summary>
        /// <param name="spr_ConstID">GUID sprawozdania</param>
        /// <param name="spr_Wersja">wersja sprawozdania</param>
        /// <returns>object</returns>
        public object CzyKorektaPosiadaPrawidlowaDate(Guid spr_ConstID, int spr_Wersja)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("spr_ConstID", spr_ConstID));
            parameters.Add(new SimpleParameter("spr_Wersja", spr_Wersja));
            try
            {
                DataTable dt = GetExtendedTable(parameters, "CzyKorektaPosiadaPrawidlowaDate");
                // No row means no correction of that version exists, and null is returned. A row
                // whose date cell is DBNull makes the cast to DateTime throw InvalidCastException.
                // Callers must test the result for null before unboxing it.
                if (dt.Rows.Count > 0)
                    return (DateTime)dt.Rows[0][0];
                else
                    return null;
            }
            catch (Exception ex) { throw ex; }
            
        }
        /// <summary>
		/// Metoda sprawdza liczbę wersji sprawozdania o danym GUID; najlepiej poprzedzić przed statementem dodającym nową wersję do transakcji
		/// </summary>
		/// <param name="spr_ConstID">GUID sprawozdania</param>
		/// <returns>int z numerem wersji</returns>
		public int IloscWersjiSprawozdania(Guid spr_ConstID)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection ();
			parameters.Add (new SimpleParameter ("spr_ConstID", spr_ConstID));
			try
			{
				// The returned count is meant to be read just before the statement that adds a new
				// version, inside the same transaction. Read outside it, two callers can get the
				// same count.
				return Convert.ToInt32 (GetExtendedTable (parameters, "IloscWersjiSprawozdania").Rows[0][0]);
			}
			catch (Exception ex) { throw ex; }
		}

        #endregion
        
        #region Funkcje pomocnicze końcowych formularzy sprawozdań

        /// <summary>
        /// Metoda wykonuje list identyfikatorów wszystkich podpisów dla danego sprawozdania
        /// </summary>
        /// <param name="idSprawozdania">ID sprawozdania</param>
        /// <returns>Lista identyfikatorów podpisów</returns>
        public List<Guid> PodajListeIdPodpisow(Guid idSprawozdania)
        {
            List<Guid> listaIdPodpisow = new List<Guid>();

            this.attachParameterValueToCustomCommand("PodajListeIdPodpisow", "@spr_ID", idSprawozdania);
            using (DbDataReader dr = this.executeReader("PodajListeIdPodpisow"))
            {
                while (dr.Read())
                {
                    // GetGuid throws on a DBNull cell, so the query must never return a null
                    // identifier.
                    listaIdPodpisow.Add(dr.GetGuid(0));
                }
                dr.Close();
            }

            return listaIdPodpisow;
        }

        /// <summary>
        /// Metoda wykonuje list identyfikatorów wszystkich agregacji dla danego sprawozdania
        /// </summary>
        /// <param name="agr_spr_ID">ID sprawozdania</param>
        /// <returns>Lista identyfikatorów agregacji</returns>
        public List<Guid> PodajListeAgregacji(Guid agr_spr_ID)
        {
            List<Guid> lista = new List<Guid>();

            this.attachParameterValueToCustomCommand("PodajListeAgregacji", "@id", agr_spr_ID);
            using (DbDataReader dr = this.executeReader("PodajListeAgregacji"))
            {
                while (dr.Read())
                {
                    lista.Add(dr.GetGuid(0));
                }
                dr.Close();
            }

            return lista;
        }

        /// <summary>
        /// Metoda wykonuje dodajne list agregacji 
        /// </summary>
        /// <param name="agr_spr_ID">ID sprawozdania</param>
        /// <param name="agr_Wersja">wersja sprawozdania</param>
        /// <param name="agr_Regon">REGON</param>
        public void DodajListyDoTabeliAgregacji(Guid agr_spr_ID, int agr_Wersja, string agr_Regon)
        {
            this.attachParameterValueToCustomCommand("DodajListyDoTabeliAgregacji", "@agr_spr_ID", agr_spr_ID);
            this.attachParameterValueToCustomCommand("DodajListyDoTabeliAgregacji", "@agr_Wersja", agr_Wersja);
            this.attachParameterValueToCustomCommand("DodajListyDoTabeliAgregacji", "@agr_Regon", agr_Regon);
            this.executeNonQuery("DodajListyDoTabeliAgregacji");
        }

        /// <summary>
        /// Metoda podająca informacje na temat brakujących odmów podpisu w danym okresie sprawozdawczym
        /// </summary>
        /// <param name="spr_ID">ID sprawozdania</param>
        /// <returns>tabelę z odmowami</returns>
        public DataTable PodajOdmowyPodpisow(Guid spr_ID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("spr_ID", spr_ID));
            try
            {
                DataTable dt = GetExtendedTable(parameters, "PodajOdmowyPodpisow");
                // The table is renamed so that callers, such as a DataSet or XML export, can refer
                // to it by this name.
                dt.TableName = "Odmowy_Podpisow";
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Metoda podająca informacje na temat typów sprawozdań w danym okresie sprawozdawczym
        /// </summary>
        /// <param name="oks_ID">ID okresu sprawozdawczego</param>
        /// <returns>tabelę z typami sprawozdań</returns>
        public DataTable PodajTypySprawozdanWOkresie(Guid oks_ID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("oks_ID", oks_ID));
            try
            {
                DataTable dt = GetExtendedTable(parameters, "PodajTypySprawozdanWOkresie");
                // The table is renamed so that callers, such as a DataSet or XML export, can refer
                // to it by this name.
                dt.TableName = "Typy_sprawozdan";
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The values look like query variants: a result set versus a count, each for approved or
        /// for all reports. Callers may rely on the numbers 0 to 3, so they should not be
        /// renumbered.
        /// </summary>
        public enum SprawozdaniaJoDoAgregacjiTypZapytania
        {
            ZATWIERDZONE_RESULTSET = 0,
            WSZYSTKIE_RESULTSET = 1,
            ZATWIERDZONE_COUNT = 2,
            WSZYSTKIE_COUNT = 3,
            TypZwrot_Dat = ZATWIERDZONE_RESULTSET,
            CountDoAgregacji = ZATWIERDZONE_COUNT,
            CountWszystkiche = WSZYSTKIE_COUNT
        };

        /// <summary>
        /// Metoda podająca informacje na temat brakujących odmów podpisu w danym okresie sprawozdawczym
        /// </summary>
        /// <param name="oks_ID">ID okresu sprawozdawczego</param>
        /// <param name="subjectShort">skrót opisu jednostki z kodem</param>
        /// <param name="role_slo_ID">ID roli podpisującego</param>
        /// <param name="jst_ConstID">GUID jst</param>
        /// <returns>tabelę z odmowami</returns>
        public DataTable PodajListeOdmowPodpisowWOkresie(Guid oks_ID, string subjectShort, Guid role_slo_ID, Guid jst_ConstID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("spr_oks_ID", oks_ID));
            parameters.Add(new SimpleParameter("pxs_SubjectShort", subjectShort));
            parameters.Add(new SimpleParameter("pxs_Role_slo_ID", role_slo_ID));
            parameters.Add(new SimpleParameter("spr_jst_ConstID", jst_ConstID));
            try
            {
                return GetExtendedTable(parameters, "PodajListeOdmowPodpisowWOkresie");
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Metoda podająca listę wszystkich roznych wpisanych identyfikatorów w formularzu brakujących odmow
        /// </summary>
        /// <param name="oks_ID">ID okresu sprawozdawczego</param>
        /// <param name="jst_ConstID">Identyfikator jednostki samorządowej</param>
        /// <returns>lista identyfikatorów</returns>
        public List<string> PodajListeRoznychIdentyfikatorowWOdmowachPodpisow(Guid oks_ID, Guid jst_ConstID)
        {
            List<string> listaIdPodpisow = new List<string>();

            this.attachParameterValueToCustomCommand("PodajListeRoznychIdentyfikatorowWOdmowachPodpisow", "@spr_oks_ID", oks_ID);
            this.attachParameterValueToCustomCommand("PodajListeRoznychIdentyfikatorowWOdmowachPodpisow", "@jst_ConstID", jst_ConstID);
            using (DbDataReader dr = this.executeReader("PodajListeRoznychIdentyfikatorowWOdmowachPodpisow"))
            {
                while (dr.Read())
                {
                    // Each value goes through ToString, so a DBNull identifier becomes an empty
                    // string in the list rather than being skipped.
                    listaIdPodpisow.Add(dr.GetValue(0).ToString());
                }
                dr.Close();
            }

            return listaIdPodpisow;
        }

        /// <summary>
        /// Metoda podająca brakujące wpisy w formularzu brakujących odmow
        /// </summary>
        /// <param name="oks_ID">ID okresu sprawozdawczego</param>
        /// <param name="jst_ConstID">Identyfikator jednostki samorządowej</param>
        /// <returns>informacje o brakujących wpisach</returns>
        public DataTable PodajListeBrakujacychOdmowPodpisow(Guid oks_ID, Guid jst_ConstID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("spr_oks_ID", oks_ID));
            parameters.Add(new SimpleParameter("spr_jst_ConstID", jst_ConstID));
            
            try
            {
                return GetExtendedTable(parameters, "PodajListeBrakujacychOdmowPodpisow");
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Metoda usuwająca podpis z bazy
        /// </summary>
        /// <param name="id">ID podpisu</param>
        public void UsunPodpis(Guid id)
        {
            this.attachParameterValueToCustomCommand("UsunPodpis", "@ID", id);
            this.executeNonQuery("UsunPodpis");
        }

        /// <summary>
        /// Metoda usuwająca podpisy z bazy
        /// </summary>
        /// <param name="idSprawozdania">ID sprawozdania</param>
        public void UsunPodpisy(Guid idSprawozdania)
        {
            this.attachParameterValueToCustomCommand("UsunPodpisy", "@spr_ID", idSprawozdania);
            this.executeNonQuery("UsunPodpisy");
        }

        #endregion

        #region Pomoc do formularzy
        /// <summary>
        /// Metoda podająca odpowiednią instrukcję do formularza
        /// </summary>
        /// <param name="typSprawozdania">ID typu raportu</param>
        /// <param name="sw_ID">ID sprawozdania comboboxowego</param>
        /// <returns>string z pomocą</returns>
        public string ZwrocPomoc(Guid typSprawozdania, Guid sw_ID)
        {
            string retString = string.Empty;

            this.attachParameterToExtendedCommand("ZwrocPomoc", "@sw_TypSprawozdania_slo_ID", typSprawozdania);
            this.attachParameterToExtendedCommand("ZwrocPomoc", "@sw_ID", sw_ID);
            // The query runs outside the try block, so database errors still reach the caller.
            // Only a missing row or a missing column is swallowed, and then the result is an empty
            // string.
            DataTable dt = this.GetExtendedTable("ZwrocPomoc");
            
            try
            {
                // A DBNull cell turns into an empty string through ToString, so "no help text" and
                // "empty help text" look the same to the caller.
                retString = dt.Rows[0].ItemArray[0].ToString();
            }
            catch
            { }

            return retString;
        }

        public string ZwrocPomoc2(Guid spr_TypSprawozdania_slo_ID, string czescSprawozdania, DateTime stanNa)
        {
            // This instance is created but never used in the method.
            DBSprawozdanieWiersz sWiersz = new DBSprawozdanieWiersz();

            string retString = string.Empty;

            this.attachParameterToExtendedCommand("ZwrocPomoc2", "@spr_TypSprawozdania_slo_ID", spr_TypSprawozdania_slo_ID);
            this.attachParameterToExtendedCommand("ZwrocPomoc2", "@czescSprawozdania", czescSprawozdania);
            this.attachParameterToExtendedCommand("ZwrocPomoc2", "@stanNa", stanNa);
            DataTable dt = this.GetExtendedTable("ZwrocPomoc2");

            try
            {
                retString = dt.Rows[0].ItemArray[0].ToString();
            }
            catch
            { }

            return retString;
        }

        #endregion

        #region Podpis i podpisy

        /// <summary>
        /// Metoda zwraca informację na temat ilości podpisów dla danego sprawozdania
        /// </summary>
        /// <param name="sprawozdanie_id">guid Sprawozdania</param>
        /// <returns>int z ilością zapisów w bazie</returns>
        public int ZwrocIloscPodpisow(Guid sprawozdanie_id)
        {
            this.attachParameterToExtendedCommand("ZwrocIloscPodpisow", "@spr_id", sprawozdanie_id);
            // The count goes through string parsing, so a DBNull cell (empty string) throws
            // FormatException. An empty result throws IndexOutOfRangeException.
            return int.Parse(this.GetExtendedTable("ZwrocIloscPodpisow").Rows[0].ItemArray[0].ToString());
        }

        /// <summary>
        /// Metoda zapisująca prawidłowo podpisany raport w bazie
        /// </summary>
        /// <param name="spr_id">guid Sprawozdania</param>
        /// <param name="data">tablica byte[]</param>
        public void ZapiszPodpisanyPdf(Guid spr_id, byte[] data)
        {
            this.attachParameterValueToCustomCommand("ZapiszPodpisanyPdf", "@Spr_ID", spr_id);
            this.attachParameterValueToCustomCommand("ZapiszPodpisanyPdf", "@data", data);
            // This uses ExecuteNonQuery, while the signature methods use executeNonQuery. They are
            // different members of the base class.
            this.ExecuteNonQuery("ZapiszPodpisanyPdf");
        }

        /// <summary>
        /// Metoda aktualizująca prawidłowo podpisany raport w bazie
        /// </summary>
        /// <param name="spr_id">guid Sprawozdania</param>
        /// <param name="data">tablica byte[]</param>
        public void ZaktualizujPodpisanyPdf(Guid spr_id, byte[] data)
        {
            this.attachParameterValueToCustomCommand("ZaktualizujPodpisanyPdf", "@Spr_ID", spr_id);
            this.attachParameterValueToCustomCommand("ZaktualizujPodpisanyPdf", "@data", data);
            this.ExecuteNonQuery("ZaktualizujPodpisanyPdf");
        }

        public void UsunPodpisanyPdf(Guid spr_id)
        {
            this.attachParameterValueToCustomCommand("UsunPodpisanyPdf", "@Spr_ID", spr_id);
            this.ExecuteNonQuery("UsunPodpisanyPdf");
        }

        /// <summary>
        /// Metoda zwracająca podpisany pdf danego sprawozdania z bazy danych
        /// </summary>
        /// <param name="spr_id">guid Sprawozdania</param>
        /// <returns>Tablica byte[]</returns>
        public byte[] ZwrocPodpisanyRaportPdf(Guid spr_id)
        {
            this.attachParameterToExtendedCommand("ZwrocPodpisanyRaportPdf", "@spr_id", spr_id);
            // null when no signed PDF is stored.
            DataRowCollection wiersze = this.GetExtendedTable("ZwrocPodpisanyRaportPdf").Rows;
            return wiersze.Count == 0 ? null : wiersze[0][0] as byte[];
        }

        #endregion
        #region Terminy sprawozdawcze

        public List<object> PodajSzczegolowoscWDanymRokuJST(Guid jst_ConstID, int rok, string kodSpr)
        {
           
            List<object> listaTerminow = new List<object>();
            // Parameters are attached to a shared named command. Concurrent calls on one instance
            // can overwrite each other's values before the command executes.
            this.attachParameterValueToCustomCommand(CZY_DOSTEPNE_GRUPY_PAR, "@rok", rok);
            this.attachParameterValueToCustomCommand(CZY_DOSTEPNE_GRUPY_PAR, "@jst_ConstID", jst_ConstID);
            this.attachParameterValueToCustomCommand(CZY_DOSTEPNE_GRUPY_PAR, "@kodSpr", kodSpr);
            using (DbDataReader dr = this.executeReader(CZY_DOSTEPNE_GRUPY_PAR))
            {
                while (dr.Read())
                {
                    // Values are added as raw objects, so DBNull entries stay in the list as
                    // DBNull.Value.
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            return listaTerminow;

        }

        public List<object> PodajSzczegolowoscWDanymRokuSOLTENOR(int rok, Guid spr_ID, string kodSpr)
        {

            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR, "@rok", rok);
            this.attachParameterValueToCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR, "@spr_ID", spr_ID);
            this.attachParameterValueToCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR, "@kodSpr", kodSpr);
            using (DbDataReader dr = this.executeReader(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            return listaTerminow;

        }

        public List<object> PodajSzczegolowoscWDanymRokuSOLTENORListaSprawozdan(int rok, Guid spr_ID, string kodSpr)
        {

            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR_LISTA_SPRAWOZDAN, "@rok", rok);
            this.attachParameterValueToCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR_LISTA_SPRAWOZDAN, "@spr_ID", spr_ID);
            this.attachParameterValueToCustomCommand(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR_LISTA_SPRAWOZDAN, "@kodSpr", kodSpr);
            using (DbDataReader dr = this.executeReader(SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR_LISTA_SPRAWOZDAN))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            return listaTerminow;

        }

        /// <summary>
        /// Metoda pobierajaca liste sprawozdań z pozycjami
        /// </summary>
        /// <param name="jst_ConstID">GUID jst</param>
        /// <param name="rok">rok</param>
        /// <param name="wgGrup">parametr określający czy chcemy listę sprawozdań wg grup</param>
        /// <returns>List object</returns>
        public List<object> PodajListeRb28sZPozycjami(Guid jst_ConstID, int rok, bool wgGrup)
        {
            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(RB28S_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@rok", rok);
            this.attachParameterValueToCustomCommand(RB28S_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@jst_ConstID", jst_ConstID);
            this.attachParameterValueToCustomCommand(RB28S_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@spr_DostepneGrupyParagrafow", wgGrup);
            using (DbDataReader dr = this.executeReader(RB28S_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            return listaTerminow;
        }
        /// <summary>
        /// Metoda pobierajaca liste sprawozdań z pozycjami
        /// </summary>
        /// <param name="jst_ConstID">GUID jst</param>
        /// <param name="rok">rok</param>
        /// <param name="wgGrup">parametr określający czy chcemy listę sprawozdań wg grup</param>
        /// <returns>list object</returns>
        public List<object> PodajListeRb50wZPozycjami(Guid jst_ConstID, int rok, bool wgGrup)
        {
            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(RB50W_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@rok", rok);
            this.attachParameterValueToCustomCommand(RB50W_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@jst_ConstID", jst_ConstID);
            this.attachParameterValueToCustomCommand(RB50W_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@spr_DostepneGrupyParagrafow", wgGrup);
            using (DbDataReader dr = this.executeReader(RB50W_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            return listaTerminow;
        }

        /// <summary>
        /// Metoda pobierajaca liste sprawozdan z pozycjami
        /// </summary>
        /// <param name="jst_ConstID">GUID jst</param>
        /// <param name="rok">rok</param>
        /// <param name="wgGrup">parametr określający czy chcemy listę sprawozdań wg grup</param>
        /// <returns>list object</returns>
        public List<object> PodajListeRb34sZPozycjami(Guid jst_ConstID, int rok, bool wgGrup)
        {
            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(RB34s_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@rok", rok);
            this.attachParameterValueToCustomCommand(RB34s_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@jst_ConstID", jst_ConstID);
            this.attachParameterValueToCustomCommand(RB34s_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ, "@spr_DostepneGrupyParagrafow", wgGrup);
            using (DbDataReader dr = this.executeReader(RB34s_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            return listaTerminow;
        }

        public List<object> PodajListeRb28sRb50wDoUjednolicenia(Guid jst_ConstID, int rok)
        {
            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, "@rok", rok);
            this.attachParameterValueToCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, "@jst_ConstID", jst_ConstID);
            // The report code is passed as a fixed string, so the same named query serves Rb-28s,
            // Rb-50w and Rb-34s. The text must match the codes the query filters on.
            this.attachParameterValueToCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, "@kodSpr", "Rb-28s");
            using (DbDataReader dr = this.executeReader(LISTA_WG_SZCZEGOLOWOSCI))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            // The command keeps the @rok and @jst_ConstID values attached above, so only @kodSpr
            // is re-attached before the second run. The Rb-50w rows are appended after the Rb-28s
            // rows in the same list, so the list keeps that order.
            this.attachParameterValueToCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, "@kodSpr", "Rb-50w");
            using (DbDataReader dr = this.executeReader(LISTA_WG_SZCZEGOLOWOSCI))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }
            return listaTerminow;

        }

        public List<object> PodajListeRb34sDoUjednolicenia(Guid jst_ConstID, int rok)
        {
            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, "@rok", rok);
            this.attachParameterValueToCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, "@jst_ConstID", jst_ConstID);
            this.attachParameterValueToCustomCommand(LISTA_WG_SZCZEGOLOWOSCI, "@kodSpr", "Rb-34s");
            using (DbDataReader dr = this.executeReader(LISTA_WG_SZCZEGOLOWOSCI))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
            }

            return listaTerminow;
        }

        public List<object> PodajListeZatwierdzonychWRoku(int rok, Guid typSprawozdania)
        {
            List<object> listaTerminow = new List<object>();
            this.attachParameterValueToCustomCommand(LISTA_ZATWIERDZONYCH, "@rok", rok);
            this.attachParameterValueToCustomCommand(LISTA_ZATWIERDZONYCH, "@spr_TypSprawozdania_slo_ID", typSprawozdania);
            
            using (DbDataReader dr = this.executeReader(LISTA_ZATWIERDZONYCH))
            {
                while (dr.Read())
                {
                    listaTerminow.Add(dr.GetValue(0));
                }
                dr.Close();
                
            }
            return listaTerminow;
        }

        /// <summary>
        /// Metoda pobierająca listę dat dla terminów sprawozdawczych JO-Finf
        /// </summary>
        /// <param name="rok">Rok</param>
        /// <param name="dataWplywu">Data wplywu</param>
        /// <returns>Tabela z listą dat</returns>
        public DataTable PodajListeFInf(int rok, DateTime dataWplywu)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add(new SimpleParameter("rok", rok));
            parameters.Add(new SimpleParameter("dataWplywu", dataWplywu));
            
            try {
                return GetExtendedTable(parameters, LISTA_FINF); }
            catch (Exception ex) { throw ex; }
        }

        public int PodajIloscZatwierdzonychWRoku(int rok, Guid typSprawozdania)
        {

            // The whole list is loaded only to count it. For large years the count costs a full
            // read.
            List<object> temp = this.PodajListeZatwierdzonychWRoku(rok, typSprawozdania);

            return temp.Count;
        }

		#endregion

		#region Wprowadzanie paczek sprawozdan

		/// <summary>
		/// Metoda pozwalająca określić, czy istnieje już w bazie paczka spraawozdan dla ID sprawozdania, wymaganej wersji, który ma typ sprawozdania zgodny z parametrem wejściowym
		/// a kierunek zgodny z wymaganą wartością bitową. Jeśli Id sprawozdania jest puste, wtedy "polecenie T-SQL nie odnosi się do tego sprawozdania"
		/// </summary>
		/// <param name="oks_ID">ID okresu sprawozdawczego</param>
		/// <param name="spr_TypSprawozdania_slo_ID">ID typu sprawozdania</param>
		/// <param name="OdbiorcyWartoscBitowa">long: 1 - urząd, 2 - trezor, 3 - RIO (flagi wybranych listów bitowych</param>
		/// <returns>bool</returns>
		public bool CzyIstniejePaczkaDlaTakiegoSprawozdania(Guid oks_ID, Guid spr_TypSprawozdania_slo_ID, long OdbiorcyWartoscBitowa)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection ();
			parameters.Add (new SimpleParameter ("oks_ID", oks_ID));
			parameters.Add (new SimpleParameter ("spr_TypSprawozdania_slo_ID", spr_TypSprawozdania_slo_ID));
			// The recipients are bit flags combined into one value, so several recipients can be
			// checked together. The query decides how the flags are matched.
			parameters.Add (new SimpleParameter ("OdbiorcyWartoscBitowa", OdbiorcyWartoscBitowa));
			try
			{
				if (Convert.ToInt32 (GetExtendedTable (parameters, "CzyIstniejePaczkaDlaTakiegoSprawozdania").Rows[0][0]) == 0) return false;
			}
			catch (Exception ex) { throw ex; }
			return true;
		}

		#endregion

		#region Metody do korekty sprawozdań

		public DataTable PodajListePlanowDoPorownan(Guid SprawozdanieId, Guid TypDokumentuId)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add(new SimpleParameter("SprawozdanieId", SprawozdanieId));
			parameters.Add(new SimpleParameter("TypDokumentuId", TypDokumentuId));

			try
			{
				return GetExtendedTable(parameters, LISTA_PlanowDoPorownan);
			}
			catch (Exception ex) { throw ex; }
		}

		/// <summary>
		/// Metoda pobierająca Porownanie planow dla Rb-27s
		/// </summary>
		/// <param name="SprawozdanieId">ID edytowanego sprawozdania</param>
		/// <param name="TypDokumentuId">Guid planu</param>
		/// <returns>Tabela z danymi</returns>
		public DataTable PodajRb27sPorownaniePlan(Guid SprawozdanieId, Guid TypDokumentuId)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add(new SimpleParameter("SprawozdanieId", SprawozdanieId));
			parameters.Add(new SimpleParameter("TypDokumentuId", TypDokumentuId));

			try
			{
				return GetExtendedTable(parameters, RB27S_LISTA_PorownaniePlan);
			}
			catch (Exception ex) { throw ex; }
		}

		/// <summary>
		/// Metoda pobierająca Porownanie planow dla Rb-28s
		/// </summary>
		/// <param name="SprawozdanieId">ID edytowanego sprawozdania</param>
		/// <param name="TypDokumentuId">Guid planu</param>
		/// <returns>Tabela z danymi</returns>
		public DataTable PodajRb28sPorownaniePlan(Guid SprawozdanieId, Guid TypDokumentuId)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add(new SimpleParameter("SprawozdanieId", SprawozdanieId));
			parameters.Add(new SimpleParameter("TypDokumentuId", TypDokumentuId));

			try
			{
				return GetExtendedTable(parameters, RB28S_LISTA_PorownaniePlan);
			}
			catch (Exception ex) { throw ex; }
		}

		/// <summary>
		/// Stores where the signatures of the report go, with who placed them (the logged user) and when.
		/// </summary>
		public void ZapiszUmiejscowieniePodpisow(byte[] podpisy, Guid sprawozdanieId)
		{
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(@"UPDATE sb_Sprawozdanie SET spr_PodpisyWSystemie = @podpisy, spr_ZmUmiejscPodpisowUzytkownik = @uzytkownik,
					spr_DataZmUmiejscPodpisow = GETDATE() WHERE spr_ID = @spr_ID", _connection, _transaction);
			cmd.Parameters.Add("@podpisy", SqlDbType.VarBinary, -1).Value = (object)podpisy ?? DBNull.Value;
			var uzytkownik = DBWrapper.ACL.Manager.Acl.LoggedUser;
			cmd.Parameters.Add("@uzytkownik", SqlDbType.NVarChar, 255).Value = uzytkownik != null ? (object)uzytkownik.Name : DBNull.Value;
			cmd.Parameters.Add("@spr_ID", SqlDbType.UniqueIdentifier).Value = sprawozdanieId;
			cmd.ExecuteNonQuery();
		}

		#endregion
	}
}
