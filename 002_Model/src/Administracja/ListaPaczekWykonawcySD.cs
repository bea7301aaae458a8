/*
 * Lists the executor packages held on the distribution service and lets the user inspect, change
 * the status of or delete them. OdswiezDane pulls the whole list through KomunikacjaSD and makes
 * dan_ID the key. A failure leaves the previous table and shows an error. Paczka,
 * ZmienStatusPaczki and Usun each create fresh settings, a service and a "PW" header, then act on
 * the selected package id. The list subscribes to PaczkaWykonawcySD's static change event so it
 * reloads after a package is sent, and Close must unsubscribe.
 */
using System;
using System.Data;
using System.Text;
using Velletec.Library.UserAccess;
using DBWrapper.Administracja;
using DBWrapper.Subteacze;
using Model.Common;
using Model.Komunikacja;
using Model.DistributionServiceReference;
using System.Security.Cryptography;
using Velletec.Library.Utils2;

namespace Model.Administracja
{
    public class ListaPaczekWykonawcySD : Model.Common.Lista
    {
        private bool _dodawanieKolekcjiWiadomosci;

        public ListaPaczekWykonawcySD()
            : base()
        {
            // The first load runs here, before PokazPaczkiSlownikowe can be set, so dictionary
            // packages are left out of it.
            this.OdswiezDane();
            this.NazwaListy = "Paczki wykonawcy";

            if (this.Widok != null)
                this.Widok.AllowEdit = true;
            // A static event holds a reference to this list until Close removes the handler, and
            // it keeps refreshing the list until then.
            PaczkaWykonawcySD.DomianObjectChanged += PaczkaWykonawcySD_DomianObjectChanged;
        }

        private void PaczkaWykonawcySD_DomianObjectChanged(object sender, DomainObjectChangedEventArgs e)
        {
            this.OdswiezDane();
        }

        private bool _pokazPaczkiSlownikowe;

        /// <summary>
        /// Read only when OdswiezDane runs next; setting the flag does not reload anything.
        /// </summary>
        public bool PokazPaczkiSlownikowe
        {
            get { return _pokazPaczkiSlownikowe; }
            set { _pokazPaczkiSlownikowe = value; }
        }

        public override System.Guid[] SelectedRowsGuid
        {
            set
            {
                base.SelectedRowsGuid = value;
            }
        }

        public override void OdswiezDane()
        {
            var settings = new KomSerwSettings();
            Exception ex;
            // When data is null, ex carries the cause, which OpisBladuKomunikacji turns into the
            // dialog text.
            var data = Model.Komunikacja.KomunikacjaSD.Instance.ListaPaczekPelna(settings, null, _pokazPaczkiSlownikowe, out ex);

            if (data != null)
            {
                this.Tabela = data;
                // Keying on dan_ID lets rows be found by package id.
                Tabela.PrimaryKey = new DataColumn[] { Tabela.Columns["dan_ID"] };
                Tabela.TableName = "Lista paczek";
                this.onPropertyChanged();
            }
            else
                this.onDomainDialog(this, new Model.Common.DomainDialogEventArgs(KomunikacjaSD.Instance.OpisBladuKomunikacji(ex), Common.DomainDialog.MessageType.error));

        }

        public PaczkaWykonawcySD Paczka()
        {
            if (!this.SelectedRowGuid.HasValue)
                return null;

            var paczka = new PaczkaWykonawcySD();
            // Built as read-only, because its content is the downloaded copy of the package.
            paczka.TylkoOdczyt = true;

            var id = this.SelectedRowGuid.Value;
            paczka.Opis = this.SelectedRow["dan_Opis"].ToString();

            var settings = new KomSerwSettings();
            var service = KomunikacjaSD.Instance.Service(settings);
            var naglowek = DistributionServiceHelper.Naglowek(settings, "PW");
            // If the download returns null bytes, the caller gets null instead of a package
            // without SQL.
            var bytes = service.PobierzPaczkeWykonawcy(naglowek, id);

            if (bytes != null)
            {
                // The payload is decompressed first and then decoded as UTF-8, the reverse of how
                // PaczkaWykonawcySD encodes it.
                var data = KomunikacjaSD.Instance.Kompresja.sDekompresuj(bytes);
                paczka.TekstSql = Encoding.UTF8.GetString(data.ToArray());
            }
            else
                return null;

            return paczka;
        }

        public bool ZmienStatusPaczki(int status)
        {
            // For a nullable Guid, "is Guid" is true only when a value is present, so this returns
            // false when nothing is selected.
            if (!(this.SelectedRowGuid is Guid))
                return false;

            var id = this.SelectedRowGuid.Value;

            var settings = new KomSerwSettings();
            var service = KomunikacjaSD.Instance.Service(settings);
            var naglowek = DistributionServiceHelper.Naglowek(settings, "PW");
            var ret = service.ZmienStatusPaczki(naglowek, id, status);

            // The list is reloaded whether or not the service accepted the status change.
            this.OdswiezDane();
            return ret;
        }

        /// <summary>
        /// Usuwa zaznaczoną w tabeli paczkę.
        /// </summary>
        public void Usun()
        {
            if (this.SelectedRowGuid.HasValue)
            {
                var doUsuwania = true;
                // Packages that have already been downloaded need confirmation; only a Yes answer
                // goes on to delete.
                if (Convert.ToInt64(this.SelectedRow["dan_IloscPobran"]) > 0)
                {
                    var dial = new DomainDialogEventArgs("Paczka została już pobrana. Czy na pewno chcesz ją usunąć?", DomainDialog.MessageType.question);
                    onDomainDialog(this, dial);

                    doUsuwania = dial.DomainDialog.DialogResult == DomainDialog.Result.Yes;
                }

                if (doUsuwania)
                    Usun(this.SelectedRowGuid.Value);
            }
        }

        /// <summary>
        /// No confirmation here; the success message shows only when the service returns true, and
        /// the list reloads either way.
        /// </summary>
        public override void Usun(Guid idpaczki)
        {
            var settings = new KomSerwSettings();
            var service = KomunikacjaSD.Instance.Service(settings);
            var naglowek = DistributionServiceHelper.Naglowek(settings, "PW");
            var ret = service.UsunPaczkeWykonawcy(naglowek, idpaczki);

            if (ret)
                this.onDomainDialog("Paczka została usunięta z serwisu dystrybucyjnego", Model.Common.DomainDialog.MessageType.information);

            this.OdswiezDane();
        }
        public override Element Dodaj()
        {
            // Returns a new, unsent package; saving it sends it to the service.
            return new PaczkaWykonawcySD();
        }


        public override Element Edytuj(System.Guid ID)
        {
            // Editing only selects the row and returns no element, so no editor opens.
            this.SelectedRowsGuid = new Guid[] { ID };
            return null;
        }

        public override void Close()
        {
            PaczkaWykonawcySD.DomianObjectChanged -= PaczkaWykonawcySD_DomianObjectChanged;
            base.Close();
        }
    }
}
