/*
 * Prepares outgoing communication packages for a local government unit: planning documents,
 * reports for a reporting period, and the organisational unit dictionary. The document and report
 * methods first validate their input: category, status attribute, electronic signatures, the
 * previous sending, adoption date and budget year for documents; blocking errors and signature
 * counts for reports. They stop by throwing or by returning null before any package is built. They
 * then create a PaczkaKomunikacyjna, add recipients resolved from the address book by recipient
 * type, and add reference transfers for the units involved ahead of the documents or reports
 * themselves. The two UstawDateWyslania methods record a sending date only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Model.Administracja;
using Model.Komunikacja;
using Model.Sprawozdania;
using Model.Common;
using Velletec.Library.DbWrapper;
using DBWrapper.Sprawozdania;
using AbstractDomainClass = Model.Common.AbstractDomainClass;
using KsiazkaAdresowaHelper = Model.Common.KsiazkaAdresowaHelper;
 using Velletec.Library.UserAccess;

namespace Model.Uchwaly
{
    /// <summary>
    /// RIO always receives planning documents, DFST MF is added for documents in the WPF
    /// supercategory, and report recipients come from the report package's configured recipient
    /// types.
    /// </summary>
    public class WysylkaHelperJST : AbstractWysylkaHelper
    {
        public WysylkaHelperJST() : base() { }

        /// <summary>
        /// Both preparation features are always enabled for this helper.
        /// </summary>
        public override bool DostepnePrzygotowanieDoWyslaniaDokumentow
        {
            get
            {
                return true;
            }
        }

        public override bool DostepnePrzygotowanieDoWyslaniaSprawozdan
        {
            get
            {
                return true;
            }
        }

        public override bool MozeDystrybuowacSlownikJednostek
        {
            get
            {
                // At the "SOLTENOR BeSTia" level the unit dictionary is not distributed; every other
                // level may distribute it.
                if(SubSystemFactory.Concrete.getNazwaDlaPoziomu()=="SOLTENOR BeSTia")
                {
                    return false;
                }
                return true;
            }
        }

        public override PaczkaKomunikacyjna PrzygotujDokumentPlanistycznyDoWysylki(Dokument dokument)
        {
            // Financial plans and their changes are rejected first, by comparing the document
            // category with the dictionary entries for those codes.
            if ((Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(
                SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                "PlanFinansowy").ID ||
                (Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(
                    SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                    "ZmianaPlanuFinansowego").ID)
            {
                throw new Exception("Nie można wysłać planu finansowego do RIO.");
            }
            if ((Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(
                SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                "SWPF").ID)
            {
                throw new Exception("Nie można wysłać symulacji WPF do RIO.");
            }
            // Checks run in a fixed order and the first failing one throws, so a document that
            // breaks several rules reports only the earliest, and no package exists after a
            // failure.
            if (!dokument.StatusManager.SprawdzAtrybut("UmozliwiaWyslanie"))
            {
                throw new Exception("Status tego dokumentu nie pozwala na jego wysłanie.");
            }

            if (dokument.CzyObslugiwacPodpisElektroniczny)
            {
                if (dokument.PodajLiczbePodpisow() == 0)
                {
                    throw new Exception("Dokument musi zawierać przynajmniej jeden podpis elektroniczny.");
                }
                // Every signature must be verified and valid; one unverified or invalid signature
                // rejects the document even if the others are fine.
                foreach (PodpisXades podpis in dokument.ListaPodpisow)
                {
                    if (podpis.StatusWeryfikacji == "Niezweryfikowany" || !podpis.Poprawny)
                    {
                        throw new Exception("Dokument musi być podpisany zweryfikowanym, prawidłowym podpisem.");
                    }
                }
            }

            if (!dokument.SprawdzCzyPoprzedniWyslano())
            {
                throw new Exception("Poprzedni dokument nie został wysłany.");
            }

            if (!dokument.SprawdzDatePodjecia())
            {
                throw new Exception("Data podjęcia jest późniejsza niż data wysyłki.");
            }

            // With last budget year Y, a document year up to Y-2 is rejected; for Y = 30, year 28
            // fails while 29 and 30 pass, and the message names 29.
            int RokAktualny = new DBWrapper.Uchwaly.DBRokBudzetowy().PodajOstatniRok();
                                                             
            if (dokument.RokBudzetowy <= RokAktualny - 2)
            {
                throw new Exception("Nie można wysłać dokumentu z roku budżetowego wcześniejszego niż " + (RokAktualny - 1).ToString() + ".");
            }

            // RIO is always a recipient; DFST MF is added only when the document belongs to the
            // WPF supercategory.
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Dokumenty planistyczne", true, false, true);
            paczka.Opis = dokument.PobierzNazwe();
            paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO")));
            if (dokument.CzyNadkategoriaWPF)
            {
                paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(
                    SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF")));
            }

            // Components go in this order: unit dictionary, account periods, paragraph groups,
            // investment funding sources, tasks, the document itself, and unit information last.
            paczka.DodajSkladnik(new SlownikJednostekOrganizacyjnychDataTransfer((Guid)dokument.jstConstId));
            paczka.DodajSkladnik(new OkresyRachunkuDataTransfer((Guid)dokument.jstConstId));

            SimpleParameterCollection paramCollection = new SimpleParameterCollection();
            paramCollection.Add("rokOd", dokument.RokBudzetowy);
            paramCollection.Add("jstConstID", dokument.jstConstId);   

            paczka.DodajSkladnik(new GrupaParagrafowUzytkownikaDataTransfer((Guid)dokument.jstConstId));
            paczka.DodajSkladnik(new ZrodloFinansowaniaInwestycjiUzytkownikaDataTransfer((Guid)dokument.jstConstId));


            paczka.WymagajKolejnosci = true;
            // The unit id is converted through its text form into a one-element array for the task
            // transfer.
            Guid[] jedn = new Guid[] { new Guid(dokument.jstConstId.ToString()) };
            paczka.DodajSkladnik(new ZadanieDataTransfer(jedn));
            paczka.DodajSkladnik(dokument);

            paczka.DodajSkladnik(new JednostkaInformacje(dokument.Jednostka));

            return paczka;
        }

        /// <summary>
        /// Batch variant: validates every document first while collecting distinct unit ids, then
        /// builds one package holding all documents; an empty array throws at once.
        /// </summary>
        public override PaczkaKomunikacyjna[] PrzygotujDokumentPlanistycznyDoWysylki(Dokument[] dokumenty)
        {
            if (dokumenty.Length == 0)
            {
                throw new Exception("Brak dokumentów");
            }

            // Hashtable used as a set of distinct jstConstId values, so a unit shared by several
            // documents is added once; its enumeration order sets the order of l_jednTab.
            Hashtable l_jednostki = new Hashtable();

            // The last budget year is read once for the whole batch.
            int RokAktualny = new DBWrapper.Uchwaly.DBRokBudzetowy().PodajOstatniRok();

            foreach (Dokument dokument in dokumenty)
            {
                if ((Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(
                    SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                    "PlanFinansowy").ID ||
                    (Guid) dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(
                        SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                        "ZmianaPlanuFinansowego").ID)
                {
                    throw new Exception("Nie można wysłać planu finansowego do RIO.");
                }
                if ((Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(
                    SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                    "SWPF").ID)
                {
                    throw new Exception("Nie można wysłać symulacji WPF do RIO.");
                }

                // Unlike the single-document path, blocking errors are checked here, and the
                // verification results are saved before the throw so they appear on the error and
                // warning list.
                if (!dokument.SprawdzenieBledowBlokujacych())
                {
                    dokument.Weryfikator.ZapiszDoBazy();
                    throw new Exception("\nDokument zawiera błędy uniemożliwiające jego wysłanie.\nSprawdź wyniki weryfikacji na liście błędów i ostrzeżeń.\n");
                }

                if (!dokument.StatusManager.SprawdzAtrybut("UmozliwiaWyslanie"))
                {
                    throw new Exception("Status tego dokumentu nie pozwala na jego wysłanie.");
                }

                if (dokument.CzyObslugiwacPodpisElektroniczny)
                {
                    if (dokument.PodajLiczbePodpisow() == 0)
                    {
                        throw new Exception("Dokument musi zawierać przynajmniej jeden podpis elektroniczny.");
                    }

                    foreach (PodpisXades podpis in dokument.ListaPodpisow)
                    {
                        if (podpis.StatusWeryfikacji == "Niezweryfikowany" || !podpis.Poprawny)
                        {
                            throw new Exception("Dokument musi być podpisany zweryfikowanym, prawidłowym podpisem.");
                        }
                    }
                }

                if (!dokument.SprawdzCzyPoprzedniWyslano())
                {
                    throw new Exception("Poprzedni dokument nie został wysłany.");
                }

                if (!dokument.SprawdzDatePodjecia())
                {
                    throw new Exception("Data podjęcia jest późniejsza niż data wysyłki.");
                }

                if (dokument.RokBudzetowy <= RokAktualny - 2)
                {
                    throw new Exception("Nie można wysłać dokumentu z roku budżetowego wcześniejszego niż " + (RokAktualny - 1).ToString() + ".");
                }

                if (!l_jednostki.ContainsKey((Guid)dokument.jstConstId))
                {
                    l_jednostki.Add((Guid)dokument.jstConstId, null);
                }
            }

            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Dokumenty planistyczne", true, false, true);
            // One document gives its specific name as the description; several take the general
            // name of the first document.
            if (dokumenty.Length == 1)
            {
                paczka.Opis = dokumenty[0].PobierzNazwe();
            }
            else
            {
                paczka.Opis = dokumenty[0].PobierzNazweOgolna();
            }
            paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO")));
   
            // Only the first document decides whether DFST MF is added and whose unit information
            // closes the package.
            if (dokumenty[0].CzyNadkategoriaWPF)
            {
                paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(
                    SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF")));
            }

            // Copies the distinct unit ids into an array; documents of units A, B, A give an array
            // holding A and B once each.
            Guid[] l_jednTab = new Guid[l_jednostki.Count];
            int l_i = 0;
            foreach (DictionaryEntry l_jednostka in l_jednostki)
            {
                l_jednTab[l_i] = (Guid) l_jednostka.Key;
                l_i++;
            }

            paczka.DodajSkladnik(new SlownikJednostekOrganizacyjnychDataTransfer(l_jednTab));
            paczka.DodajSkladnik(new OkresyRachunkuDataTransfer(l_jednTab));

            paczka.DodajSkladnik(new GrupaParagrafowUzytkownikaDataTransfer(l_jednTab));
            paczka.DodajSkladnik(new ZrodloFinansowaniaInwestycjiUzytkownikaDataTransfer(l_jednTab));  

            paczka.WymagajKolejnosci = true;
            paczka.DodajSkladnik(new ZadanieDataTransfer(l_jednTab));

            // Documents follow the reference transfers in the order they were passed in.
            foreach (Dokument dokument in dokumenty)
            {
                paczka.DodajSkladnik(dokument);
            }

            paczka.DodajSkladnik(new JednostkaInformacje(dokumenty[0].Jednostka));

            return new PaczkaKomunikacyjna[] { paczka };
        }

        public override void UstawDateWyslaniaDokumentu(Dokument dokument, object dataWyslania)
        {
            // Sets the date only when none is stored, so an existing sending date is never
            // overwritten; a non-DateTime argument such as null stores today's date.
            if (dokument.DataWyslaniaJST == DBNull.Value)
            {
                if (dataWyslania is DateTime)
                {
                    dokument.DataWyslaniaJST = (DateTime)dataWyslania;
                }
                else
                {
                    dokument.DataWyslaniaJST = DateTime.Today;
                }
            }
        }

        /// <summary>
        /// Runs two verification passes over the selected reports and can end with null after
        /// either: blocking errors end with an error dialog, and too few signatures ask the user
        /// whether to go on. Each pass, and the build step, loads every report again from its id
        /// and type.
        /// </summary>
        public override PaczkaKomunikacyjna[] PrzygotujSprawozdaniaDoWysylki(Guid oks_ID, Guid paczka_ID, 
            string nazwaPaczki, bool czyDlaWszystkichJST)
        {          
            DataTable Tabela;

            bool czyPaczka = false;
            PaczkaSprawozdan paczkaSprawozdan = new PaczkaSprawozdan(paczka_ID);
            // A DBNull JOP flag counts as false; the flag is passed on to the query that selects
            // reports to send.
            if (paczkaSprawozdan.ZawieraSprawozdaniaJOP != DBNull.Value)
                czyPaczka = Convert.ToBoolean(paczkaSprawozdan.ZawieraSprawozdaniaJOP);

            Tabela = new DBSprawozdanie().PodajSprawozdaniaDoWyslania(oks_ID, paczka_ID, czyDlaWszystkichJST, czyPaczka);

            // The last day of the reporting period is the dictionary state date used whenever a
            // report is loaded.
            StanSlownikaNaDzien = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(oks_ID);

            // Progress runs over twice Rows.Count, because the two passes below each advance it, so
            // the counter reaches twice the row count.
            AbstractDomainClass.onProgressStart("Weryfikacja", Tabela.Rows.Count * 2);

            int l_i = 0;

            //Weryfikacja przed wysłaniem
            List<string> sprawdajacePokolei = new List<string>();
            foreach (DataRow wiersz in Tabela.Rows)
            {
                Model.Sprawozdania.Sprawozdanie sprawozdanie = Model.Sprawozdania.Sprawozdanie.PodajKonkretneSprawozdanie(
                    StanSlownikaNaDzien,
                    (Guid)wiersz[NameFactory.sb_Sprawozdanie.ID],
                    (Guid)wiersz[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]
                    );
                // Failing reports store their verification results and are listed by name; the
                // loop goes on, so all failing reports appear in one message.
                if (!sprawozdanie.SprawdzenieBledowBlokujacychPrzedWyslaniem())
                {
                    sprawozdanie.Weryfikator.ZapiszDoBazy();
                    sprawdajacePokolei.Add(sprawozdanie.NazwaDlaUzytkownika);
                }
                AbstractDomainClass.onProgressChanged(l_i += 1);
            }
            // The message switches between singular and plural wording by count, and progress is
            // stopped before returning null.
            if (sprawdajacePokolei.Count > 0)
            {
                string wiadomosc=string.Empty; 
                if(sprawdajacePokolei.Count == 1)
                    wiadomosc="Sprawozdanie:";
                else
                    wiadomosc="Sprawozdania:";
                wiadomosc += Environment.NewLine;
                foreach (string sprawozdanie in sprawdajacePokolei)
                {
                    wiadomosc += sprawozdanie;
                    wiadomosc += Environment.NewLine;
                }
                if (sprawdajacePokolei.Count == 1)
                    wiadomosc += "posiada błędy uniemożliwiające wysłanie.";
                else
                    wiadomosc += "posiadają błędy uniemożliwiające wysłanie.";
                wiadomosc += Environment.NewLine;
                wiadomosc += Environment.NewLine;                     
                wiadomosc += "Sprawdź wyniki weryfikacji na liście błędów i ostrzeżeń konkretnego sprawozdania.";

                onDomainDialog(wiadomosc, DomainDialog.MessageType.error);
                AbstractDomainClass.onProgressStop();
                return null;
            }

            List<string> niePodpisane = new List<string>();
            foreach (DataRow wiersz in Tabela.Rows)
            {
                Model.Sprawozdania.Sprawozdanie sprawozdanie = Model.Sprawozdania.Sprawozdanie.PodajKonkretneSprawozdanie(
                    StanSlownikaNaDzien,   
                    (Guid)wiersz[NameFactory.sb_Sprawozdanie.ID],
                    (Guid)wiersz[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]
                    );
                // A report is listed when it has fewer signatures than its own minimum: with a
                // minimum of 1 and no signatures it is listed, and with a minimum of 0 it never
                // is.
                if (sprawozdanie.PodajLiczbePodpisow() < sprawozdanie.MinimalnaLiczbaPodpisow)
                {
                    niePodpisane.Add(sprawozdanie.NazwaDlaUzytkownika);
                }
                AbstractDomainClass.onProgressChanged(l_i += 1);
            }
            if (niePodpisane.Count > 0)
            {
                string wiadomosc = string.Empty;
                if (niePodpisane.Count == 1)
                    wiadomosc = "Sprawozdanie:";
                else
                    wiadomosc = "Sprawozdania:";
                wiadomosc += Environment.NewLine;
                foreach (string sprawozdanie in niePodpisane)
                {
                    wiadomosc += sprawozdanie;
                    wiadomosc += Environment.NewLine;
                }
                if (niePodpisane.Count == 1)
                    wiadomosc += "nie jest podpisane elektronicznie.";
                else
                    wiadomosc += "nie są podpisane elektronicznie.";
                wiadomosc += Environment.NewLine;
                wiadomosc += Environment.NewLine;
                wiadomosc += "Czy na pewno chcesz je wysłać w takim stanie i podpisywać odręcznie wersje papierową?";
                // Only an explicit No cancels; any other answer goes on and sends the unsigned
                // reports.
                if (onDomainDialog(wiadomosc, DomainDialog.MessageType.question) == DomainDialog.Result.No)
                {
                    AbstractDomainClass.onProgressStop();
                    return null;
                }
            }

            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Dane sprawozdawcze", true, false, true);
            paczka.Opis = nazwaPaczki;
            Okres okres = new Okres(oks_ID);
            // The description is built from the given name, a space only if that name is
            // non-empty, then the period name, the year, a spaced dash, the GUS code, the MSWiA
            // code only when present, and the sender name.
            if (paczka.Opis != null && paczka.Opis != string.Empty)
                paczka.Opis += " ";
            paczka.Opis += SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)okres.OkresSpr).Nazwa;
            paczka.Opis += " " + okres.Rok.ToString();
            paczka.Opis += "  -  " + KsiazkaAdresowaHelper.Nadawca.KodGus;
            if (KsiazkaAdresowaHelper.Nadawca.KodMSWiA != null && KsiazkaAdresowaHelper.Nadawca.KodMSWiA != string.Empty)
                paczka.Opis += " " + KsiazkaAdresowaHelper.Nadawca.KodMSWiA;
            paczka.Opis += " " + KsiazkaAdresowaHelper.Nadawca.Nazwa;

            // These dictionary and account period transfers cover the licensed unit, not the units
            // of the individual reports.
            paczka.DodajSkladnik(new SlownikJednostekOrganizacyjnychDataTransfer(Licencja.Instance.ConstID));
            paczka.DodajSkladnik(new OkresyRachunkuDataTransfer(Licencja.Instance.ConstID));

            // The report list is queried again with the same arguments, and progress restarts from
            // zero over its row count.
            Tabela = new DBSprawozdanie().PodajSprawozdaniaDoWyslania(oks_ID, paczka_ID, czyDlaWszystkichJST, czyPaczka);

            AbstractDomainClass.onProgressStart("Przygotowanie danych do wysłania", Tabela.Rows.Count);

            l_i = 0;

            // Fallback unit for JednostkaInformacje: after the loop it holds the unit of the last
            // report, and it stays a new empty unit when no reports were selected.
            Model.Administracja.Jednostka l_jst = new Model.Administracja.Jednostka();

            foreach (DataRow wiersz in Tabela.Rows)
            {
                Model.Sprawozdania.Sprawozdanie sprawozdanie = Model.Sprawozdania.Sprawozdanie.PodajKonkretneSprawozdanie(
                    StanSlownikaNaDzien,
                    (Guid)wiersz[NameFactory.sb_Sprawozdanie.ID],
                    (Guid)wiersz[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]
                    );

                // Each report is prepared for serialization before it is added to the package.
                sprawozdanie.WykonajPrzedZserializowaniem();

                // CzyTworzycPaczkeRIO is reassigned for every report, so its final value comes
                // from the last report, and the TransGus block overrides the Trezor block when
                // both integrations are licensed. With a single matching report, a RIO package is
                // requested only when that report's RIO sending date has an empty text form, as
                // DBNull has; with several rows the flag is true. Without either integration the
                // flag is not touched here.
                if(Licencja.Instance.IntegracjaZSystememTrezor)
                {
                    if(sprawozdanie is SprawozdanieDysponent)
                    {
                        paczka.CzyPaczkaZawieraSprawozdaniaTrezora = true;
                        if (Tabela.Rows.Count == 1)
                        {  
                            paczka.CzyTworzycPaczkeRIO = string.IsNullOrEmpty(((SprawozdanieDysponent)sprawozdanie).DataWyslaniaDoRIO.ToString());
                        }
                        else
                        {
                            paczka.CzyTworzycPaczkeRIO = true;
                        }
                    } 
                    else
                    {
                        paczka.CzyTworzycPaczkeRIO = true;
                    }
                }
                
                if(Licencja.Instance.IntegracjaZSystememTransGus)
                {
                    if (sprawozdanie.CzyWysylkaGus)
                    {
                        paczka.CzyPaczkaZawieraSprawozdaniaTransGus = true;
                        if (Tabela.Rows.Count == 1)
                        {
                            paczka.CzyTworzycPaczkeRIO = string.IsNullOrEmpty(sprawozdanie.DataWyslaniaDoRIO.ToString());
                        }
                        else
                        {
                            paczka.CzyTworzycPaczkeRIO = true;
                        }
                    }
                    else
                    {
                        paczka.CzyTworzycPaczkeRIO = true;
                    }
                }

                paczka.DodajSkladnik(sprawozdanie);

                AbstractDomainClass.onProgressChanged(l_i += 1);
                l_jst = ((Model.Sprawozdania.Sprawozdanie)sprawozdanie).Jednostka;
            }

            paczka.DodajSkladnik(new JednostkaInformacje(l_jst));

            // The DFST MF type maps to its single address-book recipient, while any other type may
            // expand to several recipients.
            ArrayList Odbiorcy = new ArrayList();
            //odbiorcy
        	foreach (DataRow wiersz in new DBWrapper.Administracja.DBPaczkaSprawozdan().PodajTypyOdbiorcowPaczki(paczka_ID).Rows)
        	{
            	Guid dfstId = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF");
                if ((Guid) wiersz[NameFactory.ad_Slownik.ID] == dfstId)
                {
                    Odbiorcy.Add(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(dfstId));
                }
                else
                {
                    foreach (Guid gus in KsiazkaAdresowaHelper.PodajGuidyOdbiorcow((Guid) wiersz[NameFactory.ad_Slownik.ID]))
                    {
                       Odbiorcy.Add(gus);
                    }
                }
        	}
            paczka.DodajOdbiorcow(Odbiorcy);

            // Progress is also closed on the success path before the one-element package array is
            // returned.
            paczka.WymagajKolejnosci = true;
            AbstractDomainClass.onProgressStop();
            return new PaczkaKomunikacyjna[] { paczka };
        }

        /// <summary>
        /// Builds a system package that needs no processing or ordering, addressed to RIO and DFST
        /// MF. It carries the synchronisation dictionary and account periods for every unit
        /// returned by ListaJednostekOrganizacyjnych.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujSlownikJednostekDoWysylki(Guid jstConstID)
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Paczka systemowa", true, false, true);
            paczka.WymagajPrzetworzenia = false;
            paczka.Opis = "Aktualizacja słownika jednostek podległych JST";
            paczka.WymagajKolejnosci = false;
            paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO")));
            paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF")));

            ListaJednostekOrganizacyjnych l_listaJednostek = new ListaJednostekOrganizacyjnych();
            l_listaJednostek.PobierzDane();
            // The array is sized from the row count and filled with each row's ConstID in table
            // order.
            Guid[] l_jednTab = new Guid[l_listaJednostek.Tabela.Rows.Count];
            int l_i = 0;
            foreach (DataRow wiersz in l_listaJednostek.Tabela.Rows)
            {
                l_jednTab[l_i] = (Guid)wiersz[NameFactory.ad_Jednostka.ConstID];
                l_i++;
            }

            paczka.DodajSkladnik(new SlownikJednostekOrganizacyjnychSynchDataTransfer(l_jednTab));
            paczka.DodajSkladnik(new OkresyRachunkuDataTransfer(l_jednTab));

            return paczka;
        }

        public override void UstawDateWyslaniaSprawozdania(Model.Sprawozdania.Sprawozdanie spr, object dataWyslania)
        {
            // Same once-only rule as for documents: an existing JST sending date is kept, and a
            // non-DateTime argument falls back to today.
            if (spr.DataWyslaniaJST == DBNull.Value)
            {
                if (dataWyslania is DateTime)
                {
                    spr.DataWyslaniaJST = (DateTime)dataWyslania;
                }
                else
                {
                    spr.DataWyslaniaJST = DateTime.Today;
                }
            }
        }
    }
}
