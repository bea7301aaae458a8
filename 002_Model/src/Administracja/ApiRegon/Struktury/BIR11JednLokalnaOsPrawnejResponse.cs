using System.Xml.Serialization;

namespace Model.Administracja.ApiRegon.Struktury
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "root", Namespace = "", IsNullable = false)]
    public class BIR11JednLokalnaOsPrawnejResponse
    {
        [XmlElement("dane", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Dane dane;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class Dane
        {
            [System.Xml.Serialization.XmlElementAttribute("ErrorCode", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ErrorCode { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("ErrorMessagePl", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ErrorMessagePl { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("lokpraw_regon14", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Regon14 { get; set; }

            [System.Xml.Serialization.XmlElementAttribute("lokpraw_nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_numerWrejestrzeEwidencji", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string NumerWrejestrzeEwidencji { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataWpisuDoRejestruEwidencji", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataWpisuDoRejestruEwidencjiString
            {
                get { return DataWpisuDoRejestruEwidencji.HasValue == false ? string.Empty : DataWpisuDoRejestruEwidencji.ToString(); }
                set { DataWpisuDoRejestruEwidencji = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }

            [XmlIgnore]
            public System.DateTime? DataWpisuDoRejestruEwidencji { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataPowstania", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataPowstaniaString
            {
                get { return DataPowstania.HasValue == false ? string.Empty : DataPowstania.ToString(); }
                set { DataPowstania = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }

            [XmlIgnore]
            public System.DateTime? DataPowstania { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataRozpoczeciaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataRozpoczeciaDzialalnosciString
            {
                get { return DataRozpoczeciaDzialalnosci.HasValue == false ? string.Empty : DataRozpoczeciaDzialalnosci.ToString(); }
                set { DataRozpoczeciaDzialalnosci = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }
            [XmlIgnore]
            public System.DateTime? DataRozpoczeciaDzialalnosci { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataWpisuDoRegon", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataWpisuDoRegonString
            {
                get { return DataWpisuDoRegon.HasValue == false ? string.Empty : DataWpisuDoRegon.ToString(); }
                set { DataWpisuDoRegon = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }
            [XmlIgnore]
            public System.DateTime? DataWpisuDoRegon { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataZawieszeniaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataZawieszeniaDzialalnosciString
            {
                get { return DataZawieszeniaDzialalnosci.HasValue == false ? string.Empty : DataZawieszeniaDzialalnosci.ToString(); }
                set { DataZawieszeniaDzialalnosci = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }
            [XmlIgnore]
            public System.DateTime? DataZawieszeniaDzialalnosci { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataWznowieniaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataWznowieniaDzialalnosciString
            {
                get { return DataWznowieniaDzialalnosci.HasValue == false ? string.Empty : DataWznowieniaDzialalnosci.ToString(); }
                set { DataWznowieniaDzialalnosci = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }
            [XmlIgnore]
            public System.DateTime? DataWznowieniaDzialalnosci { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataZaistnieniaZmiany", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataZaistnieniaZmianyString
            {
                get { return DataZaistnieniaZmiany.HasValue == false ? string.Empty : DataZaistnieniaZmiany.ToString(); }
                set { DataZaistnieniaZmiany = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }
            [XmlIgnore]
            public System.DateTime? DataZaistnieniaZmiany { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataZakonczeniaDzialalnosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataZakonczeniaDzialalnosciString
            {
                get
                {
                    return DataZakonczeniaDzialalnosci.HasValue == false ? string.Empty : DataZakonczeniaDzialalnosci.ToString();
                }
                set
                {
                    DataZakonczeniaDzialalnosci = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value);
                }
            }
            [XmlIgnore]
            public System.DateTime? DataZakonczeniaDzialalnosci { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_dataSkresleniaZRegon", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DataSkresleniaZRegonString
            {
                get { return DataSkresleniaZRegon.HasValue == false ? string.Empty : DataSkresleniaZRegon.ToString(); }
                set { DataSkresleniaZRegon = value == string.Empty ? (System.DateTime?)null : System.DateTime.Parse(value); }
            }
            [XmlIgnore]
            public System.DateTime? DataSkresleniaZRegon { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzKraj_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzKraj_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzWojewodztwo_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzWojewodztwo_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzPowiat_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzPowiat_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzGmina_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzGmina_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzKodPocztowy", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzKodPocztowy { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzMiejscowoscPoczty_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzMiejscowoscPoczty_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzMiejscowosc_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzMiejscowosc_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzUlica_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzUlica_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzNumerNieruchomosci", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzNumerNieruchomosci { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzNumerLokalu", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzNumerLokalu { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzNietypoweMiejsceLokalizacji", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzNietypoweMiejsceLokalizacji { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzKraj_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzKraj_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzWojewodztwo_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzWojewodztwo_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzPowiat_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzPowiat_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzGmina_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzGmina_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzMiejscowosc_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzMiejscowosc_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzMiejscowoscPoczty_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzMiejscowoscPoczty_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_adSiedzUlica_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string AdSiedzUlica_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_formaFinansowania_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string FormaFinansowania_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_organRejestrowy_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OrganRejestrowy_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_rodzajRejestruEwidencji_Symbol", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string RodzajRejestruEwidencji_Symbol { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_formaFinansowania_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string FormaFinansowania_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_organRejestrowy_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string OrganRejestrowy_Nazwa { get; set; }

            [System.Xml.Serialization.XmlElement("lokpraw_rodzajRejestruEwidencji_Nazwa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string RodzajRejestruEwidencji_Nazwa { get; set; }
        }
    }
}
