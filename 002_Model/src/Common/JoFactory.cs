using System;
using System.Windows.Forms;
using Model.Administracja;
using Model.Uchwaly.Drzewko;
using Model.Uchwaly;
using Model.Sprawozdania;
using DBWrapper.Administracja;
using Model.Sprawozdania.Drzewko;
using DBWrapper.ACL;
using System.Data;

namespace Model.Common
{
	/// <summary>
	/// Fabryka obiektów zależnych od subsystemu.
	/// </summary>
	public class JoFactory : Model.Common.SubSystemFactory
	{
		#region Administracja

		/// <summary>
		/// Zwraca nazwę skrótu dla typu jednostki nadrzędnej SOLTENOR
		/// </summary>
		/// <returns></returns>
		public override string getAdministracjaJednostkiDodawanieContextMenu()
		{
			// Adding a parent unit is not offered at this level; any caller that builds this menu
			// entry gets an exception instead of a label.
			throw new Exception("Nie mozna dodac jednostki");
		}

		/// <summary>
		/// Zwraca nazwę dla obecnego poziomu (JST lub JO).
		/// </summary>
		/// <returns></returns>
		public override string getNazwaDlaPoziomu()
		{
			return "SOLTENOR BeSTia";
		}

		/// <summary>
		/// Zwraca GUID typu odbiorcy dla SOLTENOR
		/// </summary>
		/// <returns></returns>
		public override Guid getAdministracjaJednostkiTypOdbiorcy()
		{
			// Same recipient-type GUID as JstFactory returns, so both levels resolve to one
			// recipient type here.
			return new Guid("67BDDC0D-91E7-4CC7-8B5F-0F80CC1F1338");
		}
        
		/// <summary>
		/// Zwraca napis dla glownego okna poziomu SOLTENOR.
		/// </summary>
		/// <returns></returns>
		public override string getAdministracjaTytulGlownegoOkna(string wersjaProgramu)
		{
			return "SOLTENOR Bestia";
		}

        public override bool CzyDostepnyImportJednostkiOrganizacyjnej()
        {
            // Import is allowed only when the current user holds the unit import permission,
            // unlike the JST level.
            return Manager.UserHasAccess(DBWrapper.ACL.Administracja_Jednostka.Importowanie);
        }

        public override bool CzyDostepnyImportSlownikaPozycjiUzupelnien()
        {
            // Depends on the dictionary import permission, not on the unit import one.
            return Manager.UserHasAccess(DBWrapper.ACL.Administracja_SlownikPozycjiUzupelnien.Importowanie);
        }

        /// <summary>
        /// W poziomie JO ma byc true
        /// </summary>
        /// <returns></returns>
        public override bool CzyNazwaSkrWidoczna()
        {
            return true;
        }

        /// <summary>
        /// W poziomie JO ma byc false
        /// </summary>
        /// <returns></returns>
        public override bool CzyRegonUrzeduWidoczny()
        {
            return false;
        }

        /// <summary>
        /// W poziomie JO ma byc true
        /// </summary>
        /// <returns></returns>
        public override bool CzyOkresRachynkuWidoczny()
        {
            return true;
        }

        #endregion Administracja

        #region DBWrapper

        /// <summary>
        /// Tworzy obiekt klasy DBJednostkaCache SJ SOLTENOR.
        /// </summary>
        /// <returns>Obiekt klasy DBJednostkaCache.</returns>
        public override DBJednostkaCache MakeDBJednostkaCache()
        {
            // Same cache class as the JST level.
            return new DBJednostkaCacheSJ();
        }

        #endregion DBWrapper

        #region Model.Administracja

        /// <summary>
        /// Tworzy obiekt klasy WysylkaHelper JST-JO.
        /// </summary>
        /// <returns></returns>
        public override AbstractWysylkaHelper MakeWysylkaHelper()
        {
            // This level reuses the JST helper, so sending behaves as it does for JST.
            return new WysylkaHelperJST();
        }


        /// <summary>
        /// Tworzy obiekt klasy jstSelector JO.
        /// </summary>
        /// <returns></returns>
        public override Model.Administracja.jstSelector MakeJstSelector(DateTime dataSlownika)
        {
            // The selector is built for the given dictionary date; the overload below takes no
            // date.
            return new Model.Administracja.jstSelectorJST(dataSlownika);
        }

        /// <summary>
        /// Tworzy obiekt klasy jstSelector JO.
        /// </summary>
        /// <returns></returns>
        public override Model.Administracja.jstSelector MakeJstSelector()
        {
            return new Model.Administracja.jstSelectorJST();
        }
        #endregion Model.Administracja

        /// <summary>
        /// Właściwość zwracająca obiekt obecnego typu odbiorcy JST-JO.
        /// </summary>
        public override Model.Administracja.PozycjaSlownika TypOdbiorcy
        {
            get
            {
                // Looked up by the dictionary code "JO" on every read, without caching.
                return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JO");
            }
        }




        #region Model.Uchwaly
        /// <summary>
        /// Zwraca obiekt klasy DokumentHelperJST JO.
        /// </summary>
        /// <returns></returns>
        public override AbstractDokumentHelper MakeDokumentHelper(Model.Uchwaly.Dokument dok)
        {
            // The JST document helper is used here too.
            return new DokumentHelperJST(dok);
        }
        #endregion Model.Uchwaly

        #region Model.Uchwaly.Drzewko


        /// <summary>
        /// Zwraca kod slownika STATUSY DOKUMENTOW DLA JST (typ uchwaly)
        /// </summary>
        /// <returns></returns>
        public override SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuPlanistycznego()
        {
            // Planning documents use the JO status dictionary.
            return SlownikHelper.Kod.statusyDokumentowPlanistycznychJO;
        }

        /// <summary>
        /// Zwraca kod slownika STATUSY DOKUMENTOW WPF DLA JST (typ uchwały WPF)
        /// </summary>
        /// <returns></returns>
        public override SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuWPF()
        {
            // Ten statut używany jest do import JO
            return SlownikHelper.Kod.statusyDokumentowPlanistycznychJO;
        }

        /// <summary>
        /// Zwraca kod slownika STATUSY DOKUMENTOW SYMULACJI WP DLA JST (typ uchwały WPF)
        /// </summary>
        /// <returns></returns>
        public override SlownikHelper.Kod MakeKodSlownikaStatusowSymulacjiWPF()
        {
            // Shared with JstFactory.
            return SlownikHelper.Kod.statusyDokumentowSymulacjiWPF;
        }

        /// <summary>
        /// Tworzy obiekt klasy DrzewkoJO.
        /// </summary>
        /// <returns></returns>
        public override AbstractDrzewko MakeUchwalyDrzewko()
        {
            // The JO resolutions tree.
            return new DrzewkoJO();
        }

        /// <summary>
        /// Drzewko planu WPF nie istnieje dla JO.
        /// </summary>
        /// <returns></returns>
        public override AbstractDrzewko MakeWPFDrzewko()
        {
            // Callers must handle null, since this level has no WPF plan tree.
            return null; //(dla planu WPF, dla JO nie istnieje)
        }
        #endregion Model.Uchwaly.Drzewko

        #region Model.Uchwaly.Drzewko

	


        /// <summary>
        /// Tworzy obiekt klasy UkladDokumentowPlanistycznych dla JST - JO.
        /// </summary>
        /// <param name="jstConstID">Identyfikator jst lub jo.</param>
        /// <param name="rok">Rok realizacji planu.</param>
        /// <param name="typDokPlanistycznego">Identyfikator typu dokumentu planistycznego: Plan lub WPF.</param>
        /// <param name="tylkoPobierz">W przypadku jst, jeżeli tylkoPobierz = False, to skopiuj układ projektów do układu uchwal, w przeciwnym razie tylko pobierz istniejący</param>
        /// <returns>Obiekt klasy UkładDokumentowPlanistycznych.</returns>
        public override UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid jstConstID, int rok, Guid typDokPlanistycznego, bool tylkoPobierz)
		{
			//WPF - pobieramy projekty
			UkladDokumentowPlanistycznych u = new UkladDokumentowPlanistycznych(jstConstID, rok, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"), typDokPlanistycznego);

			// tylkoPobierz is ignored: nothing is copied at this level, and a layout that does not
			// exist yet yields null instead of an unsaved object.
			if(u.IsNew)
				return null;
			else
				return u;
		}

		/// <summary>
		/// Tworzy obiekt klasy UkladDokumentowPlanistycznych dla JST - JO.
		/// </summary>
		/// <param name="id">Guid który klasa będzie reprezentowała</param>
		/// <returns>Obiekt klasy UkładDokumentowPlanistycznych.</returns>
		public override UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid id)
		{
			// Only wraps the given id; no existence check.
			return new UkladDokumentowPlanistycznych(id);
		}

        #endregion Model.Uchwaly.Drzewko

        #region Model.Uchwaly
        /// <summary>
        /// Tworzy obiekt klasy Zadanie dla JST - JO.
        /// </summary>
        /// <param name="ID">Identyfikator zadania.</param>
        /// <param name="typID">Identyfikator typu zadania (np. "inwestycje")</param>
        /// <returns>Obiekt klasy Zadanie.</returns>
        public override Zadanie MakeZadanie(Guid ID, Guid typID)
        {
            // Tasks are tied to the same fixed planning document type GUID as the layout above.
            return new Zadanie(ID, typID, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"));
        }

        /// <summary>
        /// Tworzy obiekt klasy ZrodloFinansowaniaInwestycji dla JST - JO.
        /// </summary>
        /// <param name="ID">Identyfikator źródła.</param>
        /// <returns>Obiekt klasy ZrodloFinansowaniaInwestycji.</returns>
        public override ZrodloFinansowaniaInwestycji MakeZrodloFinansowaniaInwestycji(Guid ID)
        {
            // The same fixed document type GUID as MakeZadanie.
            return new ZrodloFinansowaniaInwestycji(ID, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"));
        }

        /// <summary>
        /// Import układu konfiguracji JST - JO.
        /// </summary>
        /// <param name="jstConstID">Identyfikator jst</param>
        public override void ImportUkladuKonfiguracji(Guid jstConstID)
        {
            // The layout is built before the dialog, so it is created even when the user cancels.
            UkladKonfiguracjiPlanowFinansowych u = new UkladKonfiguracjiPlanowFinansowych(jstConstID);

            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Title = "Wybierz plik ";
                openFileDialog1.DefaultExt = ".xml";
                openFileDialog1.Filter = "Pliki xml|*.xml";

                // Cancel ends the method without importing.
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (openFileDialog1.FileName != string.Empty)
                {
                    // Lets the window repaint after the dialog closes, before the import, which may
                    // take a while.
                    Application.DoEvents();

                    u.ImportXML(openFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Czy jest włączony import układu konfiguracji JST-JO.
        /// </summary>
        /// <returns>Wartość true lub false.</returns>
        public override bool ImportUkladuKonfiguracjiDostepny()
        {
            // Import is offered only with the budget-year import permission.
            return Manager.UserHasAccess(DBWrapper.ACL.Uchwaly_RokBudzetowy.Importowanie);
        }
        #endregion Model.Uchwaly

		#region Model.Sprawozdania.Drzewko

		/// <summary>
		/// Zwraca Helpera obsługującego dane kontrolne
		/// </summary>
		/// <param name="spr">Sprawozdanie dla którego bedzie tworzona instancja</param>
		/// <returns></returns>
		public override AbstractSprawozdanieHelper MakeSprawozdanieHelper(Sprawozdanie spr)
		{
			// The JST report helper is shared by both levels.
			return new SprawozdanieHelperJST(spr);
		}

		public override AbstractDrzewko MakeSprawozdaniaDrzewko()
		{
			return new SprawozdaniaDrzewkoJST();
		}

		public override ListaSprawozdan MakeListaSprawozdan(ListaSprawozdanParameters lsp)
		{
			return new ListaSprawozdanJST(lsp);
		}
		
		public override SprawozdaniaPozycjaWszystko MakeSprawozdaniaPozycjaWszystko()
		{
			return new SprawozdaniaPozycjaWszystkoJST();
		}


		public override Okres MakeOkresSprawozdawczy()
		{
			// The only report object specific to this level; the period list still comes from
			// ListaOkresowJST.
			return new OkresSOLTENOR();
		}

		public override ListaOkresow MakeListaOkresowSprawozdawczych()
		{
			return new ListaOkresowJST();
		}
		#endregion Model.Sprawozdania.Drzewko

		#region Model.Administracja.SlownikHelper

		/// <summary>
		/// Zwraca kod slownika STATUSÓW SPRAWOZDAŃ DLA JST
		/// </summary>
		/// <returns></returns>
		public override Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowSprawozdan()
		{
			return SlownikHelper.Kod.statusySprawozdanJST;
		}


		#endregion Model.Administracja.SlownikHelper

		#region DBWrapper.Administracja.DBJednostka

		public override DataTable MakeDataTableDysponenciDotacjiDlaDanychKontrolnych(Guid jst_ID, DateTime stanNa)
		{
			// jst_ID and stanNa are not used; the control-data grantors are read with no filter.
			return new DBJednostka().PodajDysponentowDotacji();
		}

		public override DataTable MakeDataTableDysponenciDotacji(Guid jst_ID, DateTime stanNa)
		{
            // Unlike the call above, this one filters by unit and date.
            return new DBJednostka().PodajDysponentowDotacjiJST(jst_ID, stanNa);
		}

		#endregion DBWrapper.Administracja.DBJednostka
    }
}
