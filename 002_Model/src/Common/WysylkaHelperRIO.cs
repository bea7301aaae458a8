/*
 * Prepares communication packages at the RIO level: planning documents and reports addressed to
 * recipients taken from dictionaries and the address book, correction requests and
 * consent-to-correct messages addressed back to a unit, and control data distributed to units.
 * Planning-document methods first reject blocked categories and statuses that do not allow
 * sending, then add the unit's dictionary, period, paragraph-group and task transfers ahead of
 * each document. Batch methods group items per unit, report progress through onProgressStart,
 * onProgressChanged and onProgressStop, and place each package in the working outbox of
 * Komunikacja.Instance.Skrzynka. The date-setting methods fill the RIO send date only while it is
 * still empty.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Model.Administracja;
using Model.Komunikacja;
using Model.Sprawozdania;
using Model.Uchwaly;
using DBWrapper.Sprawozdania;

namespace Model.Common
{
    /// <summary>
    /// Klasa udostępniająca metody wspólne wykorzystywane przy przygotowaniu komunikacji RIO
    /// </summary>
    public class WysylkaHelperRIO : AbstractWysylkaHelper
    {
        #region Pola

        #region Pola abstrakcyjne

        /// <summary>
        /// Always true here; PrzygotujDaneKontrolneDoWysylki still refuses control data whose level
        /// is not the RIO recipient type.
        /// </summary>
        public override bool MozeDystrybuowacDaneKontrolne
        {
            get { return true; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Tworzy pakiet komunikacyjny dokumentu planistycznego zgodnie ze standardem dla wiadomości RIO.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujDokumentPlanistycznyDoWysylki(Dokument dokument)
        {
            // Each blocked category is looked up by code in the planning-document category
            // dictionary and compared by ID; any match throws before a package is built.
            if ((Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "SWPF").ID)
            {
                throw new Exception("Nie można wysłać symulacji WPF z poziomu RIO");
            }

            if ((Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ZarzadzenieZmieniajaceBudzet").ID)
            {
                throw new Exception("Nie można wysłać zarządzenia do MF z poziomu RIO");
            }

            // UkladWykonawczy is looked up in the dictionary as of the document's
            // StanSlownikaNaDzien, where it may be absent; the null test comes first so its ID is
            // read only when the entry exists. The other categories use the current dictionary.
            if (SlownikHelper.GetInstance(dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UkladWykonawczy") != null && 
                (Guid)dokument.Kategoria == SlownikHelper.GetInstance(dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UkladWykonawczy").ID)
            {
                throw new Exception("Nie można wysłać układów wykonawczych do MF z poziomu RIO");
            }

            if ((Guid)dokument.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaZmieniajaca").ID)
            {
                throw new Exception("Nie można wysłać uchwały zmieniającej do MF z poziomu RIO");
            }

            // Documents in the WPF supercategory skip the status check; all others need the
            // UmozliwiaWyslanie status attribute.
            if (!dokument.StatusManager.SprawdzAtrybut("UmozliwiaWyslanie") && !dokument.CzyNadkategoriaWPF)
            {
                throw new Exception("Status tego dokumentu nie pozwala na jego wysłanie");
            }

            // The package name gets a " (WPF)" suffix for WPF documents; the same three boolean
            // constructor arguments are used for every package built in this class.
            PaczkaKomunikacyjna result = new PaczkaKomunikacyjna("Dokumenty planistyczne" + (dokument.CzyNadkategoriaWPF ? " (WPF)" : ""), true, false, true)
                                             {
                                                 Opis = dokument.PobierzNazwe()
                                             };
            // Components go in a fixed order: unit dictionary, periods, paragraph groups, tasks,
            // then the document, its RIO remarks and finally the unit information.
            result.DodajSkladnik(new SlownikJednostekOrganizacyjnychDataTransfer((Guid)dokument.jstConstId));
            result.DodajSkladnik(new OkresyRachunkuDataTransfer((Guid)dokument.jstConstId));
            result.DodajSkladnik(new GrupaParagrafowUzytkownikaDataTransfer((Guid)dokument.jstConstId));
            result.WymagajKolejnosci = true;
            result.DodajSkladnik(new ZadanieDataTransfer((Guid)dokument.jstConstId));
            result.DodajSkladnik(dokument);
            DokumentUwagiRIO dokumentUwagiRIO = new DokumentUwagiRIO(dokument);
            result.DodajSkladnik(dokumentUwagiRIO);
            result.DodajSkladnik(new JednostkaInformacje(dokument.Jednostka));
            // The single recipient is resolved through the address book from the "DFST MF" entry
            // of the recipient-type dictionary.
            result.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF")));//klaster MF
            return result;
        }

        /// <summary>
        /// Builds one package per unit and WPF flag, puts each in the working outbox and returns
        /// them. At least one document is expected, because the closing steps use the last document
        /// and the last package.
        /// </summary>
        public override PaczkaKomunikacyjna[] PrzygotujDokumentPlanistycznyDoWysylki(Dokument[] dokumenty)
        {
            // First phase: validate every document, then group them into packages.
            onProgressStart("Przygotowanie danych do wysłania", dokumenty.Length, true);

            Guid JSTID = Guid.Empty;
            bool CzyNadkategoriaWPF = false;
            // Sorting by unit and then by WPF flag makes each (unit, flag) pair contiguous, so one
            // pass can open a package at every change; e.g. documents A:true, B:false, A:false
            // sort to A:false, A:true, B:false and give three packages.
            dokumenty = dokumenty.AsQueryable().OrderBy(x => x.jstConstId).ThenBy(x => x.CzyNadkategoriaWPF).ToArray();//Sortowanie powoduje podzielenie dokumentów na paczki zgodnie z jednostkami 
            int licznik = 0;
            ArrayList Paczki = new ArrayList();
            PaczkaKomunikacyjna Paczka = null;

            // All documents are validated before any package is built, so one rejected document
            // aborts the whole batch and nothing reaches the outbox.
            foreach (Dokument dok in dokumenty)
            {
                if ((Guid)dok.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "SWPF").ID)
                {
                    throw new Exception("Nie można wysłać symulacji WPF z poziomu RIO");
                }

                if ((Guid)dok.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ZarzadzenieZmieniajaceBudzet").ID)
                {
                    throw new Exception("Nie można wysłać zarządzenia do MF z poziomu RIO");
                }

                if (SlownikHelper.GetInstance(dok.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UkladWykonawczy") != null && 
                    (Guid)dok.Kategoria == SlownikHelper.GetInstance(dok.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UkladWykonawczy").ID)
                {
                    throw new Exception("Nie można wysłać układów wykonawczych do MF z poziomu RIO");
                }

                if ((Guid)dok.Kategoria == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaZmieniajaca").ID)
                {
                    throw new Exception("Nie można wysłać uchwały zmieniającej do MF z poziomu RIO");
                }

                if (!dok.StatusManager.SprawdzAtrybut("UmozliwiaWyslanie") && !dok.CzyNadkategoriaWPF)
                {
                    throw new Exception("Status tego dokumentu: " + dok.PobierzNazwe() + " nie pozwala na wysłanie");
                }
            }

            //dla kazdego elementu z dokumenty
            foreach (Dokument dok in dokumenty)
            {
                // Because JSTID starts as Guid.Empty, the first document with a non-empty unit ID
                // opens the first package.
                if((Guid)dok.jstConstId != JSTID || (((Guid)dok.jstConstId == JSTID) && dok.CzyNadkategoriaWPF != CzyNadkategoriaWPF))// Jeżeli jest nowa jednostka lub nowa kategoria w tej samej - tworzoną jest nowa paczka
                {
                    if (JSTID != Guid.Empty )// Jeżeli nie jest to pierwsza paczka o zapisać starą
                    {
                        // licznik counts documents already added, so dokumenty[licznik - 1] is the
                        // last document of the package being closed; its unit information becomes
                        // that package's final component.
                        Paczka.DodajSkladnik(new JednostkaInformacje(dokumenty[licznik - 1].Jednostka));
                        Paczki.Add(Paczka);
                    }
                    Paczka = new PaczkaKomunikacyjna("Dokumenty planistyczne" + (dok.CzyNadkategoriaWPF ? " (WPF)" : ""), true, false, true);
                    Paczka.Opis = dok.PobierzNazweOgolna();
                    Paczka.DodajSkladnik(new SlownikJednostekOrganizacyjnychDataTransfer((Guid)dok.jstConstId));
                    Paczka.DodajSkladnik(new OkresyRachunkuDataTransfer((Guid)dok.jstConstId));
                    Paczka.DodajSkladnik(new GrupaParagrafowUzytkownikaDataTransfer((Guid)dok.jstConstId));
                    Paczka.DodajSkladnik(new ZadanieDataTransfer((Guid)dok.jstConstId));
                    
                    JSTID = (Guid)dok.jstConstId;
                    CzyNadkategoriaWPF = dok.CzyNadkategoriaWPF;
                }

                // Every document is followed by its own RIO remarks component.
                Paczka.DodajSkladnik(dok);
                DokumentUwagiRIO dokumentUwagiRIO = new DokumentUwagiRIO(dok);
                Paczka.DodajSkladnik(dokumentUwagiRIO);

                onProgressChanged(dok.PobierzNazwe());
                licznik++;
            }
            // Packages are closed only when a new group starts, so the last one is finished here
            // with the unit information of the last sorted document.
            Paczka.DodajSkladnik(new JednostkaInformacje(dokumenty[dokumenty.Length - 1].Jednostka));
            Paczki.Add(Paczka); //Dodawanie stanu ostatniej paczki
            onProgressStop(); //Koniec przygotowania danych do wysłania

            // Second phase: address each package and place it in the working outbox.
            onProgressStart("Zapisywanie paczek do skrzynki roboczej", dokumenty.Length, true);
            //Wysłanie paczek do klastra MF
            Guid odbiorca = KsiazkaAdresowaHelper.PodajGuidOdbiorcy(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF"));
            foreach (PaczkaKomunikacyjna paczka in Paczki)
            {
                paczka.DodajOdbiorce(odbiorca);
                paczka.WymagajKolejnosci = true;
                Komunikacja.Komunikacja.Instance.Skrzynka.DodajWiadomoscDoRoboczej(paczka);

                onProgressChanged(paczka.Opis);
            }

            onProgressStop(); //Koniec wysłania paczek

            // The packages come back in sorted (unit, WPF flag) order.
            return (PaczkaKomunikacyjna[])Paczki.ToArray(typeof(PaczkaKomunikacyjna));
        }

        /// <summary>
        /// Builds one consent-to-correct message for a planning document, addressed directly to the
        /// document's unit (jstConstId) and marked as requiring processing.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujZgodeNaSprostowanieDokumentuDoWysylki(Dokument dokument)
        {
            PaczkaKomunikacyjna result = new PaczkaKomunikacyjna("Zgoda na sprostowanie dokumentu", true, false, true);
            result.Opis = (string)SlownikHelper.GetInstance().PodajPozycjeSlownika(dokument.Typ).Kod;
            result.Opis = dokument.PobierzNazweZWersja();
            UchwalyWPF.ZgodaNaSprostowanie zgodaNaSprostowanie = new Model.UchwalyWPF.ZgodaNaSprostowanie();
            zgodaNaSprostowanie.Pl_Id = dokument.ID;
            // UwagaRIO may be null or DBNull; only a real value is cast to string and copied into
            // the consent.
            if (dokument.UwagaRIO != null && dokument.UwagaRIO != DBNull.Value)
            {
                zgodaNaSprostowanie.Uwagi = (string)dokument.UwagaRIO;
            }
            result.DodajSkladnik(zgodaNaSprostowanie);
            result.DodajOdbiorce((Guid)dokument.jstConstId);
            result.WymagajPrzetworzenia = true;
            return result;
        }

        /// <summary>
        /// Ustawia datę wysłania dokumentu
        /// </summary>
        /// <param name="dokument"></param>
        public override void UstawDateWyslaniaDokumentu(Dokument dokument, object dataWyslania)
        {
            // Only an unset (DBNull) send date is filled, so repeated calls keep the first date; a
            // non-DateTime argument such as null or DBNull falls back to today's date with no time
            // part.
            if (dokument.DataWyslaniaRIO == DBNull.Value)
            {
                if (dataWyslania is DateTime)
                {
                    dokument.DataWyslaniaRIO = (DateTime)dataWyslania;
                }
                else
                {
                    dokument.DataWyslaniaRIO = DateTime.Today;
                }
            }
        }

        #region Abstrakcyjne wykonania

        /// <summary>
        /// Loads the reports to send for a period and report package, groups consecutive rows by
        /// unit into "Dane sprawozdawcze" packages and puts each in the working outbox, addressed
        /// to all recipients of the package's recipient types.
        /// </summary>
        public override PaczkaKomunikacyjna[] PrzygotujSprawozdaniaDoWysylki(Guid oks_ID, Guid paczka_ID, string nazwaPaczki, bool czyDlaWszystkichJST)
        {
            bool CzyZawieraSprawozdaniaJOP = false;
            PaczkaSprawozdan paczkaSpr = new PaczkaSprawozdan(paczka_ID);
            // A DBNull JOP flag counts as false.
            if (paczkaSpr.ZawieraSprawozdaniaJOP != DBNull.Value)
            {
                CzyZawieraSprawozdaniaJOP = Convert.ToBoolean(paczkaSpr.ZawieraSprawozdaniaJOP);
            }
            // Grouping needs each unit's rows to arrive together; a unit that reappears after
            // another unit opens a further package.
            DataTable result = new DBWrapper.Sprawozdania.DBSprawozdanie().PodajSprawozdaniaDoWyslania(oks_ID, paczka_ID, czyDlaWszystkichJST, CzyZawieraSprawozdaniaJOP);

            onProgressStart("Przygotowanie danych do wysłania", result.Rows.Count, true);

            int licznik = 0;
            Guid jstID = Guid.Empty;
            // Each report is loaded as of the last day of the reporting period.
            DateTime Dzien = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(oks_ID);
            ArrayList Paczki = new ArrayList();
            PaczkaKomunikacyjna Paczka = null;

            string jstOpis = String.Empty;
            //dla kazdego elementu zwroconego
            foreach (DataRow row in result.Rows)
            {
                Sprawozdanie spr = Sprawozdanie.PodajKonkretneSprawozdanie(Dzien, (Guid)row[DBWrapper.NameFactory.sb_Sprawozdanie.ID], (Guid)row[DBWrapper.NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
                spr.WykonajPrzedZserializowaniem();

                if ((Guid)spr.JstConstId != jstID)
                {
                    if (jstID != Guid.Empty)
                    {
                        Paczki.Add(Paczka);
                    }

                    // The description is nazwaPaczki, a space only when it is non-empty, the
                    // period name, the year, then "  -  " and the unit's GUS code, optional MSWiA
                    // code and name; with an empty nazwaPaczki it reads "<period> <year>  -  <GUS>
                    // <name>" with no leading space.
                    Paczka = new PaczkaKomunikacyjna("Dane sprawozdawcze", true, false, true);
                    Paczka.Opis = nazwaPaczki;
                    Okres okres = new Okres(oks_ID);
                    if (!string.IsNullOrEmpty(Paczka.Opis))
                    {
                        Paczka.Opis += " ";
                    }
                    Paczka.Opis += SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)okres.OkresSpr).Nazwa;
                    Paczka.Opis = Paczka.Opis + " " + okres.Rok.ToString();

                    jstOpis = spr.Jednostka.KodGus;
                    if (spr.Jednostka.KodMSWiA != null && !spr.Jednostka.KodMSWiA.Equals(String.Empty))
                    {
                        jstOpis = jstOpis + " " + spr.Jednostka.KodMSWiA;
                    }
                    jstOpis = jstOpis + " " + spr.Jednostka.Nazwa;
                    Paczka.Opis = Paczka.Opis + "  -  " + jstOpis;

                    jstID = (Guid)spr.JstConstId;
                    // Unit-level components are added once per package, ahead of that unit's
                    // reports.
                    Paczka.DodajSkladnik(new SlownikJednostekOrganizacyjnychDataTransfer((Guid)spr.JstConstId));
                    Paczka.DodajSkladnik(new OkresyRachunkuDataTransfer((Guid)spr.JstConstId));
                    Paczka.DodajSkladnik(new JednostkaInformacje(spr.Jednostka));
                }
                Paczka.DodajSkladnik(spr);    
                // Every report is followed by its own RIO remarks component.
                UwagiRIO uwagaRIO = new UwagiRIO(spr);
                Paczka.DodajSkladnik(uwagaRIO);

                // Progress text reuses jstOpis of the current package, followed by the report type
                // code.
                onProgressChanged(++licznik, jstOpis + "  -  " + (string)SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)spr.TypSpr).Kod);
            }
            // Paczka is null only when no rows came back; then no package is created and an empty
            // array is returned.
            if (Paczka != null)
            {
                Paczki.Add(Paczka);
            }

            // Wysłanie paczek do klastra MF
            ArrayList typyOdbiorcow = new ArrayList();
            // Every recipient type linked to the report package is expanded through the address
            // book, and the combined list is added to every package.
            DataTable typ = new DBWrapper.Administracja.DBPaczkaSprawozdan().PodajTypyOdbiorcowPaczki(paczka_ID);
            foreach (DataRow dr in typ.Rows)
            {
                foreach (Guid id in KsiazkaAdresowaHelper.PodajGuidyOdbiorcow((Guid)dr[DBWrapper.NameFactory.ad_Slownik.ID]))
                {
                    typyOdbiorcow.Add(id);
                }
            }
            foreach (PaczkaKomunikacyjna paczka in Paczki)
            {
                paczka.DodajOdbiorcow(typyOdbiorcow);
                paczka.WymagajKolejnosci = true;
                Komunikacja.Komunikacja.Instance.Skrzynka.DodajWiadomoscDoRoboczej(paczka);
            }

            onProgressStop();

            return (PaczkaKomunikacyjna[])Paczki.ToArray(typeof(PaczkaKomunikacyjna));
        }

        /// <summary>
        /// Builds a correction request for one report, addressed to the report's unit and requiring
        /// processing, with per-position remarks gathered from its detail tables.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujZadanieKorektySprawozdaniaDoWysylki(Sprawozdanie spr)
        {
            PaczkaKomunikacyjna result = new PaczkaKomunikacyjna("Żądanie korekty sprawozdania", true, false, true);
            result.Opis = (string)SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)spr.TypSpr).Kod;
            // The description joins type code, version, report info, period, year and unit codes;
            // e.g. type code K with version 2 starts as "K  W:2".
            result.Opis = result.Opis + "  W:" + spr.Wersja.ToString();
            result.Opis += spr.PodajInfoDoPaczki();
            Okres okres = new Okres((Guid)spr.OkresId);
            result.Opis = result.Opis + "  -  " + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)okres.OkresSpr).Nazwa;
            result.Opis = result.Opis + " " + okres.Rok.ToString();
            result.Opis = result.Opis + "  -  " + spr.Jednostka.KodGus;
            if (spr.Jednostka.KodMSWiA != null && !(spr.Jednostka.KodMSWiA == string.Empty))
            {
                result.Opis = result.Opis + " " + spr.Jednostka.KodMSWiA;
            }
            result.Opis = result.Opis + " " + spr.Jednostka.Nazwa;

            ZadanieKorekty zk = new ZadanieKorekty();
            zk.Spr_Id = spr.ID;
            if (spr.UwagaRio != null && spr.UwagaRio != DBNull.Value)
            {
                zk.Uwagi = (string)spr.UwagaRio;
            }

            // The inner loop stops at the first column ending in "_UwagaRIO"; detail tables
            // without such a column contribute nothing.
            foreach (DetailDataSource det in spr.DetailDataSourceList)
            {
                //ostatnia kolumna typu UwagaPozycje
                bool znaleziono = false;
                string nazwaUwaga = string.Empty;
                foreach (DataColumn col in det.DetailDataTable.Columns)
                {
                    if (col.ColumnName.EndsWith("_UwagaRIO"))
                    {
                        znaleziono = true;
                        nazwaUwaga = col.ColumnName;
                        break;
                    }
                }
                if (znaleziono)
                {
                    foreach (DataRow row in det.DetailDataTable.Rows)
                    {
                        // Only rows with a remark are copied, each keyed by the value of its
                        // table's first primary-key column, so every detail table with remarks
                        // needs a primary key.
                        if (row[nazwaUwaga] != DBNull.Value)
                        {
                            DataRow newRow = zk.UwagiPozycja.NewRow();
                            newRow["ID"] = row[row.Table.PrimaryKey[0]];
                            newRow["Uwagi"] = row[nazwaUwaga];
                            zk.UwagiPozycja.Rows.Add(newRow);
                        }
                    }
                }
            }
            result.DodajSkladnik(zk);
            result.DodajOdbiorce((Guid)spr.JstConstId);
            result.WymagajPrzetworzenia = true;
            return result;
        }

        /// <summary>
        /// Builds one "Dane kontrolne" package per unit listed for the control data item, each
        /// addressed to that unit and requiring processing; the packages are returned, not put in
        /// the outbox.
        /// </summary>
        public override PaczkaKomunikacyjna[] PrzygotujDaneKontrolneDoWysylki(Guid id)
        {
            DBWrapper.Administracja.DBPozycjaKontrolna DBPk = new DBWrapper.Administracja.DBPozycjaKontrolna();
            var DanaKontrolna = new Model.Administracja.DanaKontrolna(id);
            // Control data whose level is not the RIO recipient type is refused: an error dialog
            // is raised and null, not an empty array, is returned, so callers must handle null.
            if ((Guid)DanaKontrolna.Poziom != SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO").ID)
            {
                onDomainDialog("Dystrybucja danych kontrolnych utworzonych na poziomie MF nie jest możliwa.", DomainDialog.MessageType.error);
                return null;
            }
            // Typ is turned into a Guid through its string form to look up the type name, which
            // becomes every package's description.
            string nazwaTypu = SlownikHelper.GetInstance().PodajPozycjeSlownika(new Guid(DanaKontrolna.Typ.ToString())).Nazwa;

            DataTable JST = DBPk.PodajJST(id);
            // The array is sized from the unit row count, so every slot gets filled, and no listed
            // units give an empty array.
            PaczkaKomunikacyjna[] paczki = new PaczkaKomunikacyjna[JST.Rows.Count];
            int i = 0;
            foreach (DataRow dr in JST.Rows)
            {
                PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Dane kontrolne", true, false, true);
                paczka.Opis = nazwaTypu;
                paczka.DodajSkladnik(new DaneKontrolneDataTransfer(id, (Guid)(dr[DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID])));
                paczka.DodajOdbiorce((Guid)(dr[DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID]));
                paczka.WymagajPrzetworzenia = true;

                paczki[i++] = paczka;
            }
            return paczki;
        }

        /// <summary>
        /// Ustawia datę wysłania sprawozdania
        /// </summary>
        /// <param name="spr"></param>
        public override void UstawDateWyslaniaSprawozdania(Sprawozdanie spr, object dataWyslania)
        {
            // Same rule as UstawDateWyslaniaDokumentu, applied to the report: only an unset date
            // is filled, and a non-DateTime argument gives today's date.
            if (spr.DataWyslaniaRIO == DBNull.Value)
            {
                if (dataWyslania is DateTime)
                {
                    spr.DataWyslaniaRIO = (DateTime)dataWyslania;
                }
                else
                {
                    spr.DataWyslaniaRIO = DateTime.Today;
                }
            }
        }

        #endregion

    }
}
