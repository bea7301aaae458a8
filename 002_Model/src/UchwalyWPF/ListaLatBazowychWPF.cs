/*
 * Presents the stored base years as a list and adds, deletes or sends them. The constructor binds
 * a DBRokBazowy wrapper, loads the rows and subscribes to the static RokBazowy.Changed event, and
 * Close removes that subscription. Dodaj asks for confirmation and then saves the year after the
 * last stored one. Usun allows only the latest year to be deleted and reports when documents still
 * depend on it. Wyslij packs the selected year into a communication package addressed to the units
 * selected in the jstSelector.
 */
using System;
using System.Collections;
using System.Data;
using DBWrapper;
using DBWrapper.UchwalyWPF;
using Model.Common;
using Model.Komunikacja;

namespace Model.UchwalyWPF
{
    public class ListaLatBazowychWPF : Lista
    {
        /// <summary>
        /// All three capability flags return true here; they are virtual so a subclass can switch
        /// adding, removing or sending off.
        /// </summary>
        public virtual bool CzyDostepneDodawanieLatBazowych
        {
            get { return true; }
        }

        public virtual bool CzyDostepneUsuwanieLatBazowych
        {
            get { return true; }
        }

        public virtual bool CzyDostepnaWysylkaListyLatBazowych
        {
            get { return true; }
        }
        /// <summary>
        /// The base constructor gets the ACL rights for adding and for removing. Because
        /// RokBazowy.Changed is static, the subscription keeps this list referenced until Close is
        /// called.
        /// </summary>
        public ListaLatBazowychWPF()
            : base(DBWrapper.ACL.WPF_ListaLatBazowych.Dodawanie, null, null, DBWrapper.ACL.WPF_ListaLatBazowych.Usuwanie)
        {
            dbWrapper = new DBRokBazowy();
            PobierzDane();
            RokBazowy.Changed += RokBazowy_Changed;
        }

        public override Element Dodaj()
        {
            // The candidate is built before the limit check, with Rok already set to the last
            // stored year plus one.
            RokBazowy nowyrok = RokBazowy.StworzNastepnyRok();
            DBRokBazowy rokBazowy = new DBRokBazowy();
            int ostatniDodany = rokBazowy.PodajOstatniRok();
            DateTime now;
            // The current year comes from the communication manager, not from the local clock.
            Komunikacja.Komunikacja.Instance.KomunikacjaMng.PobierzCzas(out now);
            // Only exact equality blocks the add. If the current year is Y and the last stored
            // year is Y+1, an error is shown. If the last stored year is Y, the user is offered
            // Y+1.
            if (now.Year + 1 == ostatniDodany)
            {
                DomainDialogEventArgs args = new DomainDialogEventArgs("Nie można zainicjalizować kolejnego roku bazowego!",
                                                                       DomainDialog.MessageType.error);
                onDomainDialog(this, args);
                return null;
            }
            int tmp = ostatniDodany + 1;
            DomainDialogEventArgs argss =
                new DomainDialogEventArgs("Czy chcesz zainicjalizować nowy rok bazowy: " + tmp.ToString() + " ?",
                                          DomainDialog.MessageType.question);
            onDomainDialog(this, argss);
            // The answer is read back from the same args object, so the dialog handler must fill
            // DialogResult before onDomainDialog returns.
            if (argss.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                // The row is saved and the list reloaded here. Every path returns null, so callers
                // never receive an element to open.
                nowyrok.ZapiszDane();
                PobierzDane();
                return null;
            }
            return null;
        }
        

        /// <summary>
        /// The user is asked first. The year rule and the dependency check run only after a Yes
        /// answer.
        /// </summary>
        public override void Usun(Guid id)
        {
            DomainDialogEventArgs args = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrany rok bazowy ?",
                                                                   DomainDialog.MessageType.question);
            onDomainDialog(this, args);
            if (args.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                DBRokBazowy rokBazowy = new DBRokBazowy();
                int ostatni = rokBazowy.PodajOstatniRok();
                // The row is loaded by id, and its year must equal the highest stored year.
                if ((new RokBazowy(id)).Rok != ostatni)
                {
                    onDomainDialog(this, new DomainDialogEventArgs("Można usunąć tylko ostatni rok bazowy !", DomainDialog.MessageType.error));
                    return;
                }
                // IstniejaPowiazaneDokumenty means dependent documents exist; on success UsunRok raises Changed, which
                // refreshes this list.
                if (RokBazowy.UsunRok(id) == DBRokBazowy.ReturnCode.IstniejaPowiazaneDokumenty)
                {
                    onDomainDialog(this,
                                   new DomainDialogEventArgs(
                                       "Nie można usunąć wybranego roku bazowego ponieważ istnieją powiązane z nim dokumenty!",
                                       DomainDialog.MessageType.error));
                }
            }
        }

        /// <summary>
        /// Editing opens nothing, because this always returns null.
        /// </summary>
        public override Element Edytuj(Guid ID)
        {
            return null;
        }

        public override void Close()
        {
            RokBazowy.Changed -= RokBazowy_Changed;
        }

        /// <summary>
        /// For a JST licence, the selector's dictionary date moves to 1 January of the changed
        /// year. NieInformujOZmianieDaty is cleared for that assignment and then restored to its
        /// previous value.
        /// </summary>
        private void RokBazowy_Changed(object sender, DomainObjectChangedEventArgs e)
        {
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
            {
                var nieInformujOZmianieDaty = Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty;
                Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                Administracja.jstSelector.GetInstance().DataSlownika = new DateTime(Convert.ToInt32(((RokBazowy)(sender)).Rok), 1, 1);
                Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = nieInformujOZmianieDaty;
            }
            // After reloading, the changed or deleted id is selected again and a property change
            // is raised so the view updates.
            OdswiezDane();
            SelectedRowGuid = e.ID;
            onPropertyChanged();
        }

        /// <summary>
        /// This needs a selected row, because SelectedRowGuid.Value throws when nothing is
        /// selected. The package description is the year, and the recipients are the jst_ConstId
        /// values of the rows checked in the jstSelector.
        /// </summary>
        public Komunikacja.PaczkaKomunikacyjna Wyslij()
        {
            Komunikacja.PaczkaKomunikacyjna paczka = new Komunikacja.PaczkaKomunikacyjna(
                "Rok bazowy",
                true,
                false,
                true);
            var item = new RokBazowy(SelectedRowGuid.Value);
            paczka.Opis = item.Rok.ToString();
            paczka.DodajSkladnik(item);

            ArrayList idOdbiorcow = new ArrayList();
            foreach (DataRowView row in Administracja.jstSelector.GetInstance().PodajZaznaczone())
            {
                idOdbiorcow.Add(row["jst_ConstId"]);
            }
            paczka.DodajOdbiorcow(idOdbiorcow);
            // The package is flagged as needing processing on the receiving side.
            paczka.WymagajPrzetworzenia = true;
            return paczka;

        }
    }
}
