/*
 * Implements the factory for the RIO subsystem, supplying RIO-specific helpers, trees, report
 * lists, wizards and dictionary codes, and switching on several feature flags. Adding a unit is
 * refused by throwing. Planning-document layouts use two fixed Guids, projekt and uchwala: unless
 * only retrieval is asked for, the layout is first copied from projekt to uchwala and then loaded
 * from uchwala. Tasks and investment funding sources are created with that same uchwala Guid.
 */
using System;

namespace Model.Common
{
    public class RioFactory : SubSystemFactory
    {
        /// <summary>
        /// Adding a unit is unsupported, so this throws instead of returning a context-menu string;
        /// getAdministracjaJednostkiTypOdbiorcy does the same.
        /// </summary>
        public override string getAdministracjaJednostkiDodawanieContextMenu()
        {
            throw new Exception("Nie mozna dodac jednostki");
        }

        public override string getNazwaDlaPoziomu()
        {
            return "BeSTia";
        }

        /// <summary>
        /// No recipient-type Guid is given here; TypOdbiorcy below resolves the "RIO" dictionary
        /// entry instead.
        /// </summary>
        public override Guid getAdministracjaJednostkiTypOdbiorcy()
        {
            throw new Exception("Nie mozna dodac jednostki");
        }

        /// <summary>
        /// wersjaProgramu is ignored; the title is fixed.
        /// </summary>
        public override string getAdministracjaTytulGlownegoOkna(string wersjaProgramu)
        {
            return "Bestia RIO";
        }

        public override bool CzyDostepnaGalazJednostkiRegon()
        {
            return true;
        }

        public override bool CzyDostepnaKonfiguracjaApiRegon()
        {
            return true;
        }
        
        /// <summary>
        /// Unlike the two flags above, which are always true, this one depends on whether the
        /// current user has ACL access to REGON import.
        /// </summary>
        public override bool CzyDostepnyImportApiREGON()
        {
            return DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_JednostkaRegon.Importowanie);
        }

        public override AbstractWysylkaHelper MakeWysylkaHelper()
        {
            return new WysylkaHelperRIO();
        }

        /// <summary>
        /// Each read calls the dictionary lookup for code "RIO" in typyOdbiorcow again; nothing is
        /// stored on this object.
        /// </summary>
        public override Model.Administracja.PozycjaSlownika TypOdbiorcy
        {
            get
            {
                return Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyOdbiorcow, "RIO");
            }
        }

        public override Model.Uchwaly.AbstractDokumentHelper MakeDokumentHelper(Model.Uchwaly.Dokument dok)
        {
            return new Model.Uchwaly.DokumentHelperRIO(dok);
        }

        public override Model.Administracja.SlownikHelper.Kod  MakeKodSlownikaStatusowDokumentuPlanistycznego()
        {
            return Model.Administracja.SlownikHelper.Kod.statusyDokumentowPlanistycznychRIO;
        }

        public override Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuWPF()
        {
            return Model.Administracja.SlownikHelper.Kod.statusyDokumentowWPF_RIO;
        }

        public override Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowSymulacjiWPF()
        {
            return Model.Administracja.SlownikHelper.Kod.statusyDokumentowSymulacjiWPF;
        }

        public override AbstractDrzewko MakeUchwalyDrzewko()
        {
            return new Model.Uchwaly.Drzewko.DrzewkoRIO();
        }

        public override AbstractDrzewko MakeWPFDrzewko()
        {
            return new Model.UchwalyWPF.Drzewko.DrzewkoRIO();
        }

        /// <summary>
        /// If tylkoPobierz is false, the layout under projekt is copied to uchwala for this unit,
        /// year and document type, and only then is the uchwala layout loaded. If tylkoPobierz is
        /// true, whatever is already under uchwala is loaded unchanged.
        /// </summary>
        public override Model.Uchwaly.UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid jstConstID, int rok, Guid typDokPlanistycznego, bool tylkoPobierz)
        {
            Guid projekt = new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44");
            Guid uchwala = new Guid("BAA6230A-D5D2-4139-BF5F-DA3085CEBE13");
            if (!tylkoPobierz)
            {
                Model.Uchwaly.UkladDokumentowPlanistycznych.SkopiujUkladZProjektowDoUchwal(projekt, uchwala, jstConstID, rok, typDokPlanistycznego);
            }
            return new Model.Uchwaly.UkladDokumentowPlanistycznych(jstConstID, rok, uchwala, typDokPlanistycznego);
        }

        public override Model.Uchwaly.UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid id)
        {
            return new Model.Uchwaly.UkladDokumentowPlanistycznych(id);
        }

        public override Model.Uchwaly.Zadanie MakeZadanie(Guid ID, Guid typID)
        {
            // The third argument is the same Guid literal as uchwala in
            // MakeUkladDokumentowPlanistycznych above.
            return new Model.Uchwaly.Zadanie(ID, typID, new Guid("BAA6230A-D5D2-4139-BF5F-DA3085CEBE13"));
        }

        public override Model.Uchwaly.ZrodloFinansowaniaInwestycji MakeZrodloFinansowaniaInwestycji(Guid ID)
        {
            // Uses the same Guid literal as uchwala, as MakeZadanie does.
            return new Model.Uchwaly.ZrodloFinansowaniaInwestycji(ID, new Guid("BAA6230A-D5D2-4139-BF5F-DA3085CEBE13"));
        }

        public override bool CzyWidocznaKolumnaDataWyslaniaJST()
        {
            return true;
        }

        public override bool CzyWidocznaKolumnaDataWyslaniaRIO()
        {
            return true;
        }

        public override AbstractDrzewko MakeSprawozdaniaDrzewko()
        {
            return new Model.Sprawozdania.Drzewko.SprawozdaniaDrzewkoRIO();
        }

        public override Model.Sprawozdania.ListaSprawozdan MakeListaSprawozdan(Model.Sprawozdania.ListaSprawozdanParameters lsp)
        {            
            return new Model.Sprawozdania.ListaSprawozdanRIO(lsp);
        }

        public override Model.Sprawozdania.Drzewko.SprawozdaniaPozycjaWszystko MakeSprawozdaniaPozycjaWszystko()
        {
            return new Model.Sprawozdania.Drzewko.SprawozdaniaPozycjaWszystkoRIO();
        }

        public override Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowSprawozdan()
        {
            return Model.Administracja.SlownikHelper.Kod.statusySprawozdanRIO;
        }

        public override Model.Sprawozdania.AbstractSprawozdanieHelper MakeSprawozdanieHelper(Model.Sprawozdania.Sprawozdanie spr)
        {
            return new Model.Sprawozdania.SprawozdanieHelperRIO(spr);
        }

        /// <summary>
        /// Offers two wizards, prepare all and then prepare selected; the two overloads below do
        /// the same for Uchwaly and WPF document lists. The base class returns null for all three.
        /// </summary>
        public override KoleckcjaKreatorow PodajKreatoryDlaPrzygotowaniaWysylki(Model.Sprawozdania.ListaSprawozdan lista)
        {
            KoleckcjaKreatorow tmp = new KoleckcjaKreatorow();
            tmp.Add(new Model.Sprawozdania.Kreatory.PrzygotujDoWyslaniaWszystkie(lista));
            tmp.Add(new Model.Sprawozdania.Kreatory.PrzygotujDoWyslaniaZaznaczone(lista));
            return tmp;
        }
        public override KoleckcjaKreatorow PodajKreatoryDlaPrzygotowaniaWysylkiDokumentow(Model.Uchwaly.ListaDokumentow lista)
        {
            KoleckcjaKreatorow tmp = new KoleckcjaKreatorow();
            tmp.Add(new Model.Uchwaly.Kreatory.PrzygotujDoWyslaniaWszystkieDokumenty(lista));
            tmp.Add(new Model.Uchwaly.Kreatory.PrzygotujDoWyslaniaZaznaczoneDokumenty(lista));
            return tmp;
        }
        public override KoleckcjaKreatorow PodajKreatoryDlaPrzygotowaniaWysylkiDokumentow(Model.UchwalyWPF.ListaDokumentowWPF lista)
        {
            KoleckcjaKreatorow tmp = new KoleckcjaKreatorow();
            tmp.Add(new Model.UchwalyWPF.Kreatory.PrzygotujDoWyslaniaWszystkieDokumenty(lista));
            tmp.Add(new Model.UchwalyWPF.Kreatory.PrzygotujDoWyslaniaZaznaczoneDokumenty(lista));
            return tmp;
        }

        /// <summary>
        /// Resolves the "RIO" recipient-type ID the same way as TypOdbiorcy, then asks the database
        /// layer for year/quarter rows for that ID and typ.
        /// </summary>
        public override System.Data.DataTable MakeDataTableRokKwartal(Guid typ)
        {
            DBWrapper.Administracja.DBSzablonyImportuDanychKontrolnych db = new DBWrapper.Administracja.DBSzablonyImportuDanychKontrolnych();
            return db.GetRokKwartal(Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyOdbiorcow, "RIO").ID, typ);
        }

        public override bool CzyDostepneAutomatycznePrzetwarzaniePaczek()
        {
            return true;
        }
    }
}
