/*
 * Processes received communication packages held in the local message table. PrzetworzWiadomosci
 * filters messages by their class name. For each one left, Przetworz decodes the package and
 * builds a PrzetworzInfo holding the signature result, dates, MD5 hash and sender, then runs each
 * component's Przetworz in order. The message is then marked imported, or after a failure badly
 * imported, unless the failure is rethrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using DBWrapper.Komunikacja;
using Model.Administracja;
using Model.Common;

namespace Model.Komunikacja
{
    /// <summary>
    /// Przetwarzanie odebranych paczek: każdy składnik dostaje Przetworz(PrzetworzInfo), wiadomość
    /// przechodzi do przetworzonych albo, po błędzie, do źle przetworzonych.
    /// </summary>
    public class Importer : AbstractDomainClass
    {
        /// <summary>
        /// Upper date bound used when fetching pending messages.
        /// </summary>
        private static readonly DateTime KoniecCzasu = new DateTime(9999, 12, 31);

        private readonly DBKomKlient _dbKomKlient = new DBKomKlient();

        /// <summary>
        /// Przetwarza odebrane paczki systemowe (te, które wymagają przetworzenia po odebraniu).
        /// </summary>
        public void PrzetworzSystemoweZOdbiorczej(bool trybOdzyskaniaWiadomosci)
        {
            ArrayList odebrane = _dbKomKlient.PobierzDoPrzetworznia(DBNull.Value, KoniecCzasu);
            // Takes only messages flagged for processing, and rethrows errors only in recovery
            // mode.
            PrzetworzWiadomosci(odebrane, trybOdzyskaniaWiadomosci, false, trybOdzyskaniaWiadomosci);
        }

        /// <summary>
        /// Przetwarza wiadomości o podanych identyfikatorach, w kolejności listy.
        /// </summary>
        /// <param name="wszystkie">False: tylko paczki wymagające przetworzenia po odebraniu.</param>
        /// <param name="rzucajWyjatki">True: błąd przerywa przetwarzanie (wołający cofa transakcję);
        /// false: wiadomość trafia do źle przetworzonych, a reszta jest przetwarzana dalej.</param>
        public void PrzetworzWiadomosci(ArrayList guidyWiadomosci, bool trybOdzyskaniaWiadomosci, bool wszystkie, bool rzucajWyjatki)
        {
            DBZaimportowane dbStatus = new DBZaimportowane();
            foreach (object id in guidyWiadomosci)
            {
                // Ids may be Guids or any value whose text parses as a Guid.
                Guid guid = id is Guid ? (Guid)id : new Guid(id.ToString());
                byte[] dane;
                RekordWiad rekord = _dbKomKlient.PobierzWiadomoscDoWyslania(guid, out dane);
                // The class field is split on spaces. The first token must be the package class
                // name, and unless wszystkie is set another token must be przetworz. Example: the
                // package class name followed by przetworz passes both checks, while the name
                // alone is skipped unless wszystkie is true.
                string[] klasa = (rekord.NazwaKlasy ?? string.Empty).Split(' ');
                if (klasa[0] != PaczkaKomunikacyjna.NazwaKlasyPaczki)
                    continue;
                if (!wszystkie && Array.IndexOf(klasa, "przetworz") < 0)
                    continue;

                try
                {
                    // The status is set only after every component has succeeded.
                    Przetworz(guid, rekord, dane, trybOdzyskaniaWiadomosci);
                    dbStatus.UstawStatusNaZaimportowana(guid);
                    EventLog.Instance.LogEvent("Przetworzono wiadomość: '" + rekord.Nazwa + "'", EventDomain.Komunikacja, EventType.Normal);
                }
                catch (Exception ex)
                {
                    if (rzucajWyjatki)
                        throw;
                    // The message is marked badly imported and logged, and the loop moves on to
                    // the next message.
                    dbStatus.UstawStatusNaZleZaimportowana(guid);
                    EventLog.Instance.LogEvent("Nie udało się przetworzyć wiadomości '" + rekord.Nazwa + "': " + ex.Message, EventDomain.Komunikacja, EventType.Error);
                }
            }
            // Reached only when no exception has left the loop.
            Komunikacja.Instance.OnRefreshTree();
        }

        private void Przetworz(Guid guid, RekordWiad rekord, byte[] dane, bool trybOdzyskaniaWiadomosci)
        {
            PaczkaKomunikacyjna paczka = Skrzynka.OdczytajPaczke(dane, false);
            // Falls back to the current time when DataPrzyjscia is not a DateTime, for example
            // when it is null.
            DateTime dataWyslania = rekord.DataPrzyjscia is DateTime ? (DateTime)rekord.DataPrzyjscia : DateTime.Now;
            PrzetworzInfo info = new PrzetworzInfo(paczka, SprawdzPodpis(guid, paczka), DateTime.Now, dataWyslania,
                Md5(dane), rekord.Od, trybOdzyskaniaWiadomosci);
            // Components run in package order, and a throw stops the remaining ones.
            foreach (ISkladnikPaczkiKom skladnik in paczka.ZbudujSkladniki())
                skladnik.Przetworz(info);
        }

        /// <summary>
        /// Wynik weryfikacji podpisu paczki zapamiętany przy wiadomości; dla paczki bez podpisu bez podpisów (Ilosc 0).
        /// </summary>
        private static PodpisInfo SprawdzPodpis(Guid guid, PaczkaKomunikacyjna paczka)
        {
            // An unsigned package gets a bare PodpisInfo and nothing is stored.
            if (!paczka.Podpisana)
                return new PodpisInfo(guid);
            bool poprawny;
            X509Certificate2 certyfikat = paczka.SprawdzPodpis(out poprawny);

            DataTable opis = new DataTable("Podpis");
            opis.Columns.Add("Podpisujacy", typeof(string));
            opis.Columns.Add("Weryfikacja", typeof(bool[]));
            DateTime teraz = DateTime.Now;
            bool waznyCzasowo = certyfikat != null && certyfikat.NotBefore <= teraz && teraz <= certyfikat.NotAfter;
            bool zaufany = certyfikat != null && certyfikat.Verify();
            // One row: the signer's subject, or empty text when there is no certificate, and four
            // flags: signature valid, current time within the certificate's validity, chain
            // confirmed by Verify, and a fourth that is always false.
            opis.Rows.Add(certyfikat == null ? string.Empty : certyfikat.Subject, new bool[] { poprawny, waznyCzasowo, zaufany, false });

            PodpisInfo info = new PodpisInfo(guid);
            info.Wypelnij(opis, teraz);
            // The filled result is stored before it is returned.
            info.ZapamietajInformacje();
            return info;
        }

        private static string Md5(byte[] dane)
        {
            // Gives uppercase hex with no separators, 32 characters; null data is hashed as an
            // empty array.
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(dane ?? new byte[0])).Replace("-", string.Empty);
        }
    }
}
