/*
 * Lists reporting periods from DBOkres, newest year first, and refreshes itself through the static
 * Okres.OkresChanged event, which it subscribes to on construction and leaves in Close. Adding a
 * period first checks for a program update: the user either installs it and the process exits, or
 * nothing is added; without an update the user must confirm a reminder. Removal asks for
 * confirmation and reports when linked reports block it. Wyslij packs the selected period for the
 * units picked in jstSelector.
 */
using System;
using System.Collections;
using System.Data;
using DBWrapper;
using DBWrapper.ACL;
using DBWrapper.Sprawozdania;
using LiveUpdate.LiveUpdater;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Sprawozdania
{
    public class ListaOkresow : Lista
    {
        /// <summary>
        /// Sending and removing periods are off by default; subclasses may override these flags.
        /// </summary>
        public virtual bool CzyDostepnaWysylkaOkresow => false;
        
        public virtual bool CzyDostepneUsuwanieOkresow => false;

        public bool DataZamknieciaVisible
        {
            // The closing date, and with it period preview, is shown only under a UMWM or RIO
            // licence.
            get { return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.UMWM ||
                Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO; }
        }

        public bool ZezwolNaPodgladOkresu => DataZamknieciaVisible;

        #region Constructors
        public ListaOkresow() : base(Sprawozdania_OkresSprawozdawczy.Dodawanie, null, null, Sprawozdania_OkresSprawozdawczy.Usuwanie)
        {
            dbWrapper = new DBOkres();
            PobierzDane();
            Widok.Sort = "oks_Rok DESC, oks_TypOkresu_slo_ID ASC, OkresNr DESC";
            // The handler stays attached to the static event until Close is called. Until then,
            // the event keeps this list reachable.
            Okres.OkresChanged += DatabaseChanged;
        }
        #endregion

#region Implementacja Metod abstrakcyjnych
        public override void Close()
        {
            Okres.OkresChanged -= DatabaseChanged; //nie dopisywac takich rzeczy w konstruktorach
        }

        public override Element Dodaj()
        {
            #region LiveUpdate
            LiveUpdater luc = new LiveUpdater();
            bool availableUpdate = false;
            // A failed update check is swallowed and treated as no update available.
            try
            {
                availableUpdate = luc.IsUpdateAvailable;
            }
            catch
            {
            }
            if (availableUpdate)
            {
                if (onDomainDialog("Jest dostępna nowa wersja programu. Przed otwarciem nowego okresu należy pobrać "
                    + "nową wersję programu. Czy chcesz pobrać ją z serwera?", DomainDialog.MessageType.alert) == DomainDialog.Result.Yes)
                {
                    luc.Update(false);
                    onDomainDialog("Aplikacja zostanie teraz zamknięta.", DomainDialog.MessageType.information);
                    // After the update is started, the process ends with exit code 1.
                    Environment.Exit(1);
                }
                else
                    return null;
            }
            else
            {
                string info = "Pamiętaj aby przed otwarciem okresu sprawdzić czy pracujesz na akutalnej wersji " +
                    "programu oraz czy korzystasz z akutalnej klasyfikacji budżetowej i reguł kontrolnych." + Environment.NewLine +
                    "Przygotowanie sprawozdań na nieaktualnym programie lub nieaktualnych słownikach może " +
                    "spowodować odrzucenie sprawozdań w jednostce macierzystej." + Environment.NewLine + Environment.NewLine +
                    "Czy napewno chcesz kontynuować?";

                if (onDomainDialog(info, DomainDialog.MessageType.alert) == DomainDialog.Result.No)
                    return null;
            }

            #endregion

            return SubSystemFactory.Concrete.MakeOkresSprawozdawczy();
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e1 = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrany okres?",
                DomainDialog.MessageType.question);
            onDomainDialog(this, e1);
            // Only a Yes answer leads to removal. A removal that fails because of linked reports
            // is reported to the user.
            if (e1.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                if (Okres.Usun(id) == DBOkres.ReturnCode.BladUsuwania)
                {
                    onDomainDialog(this, new DomainDialogEventArgs("Nie można usunąć okresu ponieważ istnieją " +
                        "powiązane z nim sprawozdania!", DomainDialog.MessageType.error));
                }
            }
        }

        public override Element Edytuj(Guid ID)
        {
            return new OkresMF(ID, true);
        }
#endregion

#region Specyficzne metody
        public PaczkaKomunikacyjna Wyslij()
        {

            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Okres sprawozdawczy", true, false, true);
            // SelectedRowGuid must have a value; a row has to be selected before sending.
            Okres o = new Okres(SelectedRowGuid.Value);
            string nazwaOkresu = SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)o.OkresSpr).Nazwa;
            paczka.Opis = nazwaOkresu + " " + o.Rok;
            paczka.DodajSkladnik(o);

            ArrayList odbiorcy = new ArrayList();

            // Recipients are the jst_ConstId values of the units checked in jstSelector.
            foreach (DataRowView row in jstSelector.GetInstance().PodajZaznaczone())
            {
                odbiorcy.Add(row["jst_ConstId"]);
            }

            paczka.DodajOdbiorcow(odbiorcy);
            paczka.WymagajPrzetworzenia = true;

            return paczka;
        }

        public DataTable PodajLataSprawozdawcze4kw()
        {

            return ((DBOkres)dbWrapper).DajLataSprawozdawcze4kw();
        }

#endregion
    }
}
