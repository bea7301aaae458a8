/*
 * Defines the abstract factory through which the program gets subsystem-specific objects and
 * feature flags. One concrete factory is stored statically through Concrete: the first non-null
 * assignment sticks, and reading it before then throws. Virtual members supply defaults, mostly
 * false flags, null for optional helpers and wizard collections, and base-class instances
 * otherwise. Abstract members make each subsystem, such as RioFactory, supply titles, dictionary
 * codes, trees, tasks and planning layouts. The static constructor connects the unit cache to
 * whichever factory is set.
 */
using System;
using DBWrapper.Administracja;
using Model.Administracja;
using Model.Uchwaly;
using Model.Sprawozdania;
using Model.Sprawozdania.Drzewko;
using DBWrapper;
using Model.UchwalyWPF;

namespace Model.Common
{
    public abstract class SubSystemFactory
    {
        // ABSTRACT FACTORY tylko raz na cały program
        private static SubSystemFactory _concretFactory;

        /// <summary>
        /// Installs a delegate on JednostkaCache that checks _concretFactory each time it runs. It
        /// uses the concrete factory's MakeDBJednostkaCache if one is set, and otherwise a plain
        /// DBJednostkaCache. Because this runs in the static constructor, the hook is in place even
        /// before Concrete is assigned.
        /// </summary>
        static SubSystemFactory()
        {
            DBWrapper.CacheManager.JednostkaCache.Wrapper = () => _concretFactory != null ? _concretFactory.MakeDBJednostkaCache() : new DBJednostkaCache();
        }

        public static SubSystemFactory Concrete
        {
            get
            {
                if (_concretFactory == null)
                    throw new Exception("Concrete factory has not been initialized");
                return _concretFactory;
            }

            // A second assignment throws, even with the same instance. Assigning null while unset
            // leaves the field unset, so a later real assignment still succeeds.
            set
            {
                if (_concretFactory == null)
                    _concretFactory = value;
                else
                    throw new Exception("Concrete factory can be intialized once only");
            }
        }

        public virtual bool CzyDostepnyEksportJednostkiOrganizacyjnej()
        {
            return false;
        }
        public virtual bool CzyDostepnyImportJednostkiOrganizacyjnej()
        {
            return false;
        }

        public virtual bool CzyDostepnyEksportSlownikaPozycjiUzupelnien()
        {
            return false;
        }

        public virtual bool CzyDostepnyImportSlownikaPozycjiUzupelnien()
        {
            return false;
        }

        public virtual bool CzyDostepnaGalazJednostkiRegon()
        {
            return false;
        }

        public virtual bool CzyDostepnaKonfiguracjaApiRegon()
        {
            return false;
        }

        public virtual bool CzyDostepnyImportApiREGON()
        {
            return false;
        }

        public virtual bool CzyNazwaSkrWidoczna()
        {
            return false;
        }

        /// <summary>
        /// This is the only one of these visibility flags that defaults to true.
        /// </summary>
        public virtual bool CzyRegonUrzeduWidoczny()
        {
            return true;
        }

        public virtual bool CzyOkresRachynkuWidoczny()
        {
            return false;
        }

        #region Metody Factory

        public abstract  string getAdministracjaJednostkiDodawanieContextMenu();

        public abstract string  getNazwaDlaPoziomu();

        public abstract Guid getAdministracjaJednostkiTypOdbiorcy();

        public abstract string getAdministracjaTytulGlownegoOkna(string wersjaProgramu);

        /// <summary>
        /// Called by the cache delegate from the static constructor; override to give a subsystem
        /// its own cache type.
        /// </summary>
        public virtual DBJednostkaCache MakeDBJednostkaCache()
        {
            return new DBJednostkaCache();
        }

        public abstract  Model.Administracja.PozycjaSlownika TypOdbiorcy { get; }
        /// <summary>
        /// Null by default; RioFactory returns a WysylkaHelperRIO.
        /// </summary>
        public virtual AbstractWysylkaHelper MakeWysylkaHelper()
        {
            return null;
        }
        
        public abstract Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuPlanistycznego();

        public abstract Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuWPF();

        public abstract Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowSymulacjiWPF();
        

        public virtual Model.Administracja.jstSelector MakeJstSelector(DateTime dataSlownika)
        {
            return new Model.Administracja.jstSelector(dataSlownika);

        }
        public virtual Model.Administracja.jstSelector MakeJstSelector()
        {
            return new Model.Administracja.jstSelector();
        }

        /// <summary>
        /// Does nothing by default, matching EksportUkladuKonfiguracjiDostepny, which returns
        /// false.
        /// </summary>
        public virtual void EksportUkladuKonfiguracji(Guid jstConstID, int rok)
        {

        }
        public virtual bool EksportUkladuKonfiguracjiDostepny()
        {
            return false;
        }

        /// <summary>
        /// Does nothing by default, matching ImportUkladuKonfiguracjiDostepny, which returns false.
        /// </summary>
        public virtual void ImportUkladuKonfiguracji(Guid jstConstID)
        {

        }
        public virtual bool ImportUkladuKonfiguracjiDostepny()
        {
            return false;
        }


        public abstract AbstractDrzewko MakeUchwalyDrzewko();

        public abstract AbstractDrzewko MakeWPFDrzewko();

        public virtual bool CzyWidocznaKolumnaDataWyslaniaJST()
        {
            return false;
        }
        public virtual bool CzyWidocznaKolumnaDataWyslaniaRIO()
        {
            return false;
        }
        public virtual bool CzyWidocznaKolumnaPotwierdzenia()
        {
            return false;
        }


        /// <summary>
        /// Non-virtual, so every subsystem gets the same list types from these two methods.
        /// </summary>
        public Model.Uchwaly.ListaLatBudzetowych MakeListaLatBudzetowych()
        {
            return new Model.Uchwaly.ListaLatBudzetowych();
        }
        public Model.UchwalyWPF.ListaLatBazowychWPF MakeListaLatBazowychWPF()
        {
            return new Model.UchwalyWPF.ListaLatBazowychWPF();
        }

        public abstract Model.Uchwaly.UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid jstConstID, int rok, Guid typDokPlanistycznego, bool tylkoPobierz);

        public abstract Model.Uchwaly.UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid id);

        public abstract Model.Uchwaly.Zadanie MakeZadanie(Guid ID, Guid typID);

        public abstract Model.Uchwaly.ZrodloFinansowaniaInwestycji MakeZrodloFinansowaniaInwestycji(Guid ID);

        /// <summary>
        /// Null by default, as are MakeListaSprawozdan and the wizard and year/quarter methods
        /// below; RioFactory overrides each of these.
        /// </summary>
        public virtual AbstractDrzewko MakeSprawozdaniaDrzewko()
        {
            return null;
        }

        public virtual Model.Sprawozdania.ListaSprawozdan MakeListaSprawozdan(Model.Sprawozdania.ListaSprawozdanParameters lsp)
        {
            return null;
        }

        public virtual Model.Sprawozdania.Drzewko.SprawozdaniaPozycjaWszystko MakeSprawozdaniaPozycjaWszystko()
        {
            return new Model.Sprawozdania.Drzewko.SprawozdaniaPozycjaWszystko();
        }

        public virtual Model.Sprawozdania.Okres MakeOkresSprawozdawczy()
        {
            return new Model.Sprawozdania.Okres();
        }

        public virtual Model.Sprawozdania.ListaOkresow MakeListaOkresowSprawozdawczych()
        {
            return new Model.Sprawozdania.ListaOkresow();
        }

        /// <summary>
        /// Both jst_ID overloads run the same PodajDysponentowDotacji(jst_ID) query through a new
        /// DBJednostka.
        /// </summary>
        public virtual System.Data.DataTable MakeDataTableDysponenciDotacjiDlaDanychKontrolnych(Guid jst_ID, DateTime stanNa)
        {
            DBJednostka db = new DBJednostka();
            return db.PodajDysponentowDotacji(jst_ID);
        }
        public virtual System.Data.DataTable MakeDataTableDysponenciDotacji(Guid jst_ID, DateTime stanNa)
        {
            DBJednostka db = new DBJednostka();
            return db.PodajDysponentowDotacji(jst_ID);
        }

        /// <summary>
        /// This overload queries by stanNa instead of by unit.
        /// </summary>
        public virtual System.Data.DataTable MakeDataTableDysponenciDotacji(DateTime stanNa)
        {
            DBJednostka db = new DBJednostka();
            return db.PodajDysponentowDotacji(stanNa);
        }

        public abstract Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowSprawozdan();
        
        /// <summary>
        /// Returns a base helper rather than null; RioFactory returns DokumentHelperRIO.
        /// </summary>
        public virtual  Model.Uchwaly.AbstractDokumentHelper MakeDokumentHelper(Model.Uchwaly.Dokument dok)
        {
            return new Model.Uchwaly.AbstractDokumentHelper(dok);
        }

       
        /// <summary>
        /// Returns a base helper rather than null; RioFactory returns SprawozdanieHelperRIO.
        /// </summary>
        public virtual Model.Sprawozdania.AbstractSprawozdanieHelper MakeSprawozdanieHelper(Model.Sprawozdania.Sprawozdanie spr)
        {
            return new Model.Sprawozdania.AbstractSprawozdanieHelper(spr);
        }

        public virtual KoleckcjaKreatorow PodajKreatoryDlaPrzygotowaniaWysylki(Model.Sprawozdania.ListaSprawozdan lista)
        {
            return null;
        }
        public virtual KoleckcjaKreatorow PodajKreatoryDlaPrzygotowaniaWysylkiDokumentow(Model.Uchwaly.ListaDokumentow lista)
        {
            return null;
        }

        public virtual KoleckcjaKreatorow PodajKreatoryDlaPrzygotowaniaWysylkiDokumentow(Model.UchwalyWPF.ListaDokumentowWPF lista)
        {
            return null;
        }

        public virtual System.Data.DataTable MakeDataTableRokKwartal(Guid typ)
        {
            return null;
        }

        /// <summary>
        /// False by default; RioFactory turns it on.
        /// </summary>
        public virtual bool CzyDostepneAutomatycznePrzetwarzaniePaczek()
        {
            return false;
        }


        #endregion
    }
}
