/*
 * Validates a planning document before it is saved and reports whether it may be saved. Some rules
 * compare it with the document's own fields. Others query the database for other documents of the
 * same unit and budget year, and order them by entry-into-force date, then adoption date, then the
 * Kolejnosc sequence number. A broken rule either adds an Error to ErrorList, so checking goes on
 * and the method returns false, or throws VerificationException, which ends verification at once.
 * Along the way it can ask the user through onDomainDialog and change state: it may adjust the
 * year ranges of WPF attachments, reload the previous document, and set the regulation. It then
 * calls WeryfikujStatusy and returns false when any error has been collected.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DBWrapper.Uchwaly;
using Model.Common;
using Model.EF;
using Velletec.Library.DbWrapper;
using DBNameFactoryUch = DBWrapper.NameFactory.uch_Plan;

namespace Model.Uchwaly
{
    /// <summary>
    /// Klasa dostarcza dokument planistyczny
    /// </summary>
    public partial class Dokument : Element, Common.ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        /// <summary>
        /// The order of the blocks matters, because a thrown VerificationException skips every
        /// later rule and side effect. The status conflict and sequencing checks therefore run
        /// before the plain field checks, and UstalRozporzadzenie and WeryfikujStatusy run only
        /// when nothing has been thrown. The result is true exactly when ErrorList is empty at the
        /// end, unless verification is switched off altogether.
        /// </summary>
        public override Boolean WeryfikujDane()
        {
            // This returns before ErrorList.Clear, so any errors left from an earlier run stay in
            // the list untouched.
            if (ZapisBezWeryfikacji) return true;
            // Each run starts from an empty list, so the final true or false reflects only what
            // this run found.
            ErrorList.Clear();
            object statusNaped; // zapisany do bazy
            // One helper resolves every dictionary entry used below: category and type GUIDs
            // looked up by code, entry attributes, and the Kolejnosc order of statuses.
            Administracja.SlownikHelper s = Administracja.SlownikHelper.GetInstance();
            // These checks need a stored copy of the document to compare with, so brand-new
            // documents skip them.
            if (!IsNew)
            {
                // Reads the status as it is now in the database. The status held in the row's
                // Original version is what this user loaded.
                statusNaped = ((DBDokument)this.dbWrapper).SprawdzAktualnyStatusDokumentuWBazie(this.ID);
                bool isOriginalVersion = this.Row.HasVersion(DataRowVersion.Original);
                object statusOrig = this.Row[DBNameFactoryUch.Status_slo_ID, DataRowVersion.Original];

                // When the stored status is non-null and differs from the loaded one, the save is
                // refused. This prevents overwriting a status change saved by someone else. A null
                // stored status passes this check.
                if ((statusNaped != null && isOriginalVersion && !statusNaped.Equals(statusOrig)) ||
                    (statusNaped != null && !isOriginalVersion && !statusNaped.Equals(statusOrig)))
                {
                    throw new VerificationException("Dokument nie może być zapisany ponieważ inny użytkownik zmienił jego status", true);
                }
                // Runs only when a unit constant id is set. Another version-independent document
                // (other ConstID) with the same type, entry date and Kolejnosc is reported as a
                // soft error on the Kolejnosc field, so the user can change the number.
                if (jstConstId != DBNull.Value && 
                    ((DBDokument)this.dbWrapper).SprawdzCzyIstniejeDokumentWTymDniu((Guid)jstConstId, (Guid)this.ConstID, this.Typ, this.DataWejscia, this.Kolejnosc))
                {
                    ErrorList.Add(new Model.Common.Error("Istnieje już dokument o takiej dacie wejścia w życie i tym samym numerze kolejnym.",
                        "Kolejnosc"));
                }

            }
            // All database-backed sequencing rules below need a unit. Without one they are
            // skipped, and only the field check on JstID further down reports the problem.
            if (JstID != null)
            {
                // Parameters for the "PodajDokumentyDlaKategoriiRokuJst" query. The same
                // collection is cleared and refilled for each later query.
                SimpleParameterCollection pc = new SimpleParameterCollection();

                pc.Add("rok", this.RokBudzetowy);
                pc.Add("jstConstID", jstConstId);
                pc.Add("kategoria", Kategoria);
                pc.Add("typ", Typ);

                // A Wersja that is DBNull converts to an empty string, so no version parameter is
                // passed in that case.
                if (Wersja.ToString() != String.Empty)
                {
                    pc.Add("wersja", Wersja);
                }

                // Categories whose dictionary entry has this attribute may have only one document
                // per budget year for the unit.
                bool testTylkoJednej = s.SprawdzAtrybut2PozycjiSlownika(s.PodajPozycjeSlownika((Guid)Kategoria), "MozeWystapicTylkoRazWRokuBudzetowym");
                if (testTylkoJednej)
                {
                    DataView dokumentyDlaKategoriiJST = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajDokumentyDlaKategoriiRokuJst"));
                    // Excluding this document's own ID means re-saving an existing document does
                    // not count itself. Any remaining row is a second document of the category and
                    // aborts the save.
                    dokumentyDlaKategoriiJST.RowFilter = "pl_ID <> '" + this.ID + "'"; // tylko wybrany dokument
                    if (dokumentyDlaKategoriiJST.Count > 0) throw new VerificationException(s.PodajPozycjeSlownika((Guid)Kategoria).Nazwa + " może wystąpić w roku budżetowym tylko raz.", true);
                }

                // The next five lookups resolve the budget-resolution and budget-project
                // categories and types by their dictionary codes. They are used to enforce that
                // the opening budget document comes first in the year.
                Guid guidDokumentBudzetowyKategoria = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa").ID;
                Guid guidDokumentBudzetowyTyp = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala").ID;
                Guid guidDokumentBudzetowyTypPowRIO = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "UchwalaZarzadzenieRio").ID;
                Guid guidDokumentBudzetowyKategoriaPowRIO = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektBudzetu").ID;
                Guid guidDokumentBudzetowyTypPowRIOPowProjektBudzetu = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "Projekt").ID;
                // This picks the category of the opening document the current type must follow.
                // For the "Projekt" type it is the budget-project category; for the resolution
                // types it is the budget-resolution category.
                Guid guidDokumentBudzetowyKategoriaPowRIOPowProjektBudzetu = (Typ == guidDokumentBudzetowyTypPowRIOPowProjektBudzetu ? guidDokumentBudzetowyKategoriaPowRIO : guidDokumentBudzetowyKategoria);
                // Only budget-resolution, RIO-resolution and project types take part in the
                // first-document rules below.
                if (Typ == guidDokumentBudzetowyTyp || Typ == guidDokumentBudzetowyTypPowRIO || Typ == guidDokumentBudzetowyTypPowRIOPowProjektBudzetu)
                {
                    pc.Clear();

                    pc.Add("rok", this.RokBudzetowy);
                    pc.Add("jstConstID", jstConstId);
                    pc.Add("typ", Typ);
                    // The document is itself an opening budget document, so no other document of
                    // its type may come before it.
                    if ((Guid)Kategoria == guidDokumentBudzetowyKategoria || (Guid)Kategoria == guidDokumentBudzetowyKategoriaPowRIO)
                    {
                        // The filter matches any other row that is earlier by entry date, or
                        // earlier by adoption date. A tie on either date is broken by a lower
                        // Kolejnosc. Example: this document enters on day D with Kolejnosc 2, and
                        // another enters on day D with Kolejnosc 1. The other row matches and the
                        // save is refused.
                        DataView dokumentyDlaKategoriiJST = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajDokumentyDlaKategoriiRokuJst"));
                        StringBuilder filtr = new StringBuilder(); 
                        filtr.Append("pl_ID <> '" + this.ID + "'");
                        filtr.Append("  and (" +
                            "( [" + DBNameFactoryUch.DataWejscia + "] <'" + this.DataWejscia 
                            + "' or (  [" + DBNameFactoryUch.DataWejscia + "] ='" + this.DataWejscia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " <" + this.Kolejnosc + " ))" +
                            "   or "  +
                            "( [" + DBNameFactoryUch.DataPodjecia + "] <'" + this.DataPodjecia + "' or (  [" + DBNameFactoryUch.DataPodjecia + "] ='" + this.DataPodjecia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " <" + this.Kolejnosc + " )) "
                            + ") " );

                        dokumentyDlaKategoriiJST.RowFilter = filtr.ToString();

                        if (dokumentyDlaKategoriiJST.Count > 0)
                            throw new VerificationException(((Guid)Kategoria == guidDokumentBudzetowyKategoria ? "Uchwała budżetowa" : "Projekt budżetu") 
                                + " musi być pierwszym dokumentem w roku. Zmień nr kolejny lub datę wejścia w życie.", true);
                    }
                    else
                    {
                        // The document follows the opening one. First it looks for
                        // opening-category rows that sit at or after this document on either date.
                        // For tied dates the test is Kolejnosc >= this one's, so equal positions
                        // also fail. Example: opening document on day D with Kolejnosc 1 and this
                        // one on day D with Kolejnosc 1: refused; Kolejnosc 2 passes.
                        DataView dokumentyDlaKategoriiJST = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajDokumentyDlaKategoriiRokuJst"));
                        StringBuilder filtr = new StringBuilder();
                        filtr.Append("pl_ID <> '" + this.ID + "'");
                        filtr.Append(" and " + 
                            DBNameFactoryUch.Kategoria_slo_ID + " = '" + guidDokumentBudzetowyKategoriaPowRIOPowProjektBudzetu +
                            "' and ( (" +
                            "( [" + DBNameFactoryUch.DataWejscia + "] >'" + this.DataWejscia
                            + "' or (  [" + DBNameFactoryUch.DataWejscia + "] ='" + this.DataWejscia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " >=" + this.Kolejnosc + " ))" +
                            "  ) " +
                            "or " +
                            " ( [" + DBNameFactoryUch.DataPodjecia + "] >'" + this.DataPodjecia + "' or (  [" + DBNameFactoryUch.DataPodjecia + "] ='" + this.DataPodjecia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " >=" + this.Kolejnosc + " )) "
                            + "  )");

                        dokumentyDlaKategoriiJST.RowFilter = filtr.ToString();

                        if (dokumentyDlaKategoriiJST.Count > 0)
                            throw new VerificationException((Typ == guidDokumentBudzetowyTypPowRIOPowProjektBudzetu ? "Istniejący projekt budżetu" : "Istniejąca uchwała budżetowa")
                                + " musi być pierwszym dokumentem w roku. Zmień nr kolejny lub daty w nagłówku dokumentu.", true);

                        // A second query on the same parameters drops the date conditions and
                        // requires that an opening document exists at all. A follow-up document
                        // with no opening one in the year is refused.
                        dokumentyDlaKategoriiJST = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajDokumentyDlaKategoriiRokuJst"));
                        filtr.Clear();
                        filtr.Append("pl_ID <> '" + this.ID + "'");
                        filtr.Append(" and " +
                            DBNameFactoryUch.Kategoria_slo_ID + " = '" + guidDokumentBudzetowyKategoriaPowRIOPowProjektBudzetu 
                            +"'");
                        dokumentyDlaKategoriiJST.RowFilter = filtr.ToString();

                        if (dokumentyDlaKategoriiJST.Count == 0)
                        {
                            string nazwaDokBud = Typ == guidDokumentBudzetowyTypPowRIOPowProjektBudzetu ? "Projekt budżetu" : "Uchwała budżetowa";
                            throw new VerificationException("Nie można zapisać tego dokumentu. " + nazwaDokBud + " musi być pierwszym dokumentem w roku.", true);
                        }
                    }

                } 

                // These mirror the budget lookups for financial plans: the opening plan category
                // and the two plan types.
                Guid guidPlanFinansowyKategoria = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "PlanFinansowy").ID;
                Guid guidPlanFinansowyTyp = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID;
                Guid guidPlanFinansowyTypPowProjektBudzetu = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowyDoProjektuBudżetu").ID;
                
                // The unit's creation date is read once here, cast straight to DateTime, and used
                // by the financial-plan date rules below.
                var dataPowstaniaJednostki = (DateTime)new DBWrapper.Administracja.DBJednostka().DataPowstaniaJednostki((Guid)this.jstConstId);

                // Financial-plan types follow the same opening and follow-up structure as budget
                // documents, with extra calendar windows.
                if (Typ == guidPlanFinansowyTyp || Typ == guidPlanFinansowyTypPowProjektBudzetu)
                {
                    pc.Clear();

                    pc.Add("rok", this.RokBudzetowy);
                    pc.Add("jstConstID", jstConstId);
                    pc.Add("typ", Typ);
                    // The document is the opening financial plan. It must be first, then its
                    // adoption and entry dates must fall inside fixed windows of the budget year.
                    if ((Guid)Kategoria == guidPlanFinansowyKategoria)
                    {
                        DataView dokumentyDlaKategoriiJST = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajDokumentyDlaKategoriiRokuJst"));
                        StringBuilder filtr = new StringBuilder();
                        filtr.Append("pl_ID <> '" + this.ID + "'");
                        filtr.Append("  and (" +
                            "( [" + DBNameFactoryUch.DataWejscia + "] <'" + this.DataWejscia
                            + "' or (  [" + DBNameFactoryUch.DataWejscia + "] ='" + this.DataWejscia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " <" + this.Kolejnosc + " ))" +
                            "   or " +
                            "( [" + DBNameFactoryUch.DataPodjecia + "] <'" + this.DataPodjecia + "' or (  [" + DBNameFactoryUch.DataPodjecia + "] ='" + this.DataPodjecia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " <" + this.Kolejnosc + " )) "
                            + ") ");

                        dokumentyDlaKategoriiJST.RowFilter = filtr.ToString();

                        if (dokumentyDlaKategoriiJST.Count > 0)
                            throw new VerificationException("Plan finansowy musi być pierwszym dokumentem w roku. Zmień nr kolejny lub daty w nagłówku dokumentu.", true);

                        // For budget year R the adoption window runs from 1 November of R−1 to 31
                        // March of R, both inclusive.
                        var DATA_OD_DLA_DATAPODJECIA = new DateTime(RokBudzetowy - 1, 11, 1); // 1.XI o ROK wcześciej
                        var DATA_DO_DLA_DATAPODJECIA = new DateTime(RokBudzetowy, 3, 31); // 31.III RokBudżetorwy

                        if ((DateTime)DataPodjecia < DATA_OD_DLA_DATAPODJECIA || (DateTime)DataPodjecia > DATA_DO_DLA_DATAPODJECIA)
                        {
                            var komunikatData = "Data podjęcia w planie finansowym nie może przekraczać zakresu 'od początku listopada roku poprzedzającego rok budżetowy "+
                                "do końca marca roku budżetowego' .";
                            // The nested else binds to the inner if. For a unit whose DataOd falls
                            // in the budget year, an out-of-window adoption date is accepted when
                            // it is no earlier than 90 days before the unit's creation date; in
                            // that case the message is emptied. Otherwise the 90-day note is
                            // appended. For older units the message stays as built.
                            if (Jednostka.DataOd.Year == RokBudzetowy)
                                if (dataPowstaniaJednostki.AddDays(-90) > (DateTime)DataPodjecia)
                                    komunikatData += "\nNatomiast dla nowej jednostki data podjęcia planu finansowego nie może być wcześniejsza niż data jej utworzenia minus 90 dni.";
                                else komunikatData = "";

                            // An empty message means the new-unit exception applied, so nothing is
                            // thrown.
                            if (komunikatData != "")
                                throw new VerificationException(komunikatData, true);
                        }

                        // The entry window is 1 January to 31 March of R. A new unit may still
                        // pass when its creation date is not after the entry date; here there is
                        // no 90-day margin.
                        var DATA_OD_DLA_DATAWEJCIA = new DateTime(RokBudzetowy, 1, 1); // 1.I RokBudżetorwy
                        var DATA_DO_DLA_DATAWEJCIA = new DateTime(RokBudzetowy, 3, 31); // 31.III RokBudżetorwy

                        if ((DateTime)DataWejscia < DATA_OD_DLA_DATAWEJCIA || (DateTime)DataWejscia > DATA_DO_DLA_DATAWEJCIA)
                        {
                            var komunikatData = "Data wejścia w życie w planie finansowym nie może przekraczać zakresu " +
                                " 'od początku stycznia roku budżetowego do końca marca roku budżetowego'  .";
                            if (Jednostka.DataOd.Year == RokBudzetowy)
                                if (dataPowstaniaJednostki > (DateTime)DataWejscia)
                                    komunikatData += "\nNatomiast dla nowej jednostki data wejścia w życie planu finansowego nie może być wcześniejsza niż data jej utworzenia.";
                                else komunikatData = "";

                            if (komunikatData != "")
                                throw new VerificationException(komunikatData, true);
                        }
                    }
                    else
                    {
                        // The document follows the opening plan. The same two checks as for budget
                        // follow-ups apply, but against the financial-plan category: nothing of
                        // that category may sit at or after this document, and one must exist.
                        DataView dokumentyDlaKategoriiJST = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajDokumentyDlaKategoriiRokuJst"));
                        StringBuilder filtr = new StringBuilder();
                        filtr.Append("pl_ID <> '" + this.ID + "'");
                        filtr.Append(" and " +
                            DBNameFactoryUch.Kategoria_slo_ID + " = '" + guidPlanFinansowyKategoria +
                            "' and ( (" +
                            "( [" + DBNameFactoryUch.DataWejscia + "] >'" + this.DataWejscia
                            + "' or (  [" + DBNameFactoryUch.DataWejscia + "] ='" + this.DataWejscia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " >=" + this.Kolejnosc + " ))" +
                            "  ) " +
                            "or " +
                            " ( [" + DBNameFactoryUch.DataPodjecia + "] >'" + this.DataPodjecia + "' or (  [" + DBNameFactoryUch.DataPodjecia + "] ='" + this.DataPodjecia + "'  and "
                            + DBNameFactoryUch.Kolejnosc + " >=" + this.Kolejnosc + " )) "
                            + "  )");

                        dokumentyDlaKategoriiJST.RowFilter = filtr.ToString();

                        if (dokumentyDlaKategoriiJST.Count > 0)
                            throw new VerificationException("Istniejący plan finansowy musi być pierwszym dokumentem w roku. Zmień nr kolejny lub daty w nagłówku dokumentu.", true);

                        dokumentyDlaKategoriiJST = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajDokumentyDlaKategoriiRokuJst"));
                        filtr.Clear();
                        filtr.Append("pl_ID <> '" + this.ID + "'");
                        filtr.Append(" and " +
                            DBNameFactoryUch.Kategoria_slo_ID + " = '" + guidPlanFinansowyKategoria
                            + "'");
                        dokumentyDlaKategoriiJST.RowFilter = filtr.ToString();

                        if (dokumentyDlaKategoriiJST.Count == 0)
                        {
                            string nazwaDokBud = "Plan finansowy musi być pierwszym dokumentem w roku.";
                            throw new VerificationException("Nie można zapisać tego dokumentu. " + nazwaDokBud, true);
                        }

                        // A follow-up plan's adoption and entry dates may not be later than 31
                        // December of the budget year. Earlier dates are not limited here.
                        var DATA_OD = new DateTime(this.RokBudzetowy, 12, 31);

                        if ((DateTime)DataPodjecia > DATA_OD)
                        {
                            throw new VerificationException("Data podjęcia nie może być większa niż koniec roku budżetowego.", true);
                        }

                        var DATA_DO = new DateTime(this.RokBudzetowy, 12, 31);

                        if ((DateTime)DataWejscia > DATA_DO)
                        {
                            throw new VerificationException("Data wejścia w życie nie może być większa niż koniec roku budżetowego.", true);
                        }
                    }

                    // Applies to every financial-plan type once a unit id is present. For budget
                    // years from 2023 the adoption date may precede the unit's creation by up to
                    // 90 days; before 2023 it may not precede it at all. The entry date may never
                    // precede creation.
                    if (jstConstId != null && jstConstId != DBNull.Value)
                    {
                        if (this.RokBudzetowy >= 2023)
                        {
                            if (dataPowstaniaJednostki.AddDays(-90) > (DateTime)DataPodjecia)
                            {
                                throw new VerificationException("Data podjęcia nnie może być wcześniejsza niż data powstania jednostki organizacyjnej minus 90 dni", true);
                            }
                        }
                        else if(dataPowstaniaJednostki > (DateTime)DataPodjecia)
                        {
                            throw new VerificationException("Data podjęcia nnie może być wcześniejsza niż data powstania jednostki organizacyjnej", true);
                        }

                        if (dataPowstaniaJednostki > (DateTime)DataWejscia)
                        {
                            throw new VerificationException("Data wejścia w życie nie może być wcześniejsza niż data powstania jednostki organizacyjnej", true);
                        }
                    }
                }


                // Looks up documents that detail this one. None of them may enter into force
                // before it, comparing entry date first and then Kolejnosc. The first offending
                // row's number and adoption date are quoted in the message.
                pc.Clear();
                pc.Add("pl_ID", this.ID);
                DataView dokumentyUszczegolawiajace = new DataView(new DBWrapper.Uchwaly.DBDokumentZwiazany().GetExtendedTable(pc, "PodajDokumentyUszczegolawiajace"));
                string strFilter = " ( [" + DBNameFactoryUch.DataWejscia + "] <'" + this.DataWejscia + "' or (  [" + DBNameFactoryUch.DataWejscia + "] ='" + this.DataWejscia + "'  and "
                    + DBNameFactoryUch.Kolejnosc + " < " + this.Kolejnosc + " )) ";
                dokumentyUszczegolawiajace.RowFilter = strFilter;
                if (dokumentyUszczegolawiajace.Count > 0)
                    throw new VerificationException("Dokument nie może wejść w życie pożniej niż dokument, "
                        + "który go uszczegóławia." + " (dokument numer '" + dokumentyUszczegolawiajace[0][DBNameFactoryUch.Numer]
                        + "' z dnia '" + ((DateTime)dokumentyUszczegolawiajace[0][DBNameFactoryUch.DataPodjecia]).ToShortDateString() + "'.", true);
            }

            // A null JstID, or one holding a string value, counts as no unit chosen. It is
            // recorded as a Critical error on the JstID field.
            if (JstID == null || JstID is string)
                ErrorList.Add(new Common.Error("Wybierz jednostkę!", ErrorTypes.Critical, "JstID"));

            // Only an exact empty string is caught here; whitespace passes.
            if (Numer == String.Empty)
                ErrorList.Add(new Common.Error("Pole numer dokumentu nie może być puste", "Numer"));

            // Setting the legally-binding signature state while the electronic-signature flag is
            // explicitly false is an error. A DBNull flag skips the rule.
            if ((PodpisaneElektronicznie != System.DBNull.Value && !(Boolean)PodpisaneElektronicznie)
                && PodpisWiazacyPrawnie != System.DBNull.Value)
                ErrorList.Add(new Common.Error("Nie można określić poprawności podpisu przy jego braku!", Common.ErrorTypes.Error,
                    "PodpisWiazacyPrawnieSlownikowy"));

            //blokada możliwości ustawienia stanu "Podpisany" dla projektu, który nie był wysłany z Finansów2
            if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.RIO
                && PodpisWiazacyPrawnie != System.DBNull.Value && this.ListaPodpisow.Count > 0)
                foreach (Model.Administracja.PodpisXades p in this.ListaPodpisow)
                    if (p.VerData == null || p.VerData.StatusEnum == Administracja.PodpisWeryfikacjaEnum.Wszystkie)
                    {
                        // In RIO installations, any attached signature with no verification data,
                        // or whose status is Wszystkie, blocks setting the binding state. The
                        // break keeps the error from being added once per signature.
                        ErrorList.Add(new Common.Error("Jeśli podpisy nie są zweryfikowane nie można ustawiać tego stanu!",
                            Common.ErrorTypes.Error, "PodpisWiazacyPrawnieSlownikowy"));
                        break;
                    }


            // A missing or non-DateTime entry date is an error in its own right. Otherwise the
            // year may not exceed the budget year and the date may not be before 1 January of it,
            // so in practice it must fall inside the budget year. Example: with R = 2024, any 2025
            // date or any 2023 date is rejected.
            if (DataWejscia != null && DataWejscia != DBNull.Value && DataWejscia is DateTime)
            {
                if (DataWejscia != null && DataWejscia != DBNull.Value && DataWejscia is DateTime && ((DateTime)DataWejscia).Year > this.RokBudzetowy)
                {
                    ErrorList.Add(new Model.Common.Error("Rok daty wejścia w życie dokumentu nie może być wyższy niż rok budżetowy, " +
                        "którego dokument dotyczy.", "DataWejscia"));
                }
                if (DataWejscia != null && DataWejscia != DBNull.Value && DataWejscia is DateTime)
                {
                    DateTime wejscieMin = new DateTime(this.RokBudzetowy, 1, 1);
                    if ((DateTime)DataWejscia < wejscieMin)
                        ErrorList.Add(new Model.Common.Error("Data wejścia w życie nie może być wcześniejsza niż " + wejscieMin.ToShortDateString() + ".", "DataWejscia"));
                }

            }
            else ErrorList.Add(new Model.Common.Error("Data wejścia w życie musi byc ustawiona", "DataWejscia"));


            #region Weryfikacje dokumentów WPF

            // WPF documents in JST installations must name the organ that adopts them.
            if (CzyNadkategoriaWPF && Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST)
            {
                if (OrganPodejmujacy == null || OrganPodejmujacy == DBNull.Value)
                    ErrorList.Add(new Model.Common.Error("Wybierz organ", "OrganPodejmujacy"));
            }

            // A new WPF document must state the legal basis of the recovery procedure the unit is
            // under.
            if(CzyNadkategoriaWPF && IsNew)
            {
                if (PodstawaPrawnaProcNaprawczejWPF == null || PodstawaPrawnaProcNaprawczejWPF == DBNull.Value)
                    ErrorList.Add(new Model.Common.Error("Wybierz podstawę prawną procedury jaką objęta jest JST", "PodstawaPrawnaProcNaprawczejWPF"));
            }

            // In a WPF simulation the last forecast year and the last expense-limit year must be
            // equal.
            if (CzyNadkategoriaSymulacjaWPF)
            {
                if (OstRokPrognozyDluguWPF != OstRokLimituWydatkowWPF)
                    ErrorList.Add(new Model.Common.Error("Ostatni rok prognozy i ostatni rok limitu wydatków w symulacji WPF musi być sobie równe.", "OstRokPrognozyDluguWPF"));
            }

            // Rules for real WPF documents, not simulations. They need a DateTime entry date,
            // because the date is cast below.
            if (CzyNadkategoriaWPF && !CzyNadkategoriaSymulacjaWPF && DataWejscia is DateTime)
            {
                Guid guidDokumentWPFKategoriaProjekt = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektWPF").ID;
                Guid guidDokumentWPFKategoriaProjektZmiany = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektZmianyWPF").ID;
                Guid[] kategorieProjektowWPF = new Guid[] { guidDokumentWPFKategoriaProjekt, guidDokumentWPFKategoriaProjektZmiany };
                //weryfikacja czy istnieje w roku bazowym projekt
                if (kategorieProjektowWPF.Contains((Guid)this.Kategoria))
                {
                    // For the two WPF project categories, a document of either category in the
                    // same year and unit under a different ConstID is refused. Comparing ConstID
                    // lets other versions of this same document pass. The LINQ runs over the whole
                    // fetched table, so no RowFilter is involved.
                    SimpleParameterCollection pc = new SimpleParameterCollection();
                    pc.Clear();
                    pc.Add("rok", this.RokBudzetowy);
                    pc.Add("jstConstID", this.jstConstId);
                    pc.Add("typ", this.Typ);

                    DataView dvDokumentyWPF = new DataView(((AbstractMSSQLWrapper)this.dbWrapper).GetExtendedTable(pc, "PodajNajnowszeDokumentyDlaKategoriiRokuJst"));
                    int iloscWDokumWPFProj = (from dokument in dvDokumentyWPF.Table.AsEnumerable() where kategorieProjektowWPF.Contains(dokument.Field<Guid>(DBNameFactoryUch.Kategoria_slo_ID))
                                              && dokument.Field<Guid>(DBNameFactoryUch.ConstID) != (Guid)this.ConstID select dokument).Count();
                    if (iloscWDokumWPFProj > 0)
                        throw new VerificationException("W tym roku bazowym istnieje już dokument typu 'Projekt WPF' lub 'Projekt zmiany WPF'.", true);
                }

                // Either attachment may be null, and every use below checks for that.
                Model.UchwalyWPF.WPF kw = this.WPF as Model.UchwalyWPF.WPF;
                Model.UchwalyWPF.WPFPrzedsiewziecia ln = this.WPFPrzedsiewziecia as Model.UchwalyWPF.WPFPrzedsiewziecia;

                // Finds the document that precedes this one by entry date and Kolejnosc. A change
                // document with no predecessor falls back to its WPF change project, and the
                // result drives the first-document rules further on.
                object poprzedniDokID = ((DBDokument)this.dbWrapper).PodajIDPoprzedniegoDokumentu((Guid)this.jstConstId, this.RokBudzetowy, this.Typ,
                    (DateTime)DataWejscia, Kolejnosc, null);
                if (poprzedniDokID == null && CzyDokumentZmianaWPF)
                    poprzedniDokID = this.PodajProjektZmianyWPF();

                // The last expense-limit year must be at least three years past the budget year,
                // and the forecast may not end before the limit. Example: R = 2024 needs a limit
                // year of 2027 or later and a forecast year at least as late.
                if (OstRokLimituWydatkowWPF < RokBudzetowy + 3)
                    ErrorList.Add(new Model.Common.Error("Ostatni rok limitu wydatków musi być co najmniej o 3 lata większy od bazowego",
                        "OstRokLimituWydatkowWPF"));

                if (OstRokPrognozyDluguWPF < OstRokLimituWydatkowWPF)
                    ErrorList.Add(new Model.Common.Error("Ostatni rok prognozy nie może być mniejszy od ostatniego roku limitu wydatków",
                        "OstRokPrognozyDluguWPF"));

                // Attachment ranges are realigned only while both year columns are free of column
                // errors. If the user declines the prompt, the save is refused. If the user
                // accepts, differential display is turned off and the attachment rebuilds its
                // years.
                if (Row.GetColumnError(DBNameFactoryUch.OstRokPrognozyDluguWPF) == String.Empty &&
                    Row.GetColumnError(DBNameFactoryUch.OstRokLimituWydatkowWPF) == String.Empty)
                {
                    if (kw != null && !kw.SpojnyZakresLat)
                    {
                        if (onDomainDialog("Wymagane jest dostosowanie zakresu lat załącznika WPF do zakresu w dokumencie."
                            + Environment.NewLine + "Wykonać teraz ?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                            throw new VerificationException("Zakres lat w załączniku WPF jest niezgodny z dokumentem", true);
                        kw.PokazPozycjeRoznicowo = false;
                        kw.DostosujPoZmianieLat();
                    }
                    if (ln != null && !ln.SpojnyZakresLat)
                    {
                        if (onDomainDialog("Wymagane jest dostosowanie zakresu lat załącznika Przedsięwzięcia WPF do zakresu w dokumencie."
                            + Environment.NewLine + "Wykonać teraz ?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                            throw new VerificationException("Zakres lat w załączniku Przedsięwzięcia WPF jest niezgodny z dokumentem", true);
                        ln.PokazPozycjeRoznicowo = false;
                        ln.DostosujPoZmianieLat();
                    }
                }

                // Attachments marked for deletion are exempt. Any other attachment whose stored
                // years still differ from the document blocks the save until the user opens and
                // adjusts it.
                if (kw != null && !kw.DoUsuniecia && OstRokLimituWydatkowWPF != kw.OstRokLimituWydatkow)
                    ErrorList.Add(new Model.Common.Error("Przed zapisaniem należy wejść do załącznika WPF, aby dostosować jego zawartość do"
                        + " tego roku lub go usunąć", "OstRokLimituWydatkowWPF"));
                if (kw != null && !kw.DoUsuniecia && OstRokPrognozyDluguWPF != kw.OstRokPrognozyDlugu)
                    ErrorList.Add(new Model.Common.Error("Przed zapisaniem należy wejść do załącznika WPF, aby dostosować jego zawartość do"
                        + " tego roku lub go usunąć", "OstRokPrognozyDluguWPF"));

                if (ln != null && !ln.DoUsuniecia && OstRokLimituWydatkowWPF != ln.OstRokLimituWydatkow)
                    ErrorList.Add(new Model.Common.Error("Przed zapisaniem należy wejść do załącznika przedsięwzięć WPF, aby dostosować"
                        + " jego zawartość do tego roku lub go usunąć", "OstRokLimituWydatkowWPF"));

                if (kw != null && !kw.DoUsuniecia && kw.OstRokTabeli != kw.OstRokPrognozyDlugu)
                    ErrorList.Add(new Model.Common.Error("Przed zapisaniem należy wejść do załącznika WPF, aby dostosować jego zawartość do"
                        + " tego roku lub go usunąć", "OstRokPrognozyDluguWPF"));

                if (ln != null && !ln.DoUsuniecia && ln.OstRokTabeli != ln.OstRokLimituWydatkow)
                    ErrorList.Add(new Model.Common.Error("Przed zapisaniem należy wejść do załącznika przedsięwzięć WPF, aby dostosować jego"
                        + " zawartość do tego roku lub go usunąć", "OstRokLimituWydatkowWPF"));

                // In JST installations a changing document, other than a change project, needs a
                // predecessor. When its status carries the ReadOnly attribute, the previous
                // document is reloaded. For years before 2017 any other document must be the first
                // one.
                if (CzyDokumentZmieniajacy && !CzyProjektZmianyWPF)
                {
                    if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST && poprzedniDokID == null)
                        throw new VerificationException("Ten dokument nie może być pierwszym w roku (wg daty wejścia w życie, numeru kolejnego)", true);

                    if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST && this._statusManager.SprawdzAtrybut("ReadOnly"))
                        ZaladujPoprzedniDokument(true);
                }
                else if (RokBudzetowy < 2017 && poprzedniDokID != null)
                    throw new VerificationException("Ten dokument musi być pierwszym w roku (wg daty wejścia w życie, numeru kolejnego)", true);

                // Statuses are compared by their dictionary Kolejnosc. At or past Zatwierdzony,
                // the predecessor must also be at or past Zatwierdzony. Below it, and only for
                // version 0, the successor may not have reached Zatwierdzony. Example: if
                // Zatwierdzony has order z, a document at order z whose predecessor sits at z−1 is
                // refused.
                if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST)
                {
                    int kolejnoscZatwierdzony = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.statusyDokumentowPlanistycznychJST, "Zatwierdzony").Kolejnosc;
                    int kolejnoscStatusu = s.PodajPozycjeSlownika(this.Status).Kolejnosc;
                    if (kolejnoscStatusu >= kolejnoscZatwierdzony)
                    {
                        object ID = ((DBDokument)this.dbWrapper).PodajIDPoprzedniegoDokumentu((Guid)this.jstConstId, this.RokBudzetowy, this.Typ,
                            (DateTime)DataWejscia, Kolejnosc, 0);

                        if (ID != null)
                        {
                            object statusPrzedniegoDok = ((DBDokument)this.dbWrapper).SprawdzAktualnyStatusDokumentuWBazie((Guid)ID);
                            if (s.PodajPozycjeSlownika((Guid)statusPrzedniegoDok).Kolejnosc < kolejnoscZatwierdzony)
                                throw new VerificationException("Status dokumentu wymaga aby poprzedni dokument był zatwierdzony (w kolejności daty wejścia w życie, numeru kolejnego)");
                        }
                    }
                    else
                    {
                        object ID = ((DBDokument)this.dbWrapper).PodajIDNastepnegoDokumentu((Guid)this.jstConstId,
                            this.RokBudzetowy, this.Typ, (DateTime)this.DataWejscia, this.Kolejnosc, 0);
                        if (ID != null)
                            if (Convert.ToInt16(this.Wersja) == 0)
                            {
                                object statusNastepnegoDok = ((DBDokument)this.dbWrapper).SprawdzAktualnyStatusDokumentuWBazie((Guid)ID);
                                if (s.PodajPozycjeSlownika((Guid)statusNastepnegoDok).Kolejnosc >= kolejnoscZatwierdzony)
                                    throw new VerificationException("Status dokumentu wymaga aby następny dokument nie był zatwierdzony " +
                                        "(w kolejności daty wejścia w życie, numeru kolejnego)");

                            }
                    }


                    // The same predecessor rule is repeated for the Uchwalony threshold: a
                    // document at or past it needs a predecessor at or past it too.
                    int kolejnoscUchwalony = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.statusyDokumentowPlanistycznychJST, "Uchwalony").Kolejnosc;
                    if (kolejnoscStatusu >= kolejnoscUchwalony)
                    {
                        object ID = ((DBDokument)this.dbWrapper).PodajIDPoprzedniegoDokumentu((Guid)this.jstConstId, this.RokBudzetowy, this.Typ,
                            (DateTime)DataWejscia, Kolejnosc, 0);

                        if (ID != null)
                        {
                            object statusPrzedniegoDok = ((DBDokument)this.dbWrapper).SprawdzAktualnyStatusDokumentuWBazie((Guid)ID);
                            if (s.PodajPozycjeSlownika((Guid)statusPrzedniegoDok).Kolejnosc < kolejnoscUchwalony)
                                throw new VerificationException("Status dokumentu wymaga aby poprzedni dokument był uchwalony (w kolejności daty wejścia w życie, numeru kolejnego)");
                        }
                    }
                }
            }


            // A single prompt covers both parts of the simulation attachment. After the user
            // agrees, each part whose year range differs is adjusted separately.
            if (CzyNadkategoriaSymulacjaWPF && DataWejscia is DateTime) // wejście w życie wymagane przy weryfikacji w poprzednim ifie, objętość nie wyświetla przypomnienia
            {

                Model.UchwalyWPF.SymulacjaWPF vsWPF = this.SymulacjaWPF as Model.UchwalyWPF.SymulacjaWPF;
                if (vsWPF != null)
                {
                    if (!vsWPF.SpojnyZakresLatWPF || !vsWPF.SpojnyZakresLatPrz)
                    {
                        if (onDomainDialog("Wymagane jest dostosowanie zakresu lat załącznika do zakresu w dokumencie."
                           + Environment.NewLine + "Wykonać teraz ?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                            throw new VerificationException("Zakres lat w załączniku jest niezgodny z dokumentem", true);
                    }
                }
                if (vsWPF != null && !vsWPF.SpojnyZakresLatWPF)
                    vsWPF.DostosujWPFPoZmianieLat();
                if (vsWPF != null && !vsWPF.SpojnyZakresLatPrz)
                    vsWPF.DostosujPrzPoZmianieLat();
            }

            // The same prompt-then-adjust sequence is applied to the simulation analysis
            // attachment.
            if (CzyNadkategoriaSymulacjaWPF && DataWejscia is DateTime) // wejście w życie wymagane przy weryfikacji w poprzednim ifie, objętość nie wyświetla przypomnienia
            {
                Model.UchwalyWPF.SymulacjaAnalizaWPF svWPF = this.SymulacjaAnalizaWPF as Model.UchwalyWPF.SymulacjaAnalizaWPF;
                if (svWPF != null)
                {
                    if (!svWPF.SpojnyZakresLatWPF || !svWPF.SpojnyZakresLatPrz)
                    {
                        if (onDomainDialog("Wymagane jest dostosowanie zakresu lat załącznika do zakresu w dokumencie."
                           + Environment.NewLine + "Wykonać teraz ?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                            throw new VerificationException("Zakres lat w załączniku jest niezgodny z dokumentem", true);
                    }
                }
                if (svWPF != null && !svWPF.SpojnyZakresLatWPF)
                    svWPF.DostosujWPFPoZmianieLat();
                if (svWPF != null && !svWPF.SpojnyZakresLatPrz)
                    svWPF.DostosujPrzPoZmianieLat();
            }


            // When the average choice is available, its number, date and choice are required. A
            // conflict check runs only once all three are filled.
            if (CzyNadkategoriaWPF && CzyDostepnyWyborSredniej)
            {
                if (WyborSredniejNumer == String.Empty)
                    ErrorList.Add(new Model.Common.Error("Pole numer dokumentu nie może być puste", "WyborSredniejNumer"));

                if (WyborSredniejData == null)
                    ErrorList.Add(new Model.Common.Error("Pole data dokumentu nie może być puste", "WyborSredniejData"));

                if (WyborSredniejSiedmioletniej == DBNull.Value)
                    ErrorList.Add(new Model.Common.Error("Należy dokonać wyboru średniej", "WyborSredniejSiedmioletniej"));

                if (WyborSredniejNumer != String.Empty && WyborSredniejData != null && WyborSredniejSiedmioletniej != DBNull.Value)
                {
                    using (Entities context = new Entities(Entities.ConnectionString))
                    {
                        // The parent category is cast directly, so the document's category must
                        // have a parent entry.
                        Guid kategoriaNadrzedna = (Guid)s.PodajPozycjeSlownika((Guid)Kategoria).NadrzednaPozycja; //jak wiemy, ze jest kategoirą WPF

                        // Counts earlier documents (by entry date, then Kolejnosc) of the same
                        // parent category, unit and year. They must carry the same number,
                        // compared with spaces removed, and the same date, but the opposite
                        // choice. Any such document means this choice contradicts an earlier one.
                        int ile = (from dok in context.Dokumenty
                                   where dok.JednostkaConstID == (Guid)this.jstConstId && dok.Rok == this.RokBudzetowy
                                       && dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna
                                       && (dok.DataWejscia < (DateTime)DataWejscia
                                       || (dok.DataWejscia == (DateTime)DataWejscia && dok.Kolejnosc < this.Kolejnosc))
                                       && dok.WyborSredniejNumer.Replace(" ", "") == WyborSredniejNumer.Replace(" ", "")
                                       && dok.WyborSredniejData == (DateTime)WyborSredniejData
                                       && dok.WyborSredniejSiedmioletniej != (Boolean)WyborSredniejSiedmioletniej
                                   select dok.Numer).Count();
                        // If nothing conflicts and this is a WPF-type document, WPF project
                        // documents with the same number and date are also checked, whatever their
                        // position in the year.
                        if (ile == 0 && this.Typ == s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF").ID)
                        {
                            Guid typProjektWPF = s.PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "ProjektWPF").ID;
                            ile = (from dok in context.Dokumenty
                                   where dok.JednostkaConstID == (Guid)this.jstConstId && dok.Rok == this.RokBudzetowy
                                       && dok.Kategoria.PozycjaNadrzednaID == kategoriaNadrzedna
                                       && dok.TypID == typProjektWPF
                                       && dok.WyborSredniejNumer.Replace(" ", "") == WyborSredniejNumer.Replace(" ", "")
                                       && dok.WyborSredniejData == (DateTime)WyborSredniejData
                                       && dok.WyborSredniejSiedmioletniej != (Boolean)WyborSredniejSiedmioletniej
                                   select dok.Numer).Count();
                        }

                        // A conflict is both recorded on the choice field and thrown, so it stops
                        // verification while still marking the field.
                        if (ile > 0)
                        {
                            string msg = "Wybrany wariant średniej dla relacji z art.243 w latach 2020-2025 jest niezgodny " +
                                "z poprzednimi dokumentami.\nPopraw wybór wariantu lub wprowadź dane dokumentu, który ten wariant zmienił.";
                            ErrorList.Add(new Model.Common.Error(msg, "WyborSredniejSiedmioletniej"));
                            throw new VerificationException(msg, true);
                        }
                    }
                }

                // A date outside the fixed calendar window coded in these two lines is reported as
                // soft errors on WyborSredniejData.
                if (WyborSredniejData != null && (DateTime)WyborSredniejData < new DateTime(2021, 10, 26)) ErrorList.Add(new Model.Common.Error("Data w polu data dokumentu nie może być wcześniejsza niż 26.10.2021 r.", "WyborSredniejData"));
                if (WyborSredniejData != null && (DateTime)WyborSredniejData > new DateTime(2021, 12, 31)) ErrorList.Add(new Model.Common.Error("Data w polu data dokumentu nie może być późniejsza niż 31.12.2021 r.", "WyborSredniejData"));
            }

            // For corrections (Wersja above 0) of JST WPF documents, the previous version (Wersja
            // − 1) of the same ConstID gives the original position. tg is the nearest other
            // document of the same type placed before that position, and tp is the nearest one
            // placed after it.
            if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST
                && this.CzyNadkategoriaWPF && this.DataWejscia is DateTime && Convert.ToInt16(this.Wersja) > 0)
            {
                using (Entities eDb = new Entities(Entities.ConnectionString))
                {
                    int wersjaPoprzednia = Convert.ToInt16(this.Wersja) - 1;

                    var dokumentPierwotny = (from dok in eDb.Dokumenty where dok.ConstID == (Guid)this.ConstID && dok.Wersja == wersjaPoprzednia select dok).FirstOrDefault();

                    var tg = (from dok in eDb.Dokumenty
                              where dok.JednostkaConstID == (Guid)this.jstConstId && dok.ConstID != (Guid)this.ConstID 
                              && dok.Rok == this.RokBudzetowy && dok.Typ.ID == this.Typ && ( dok.DataWejscia < (DateTime)dokumentPierwotny.DataWejscia 
                              || ( dok.DataWejscia == (DateTime)dokumentPierwotny.DataWejscia && dok.Kolejnosc < dokumentPierwotny.Kolejnosc ) )
                              orderby dok.DataWejscia descending, dok.Kolejnosc descending
                              select dok).FirstOrDefault();

                    var tp = (from dok in eDb.Dokumenty
                              where dok.JednostkaConstID == (Guid)this.jstConstId && dok.ConstID != (Guid)this.ConstID
                              && dok.Rok == this.RokBudzetowy && dok.Typ.ID == this.Typ && (dok.DataWejscia > (DateTime)dokumentPierwotny.DataWejscia 
                              || (dok.DataWejscia == (DateTime)dokumentPierwotny.DataWejscia && dok.Kolejnosc > dokumentPierwotny.Kolejnosc))
                              orderby dok.DataWejscia, dok.Kolejnosc
                              select dok).FirstOrDefault();

                    // The correction may not be placed before tg or after tp, comparing entry date
                    // and then Kolejnosc. An exactly equal position passes.
                    if (tg != null && ((DateTime)this.DataWejscia < tg.DataWejscia || ((DateTime)this.DataWejscia == tg.DataWejscia && this.Kolejnosc < tg.Kolejnosc)))
                    {
                        string msg = "Data wejścia w życie sprostowania nie może być mniejsza niż: " + tg.DataWejscia.Value.ToShortDateString();
                        ErrorList.Add(new Model.Common.Error(msg, "DataWejscia"));
                        throw new VerificationException(msg, true);
                    }

                    if (tp != null && ((DateTime)this.DataWejscia > tp.DataWejscia || ((DateTime)this.DataWejscia == tp.DataWejscia && this.Kolejnosc > tp.Kolejnosc)))
                    {
                        string msg = "Data wejścia w życie sprostowania nie może być wieksza od: " + tp.DataWejscia.Value.ToShortDateString();
                        ErrorList.Add(new Model.Common.Error(msg, "DataWejscia"));
                        throw new VerificationException(msg, true);
                    }
                }
            }

            //W roku 2021 nie można było jeszcze zapisywać nowszych dokumentów (data podjecia>=2022-01-01) wymagany jest 2022 wzorzec
            if(this.CzyNadkategoriaWPF && this.RokBudzetowy >= 2021 && this.WPF!=null && this.WPF.Tag != "WPF2022_1" && this.WPF.Tag != "WPF2022_2" && (DateTime)this.DataPodjecia >= new DateTime(2022, 1, 1))
                 throw new VerificationException("Dokument mający datę podjęcia od 2022-01-01 musi być oparty na nowym wzorcu WPF", true);

            // The regulation is worked out only when no soft errors were found, and only for WPF
            // or simulation documents with an entry date that have no regulation set yet.
            if (ErrorList.Count == 0)
            {
                if (CzyNadkategoriaWPF || CzyNadkategoriaSymulacjaWPF)
                    if (DataWejscia is DateTime)
                    {
                        if (RozporzadzenieID == null || RozporzadzenieID == DBNull.Value)
                        {
                            UstalRozporzadzenie();
                        }
                    }
            }

            // This runs whether or not errors were found, before the final count, so anything it
            // records in ErrorList changes the result.
            WeryfikujStatusy(false);

            #endregion Weryfikacje dokumentów WPF

            // The summary warning is shown only when silent verification is off.
            if (!CichaWeryfikacja && ErrorList.Count > 0)
                onDomainDialog("Nie wszystkie wymagane pola są wypełnione poprawnie.",
                    DomainDialog.MessageType.warning);

            // The result is false when any error was collected.
            if (ErrorList.Count > 0) return false;
            return true;
        }
    }
}
