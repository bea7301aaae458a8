/*
 * Saves communication packages as message records and reads them back, and shows each box as a
 * list. Skrzynka builds a RekordWiad through NowyRekord and fills its data: compressed package
 * XML, the raw Trezor document, or a ZIP holding a GUS report. It then saves the record with
 * DBKomKlient and refreshes the tree. The outbox variants pass the new identifiers on to
 * WyslijOdRazu. SkrzynkaLista binds a box's database filter and loads it at construction,
 * SkrzynkaRobocza adds moving messages on to the outbox, and PobierzPaczke reverses ZapiszPaczke
 * through OdczytajPaczke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DBWrapper.Common;
using DBWrapper.Komunikacja;
using ICSharpCode.SharpZipLib.Zip;
using Model.Common;

namespace Model.Komunikacja
{
    /// <summary>
    /// Wiadomości w skrzynkach (kom_Dane z odbiorcami w kom_DaneInfo): paczki zapisane do skrzynki
    /// roboczej albo nadawczej i odczytywane z powrotem. Dane paczki to jej XML skompresowany GZip.
    /// </summary>
    public class Skrzynka
    {
        /// <summary>
        /// Status codes written to RekordWiad.Status; this class sets only StatusNadawcza and
        /// StatusRobocza itself.
        /// </summary>
        public const int StatusNadawcza = 0;
        public const int StatusWyslana = 2;
        public const int StatusWyslanaOffline = 3;
        public const int StatusOdebrana = 4;
        public const int StatusRobocza = 6;
        public const int StatusPrzetworzona = 8;
        public const int StatusZlePrzetworzona = 10;

        /// <summary>
        /// Epoch for RekordWiad.Wersja: a record created exactly one day after it gets Wersja
        /// 86400.
        /// </summary>
        private static readonly DateTime PoczatekWersji = new DateTime(2000, 1, 1);

        public Guid DodajWiadomoscDoRoboczej(PaczkaKomunikacyjna paczka)
        {
            return Zapisz(paczka, StatusRobocza);
        }

        public Guid DodajWiadomoscDoNadawczej(PaczkaKomunikacyjna paczka)
        {
            // Saves with the outbox status, then offers the single new id to WyslijOdRazu before
            // returning it.
            Guid id = Zapisz(paczka, StatusNadawcza);
            WyslijOdRazu(new ArrayList { id });
            return id;
        }

        public int DodajWiadomoscDoRoboczejTrezor(List<PaczkaKomunikacyjnaTrezor> paczki)
        {
            return ZapiszTrezor(paczki, StatusRobocza).Count;
        }

        public int DodajWiadomoscDoNadawczejTrezor(List<PaczkaKomunikacyjnaTrezor> paczki)
        {
            // Returns the number of saved records, one per package; all of them are offered for
            // immediate sending together.
            ArrayList ids = ZapiszTrezor(paczki, StatusNadawcza);
            WyslijOdRazu(ids);
            return ids.Count;
        }

        public int DodajWiadomoscDoRoboczejGus(List<PaczkaKomunikacyjnaGus> paczki)
        {
            return ZapiszGus(paczki, StatusRobocza).Count;
        }

        public int DodajWiadomoscDoNadawczejGus(List<PaczkaKomunikacyjnaGus> paczki)
        {
            ArrayList ids = ZapiszGus(paczki, StatusNadawcza);
            WyslijOdRazu(ids);
            return ids.Count;
        }

        /// <summary>
        /// Paczka zapisana w wiadomości o podanym identyfikatorze.
        /// </summary>
        public PaczkaKomunikacyjna PobierzPaczke(Guid idWiadomosci)
        {
            byte[] dane;
            // Reads the stored data bytes; a message without data raises InvalidOperationException
            // instead of failing inside decompression.
            new DBKomKlient().PobierzWiadomoscDoWyslania(idWiadomosci, out dane);
            if (dane == null)
                throw new InvalidOperationException("Brak danych wiadomości " + idWiadomosci + ".");
            return OdczytajPaczke(dane);
        }

        public static byte[] ZapiszPaczke(PaczkaKomunikacyjna paczka)
        {
            // Inverse of OdczytajPaczke: the package's XML stream goes through Kompresja, and the
            // resulting bytes become RekordWiad.Dane.
            using (MemoryStream xml = paczka.PobierzXml())
                return new Kompresja().sKompresuj(xml).ToArray();
        }

        public static PaczkaKomunikacyjna OdczytajPaczke(byte[] dane, bool zeSkladnikami = true)
        {
            // zeSkladnikami is passed on to PaczkaKomunikacyjna.Wczytaj; by default the package is
            // read together with its components.
            using (MemoryStream xml = new Kompresja().sDekompresuj(dane))
                return PaczkaKomunikacyjna.Wczytaj(xml, zeSkladnikami);
        }

        private Guid Zapisz(PaczkaKomunikacyjna paczka, int status)
        {
            RekordWiad rekord = NowyRekord(status, paczka.Nazwa, paczka.Opis, paczka.NazwaKlasy);
            rekord.Dane = ZapiszPaczke(paczka);
            // Podpis is stored as 1 for a signed package and 0 otherwise. Recipients come from the
            // package, the tree is refreshed after each save, and the returned id is the DaneID
            // made in NowyRekord.
            rekord.Podpis = (byte)(paczka.Podpisana ? 1 : 0);
            rekord.Zawartosc = paczka.PobierzZawartosc();
            rekord.lDo.AddRange(paczka.PobierzOdbiorcow());
            new DBKomKlient().ZapiszWiadomoscDoBazy(rekord);
            Komunikacja.Instance.OnRefreshTree();
            return rekord.DaneID;
        }

        private ArrayList ZapiszTrezor(List<PaczkaKomunikacyjnaTrezor> paczki, int status)
        {
            ArrayList ids = new ArrayList();
            DBKomKlient db = new DBKomKlient();
            foreach (PaczkaKomunikacyjnaTrezor paczka in paczki)
            {
                // Trezor records keep the document bytes as they are, uncompressed, and use the
                // type's short Name as their class name.
                RekordWiad rekord = NowyRekord(status, paczka.Nazwa, paczka.Opis, typeof(PaczkaKomunikacyjnaTrezor).Name);
                rekord.Dane = paczka.DokumentDane;
                rekord.Zawartosc = paczka.GetObjectXml();
                // The recipient is the package's DysponentId when it holds a Guid; otherwise, for
                // example when it is null, the message is addressed to this client's own ClientID.
                rekord.lDo.Add(paczka.DysponentId is Guid ? paczka.DysponentId : Komunikacja.Instance.ClientID);
                db.ZapiszWiadomoscDoBazy(rekord);
                ids.Add(rekord.DaneID);
            }
            // The tree is refreshed once after the whole batch; an empty list still refreshes it
            // and returns no ids.
            Komunikacja.Instance.OnRefreshTree();
            return ids;
        }

        private ArrayList ZapiszGus(List<PaczkaKomunikacyjnaGus> paczki, int status)
        {
            ArrayList ids = new ArrayList();
            DBKomKlient db = new DBKomKlient();
            foreach (PaczkaKomunikacyjnaGus paczka in paczki)
            {
                RekordWiad rekord = NowyRekord(status, paczka.Nazwa, paczka.Opis, typeof(PaczkaKomunikacyjnaGus).Name);
                // GUS data is zipped under the file name plus .xml, so NazwaPliku R1 gives a
                // single entry named R1.xml.
                rekord.Dane = Spakuj(paczka.NazwaPliku + ".xml", paczka.DokumentDane);
                rekord.Zawartosc = paczka.GetObjectXml();
                // GUS messages are always addressed to this client itself.
                rekord.lDo.Add(Komunikacja.Instance.ClientID);
                db.ZapiszWiadomoscDoBazy(rekord);
                ids.Add(rekord.DaneID);
            }
            Komunikacja.Instance.OnRefreshTree();
            return ids;
        }

        /// <summary>
        /// Plik sprawozdania w archiwum ZIP (tak przyjmuje go TransGUS).
        /// </summary>
        private static byte[] Spakuj(string nazwaPliku, byte[] dane)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The ZipOutputStream is disposed before ms.ToArray so the archive's closing
                // records are in the bytes; ToArray still works after the memory stream has been
                // closed.
                using (ZipOutputStream zip = new ZipOutputStream(ms))
                {
                    zip.PutNextEntry(new ZipEntry(nazwaPliku) { DateTime = DateTime.Now });
                    // Null data yields a ZIP with one empty entry.
                    if (dane != null)
                        zip.Write(dane, 0, dane.Length);
                    zip.CloseEntry();
                }
                return ms.ToArray();
            }
        }

        private static RekordWiad NowyRekord(int status, string nazwa, string opis, string nazwaKlasy)
        {
            // One clock reading feeds both DataPrzyjscia and Wersja so they agree; Wersja is whole
            // seconds since PoczatekWersji, with the fraction cut off by the cast.
            DateTime teraz = DateTime.Now;
            RekordWiad rekord = new RekordWiad();
            rekord.DaneID = Guid.NewGuid();
            rekord.Status = status;
            rekord.Nazwa = nazwa;
            rekord.Opis = opis;
            rekord.NazwaKlasy = nazwaKlasy;
            rekord.DataPrzyjscia = teraz;
            rekord.Wersja = (long)(teraz - PoczatekWersji).TotalSeconds;
            rekord.Od = Komunikacja.Instance.ClientID;
            return rekord;
        }

        /// <summary>
        /// Przy ustawieniu natychmiastowej wysyłki wiadomości z nadawczej idą od razu na serwer.
        /// </summary>
        internal static void WyslijOdRazu(ArrayList ids)
        {
            // Empty lists skip reading the settings and the server call; otherwise the
            // KomSerwSettings flag decides.
            if (ids.Count > 0 && new KomSerwSettings().WysylajOdRazu)
                Komunikacja.Instance.KomunikacjaMng.WyslijWiadomosci(ids);
        }
    }

    /// <summary>
    /// Lista wiadomości jednej skrzynki (filtr jednostek: wszystkie), wczytana przy utworzeniu.
    /// </summary>
    public class SkrzynkaLista : Lista
    {
        public SkrzynkaLista(DBBaseFilter db, string nazwa)
        {
            Model.Administracja.jstSelector.GetInstance();
            dbWrapper = db;
            NazwaListy = nazwa;
            Title = nazwa;
            PobierzDane();
        }

        /// <summary>
        /// Prawo przetwarzania wiadomości skrzynki: odebranych, a źle przetworzonych ponownego; w innych
        /// skrzynkach null (nie przetwarza się ich).
        /// </summary>
        public Velletec.Library.UserAccess.AclElements.AclVerb PrzetwarzanieVerb
        {
            get
            {
                // The type of the wrapped filter selects the verb: the incoming box gets
                // processing, the wrongly imported box gets reprocessing, and any other box gets
                // null.
                if (dbWrapper is DBOdbiorcza)
                    return DBWrapper.ACL.Komunikacja_Wiadomosc.Przetwarzanie;
                if (dbWrapper is DBZleZaimportowane)
                    return DBWrapper.ACL.Komunikacja_Wiadomosc.Ponowne_przetwarzanie;
                return null;
            }
        }

        /// <summary>
        /// Paczka zapisana w wiadomości listy (do obejrzenia).
        /// </summary>
        public PaczkaKomunikacyjna PobierzPaczke(Guid id)
        {
            return Komunikacja.Instance.Skrzynka.PobierzPaczke(id);
        }

        /// <summary>
        /// Przetwarza wiadomości (odebrane albo źle przetworzone): udane idą do przetworzonych,
        /// pozostałe do źle przetworzonych.
        /// </summary>
        public void Przetworz(Guid[] ids)
        {
            // After the Importer runs, the list reloads so messages that processing moved to other
            // boxes drop out of it.
            new Importer().PrzetworzWiadomosci(new ArrayList(ids), false, true, false);
            PobierzDane();
        }

        /// <summary>
        /// Messages are never created or edited through this list, so Dodaj and Edytuj return null.
        /// </summary>
        public override Element Dodaj()
        {
            return null;
        }

        public override void Usun(Guid ID)
        {
            // Deletes the single message, then refreshes the tree.
            new DBUsuwanieWiad().UsunWiadomosci(new ArrayList { ID });
            Komunikacja.Instance.OnRefreshTree();
        }

        public override Element Edytuj(Guid ID)
        {
            return null;
        }
    }

    /// <summary>
    /// Skrzynka robocza: wiadomości przygotowane, jeszcze nie przekazane do wysłania.
    /// </summary>
    public class SkrzynkaRobocza : SkrzynkaLista
    {
        public SkrzynkaRobocza()
            : base(new DBRoboczaDane(), "Skrzynka robocza")
        {
        }

        /// <summary>
        /// Przenosi wiadomości do skrzynki nadawczej (przy natychmiastowej wysyłce idą od razu na serwer).
        /// </summary>
        public void PrzeniesDoNadawczej(Guid[] ids)
        {
            DBRoboczaDane db = new DBRoboczaDane();
            ArrayList przeniesione = new ArrayList();
            // Only ids that ZapiszDoNadawczej reports as moved are sent on: of three ids with one
            // failing, two reach WyslijOdRazu.
            foreach (Guid id in ids)
                if (db.ZapiszDoNadawczej(id))
                    przeniesione.Add(id);
            Skrzynka.WyslijOdRazu(przeniesione);
            // The reload drops the moved messages from this list before the tree is refreshed.
            PobierzDane();
            Komunikacja.Instance.OnRefreshTree();
        }

        /// <summary>
        /// Zapisuje paczki w skrzynce roboczej; zwraca identyfikatory wiadomości.
        /// </summary>
        public Guid[] DodajWiadomosciDoRoboczej(PaczkaKomunikacyjna[] paczki)
        {
            // ids[i] is the id of paczki[i]; each save refreshes the tree on its own.
            Guid[] ids = new Guid[paczki.Length];
            for (int i = 0; i < paczki.Length; i++)
                ids[i] = Komunikacja.Instance.Skrzynka.DodajWiadomoscDoRoboczej(paczki[i]);
            return ids;
        }
    }
}
