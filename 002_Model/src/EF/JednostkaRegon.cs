/*
 * Holds one legal-entity record as a flat set of settable properties, filled mainly from the dane
 * section of a Bir11OsPrawnaResponse. Either the parameterless constructor creates an empty object
 * whose properties are set one by one, or the response constructor runs Copy once. Copy can also
 * be called again later to overwrite the mapped fields. ID, DataAktualizacji and the last five
 * properties are never filled by Copy, so whoever creates or stores the object has to set them.
 */
using System;
using Model.Administracja.ApiRegon.Struktury;

namespace Model.EF {
    public class JednostkaRegon {
        /// <summary>
        /// Leaves every property at its language default: null strings and nullable values,
        /// Guid.Empty for ID, DateTime.MinValue for DataAktualizacji, and false for CzyZnaleziono.
        /// </summary>
        public JednostkaRegon() { }

        /// <summary>
        /// Delegates entirely to Copy, so a null response, or one whose dane is null, gives the
        /// same result as the parameterless constructor.
        /// </summary>
        public JednostkaRegon(Bir11OsPrawnaResponse podmiotResponse) {
            Copy(podmiotResponse);
        }

        /// <summary>
        /// Copies field by field from dane into the same-named property. When the response or its
        /// dane is null, nothing is touched, so earlier values are kept rather than cleared. A call
        /// on a filled object overwrites every mapped field, including with nulls taken from the
        /// new response.
        /// </summary>
        public void Copy(Bir11OsPrawnaResponse podmiotResponse) {
            if (podmiotResponse != null && podmiotResponse.dane != null) {

                Bir11OsPrawnaResponse.Dane dane = podmiotResponse.dane;
                Regon = dane.Regon;
                Nip = dane.Nip;
                // The only field that is converted rather than assigned. The stored text is
                // whatever ToString returns for the source type of StatusNip.
                StatusNip = dane.StatusNip.ToString();
                Nazwa = dane.Nazwa;
                NazwaSkrocona = dane.NazwaSkrocona;
                NumerWRejestrzeEwidencji = dane.NumerWRejestrzeEwidencji;
                // All of the date targets are DateTime?, so these assignments accept either a
                // nullable or a plain DateTime source, and a null source stays null.
                DataWpisuDoRejestruEwidencji = dane.DataWpisuDoRejestruEwidencji;
                DataPowstania = dane.DataPowstania;
                DataRozpoczeciaDzialalnosci = dane.DataRozpoczeciaDzialalnosci;
                DataWpisuDoRegon = dane.DataWpisuDoRegon;
                DataZawieszeniaDzialalnosci = dane.DataZawieszeniaDzialalnosci;
                DataWznowieniaDzialalnosci = dane.DataWznowieniaDzialalnosci;
                DataZaistnieniaZmiany = dane.DataZaistnieniaZmiany;
                DataZakonczeniaDzialalnosci = dane.DataZakonczeniaDzialalnosci;
                DataSkresleniaZRegon = dane.DataSkresleniaZRegon;
                DataOrzeczeniaOUpadlosci = dane.DataOrzeczeniaOUpadlosci;
                DataZakonczeniaPostepowaniaUpadlosciowego = dane.DataZakonczeniaPostepowaniaUpadlosciowego;
                KrajSymbol = dane.KrajSymbol;
                WojewodztwoSymbol = dane.WojewodztwoSymbol;
                PowiatSymbol = dane.PowiatSymbol;
                GminaSymbol = dane.GminaSymbol;
                KodPocztowy = dane.KodPocztowy;
                MiejscowoscPocztySymbol = dane.MiejscowoscPocztySymbol;
                MiejscowoscSymbol = dane.MiejscowoscSymbol;
                UlicaSymbol = dane.UlicaSymbol;
                NumerNieruchomosci = dane.NumerNieruchomosci;
                NumerLokalu = dane.NumerLokalu;
                NietypoweMiejsceLokalizacji = dane.NietypoweMiejsceLokalizacji;
                NumerTelefonu = dane.NumerTelefonu;
                NumerWewnetrznyTelefonu = dane.NumerWewnetrznyTelefonu;
                NumerFaksu = dane.NumerFaksu;
                AdresEmail = dane.AdresEmail;
                // The source and target names differ only in the case of one letter. A rename on
                // either side has to keep this pairing in step.
                AdresStronyInternetowej = dane.AdresStronyinternetowej;
                Kraj = dane.Kraj;
                Wojewodztwo = dane.Wojewodztwo;
                Powiat = dane.Powiat;
                Gmina = dane.Gmina;
                Miejscowosc = dane.Miejscowosc;
                MiejscowoscPoczty = dane.MiejscowoscPoczty;
                Ulica = dane.Ulica;
                PodstawowaFormaPrawnaSymbol = dane.PodstawowaFormaPrawnaSymbol;
                SzczegolnaFormaPrawnaSymbol = dane.SzczegolnaFormaPrawnaSymbol;
                FormaFinansowaniaSymbol = dane.FormaFinansowaniaSymbol;
                FormaWlasnosciSymbol = dane.FormaWlasnosciSymbol;
                OrganZalozycielskiSymbol = dane.OrganZalozycielskiSymbol;
                OrganRejestrowySymbol = dane.OrganRejestrowySymbol;
                RodzajRejestruEwidencjiSymbol = dane.RodzajRejestruEwidencjiSymbol;
                PodstawowaFormaPrawna = dane.PodstawowaFormaPrawna;
                SzczegolnaFormaPrawna = dane.SzczegolnaFormaPrawna;
                FormaFinansowania = dane.FormaFinansowania;
                FormaWlasnosci = dane.FormaWlasnosci;
                OrganZalozycielski = dane.OrganZalozycielski;
                OrganRejestrowy = dane.OrganRejestrowy;
                RodzajRejestruEwidencji = dane.RodzajRejestruEwidencji;
                // This is the last mapped field. Any property added to the class is not filled
                // from the response unless it is also assigned in this block.
                LiczbaJednLokalnych = dane.LiczbaJednLokalnych;
            }
        }

        /// <summary>
        /// Copy never sets this, so it stays Guid.Empty until assigned outside this class.
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// Copy never sets this either, so it stays DateTime.MinValue unless the caller records
        /// when the data was refreshed.
        /// </summary>
        public DateTime DataAktualizacji { get; set; }
        public string Regon { get; set; }
        public string Nip { get; set; }
        /// <summary>
        /// Kept as text because Copy stores the string form of the source value.
        /// </summary>
        public string StatusNip { get; set; }
        public string Nazwa { get; set; }
        public string NazwaSkrocona { get; set; }
        public string NumerWRejestrzeEwidencji { get; set; }
        public DateTime? DataWpisuDoRejestruEwidencji { get; set; }
        public DateTime? DataPowstania { get; set; }
        public DateTime? DataRozpoczeciaDzialalnosci { get; set; }
        public DateTime? DataWpisuDoRegon { get; set; }
        public DateTime? DataZawieszeniaDzialalnosci { get; set; }
        public DateTime? DataWznowieniaDzialalnosci { get; set; }
        public DateTime? DataZaistnieniaZmiany { get; set; }
        public DateTime? DataZakonczeniaDzialalnosci { get; set; }
        public DateTime? DataSkresleniaZRegon { get; set; }
        public DateTime? DataOrzeczeniaOUpadlosci { get; set; }
        public DateTime? DataZakonczeniaPostepowaniaUpadlosciowego { get; set; }
        public string KrajSymbol { get; set; }
        public string WojewodztwoSymbol { get; set; }
        public string PowiatSymbol { get; set; }
        public string GminaSymbol { get; set; }
        public string KodPocztowy { get; set; }
        public string MiejscowoscPocztySymbol { get; set; }
        public string MiejscowoscSymbol { get; set; }
        public string UlicaSymbol { get; set; }
        public string NumerNieruchomosci { get; set; }
        public string NumerLokalu { get; set; }
        public string NietypoweMiejsceLokalizacji { get; set; }
        public string NumerTelefonu { get; set; }
        public string NumerWewnetrznyTelefonu { get; set; }
        public string NumerFaksu { get; set; }
        public string AdresEmail { get; set; }
        public string AdresStronyInternetowej { get; set; }
        public string Kraj { get; set; }
        public string Wojewodztwo { get; set; }
        public string Powiat { get; set; }
        public string Gmina { get; set; }
        public string Miejscowosc { get; set; }
        public string MiejscowoscPoczty { get; set; }
        public string Ulica { get; set; }
        public string PodstawowaFormaPrawnaSymbol { get; set; }
        public string SzczegolnaFormaPrawnaSymbol { get; set; }
        public string FormaFinansowaniaSymbol { get; set; }
        public string FormaWlasnosciSymbol { get; set; }
        public string OrganZalozycielskiSymbol { get; set; }
        public string OrganRejestrowySymbol { get; set; }
        public string RodzajRejestruEwidencjiSymbol { get; set; }
        public string PodstawowaFormaPrawna { get; set; }
        public string SzczegolnaFormaPrawna { get; set; }
        public string FormaFinansowania { get; set; }
        public string FormaWlasnosci { get; set; }
        public string OrganZalozycielski { get; set; }
        public string OrganRejestrowy { get; set; }
        public string RodzajRejestruEwidencji { get; set; }
        /// <summary>
        /// The only numeric property. Being nullable, it can record that no count was supplied,
        /// which a plain 0 could not.
        /// </summary>
        public int? LiczbaJednLokalnych { get; set; }

        /// <summary>
        /// This property and the four after it are outside the response mapping. Copy leaves them
        /// as they were, so on a new object they are null, and CzyZnaleziono is false until a
        /// caller sets it.
        /// </summary>
        public string Pochodzenie { get; set; }
        public bool CzyZnaleziono { get; set; }
        public string KodGUS { get; set; }
        public string KodMSWiA { get; set; }
        public string NazwaWgBestii { get; set; }
    }
}
