/*
 * Supplies what the control-rule package importers and exporters share: the rule list, an optional
 * logger, the fixed schema version 2, a check of a built document against the embedded XSD
 * resource and a check of the root's version attribute. Callers build an
 * XmlPaczkaRegulKontrolnychDokument first and then call SprawdzZgodnoscZeSchematem; failures in
 * either check come out as XmlPaczkaRegulKontrolnychException.
 */
using Model.Administracja.Xml.PaczkaRegulKontrolnych;
using System;
using Model.Common;
using System.Xml.Schema;
namespace Model.Administracja.Xml
{
    public class XmlPaczkaRegulKontrolnychBase : AbstractDomainClass
    {
        private const int _wersjaSchematu = 2;
        public XmlPaczkaRegulKontrolnychBase(ListaRegulKontrolnych listaRegulKontrolnych)
        {
            ListaRegulKontrolnych = listaRegulKontrolnych;
        }

        public static int WersjaSchematu
        {
            get
            {
                return _wersjaSchematu;
            }
        }

        /// <summary>
        /// Hides the base member of the same name; the exporter passes this value as the dictionary
        /// type in the distribution service header.
        /// </summary>
        new public static string TypSlownika
        {
            get
            {
                return "SRK";
            }
        }

        /// <summary>
        /// Same value as the schema version (2); it is sent alongside the compressed package.
        /// </summary>
        public static int WersjaPaczki
        {
            get
            {
                return WersjaSchematu;
            }
        }

        public Logger Logger
        {
            get;
            set;
        }

        /// <summary>
        /// When true, the caller has already set Logger and will finish it itself.
        /// </summary>
        public bool OuterLogger { get; set; }

        protected ListaRegulKontrolnych ListaRegulKontrolnych { get; private set; }

        protected void SprawdzZgodnoscZeSchematem(XmlPaczkaRegulKontrolnychDokument dokumentXML)
        {
            XmlSchema schema = XmlSchema.Read(
                Resources.ResourceManager.GetResource("XML.Administracja.PaczkaRegulKontrolnych.xsd"),
                                              null);
            // The schema is attached to the document's own schema set, so Validate checks against
            // it.
            dokumentXML.GetDomDocument().Schemas.Add(schema);
            try
            {
                dokumentXML.GetDomDocument().Validate(WalidacjaXMLEventHandler);
                if (Logger != null)
                {
                    Logger.LogEvent(LogEventType.success, "Plik jest zgodny ze schematem XSD.");
                }
            }
            catch (XmlPaczkaRegulKontrolnychException)
            {
                // The handler's detailed message is replaced here by a generic one.
                throw new XmlPaczkaRegulKontrolnychException("Plik niezgodny ze schematem XSD dla importu reguł kontrolnych.");
            }
        }

        protected void SprawdzZgodnoscWersji(XmlPaczkaRegulKontrolnych2 root)
        {
            // String comparison against "2": a root value such as "02" does not match and throws.
            if (root.Wersja.Value != WersjaSchematu.ToString())
            {
                throw new XmlPaczkaRegulKontrolnychException("Brak zgodnosci wersji");
            }
            if (Logger != null)
            {
                Logger.LogEvent(LogEventType.info, "Wersje schematu zgodne");
            }
        }

        private void WalidacjaXMLEventHandler(object sender, ValidationEventArgs e)
        {
            // Warnings pass silently; only errors throw, and SprawdzZgodnoscZeSchematem turns that
            // throw into its own exception.
            if (e.Severity == XmlSeverityType.Error)
            {
                throw new XmlPaczkaRegulKontrolnychException(e.Message, e.Exception);
            }
        }


    }
}
