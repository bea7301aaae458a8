/*
 * Keeps the register of executor packages received from the distribution service. Odbierz lists
 * packages newer than the last "PW" receive time and downloads and decompresses those not yet
 * registered. It runs each SQL script through Przetworz, then records the package, confirms it to
 * the service and moves the receive time forward. Paczka shows the script of the selected package
 * read-only, and OdswDane reloads the table in place.
 */
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;
using System;
using System.Data;
using Model.Komunikacja;
using Model.DistributionServiceReference;
using System.IO;
using Model.Komunikacja.Helpers;
using System.Collections.Generic;
using DBWrapper.ACL;
using System.Text;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    public class RejestrPaczekWykonawcySD : Lista
    {
        bool _dodawanieKolekcjiWiadomosci = false;

        public RejestrPaczekWykonawcySD()
        {
            dbWrapper = new DBPaczkaWykonawcy();
            PobierzDane();
            Tabela.TableName = "Lista paczek";
            NazwaListy = "Paczki wykonawcy";
            this.Widok.AllowEdit = true;
        }


        /// <summary>
        /// Only the setter is overridden, and it passes the selection straight to the base.
        /// </summary>
        public override Guid[] SelectedRowsGuid
        {
            set
            {
                base.SelectedRowsGuid = value;
            }
        }

        /// <summary>
        /// Returns null when no row is selected or when the service returns no data. Otherwise the
        /// downloaded bytes are decompressed and read as UTF-8 SQL text.
        /// </summary>
        public PaczkaWykonawcySD Paczka()
        {
            if (!this.SelectedRowGuid.HasValue)
                return null;

            PaczkaWykonawcySD k = new PaczkaWykonawcySD();
            Guid guid = this.SelectedRowGuid.Value;

            k.Opis = SelectedRow[ad_PaczkaWykonawcy.Opis].ToString();
            k.TylkoOdczyt = true;

            KomSerwSettings settings = new KomSerwSettings();
            DistributionService service = Komunikacja.KomunikacjaSD.Instance.Service(settings);
            Naglowek naglowek = DistributionServiceHelper.Naglowek(settings, "PW");

            byte[] paczkaSkompresowana = service.PobierzPaczkeWykonawcy(naglowek, guid);
            if (paczkaSkompresowana != null)
            {
                MemoryStream ms = Komunikacja.KomunikacjaSD.Instance.Kompresja.sDekompresuj(paczkaSkompresowana);
                k.TekstSql = Encoding.UTF8.GetString(ms.ToArray());
            }
            else
                return null;

            return k;
        }


        public void OdswDane()
        {
            // Clears and refills the same DataTable, so views already built on it stay attached.
            Tabela.Rows.Clear();
            this.dbWrapper.FillExtendedTable(Tabela);
        }


        public void Odbierz(out int ile_odebrano)
        {
            int ile_przetworzono = 0;
            ile_odebrano = 0;
            List<PaczkaWykonawcySD> listaPaczek = new List<PaczkaWykonawcySD>();
            KomSerwSettings settings = new KomSerwSettings();
            DistributionService service = Komunikacja.KomunikacjaSD.Instance.Service(settings);
            Naglowek naglowek = DistributionServiceHelper.Naglowek(settings);
            DateTime ostatniaGodzinaOdbioru = System.DateTime.Now;

            // Only packages after the last recorded "PW" receive time are listed.
            ostatniaGodzinaOdbioru = Komunikacja.KomunikacjaSD.Instance.PobierzCzasOstOdbioru("PW");

            Exception exception = null;
            // A service that is off without an error sets ile_odebrano to -1 and shows an
            // information message. A check that yields an exception shows the error and returns
            // with ile_odebrano still 0.
            if (!Komunikacja.KomunikacjaSD.Instance.SprawdzStan(settings, out exception) && exception == null)
            {
                ile_odebrano = -1;
                onDomainDialog(this, new DomainDialogEventArgs("Serwis dystrybucyjny jest wyłączony.", DomainDialog.MessageType.information));
                return;
            }
            else if (exception != null)
            {
                onDomainDialog(this, new DomainDialogEventArgs(Komunikacja.KomunikacjaSD.Instance.OpisBladuKomunikacji(exception), DomainDialog.MessageType.error));
                return;
            }

            DataTable listaNowychPaczek = Komunikacja.KomunikacjaSD.Instance.ListaPaczek(settings, ostatniaGodzinaOdbioru, "PW", out exception);

            // A null list means the request failed and is reported with -1. An empty list returns
            // silently with 0 and no summary dialog.
            if (listaNowychPaczek == null)
            {
                ile_odebrano = -1;
                onDomainDialog(this, new DomainDialogEventArgs(Komunikacja.KomunikacjaSD.Instance.OpisBladuKomunikacji(exception), DomainDialog.MessageType.error));
                return;
            }
            else if (listaNowychPaczek.Rows.Count == 0)
                return;

            DataView dv = new DataView(Tabela);
            // Find needs a Sort; sorting on the ID column lets each listed Guid be looked up
            // against the packages already in the register.
            dv.Sort = ad_PaczkaWykonawcy.ID;

            if (listaNowychPaczek.Rows.Count > 0)
                AbstractDomainClass.onProgressStart("Odbieranie paczek", listaNowychPaczek.Rows.Count, true, false);

            foreach (DataRow r in listaNowychPaczek.Rows)
            {
                AbstractDomainClass.onProgressChanged(ile_odebrano, r["dan_Opis"].ToString());
                // Counts every listed package, including ones skipped as already registered: 5
                // listed with 2 known gives ile_odebrano 5 and 3 packages to process.
                ile_odebrano++;

                Guid g = new Guid(r["dan_ID"].ToString());
                if (dv.Find(g) == -1)
                {
                    // A version above 2 stops the progress display and throws before anything is
                    // processed, so packages downloaded earlier in this loop are dropped.
                    if (Convert.ToInt16(r["dan_Wersja"]) > 2)
                    {
                        Model.Common.AbstractDomainClass.onProgressStop();
                        throw new Exception("Odebrana paczka została utworzona w nowszej wersji oprogramowania dlatego nie może zostać zaimportowana." +
                            "\nWymagane jest zaktualizowanie oprogramowania.");
                    }
                    byte[] paczkaSkompresowana = service.PobierzPaczkeWykonawcy(naglowek, g);

                    MemoryStream ms = Komunikacja.KomunikacjaSD.Instance.Kompresja.sDekompresuj(paczkaSkompresowana);
                    string paczkaZ = Encoding.UTF8.GetString(ms.ToArray());

                    PaczkaWykonawcySD p = new PaczkaWykonawcySD() { ID = g, DataPrzyjscia = r["dan_DataPrzyjscia"], Opis = r["dan_Opis"].ToString(), TekstSql = paczkaZ };
                    
                        listaPaczek.Add(p);
                }
            }
            Model.Common.AbstractDomainClass.onProgressStop();

            if (listaPaczek.Count > 0)
            {
                onDomainDialog("Odebrano z serwisu dystrybucjnego paczki wymagające natychmiastowego przetworzenia. Zostaną one teraz przetworzone",
                    DomainDialog.MessageType.information);

                string paczka = string.Empty;
                Model.Common.AbstractDomainClass.onProgressStart("Przetwarzanie paczek", listaPaczek.Count, true, false);
                try
                {
                    foreach (PaczkaWykonawcySD p in listaPaczek)
                    {
                        Model.Common.AbstractDomainClass.onProgressChanged(ile_przetworzono, p.Opis);
                        paczka = p.Opis;
                        // For each package, in this order: run the script, register the package,
                        // confirm it to the service, then move the receive time to now.
                        Przetworz(p.TekstSql);

                        ((DBPaczkaWykonawcy)dbWrapper).DodajDoRejestru(p.ID, p.DataPrzyjscia, System.DateTime.Now, p.Opis);
                        service.ZatwierdzPobranie(p.ID);
                        ile_przetworzono++;
                        EventLog.Instance.LogEvent("Przetworzono paczkę wykonawcy: '" + p.Opis + "'", EventDomain.Komunikacja, EventType.Normal);

                        // The time moves after each package, so a later failure leaves it at the
                        // last package that succeeded.
                        Komunikacja.KomunikacjaSD.Instance.UstawOstCzasOdbioru("PW", System.DateTime.Now);
                    }
                }
                catch (Exception ex)
                {
                    // The first failure ends the loop, the remaining packages stay unprocessed,
                    // and paczka names the package being handled. Przetworz catches script errors
                    // itself, so this sees only what escapes it or the later steps.
                    string szczegoly = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();
                    string opis = "Przetwarzanie paczki nie powiodło się. Opis paczki :'" + paczka + "'. Opis błędu: '" + szczegoly + "'";
                    EventLog.Instance.LogEvent(opis, EventDomain.Komunikacja, EventType.Error);
                    onDomainDialog(opis, DomainDialog.MessageType.error);
                }
                Model.Common.AbstractDomainClass.onProgressStop();
            }
            this.OdswDane();
            // With 3 processed out of 5 received, the message reads "Odebrano: 5, przetworzono:
            // 3"; when none are processed it reports only the received count.
            string wynik = ile_przetworzono > 0 ? "Odebrano: " + ile_odebrano.ToString() + ", przetworzono: " + ile_przetworzono.ToString() : "Nie przetworzono żadnych paczek (odebrano: " + ile_odebrano.ToString() + ")";
            onDomainDialog(wynik, DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Splits the script into batches at GO lines and runs them all in one transaction. Any
        /// exception is passed to RollbackTransaction, and the result is always null.
        /// </summary>
        public object Przetworz(string sqlscript)
        {
            try
            {
                dbWrapper.BeginTransaction();
                StringReader sr = new StringReader(sqlscript);
                string line = string.Empty;
                StringBuilder sb = new StringBuilder();
                while ((line = sr.ReadLine()) != null)
                {
                    // A line whose trimmed text begins with "GO" (case-sensitive) closes the
                    // current batch and is not sent itself, so "A\nGO\nB" runs "A\n" and then
                    // "B\n".
                    if (line.Trim().IndexOf("GO") == 0)
                    {
                        ((DBPaczkaWykonawcy)dbWrapper).WykonajPolecenie(sb.ToString());
                        sb = new StringBuilder();
                    }
                    else
                    {
                        sb.Append(line + "\n");
                    }
                }

                // Sends any text left after the last GO line.
                if (sb.Length > 0)
                {
                    ((DBPaczkaWykonawcy)dbWrapper).WykonajPolecenie(sb.ToString());
                }


                dbWrapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                dbWrapper.RollbackTransaction(ex);
            }
            return null;
        }

        public override Element Dodaj()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The register only receives packages (Odbierz); none is added by hand.
        /// </summary>
        public override bool PrawoDodawanie
        {
            get { return false; }
        }

        public void Usun()
        {
            // Throws InvalidOperationException when no row is selected.
            Guid g = this.SelectedRowGuid.Value;
            this.Usun(g);
        }

        /// <summary>
        /// Deletes from the register without a confirmation dialog or a reload.
        /// </summary>
        public override void Usun(Guid ID)
        {
            ((DBPaczkaWykonawcy)dbWrapper).Usun(ID);
        }

        public override Element Edytuj(Guid ID)
        {
            // Only selects the row; there is no element to edit, so null is returned.
            this.SelectedRowsGuid = new Guid[] { ID };
            return null;
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
