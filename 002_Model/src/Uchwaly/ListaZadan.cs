/*
 * Lists tasks of one or more dictionary types and performs bulk operations on them. The types
 * passed to the constructor set the list name, the query run by PobierzDane, the default type for
 * adding, and the types Kopiuj2023 copies. UstawRokZamkniecia and Kopiuj2023 loop over tasks,
 * report through the progress events, and hand a Logger to listeners via OnObiektWystrzelony. For
 * JST licences, one creator is registered for copying tasks into 2023. Close detaches the static
 * Zadanie.DatabaseChanged and jstSelector handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBWrapper;
using Model.Administracja;
using Model.Common;
using Model.EF;

namespace Model.Uchwaly
{
    public partial class ListaZadan : Common.Lista
    {
        /// <summary>
        /// Holds boxed Guid type identifiers. The constructor reads typy[0], so the list must not
        /// be empty.
        /// </summary>
        private ArrayList typy;
        /// <summary>
        /// Created on first read of Kreatory.
        /// </summary>
        private Common.KoleckcjaKreatorow _kreatory = null;

        public DataRow[] ListaZaznaczonych { get { return SelectedRows; } }
        public ArrayList Typy { get { return typy; } }
        /// <summary>
        /// True as soon as any type is neither the revenue/expense source type nor the revenue task
        /// type. An empty typy gives false.
        /// </summary>
        public bool WidokZawezony { get {
                foreach(Guid g in typy)
                {
                    if (g != SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(
                                SlownikHelper.Kod.typyZrodelPrzychodowRozchodow, "zrodloPrzychodowRozchodow") &&
                        g != SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(
                                SlownikHelper.Kod.typyZadanDochodowych, "zadanieDochodowe"))
                        return true;
                }
                return false;
            } }

        /// <summary>
        /// True when any of the types is the investment task entry from the expense task
        /// dictionary.
        /// </summary>
        public bool WidokRozszerzony
        {
            get
            {
                foreach (Guid g in typy)
                {
                    if (g == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(
                                SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne"))
                        return true;
                }
                return false;
            }
        }

        public virtual bool CzyDostepneReczneDodawanie { get { return false; } }
        public virtual bool CzyDostepneUsuwanie { get { return false; } }

        public Common.KoleckcjaKreatorow Kreatory
        {
            // Setting null is allowed; the next read then creates a new empty collection.
            get 
            {
                if (_kreatory == null)
                    _kreatory = new Common.KoleckcjaKreatorow();
                return _kreatory;
            }
            set { _kreatory = value; }
        }

        public bool CzyDostepneKreatory
        {
            get
            {
                // Depends only on the licence's unit type, so creators are offered to JST units
                // only.
                return Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST;
            }
        }

        /// <summary>
        /// typy is assigned before PobierzDane because the overridden PobierzDane reads it.
        /// </summary>
        public ListaZadan(ArrayList typy)
            : base(DBWrapper.ACL.Uchwaly_Zadanie.Domain)
        {
            Zadanie.DatabaseChanged += new Common.DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged += new Model.Administracja.SelectionChangedEventHandler(jstSelector_SelectionChanged);
            this.typy = typy;

            // One type names the list with that entry's plural form. Several types use the name of
            // the meta-dictionary that the first type belongs to.
            if (typy.Count == 1)
                NazwaListy = SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)typy[0]).LiczbaMnoga;
            else
                NazwaListy = SlownikHelper.GetInstance().PodajPozycjeMetaSlownika(
                    SlownikHelper.GetInstance().PodajPozycjeSlownika(
                        (Guid)typy[0]).MetaSlownik)[NameFactory.ad_MetaSlownik.Nazwa].ToString();
            dbWrapper = new DBWrapper.Uchwaly.DBZadanie();

            PobierzDane();

            if (this.CzyDostepneKreatory)
            {
               
                Model.Uchwaly.Kreatory.SkopiujZadaniaNa2023rok kreatorKopiowaniaZadan = new Model.Uchwaly.Kreatory.SkopiujZadaniaNa2023rok(this);
                // The creator gets the same right as adding to this list.
                kreatorKopiowaniaZadan.Uprawnienie = DodawanieVerb;
                this.Kreatory.Add(kreatorKopiowaniaZadan);
              

            }
        }

        public Boolean CzyMoznaUsunacDlaTegoPoziomu(Guid id)
        {
            // Loads the whole task just to read whether it can be removed at this level.
            Zadanie zadanie = new Zadanie(id);
            return zadanie.CzyMoznaUsunacDlaTegoPoziomu;
        }



        public void UstawRokZamkniecia(DataRow[] selectedRows, int rok)
        {
            // An empty selection returns before the progress bar starts. Every row that is
            // processed logs at least one entry, so the logger is always sent at the end.
            if (selectedRows.Count() == 0)
                return;

            Common.AbstractDomainClass.onProgressStart("Ustawienie roku zamknięcia", selectedRows.Count(), true, false, false, this);
            int i = 0;
            Common.Logger logger = new Common.Logger();

            foreach (DataRow dr in selectedRows)
            {
                Zadanie zad = new Zadanie((Guid)dr[DBWrapper.NameFactory.uch_Zadanie.ID]);
                string nazwaZadania = zad.Nazwa;
                Common.AbstractDomainClass.onProgressChanged(i, nazwaZadania);
                // A task whose closing year is not editable is logged and skipped. Skipped rows do
                // not advance i.
                if (zad.RokZamknieciaEdytowalny)
                    zad.RokZamkniecia = rok;
                else
                {
                    logger.LogEvent(Common.LogEventType.error, string.Format("Nie można zmienić roku zamknięcia w zadaniu '{0}'.", nazwaZadania));
                    continue;
                }

                zad.ZapiszDane();
                // Save problems come back through ErrorList rather than exceptions, so each
                // message is logged on its own indented line.
                if (zad.ErrorList.Count > 0)
                {
                    logger.LogEvent(Common.LogEventType.warning, "Wystąpił błąd w trakcie próby ustawienia roku zakończenia w zadaniu '"+nazwaZadania +" ' na "+ rok.ToString());
                    foreach(Model.Common.Error error in zad.ErrorList)
                        logger.LogEvent(Common.LogEventType.error, string.Format("        ( {0} )",error.ErrorMessage));
                }
                else
                {
                    logger.LogEvent(Common.LogEventType.success, string.Format("Ustawiono rok zamknięcia w zadaniu '{0}' na {1}", nazwaZadania, rok.ToString()));
                }
                Common.AbstractDomainClass.onProgressChanged(++i, nazwaZadania);
            }

            Common.AbstractDomainClass.onProgressStop();
            if (logger.LogEventCollection.Count > 0)
                OnObiektWystrzelony(logger);
        }


        public Model.Common.AbstractDomainClass WykonajKreator(string key)
        {
            // The creator is looked up by key. A null result from the lookup makes the method
            // return null.
            Model.Common.AbstractKreator kreator = this.Kreatory[key];
            if (kreator != null)
            {
                return kreator.Wykonaj();
            }
            return null;
        }

        public Boolean CzyWyslanoJuzDoDokument2023()
        {
            using (Model.EF.Entities ent = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {

                // A read-only query. It is enough that one 2023 document with the status code
                // WyslanyDoRio exists.
                Model.EF.Dokument d2023wyslany = ent.Dokumenty.AsNoTracking().Where(p => p.Rok == 2023).Where(p => p.Status.Kod == "WyslanyDoRio").FirstOrDefault();
                if (d2023wyslany != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies tasks that run across the 2022/2023 boundary into new tasks starting in 2023.
        /// Open-ended originals are closed at 2022. Each task is handled in its own transaction.
        /// </summary>
        public void Kopiuj2023()
        {
            if (typy.Count == 0)
                return;
            using (Model.EF.Entities ent = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                Guid typ = (Guid)typy[0];

                // Example: a task of this licence running 2020 to open (null) qualifies, a task
                // running 2019 to 2022 does not.
                IQueryable<Model.EF.Zadanie> zadaniaDoKopii = ent.Zadanie.AsNoTracking().Where(p => p.jst_ConstID == Common.Licencja.Instance.ConstID)
                                                                .Where(p => p.RokOd<=2022)
                                                                .Where(p=> p.RokDo>=2023 || p.RokDo == null)
                                                                .Where(p => p.Typ_slo_ID == typ);
                IEnumerable<Guid> identyfikatorynatworzenie = zadaniaDoKopii.OrderBy(p => p.Typ_slo_ID).AsEnumerable().Select(p => p.ID);

                // With two or more types, the query is replaced by one covering the first two; any
                // further types are not copied.
                if (typy.Count > 1)
                {
                    Guid typ2 = (Guid)typy[1];
                    IQueryable<Model.EF.Zadanie> zadaniaDoKopii2 = ent.Zadanie.AsNoTracking().Where(p => p.jst_ConstID == Common.Licencja.Instance.ConstID)
                                                                .Where(p => p.RokOd <= 2022)
                                                                .Where(p => p.RokDo >= 2023 || p.RokDo == null)
                                                                .Where(p => p.Typ_slo_ID == typ || p.Typ_slo_ID == typ2);

                    identyfikatorynatworzenie = zadaniaDoKopii2.OrderBy(p => p.Typ_slo_ID).AsEnumerable().Select(p => p.ID);
                }
                // The IDs are materialised before the loop, which changes RokDo of the same tasks,
                // so the set being iterated stays fixed.
                List<Guid> zadaniaDoSkopiowania = identyfikatorynatworzenie.ToList();


                Logger logger = new Logger();

                // The logger is handed out before any entry is logged, whereas UstawRokZamkniecia
                // hands it over only at the end.
                OnObiektWystrzelony(logger);
                AbstractDomainClass.onProgressStart("Kopiowanie zadań", zadaniaDoSkopiowania.Count(), true, false, false, this);
                int i = 0;
                int countDodano = 0;
                int countZamknieto = 0;
                foreach (Guid identyfikatorZadania in zadaniaDoSkopiowania)
                {
                    // wczytajmy te zadania które spelniaja nasze warunki
                    Model.Uchwaly.Zadanie zadanie = new Model.Uchwaly.Zadanie(identyfikatorZadania);
                    bool jestblad = false;

                    // zanim zaczniemy tworzc kopie
                    // uzupelimy symbole o pusty symol jezeli taki zadanie ma.
                    if (zadanie.Symbol.Length == 0)
                    {
                        // An empty symbol is filled with up to 50 characters of the name. The
                        // original keeps it only if it is saved later to close its year.
                        zadanie.Symbol = Common.Utils.Left(zadanie.Nazwa, 50);
                    }
                    String symbolStaregoZadania = zadanie.Symbol;
                    String komunikat = "'" + symbolStaregoZadania + "'|'" + zadanie.Nazwa;
                    // The 8-character prefix plus at most 42 characters keeps the symbol within
                    // 50: symbol "ABC" becomes "od_2023_ABC".
                    String nowySymbolZadania = "od_2023_" + Utils.Left(zadanie.Symbol, 42);
                    String komunikat2 = "'" + nowySymbolZadania + "'|'" + zadanie.Nazwa;
                    // Post-increment, so progress is reported before the task is handled.
                    AbstractDomainClass.onProgressChanged(i++, zadanie.Nazwa);
                    // sprawdzmy czy jest kopia
                    Model.EF.Zadanie kopiaZadania = ent.Zadanie.AsNoTracking().Where(p => p.Typ_slo_ID == zadanie.Typ).Where(p => p.Symbol == nowySymbolZadania).FirstOrDefault();
                    // An existing task of the same type with the new symbol blocks the copy but
                    // not the closing of the original.
                    if (kopiaZadania != null)
                    {
                        logger.LogEvent(LogEventType.error, "Kopia zadania " + komunikat2 + " nie zostanie stworzona. (powód: kopia już istnieje) '.");
                        jestblad = true;
                    }
                    Model.EF.PozycjaDokumentu pozycjaDokumentuDoKopiiZa2022 = ent.PozycjeDokumentu.AsNoTracking().Where(p => p.Dokument.Rok == 2022).Where(p => p.ZadanieID == zadanie.ID).FirstOrDefault();
                    // A task that no 2022 document position refers to is not copied.
                    if (pozycjaDokumentuDoKopiiZa2022 == null)
                    {
                        logger.LogEvent(LogEventType.error, "Kopia zadania " + komunikat2 + " nie zostanie stworzona. (powód: nie jest używane w roku budżetowym 2022) '.");
                        jestblad = true;
                    }

                    try
                    {
                        // Creating the copy and closing the original share one transaction. Errors
                        // reported through ErrorList do not throw, so the transaction is still
                        // committed.
                        dbWrapper.BeginTransaction();
                        if (!jestblad)
                        {
                            // The copy takes the original's type, unit, classification and
                            // descriptive fields. It starts in 2023 and leaves RokDo unset.
                            Zadanie nowezad = new Zadanie(Guid.NewGuid(), zadanie.Typ, new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44")) { JednostkaConstID = zadanie.JednostkaConstID, JednostkaID = zadanie.JednostkaID, Symbol = nowySymbolZadania, Nazwa = zadanie.Nazwa, Opis = zadanie.Opis, Osoba = zadanie.Osoba, RokOd = 2023, WystWPI = zadanie.WystWPI, WystZI = zadanie.WystZI, WystZU = zadanie.WystZU, WartoscCalkowita = zadanie.WartoscCalkowita, Program = zadanie.Program, Przedsiewziecie = zadanie.Przedsiewziecie, DzialID = zadanie.DzialID, RozdzialID = zadanie.RozdzialID, ParagrafID = zadanie.ParagrafID, FinansowanieID = zadanie.FinansowanieID };
                            nowezad.ZapiszDane();
                            if (nowezad.ErrorList.Count > 0)
                            {
                                logger.LogEvent(LogEventType.warning, "Wystąpił błąd w trakcie próby dodania zadania '" + komunikat2 + "' ");
                                foreach (Model.Common.Error error in nowezad.ErrorList)
                                {
                                    logger.LogEvent(LogEventType.error, string.Format("        ( {0} )", error.ErrorMessage));
                                }
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.success, "Dodano zadanie '" + komunikat2 + "' ");
                                countDodano++;
                            }
                        }
                        // potem ustawiamy rok do do 2022 czyli wlasnie zamykamy w 2022 zadania bez daty ZDEFINIOWANEJ, czyli null
                        if (zadanie.RokDo == System.DBNull.Value)
                        {
                            zadanie.RokDo = 2022;
                            zadanie.ZapiszDane();
                            if (zadanie.ErrorList.Count > 0)
                            {
                                logger.LogEvent(LogEventType.warning, "Wystąpił błąd w trakcie próby ustawienia roku do w zadaniu '" + komunikat + " ' na 2022");
                                foreach (Model.Common.Error error in zadanie.ErrorList)
                                {
                                    {
                                        logger.LogEvent(LogEventType.error, string.Format("        ( {0} )", error.ErrorMessage));
                                    }
                                }
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.success, "Ustawiono 'rok do' w zadaniu '" + komunikat + "' na 2022");
                                countZamknieto++;
                            }
                        }
                        dbWrapper.CommitTransaction();
                    }
                    catch (Exception exc)
                    {
                        // An exception rolls back this task only; the loop goes on with the next
                        // one.
                        dbWrapper.RollbackTransaction(exc);
                    }
                }


                AbstractDomainClass.onProgressStop();
                // The totals count successful saves of copies and closings.
                logger.LogEvent(LogEventType.info, String.Format("Dodano {0}.", countDodano));
                logger.LogEvent(LogEventType.info, String.Format("Zamknieto {0}.", countZamknieto));
            }
        }

        public override void PobierzDane()
        {
            // Reloads only tasks whose type is in typy.
            Tabela = (dbWrapper as DBWrapper.Uchwaly.DBZadanie).PodajZadania(typy);
        }

        public override Common.Element Dodaj()
        {
            // Adding without a type uses the first type from typy.
            return Dodaj((Guid)typy[0]);
        }

        public Common.Element Dodaj(Guid typID)
        {
            // Guid.Empty asks the factory for a task that is not yet stored, of the given type.
            return Model.Common.SubSystemFactory.Concrete.MakeZadanie((Guid)Guid.Empty, typID);
        }

        public override void Usun(Guid ID)
        {
            Common.DomainDialogEventArgs e;
            // Checks run in order, resolutions first and then WPF attachments. The first match
            // picks the warning, and only the question path is meant to lead to deletion on Yes.
            if ((dbWrapper as DBWrapper.Uchwaly.DBZadanie).MaUchwaly(ID) == true)
                e = new Common.DomainDialogEventArgs("Nie można usunąć zadania dla którego istnieją uchwały.", Common.DomainDialog.MessageType.warning);
            else if ((dbWrapper as DBWrapper.Uchwaly.DBZadanie).MaWPF(ID) == true)
                e = new Common.DomainDialogEventArgs("Nie można usuwać zadań użytych w załącznikach WPF.", Common.DomainDialog.MessageType.warning);
            else
                e = new Common.DomainDialogEventArgs("Czy na pewno chcesz usunąć zadanie?", Common.DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult == Common.DomainDialog.Result.Yes)
                new Zadanie(ID).Usun();
        }

        public override Common.Element Edytuj(Guid ID)
        {
            return new Zadanie(ID);
        }

        public override void Close()
        {
            Zadanie.DatabaseChanged -= new Common.DomainObjectChangedEventHandler(DatabaseChanged);
            jstSelector.SelectionChanged -= new Model.Administracja.SelectionChangedEventHandler(jstSelector_SelectionChanged);
            base.Close();
        }

        private void jstSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change of selected units refills the existing Tabela in place instead of running
            // PobierzDane again.
            dbWrapper.RefillExtendedTable(Tabela);
        }
    }
}
