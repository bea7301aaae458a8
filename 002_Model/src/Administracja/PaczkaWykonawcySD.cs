/*
 * Holds one executor package as SQL text plus a description, kept in memory. Saving it does not
 * write to the database: ZapiszDane encodes the SQL as UTF-8 and sends it through KomunikacjaSD
 * together with WERSJA_PACZKI. On success it raises the static DomianObjectChanged event, which
 * makes open package lists reload, then shows a message and logs the send. On failure it shows the
 * communication error and returns false.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using Model.Common;
using Model.Komunikacja;
using Model.Subteacze;
using Velletec.Library.UserAccess;
using DBWrapper.Administracja;
using DBWrapper.Administracja.DBLib;
using System.Text;
using Model.Dokumenty;


namespace Model.Administracja
{
    public class PaczkaWykonawcySD : Element
    {
        /// <summary>
        /// Sent with every package as its format version.
        /// </summary>
        public const int WERSJA_PACZKI = 2;
        public const string INIT_DESCR = "Skrypt sql";

        private string _tekstSql;
        private string _opis;
        private bool _tylkoOdczyt;
        private bool _usunieta;
        private object _dataPrzyjscia;

        /// <summary>
        /// Static, so one subscription sees saves from every instance.
        /// </summary>
        public static event DomainObjectChangedEventHandler DomianObjectChanged;
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DomianObjectChanged != null)
                DomianObjectChanged(this, dbargs);
        }


        public PaczkaWykonawcySD()
        {
            _opis = INIT_DESCR;
            // A new package starts with this placeholder SQL and the INIT_DESCR description.
            _tekstSql = @"update";
        }

        public string Opis
        {
            set { _opis = value; }
            get { return _opis; }
        }

        public string TekstSql
        {
            set { _tekstSql = value; }
            get { return _tekstSql; }
        }

        public bool TylkoOdczyt
        {
            get { return _tylkoOdczyt; }
            set { _tylkoOdczyt = value; }
        }

        public object DataPrzyjscia
        {
            get { return _dataPrzyjscia; }
            set { _dataPrzyjscia = value; }
        }

        /// <summary>
        /// Zapis paczki z ekranu to jej wysłanie na serwis dystrybucyjny.
        /// </summary>
        public override bool ZapiszDane()
        {
            return EksportujPaczkeNaSD();
        }

        public bool EksportujPaczkeNaSD()
        {
            var settings = new KomSerwSettings();
            // The service receives the SQL as UTF-8 bytes; ListaPaczekWykonawcySD decodes
            // downloads the same way.
            var bytes = Encoding.UTF8.GetBytes(_tekstSql);

            Exception ex;
            if (KomunikacjaSD.Instance.WyslijPaczkWykonawcy(settings, _opis, bytes, PaczkaWykonawcySD.WERSJA_PACZKI, out ex))
            {
                // The args carry no id, so subscribers can only reload everything.
                this.OnDatabaseChanged(new DomainObjectChangedEventArgs());
                this.onDomainDialog("Paczka została wysłana na serwer dystrybucyjny. Domyślnie jest wyłączona z dystrybucji.", DomainDialog.MessageType.information);

                EventLog.Instance.LogEvent("Wysłano na SD paczkę wykonawcy: '" + this._opis + "'", EventDomain.Komunikacja, EventType.Normal);
            }
            else
            {
                this.onDomainDialog(this, new DomainDialogEventArgs(KomunikacjaSD.Instance.OpisBladuKomunikacji(ex), DomainDialog.MessageType.error));
                return false;
            }


            return true;
        }
    }
}
