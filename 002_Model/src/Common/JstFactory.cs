using System;
using Model.Administracja;
using Model.Uchwaly.Drzewko;
using Model.UchwalyWPF.Drzewko;
using Model.Uchwaly;
using Model.Sprawozdania;
using DBWrapper.Administracja;
using Model.Sprawozdania.Drzewko;
using System.Windows.Forms;
using System.Data;

namespace Model.Common
{
	/// <summary>
	/// Fabryka obiektów zależnych od subsystemu.
	/// </summary>
	public class JstFactory : Model.Common.SubSystemFactory
	{
		#region Administracja

		/// <summary>
		/// Zwraca nazwę skrótu dla typu jednostki nadrzędnej JST
		/// </summary>
		/// <returns></returns>
		public override string getAdministracjaJednostkiDodawanieContextMenu()
		{
			// At JST level the parent unit type label is given, where JoFactory throws.
			return "JST";
		}

		/// <summary>
		/// Zwraca nazwę dla obecnego poziomu (JST lub JO).
		/// </summary>
		/// <returns></returns>
		public override string getNazwaDlaPoziomu()
		{
			return "BeSTia";
		}

		/// <summary>
		/// Zwraca GUID typu odbiorcy dla JST
		/// </summary>
		/// <returns></returns>
		public override Guid getAdministracjaJednostkiTypOdbiorcy()
		{
			// The same recipient-type GUID as in JoFactory.
			return new Guid("67BDDC0D-91E7-4CC7-8B5F-0F80CC1F1338");
		}


        /// <summary>
        /// Czy jest włączony eksport jednostki BeSTia
        /// </summary>
        /// <returns></returns>
        public override bool CzyDostepnyEksportJednostkiOrganizacyjnej()
        {
            // Export is always on here, with no permission check, unlike import at the JO level.
            return true;
        }

        /// <summary>
        /// Czy jest włączony eksport jednostki BeSTia
        /// </summary>
        /// <returns></returns>
        public override bool CzyDostepnyEksportSlownikaPozycjiUzupelnien()
        {
            return true;
        }

        /// <summary>
		/// Zwraca napis dla glownego okna poziomu JST.
		/// </summary>
		/// <returns></returns>
		public override string getAdministracjaTytulGlownegoOkna(string wersjaProgramu)
		{
			return "Bestia JST";
		}

		/// <summary>
		/// W poziomie JST ma byc false
		/// </summary>
		/// <returns></returns>
		public override bool CzyDostepnaGalazJednostkiRegon()
		{
			// The REGON unit branch is hidden at this level.
			return false;
		}

        /// <summary>
        /// Czy jest dostępny przycisk konfiguracji API regon w oknie dodawania nowej jednostki lub dodawania usługi klienta w BeSTia oraz czy jest widoczny guzik konfiguracji w narzędziach.
        /// </summary>
        /// <returns></returns>
        public override bool CzyDostepnaKonfiguracjaApiRegon()
        {
            // Keeps the base behaviour; the override changes nothing.
            return base.CzyDostepnaKonfiguracjaApiRegon();
        }

        /// <summary>
        /// W poziomie JST ma byc true
        /// </summary>
        /// <returns></returns>
        public override bool CzyNazwaSkrWidoczna()
        {
            return true;
        }

        /// <summary>
        /// W poziomie JST ma byc true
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
			return new WysylkaHelperJST();
		}


        /// <summary>
        /// Tworzy obiekt klasy jstSelector JST.
        /// </summary>
        /// <returns></returns>
        public override Model.Administracja.jstSelector MakeJstSelector(DateTime dataSlownika)
        {
            return new Model.Administracja.jstSelectorJST(dataSlownika);
        }

        /// <summary>
        /// Tworzy obiekt klasy jstSelector JST.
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
                // Looked up by the dictionary code "JST" on every read.
                return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST");
            }
        }

        #region Model.Uchwaly
        /// <summary>
		/// Zwraca obiekt klasy DokumentHelperJST JST.
		/// </summary>
		/// <returns></returns>
		public override AbstractDokumentHelper MakeDokumentHelper(Model.Uchwaly.Dokument dok)
		{
			return new DokumentHelperJST(dok);
		}
        #endregion Model.Uchwaly

        #region Model.Uchwaly.Drzewko
        /// <summary>
		/// Zwraca kod slownika STATUSY DOKUMENTOW PLANISTYCZNYCH DLA JST - JO
		/// </summary>
		/// <returns></returns>
		public override SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuPlanistycznego()
		{
			// JST planning documents use their own status dictionary, unlike JO.
			return SlownikHelper.Kod.statusyDokumentowPlanistycznychJST;
		}

		/// <summary>
		/// Zwraca kod slownika STATUSY DOKUMENTOW WPF DLA JST - JO
		/// </summary>
		/// <returns></returns>
		public override SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuWPF()
		{
            // WPF documents have their own JST dictionary here, whereas JO reuses the planning
            // one.
            return SlownikHelper.Kod.statusyDokumentowWPF_JST;
		}

		/// <summary>
		/// Zwraca kod slownika STATUSY DOKUMENTOW SYMULACJI WP DLA JST - JO
		/// </summary>
		/// <returns></returns>
		public override SlownikHelper.Kod MakeKodSlownikaStatusowSymulacjiWPF()
		{
			return SlownikHelper.Kod.statusyDokumentowSymulacjiWPF;
		}

		/// <summary>
		/// Tworzy obiekt klasy DrzewkoJST JST.
		/// </summary>
		/// <returns></returns>
		public override AbstractDrzewko MakeUchwalyDrzewko()
		{
			// Fully qualified because both tree namespaces define DrzewkoJST.
			return new Model.Uchwaly.Drzewko.DrzewkoJST();
		}

		/// <summary>
		/// Tworzy obiekt klasy DrzewkoJST JST.
		/// </summary>
		/// <returns></returns>
		public override AbstractDrzewko MakeWPFDrzewko()
		{
		    // JST has a WPF plan tree; in JoFactory this returns null.
		    return new Model.UchwalyWPF.Drzewko.DrzewkoJST();
		}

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
            // This plan type is passed as both the source and target project type of the copy and
            // as the layout's project type.
            Guid typDokPlanistycznegoPlan = new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44");
            // Unless only reading, the project layout is copied into the resolutions layout first,
            // so the object below sees the copied data.
            if (!tylkoPobierz)
            {
                //To niestety trzeba zrobić. Problem w tym, że dla jst nie ma aktualnie projektu 
                //jeżeli zajdzie potrzeba uda się to zmienić.
                UkladDokumentowPlanistycznych.SkopiujUkladZProjektowDoUchwal(typDokPlanistycznegoPlan, typDokPlanistycznegoPlan, jstConstID, rok, typDokPlanistycznego);
            }
			// Returned even when new, where JoFactory returns null in that case.
			UkladDokumentowPlanistycznych u = new UkladDokumentowPlanistycznych(jstConstID, rok, 
                typDokPlanistycznegoPlan, typDokPlanistycznego);
			return u;
		}

		/// <summary>
		/// Tworzy obiekt klasy UkladDokumentowPlanistycznych dla JST - JO.
		/// </summary>
        /// <param name="id">Guid który klasa będzie reprezentowała</param>
		/// <returns>Obiekt klasy UkładDokumentowPlanistycznych.</returns>
		public override UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid id)
		{
			return new UkladDokumentowPlanistycznych(id);
		}

        #endregion Model.Uchwaly.Drzewko

        #region Model.Uchwaly
        /// <summary>
        /// Tworzy obiekt klasy Zadanie JST.
        /// </summary>
        /// <param name="ID">Identyfikator zadania.</param>
        /// <param name="typID">Identyfikator typu zadania (np. "inwestycje")</param>
        /// <returns>Obiekt klasy Zadanie.</returns>
        public override Zadanie MakeZadanie(Guid ID, Guid typID)
        {
            // The same fixed document type GUID as the layout methods.
            return new Zadanie(ID, typID, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"));
        }

        /// <summary>
        /// Tworzy obiekt klasy ZrodloFinansowaniaInwestycji JST.
        /// </summary>
        /// <param name="ID">Identyfikator źródła.</param>
        /// <returns>Obiekt klasy ZrodloFinansowaniaInwestycji.</returns>
        public override ZrodloFinansowaniaInwestycji MakeZrodloFinansowaniaInwestycji(Guid ID)
        {
            return new ZrodloFinansowaniaInwestycji(ID, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"));
        }


        /// <summary>
        /// Eksport układu konfiguracji JST.
        /// </summary>
        /// <param name="jstConstID">Identyfikator jst</param>
        public override void EksportUkladuKonfiguracji(Guid jstConstID, int rok)
        {
            // Built for the given year; import at JO level builds it without one.
            UkladKonfiguracjiPlanowFinansowych u = new UkladKonfiguracjiPlanowFinansowych(rok, jstConstID);

            //Weryfikacja poprawności wstawianych danych
            if(!u.Weryfikuj())
                return;

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "Zapisz jako";
                saveFileDialog.OverwritePrompt = true;

                saveFileDialog.DefaultExt = ".xml";
                saveFileDialog.Filter = "Pliki xml|*.xml";

                // The file name suggested is the layout's name.
                saveFileDialog.FileName = u.Nazwa;

                // Cancel ends the method without writing a file.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (saveFileDialog.FileName != string.Empty)
                {
                    // Lets the window repaint before writing the file.
                    Application.DoEvents();

                    u.EksportXML(saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Czy jest włączony eksport układu konfiguracji JST-JO.
        /// </summary>
        /// <returns>Wartość true lub false.</returns>
        public override bool EksportUkladuKonfiguracjiDostepny()
        {
            // Always on at JST level, with no permission check.
            return true;
        }
        #endregion Model.Uchwaly

        #region Model.Sprawozdania.Drzewko
        public override bool CzyWidocznaKolumnaDataWyslaniaJST()
        {
            // The JST send-date column is shown only at this level.
            return true;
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
			// JST periods; JoFactory returns OkresSOLTENOR, but both use ListaOkresowJST.
			return new OkresJST();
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
			// The parameters are not used; this returns the unfiltered control-data grantors.
			return new DBJednostka().PodajDysponentowDotacji();
		}

		public override DataTable MakeDataTableDysponenciDotacji(Guid jst_ID, DateTime stanNa)
		{
            // Filtered by unit and by the given date.
            return new DBJednostka().PodajDysponentowDotacjiJST(jst_ID, stanNa);
		}

		#endregion DBWrapper.Administracja.DBJednostka

		#region Model.Sprawozdania

		/// <summary>
		/// Zwraca Helpera obsługującego dane kontrolne
		/// </summary>
		/// <param name="spr">Sprawozdanie dla którego bedzie tworzona instancja</param>
		/// <returns></returns>
		public override AbstractSprawozdanieHelper MakeSprawozdanieHelper(Sprawozdanie spr)
		{
			return new SprawozdanieHelperJST(spr);
		}

		#endregion Model.Sprawozdania

    }
}
