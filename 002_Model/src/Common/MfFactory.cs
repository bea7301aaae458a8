/*
 * SubSystemFactory variant that answers each query with fixed values or MF-suffixed types: it
 * switches on the REGON branch, REGON API configuration, extra list columns and automatic package
 * processing, returns constant strings, passes one fixed GUID into the planning document layout,
 * task and funding source objects, picks MF dictionary codes for statuses, and builds the MF
 * helpers, trees, report list and period classes. Only the REGON import switch and the dictionary
 * lookups depend on runtime state.
 */
using System;
using Model.Administracja;
using System.Data;
using DBWrapper.Administracja;
using Model.Uchwaly.Drzewko;
using Model.Uchwaly;
using Model.UchwalyWPF.Drzewko;
using Model.Sprawozdania;
using System.Data;
using Model.Sprawozdania.Drzewko;

namespace Model.Common
{
    public class MfFactory : SubSystemFactory
    {
        public override string getAdministracjaJednostkiDodawanieContextMenu()
        {
            return "MF";
        }

        public override string getNazwaDlaPoziomu()
        {
            return "BeSTia";
        }

        public override Guid getAdministracjaJednostkiTypOdbiorcy()
        {
            // Same GUID literal as the one passed to UkladDokumentowPlanistycznych, Zadanie and
            // ZrodloFinansowaniaInwestycji below; they stay equal only if all four are changed
            // together.
            return new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44");
        }

        public override string getAdministracjaTytulGlownegoOkna(string wersjaProgramu)
        {
            // string.Format with no arguments returns the literal unchanged.
            return string.Format("Bestia MF");
        }


        public override bool CzyDostepnaGalazJednostkiRegon()
        {
            return true;
        }
        public override bool CzyDostepnaKonfiguracjaApiRegon()
        {
            return true;
        }
        public override bool CzyDostepnyImportApiREGON()
        {
            // The only REGON switch here that depends on the current user, through the ACL
            // manager's check of the import right.
            return DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_JednostkaRegon.Importowanie);
        }

        public override AbstractWysylkaHelper MakeWysylkaHelper()
        {
            return new WysylkaHelperMF();
        }

        public override PozycjaSlownika TypOdbiorcy
        {
            get
            {
                // Looks the entry up in the typyOdbiorcow dictionary on every read rather than
                // caching it.
                return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF");
            }
        }

        public override Uchwaly.AbstractDokumentHelper MakeDokumentHelper(Model.Uchwaly.Dokument dok)
        {
            return new DokumentHelperMF(dok);
        }

        public override Uchwaly.UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid jstConstID, int rok, Guid typDokPlanistycznego, bool tylkoPobierz)
        {
            // The fixed GUID takes the third constructor position; tylkoPobierz is not passed on.
            return new UkladDokumentowPlanistycznych(jstConstID, rok, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"), typDokPlanistycznego);
        }

        public override Uchwaly.UkladDokumentowPlanistycznych MakeUkladDokumentowPlanistycznych(Guid id)
        {
            // Loads an existing layout by its ID with no fixed GUID involved.
            return new UkladDokumentowPlanistycznych(id);
        }

        public override Zadanie MakeZadanie(Guid ID, Guid typID)
        {
            // The task receives the same fixed GUID as the layout above.
            return new Zadanie(ID, typID, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"));
        }

        public override ZrodloFinansowaniaInwestycji MakeZrodloFinansowaniaInwestycji(Guid ID)
        {
            return new ZrodloFinansowaniaInwestycji(ID, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"));
        }

        public override Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuPlanistycznego()
        {
            // Dictionary code for planning document statuses in this variant.
            return SlownikHelper.Kod.statusyDokumentowPlanistycznychMF;
        }

        public override Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowDokumentuWPF()
        {
            return SlownikHelper.Kod.statusyDokumentowWPF_MF;
        }

        public override Model.Administracja.SlownikHelper.Kod MakeKodSlownikaStatusowSymulacjiWPF()
        {
            // Unlike the two codes above, this code carries no MF suffix.
            return SlownikHelper.Kod.statusyDokumentowSymulacjiWPF;
        }

        public override AbstractDrzewko MakeUchwalyDrzewko()
        {
            // Fully qualified because the namespaces imported here hold two classes named
            // DrzewkoMF.
            return new Model.Uchwaly.Drzewko.DrzewkoMF();
        }

        public override AbstractDrzewko MakeWPFDrzewko()
        {
            return new Model.UchwalyWPF.Drzewko.DrzewkoMF();
        }

        public override bool CzyWidocznaKolumnaDataWyslaniaRIO()
        {
            return true;
        }

        public override bool CzyWidocznaKolumnaPotwierdzenia()
        {
            return true;
        }


        public override AbstractDrzewko MakeSprawozdaniaDrzewko()
        {
            return new SprawozdaniaDrzewkoMF();
        }

        public override ListaSprawozdan MakeListaSprawozdan(ListaSprawozdanParameters lsp)
        {
            // The parameters go straight to the MF report list.
            return new ListaSprawozdanMF(lsp);
        }

        public override Model.Sprawozdania.Drzewko.SprawozdaniaPozycjaWszystko MakeSprawozdaniaPozycjaWszystko()
        {
            return new SprawozdaniaPozycjaWszystkoMF();
        }

        public override Okres MakeOkresSprawozdawczy()
        {
            return new OkresMF();
        }

        public override ListaOkresow MakeListaOkresowSprawozdawczych()
        {
            return new ListaOkresowMF();
        }



        public override SlownikHelper.Kod MakeKodSlownikaStatusowSprawozdan()
        {
            return SlownikHelper.Kod.statusySprawozdanMF;
        }

        public override AbstractSprawozdanieHelper MakeSprawozdanieHelper(Sprawozdanie spr)
        {
            return new SprawozdanieHelperMF(spr);
        }

        public override DataTable MakeDataTableRokKwartal(Guid typ)
        {
            // Resolves the ID of the same dictionary entry TypOdbiorcy returns and asks the DB
            // wrapper for the year and quarter table of that recipient type and the given template
            // type.
            return new DBSzablonyImportuDanychKontrolnych().GetRokKwartal(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF").ID, typ);
        }

        public override bool CzyDostepneAutomatycznePrzetwarzaniePaczek()
        {
            // Turns on automatic package processing for this variant.
            return true;
        }
    }
}
