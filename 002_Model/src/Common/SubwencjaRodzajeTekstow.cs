/*
 * Enumerates 56 message kinds under one type, with implicit values 0 to 55 in declared order.
 */
namespace Model.Common
{
    public enum SubwencjaRodzajeTekstow
    {
        /// <summary>
        /// Values are implicit, so brakPodanegoParametru is 0 and each member is one more than the
        /// one above it, ending with PodanyNumerIstnieje at 55; inserting a member anywhere but the
        /// end renumbers every member after it.
        /// </summary>
        brakPodanegoParametru,
        brakPodanegoParametruDoGeneratora,
        niepoprawnaNazwaAlgorytmu,
        blednyAlgorytm,
        parametrBezAlgorytmu,
        brakPodanejGrupyParametru,
        brakKwoty,
        plikOtwartyLubNiemoznaGoUtworzyc,
        brakPodanegoRodzajuPliku,
        brakLokalizacjiPliku,
        brakNazwyPliku,
        koniecGeneratora,
        brakNazwyParametru,
        brakPodanegoTypuParametru,
        nazwaJuzIstnieje,
        niepoprawnaNazwaParametru,
        czyZostawicKwotyPlanowane,
        probaKorygowaniaKorekty,
        brakPierwszejJednostki,
        brakDrugiejJednotki,
        przeplywLudnosciNieBilansujeSieDo0,
        jednostkiNieMogaBycTeSame,
        brakRokuDlaPodzialu,
        brakTypuJednostkiSubwencjaPodzialAdministracyjny,
        niezgodnaSumaRatZKwota,
        brakKoduGusZnajdujacegoSieWPlikuImportu,
        brakJednosstkiWPlikuZrodlowym,
        /// <summary>
        /// ImportZakonczony is 27. Capitalisation varies between members, so a name lookup with
        /// Enum.Parse must match it exactly unless the ignoreCase overload is used.
        /// </summary>
        ImportZakonczony,
        GenerowanieZakonczone,
        procesZapisuParametrowZakonczonyPowodzeniem,
        brakWszystkichParametrow,
        nieZaznaczonoSubwencji,
        brakPisma,
        probaZmianyWartosciParametruZAlgorytmem,
        saParametryZalezneTrzebaStworzycHistorie,
        koniecAktualizacjiRat,
        brakWartosciWPlikuDoImportu,
        brakWartosciNumerycznejWPliku,
        AlgorytmMaZaleznosci,
        zakonczonoProcesWysylkiDoRoboczej,
        brakPliku,
        innyBladNaPliku,
        ZapisPlikuZakonczonyNiepowodzeniem,
        brakAdresatow,
        czyChceszZapisacKorekte,
        czyChceszOdrzucicKorekte,
        brakJednostki,
        brakPodanejKwoty,
        CzyChceszZmienicZaznaczenie,
        brakWartosciWPlikuDoImportuCzyKontynuowac,
        brakDanychDoAktualizacjiRat,
        brakAktualnychWartosciWPlikuDoImportuCzyKontynuowac,
        brakWszystkichAktualnychParametrow,
        niepoprawnaSciezka,
        niePoprawnaNazwaKolumny,
        PodanyNumerIstnieje
    }
}
