/*
 * Manages the list of budget years. It loads rows through a DBRokBudzetowy wrapper and adds the
 * next year once the user confirms. Only the most recent year can be removed. It also builds a
 * communication package that sends the selected year to the units ticked in jstSelector. Adding
 * and removing both raise onDomainDialog and read the user's answer back from the same event
 * arguments. A handler on the static RokBudzetowy.Changed event refreshes the list, and for JST
 * licences it moves the dictionary date to the changed year. Close detaches that handler.
 */
using System;
using DBWrapper;
using DBWrapper.Uchwaly;
using System.Data;
using System.Collections;
using Model.Administracja;
using Model.Komunikacja;

namespace Model.Uchwaly
{
    public partial class ListaLatBudzetowych : Model.Common.Lista
    {
        /// <summary>
        /// These three flags are virtual and return true here, so a subclass can switch off adding,
        /// removing or sending by overriding them.
        /// </summary>
        public virtual bool CzyDostepneDodawanieLatBudzetowych { get { return true; } }
        public virtual bool CzyDostepneUsuwanieLatBudzetowych { get { return true; } }
        public virtual bool CzyDostepnaWysylkaListyLatBudzetowych { get { return true; } }

        /// <summary>
        /// Only the adding and removing rights are passed to the base list; the two middle slots
        /// are left null.
        /// </summary>
        public ListaLatBudzetowych()
            : base(
                DBWrapper.ACL.Uchwaly_ListaLatBudzetowych.Dodawanie, 
                null,
                null, 
                DBWrapper.ACL.Uchwaly_ListaLatBudzetowych.Usuwanie 
                )
        {

            dbWrapper = new DBWrapper.Uchwaly.DBRokBudzetowy();
            PobierzDane();
            // The event is static, so it keeps this instance referenced until Close removes the
            // handler.
            RokBudzetowy.Changed += new Common.DomainObjectChangedEventHandler(RokBudzetowy_Changed);
        }

        public override Common.Element Dodaj()
        {
            // The new year object is built before any check but is saved only on a Yes answer; on
            // every other path it is dropped.
            RokBudzetowy rb = RokBudzetowy.StworzNastepnyRok();
            // rok is the latest year already stored, read through a fresh wrapper rather than the
            // list's own dbWrapper.
            int rok = (new DBWrapper.Uchwaly.DBRokBudzetowy()).PodajOstatniRok();

            DateTime obecnyRok;
            Komunikacja.Komunikacja.Instance.KomunikacjaMng.PobierzCzas(out obecnyRok);

            // If the clock reports 2024 and the latest stored year is 2025, a further year would
            // be 2026, so the method refuses.
            if (obecnyRok.Year + 1 == rok)
            {
                Common.DomainDialogEventArgs lol = new Common.DomainDialogEventArgs("Nie można zainicjalizować kolejnego roku budżetowego!", Common.DomainDialog.MessageType.error);
                onDomainDialog(this, lol);
                return null;
            }

            // The question shows rok+1: with 2024 stored as the latest year, the user is asked
            // about 2025.
            Common.DomainDialogEventArgs args = new Common.DomainDialogEventArgs("Czy chcesz zainicjalizować nowy rok budżetowy: "+(rok+1)+" ?", Common.DomainDialog.MessageType.question);
            onDomainDialog(this, args);
            if (args.DomainDialog.DialogResult == Common.DomainDialog.Result.Yes)
            {
                rb.ZapiszDane();
                // The list is reloaded after the save. All paths return null, so the caller never
                // gets an element to edit.
                PobierzDane();
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Confirms with the user first, then deletes only when the chosen year is the latest one
        /// stored.
        /// </summary>
        public override void Usun(Guid id)
        {
            Common.DomainDialogEventArgs args = new Common.DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrany rok budżetowy?", Common.DomainDialog.MessageType.question);
            onDomainDialog(this, args);
            if (args.DomainDialog.DialogResult == Common.DomainDialog.Result.Yes)
            {
                int rok = (new DBWrapper.Uchwaly.DBRokBudzetowy()).PodajOstatniRok();
                // The selected year is loaded by id so its Rok can be compared with the latest
                // stored year.
                RokBudzetowy removeRok = new RokBudzetowy(id);

                // With years 2023, 2024 and 2025 stored, only 2025 passes this check; any other
                // choice gets the error dialog.
                if (removeRok.Rok != rok)
                {
                    onDomainDialog(this, new Common.DomainDialogEventArgs("Można usunąć tylko ostatni rok budżetowy!", Common.DomainDialog.MessageType.error));
                    return;
                }
                else
                {
                    // IstniejaPowiazaneDokumenty means documents still reference the year; any other return code is
                    // passed over without a message.
                    if (RokBudzetowy.UsunRok(id) == DBRokBudzetowy.ReturnCode.IstniejaPowiazaneDokumenty)
                    {
                        onDomainDialog(this, new Common.DomainDialogEventArgs("Nie można usunąć wybranego roku budżetowego ponieważ istnieją powiązane z nim dokumenty!", Common.DomainDialog.MessageType.error));
                    }
                }
            }
        }

        public override Common.Element Edytuj(Guid ID)
        {
            return null;
        }

        public override void Close()
        {
            // A newly created delegate still removes the handler, because delegates compare equal
            // by target and method.
            RokBudzetowy.Changed -= new Common.DomainObjectChangedEventHandler(RokBudzetowy_Changed);
        }

        /// <summary>
        /// Runs after any RokBudzetowy change. sender must be the changed RokBudzetowy, because it
        /// is cast to read Rok.
        /// </summary>
        private void RokBudzetowy_Changed(object sender, Common.DomainObjectChangedEventArgs e)
        {
            //tylko jednostka Jst
            if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST)
            {
                // The suppress-notification flag is saved, set to false for the date assignment,
                // and then put back, so the date change is announced once without altering the
                // caller's setting.
                Boolean informuj = jstSelector.GetInstance().NieInformujOZmianieDaty;
                jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                // A year of 2024 sets the dictionary date to 2024-01-01.
                jstSelector.GetInstance().DataSlownika = new System.DateTime(Convert.ToInt32(((RokBudzetowy)sender).Rok), 1, 1);
                jstSelector.GetInstance().NieInformujOZmianieDaty = informuj;
            }
            OdswiezDane();
            // The list is refreshed before the changed row is reselected by e.ID, so the selection
            // points into the new data.
            SelectedRowGuid = e.ID;
            onPropertyChanged();
        }

        /// <summary>
        /// Needs a selected row, because SelectedRowGuid is cast straight to Guid.
        /// </summary>
        public PaczkaKomunikacyjna Wyslij()
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Rok budżetowy", true, false, true);
            RokBudzetowy rokBudzetowy = new RokBudzetowy((Guid)SelectedRowGuid);
            paczka.Opis = (rokBudzetowy.Rok).ToString();
            paczka.DodajSkladnik(rokBudzetowy);
            ArrayList odbiorcyJST = new ArrayList();
            // Each row ticked in jstSelector adds its jst_ConstId as one recipient.
            foreach (DataRowView drv in Model.Administracja.jstSelector.GetInstance().PodajZaznaczone())
            {
                odbiorcyJST.Add(drv["jst_ConstId"]);
            }
            paczka.DodajOdbiorcow(odbiorcyJST);
            paczka.WymagajPrzetworzenia = true;
            return paczka;
        }
    }
}
