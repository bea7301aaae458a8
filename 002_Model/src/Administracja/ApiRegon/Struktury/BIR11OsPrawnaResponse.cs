namespace Model.Administracja.ApiRegon.Struktury
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("root", Namespace="", IsNullable=false)]
    public partial class Bir11OsPrawnaResponse
    {
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class Dane
        {
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_statusNip", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public StatusNip StatusNip;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_numerFaksu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NumerFaksu;

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public bool LiczbaJednLokalnychSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("ErrorCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ErrorCode { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("ErrorMessagePl", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ErrorMessagePl { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_regon9", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Regon { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_nip", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Nip { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public bool StatusNipSpecified { get; set; }
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Nazwa { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_nazwaSkrocona", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NazwaSkrocona { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_numerWRejestrzeEwidencji", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NumerWRejestrzeEwidencji { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataWpisuDoRejestruEwidencji", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataWpisuDoRejestruEwidencjiString
            {
                get => this.DataWpisuDoRejestruEwidencji == null ? string.Empty : this.DataWpisuDoRejestruEwidencji.ToString();

                set => this.DataWpisuDoRejestruEwidencji = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataWpisuDoRejestruEwidencji { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataPowstania", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataPowstaniaString
            {
                get => this.DataPowstania == null ? string.Empty : this.DataPowstania.ToString();

                set => this.DataPowstania = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataPowstania { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataRozpoczeciaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataRozpoczeciaDzialalnosciString
            {
                get => this.DataRozpoczeciaDzialalnosci == null ? string.Empty : this.DataRozpoczeciaDzialalnosci.ToString();

                set => this.DataRozpoczeciaDzialalnosci = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataRozpoczeciaDzialalnosci { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataWpisuDoRegon", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataWpisuDoRegonString
            {
                get => this.DataWpisuDoRegon == null ? string.Empty : this.DataWpisuDoRegon.ToString();

                set => this.DataWpisuDoRegon = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataWpisuDoRegon { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataZawieszeniaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataZawieszeniaDzialalnosciString
            {
                get => this.DataZawieszeniaDzialalnosci == null ? string.Empty : this.DataZawieszeniaDzialalnosci.ToString();

                set => this.DataZawieszeniaDzialalnosci = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataZawieszeniaDzialalnosci { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataWznowieniaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataWznowieniaDzialalnosciString
            {
                get => this.DataWznowieniaDzialalnosci == null ? string.Empty : this.DataWznowieniaDzialalnosci.ToString();

                set => this.DataWznowieniaDzialalnosci = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataWznowieniaDzialalnosci { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataZaistnieniaZmiany", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataZaistnieniaZmianyString
            {
                get => this.DataZaistnieniaZmiany == null ? string.Empty : this.DataZaistnieniaZmiany.ToString();

                set => this.DataZaistnieniaZmiany = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataZaistnieniaZmiany { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataZakonczeniaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataZakonczeniaDzialalnosciString
            {
                get => this.DataZakonczeniaDzialalnosci == null ? string.Empty : this.DataZakonczeniaDzialalnosci.ToString();

                set => this.DataZakonczeniaDzialalnosci = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataZakonczeniaDzialalnosci { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataSkresleniaZRegon", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataSkresleniaZRegonString
            {
                get => this.DataSkresleniaZRegon == null ? string.Empty : this.DataSkresleniaZRegon.ToString();

                set => this.DataSkresleniaZRegon = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataSkresleniaZRegon { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataOrzeczeniaOUpadlosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataOrzeczeniaOUpadlosciString
            {
                get => this.DataOrzeczeniaOUpadlosci == null ? string.Empty : this.DataOrzeczeniaOUpadlosci.ToString();

                set => this.DataOrzeczeniaOUpadlosci = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataOrzeczeniaOUpadlosci { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_dataZakonczeniaPostepowaniaUpadlosciowego", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataZakonczeniaPostepowaniaUpadlosciowegoString
            {
                get => this.DataZakonczeniaPostepowaniaUpadlosciowego == null ? string.Empty : this.DataZakonczeniaPostepowaniaUpadlosciowego.ToString();

                set => this.DataZakonczeniaPostepowaniaUpadlosciowego = value == string.Empty ? null : (System.DateTime?)System.DateTime.Parse(value);
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnore()]
            public System.DateTime? DataZakonczeniaPostepowaniaUpadlosciowego { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzKraj_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string KrajSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzWojewodztwo_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string WojewodztwoSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzPowiat_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string PowiatSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzGmina_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string GminaSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzKodPocztowy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string KodPocztowy { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzMiejscowoscPoczty_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string MiejscowoscPocztySymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzMiejscowosc_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string MiejscowoscSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzUlica_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string UlicaSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzNumerNieruchomosci", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NumerNieruchomosci { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzNumerLokalu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NumerLokalu { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzNietypoweMiejsceLokalizacji", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NietypoweMiejsceLokalizacji { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_numerTelefonu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NumerTelefonu { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_numerWewnetrznyTelefonu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NumerWewnetrznyTelefonu { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adresEmail", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdresEmail { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adresStronyinternetowej", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdresStronyinternetowej { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzKraj_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Kraj { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzWojewodztwo_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Wojewodztwo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzPowiat_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Powiat { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzGmina_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Gmina { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzMiejscowosc_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Miejscowosc { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzMiejscowoscPoczty_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string MiejscowoscPoczty { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_adSiedzUlica_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Ulica { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_podstawowaFormaPrawna_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string PodstawowaFormaPrawnaSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_szczegolnaFormaPrawna_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SzczegolnaFormaPrawnaSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_formaFinansowania_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string FormaFinansowaniaSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_formaWlasnosci_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string FormaWlasnosciSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_organZalozycielski_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OrganZalozycielskiSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_organRejestrowy_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OrganRejestrowySymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_rodzajRejestruEwidencji_Symbol", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string RodzajRejestruEwidencjiSymbol { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_podstawowaFormaPrawna_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string PodstawowaFormaPrawna { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_szczegolnaFormaPrawna_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SzczegolnaFormaPrawna { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_formaFinansowania_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string FormaFinansowania { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_formaWlasnosci_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string FormaWlasnosci { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_organZalozycielski_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OrganZalozycielski { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_organRejestrowy_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OrganRejestrowy { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_rodzajRejestruEwidencji_Nazwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string RodzajRejestruEwidencji { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("praw_liczbaJednLokalnych", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int LiczbaJednLokalnych { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public enum StatusNip
        {
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("")]
            OK,

            /// <remarks/>
            Uchylony,

            /// <remarks/>
            Unieważniony,
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dane", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Dane dane;
    }
}
