/*
 * Shared base for the planning-document XML exporter and importer. It holds the domain document
 * being processed, the schema version written to files and expected when reading them, and the
 * logger both subclasses write to. Its schema check loads the document schema and the XML
 * signature schema from embedded resources and validates the DOM against both. The first
 * validation error is logged in detail and then raised as a domain exception with a generic
 * message.
 */
using System;
using System.Xml;
using Model.Common;
using System.Xml.Schema;
using Model.Uchwaly.Xml.DokumentPlanistyczny;
using Model.Common.Wrappers;


namespace Model.Uchwaly.Xml
{
    public class XmlDokumentPlanistycznyBase : AbstractDomainClass
    {
        public XmlDokumentPlanistycznyBase(Dokument dokument) 
        {
            Dokument = dokument;
        }

        /// <summary>
        /// Written into every exported document and required to match exactly on import.
        /// </summary>
        public static string WersjaSchematu
        {
            get
            {
                return "1.0";
            }
        }

        public Logger Logger
        {
            get;
            set;
        }

        /// <summary>
        /// When true, the caller has supplied Logger and is responsible for finishing it; the
        /// subclasses then neither create nor finish one themselves.
        /// </summary>
        public bool OuterLogger
        {
            get;
            set;
        }

        protected Dokument Dokument
        {
            get;
            set;
        }

        /// <summary>
        /// Sprawdza poprawność struktury dokumentu XML.
        /// </summary>
        /// <param name="dokumentXML">Dokument XML do sprawdzenia.</param>
        protected void SprawdzZgodnoscZeSchematem(XmlDokumentPlanistycznyDokument dokumentXML)
        {
            // Logger must already be set, since both outcomes are logged. The xmldsig core schema
            // is added as well, so signature elements in the document are checked too.
            XmlSchema schema;
            using (var strumienSchematu = Resources.ResourceManager.GetResource("XML.Uchwaly.DokumentPlanistyczny.xsd"))
            {
                schema = XmlSchema.Read(strumienSchematu, null);
            }
            dokumentXML.GetDomDocument().Schemas.Add(schema);
            XmlSchema schemaPodpisu;
            using (var strumienPodpisu = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.xmldsig-core-schema.xsd"))
            {
                schemaPodpisu = XmlSchema.Read(strumienPodpisu, null);
            }
            dokumentXML.GetDomDocument().Schemas.Add(schemaPodpisu);

            try
            {
                // The handler throws on the first error, which ends Validate; the catch logs that
                // error's detail and rethrows with a generic message.
                dokumentXML.GetDomDocument().Validate(WalidacjaXMLEventHandler);
                Logger.LogEvent(LogEventType.success, "Plik jest zgodny ze schematem XSD.");
            }
            catch (XmlDokumentPlanistycznyException ex)
            {
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                throw new XmlDokumentPlanistycznyException("Plik nie jest zgodny ze schematem XSD.");
            }
        }

        /// <summary>
        /// Sprawdzanie walidacji xml
        /// </summary>
        private void WalidacjaXMLEventHandler(object sender, ValidationEventArgs e)
        {
            // Warnings are ignored, so only errors stop validation.
            if (e.Severity == XmlSeverityType.Error)
            {
                throw new XmlDokumentPlanistycznyException(e.Message, e.Exception);
            }
        }
    }
}
