/*
 * Shared base for XML handling of an UkladKonfiguracjiPlanowFinansowych. It holds the
 * configuration object, an integer schema version and a logger. It validates a document against a
 * single schema loaded from the resources. The first validation error is logged and then raised as
 * XmlUkladKonfiguracjiPlanowFinansowychException with a generic message.
 */
using System;
using System.Xml;
using Model.Common;
using System.Xml.Schema;
using Model.Uchwaly.Xml.DokumentPlanistyczny;
using Model.Common.Wrappers;

namespace Model.Uchwaly.Xml
{
    public class XmlUkladKonfiguracjiPlanowFinansowychBase : AbstractDomainClass
    {
        private const int _wersjaSchematu = 1;

        public XmlUkladKonfiguracjiPlanowFinansowychBase(UkladKonfiguracjiPlanowFinansowych ukladKonfiguracji)
        {
            UkladKonfiguracji = ukladKonfiguracji;
        }

        /// <summary>
        /// The version here is an int, unlike the string version of the planning-document base.
        /// </summary>
        public static int WersjaSchematu
        {
            get
            {
                return _wersjaSchematu;
            }
        }

        public Logger Logger
        {
            get;
            set;
        }

        public bool OuterLogger
        {
            get;
            set;
        }

        protected UkladKonfiguracjiPlanowFinansowych UkladKonfiguracji
        {
            get;
            set;
        }

        /// <summary>
        /// Sprawdza poprawność struktury dokumentu XML.
        /// </summary>
        /// <param name="dokumentXML">Dokument XML do sprawdzenia.</param>
        protected void SprawdzZgodnoscZeSchematem(XmlUkladKonfiguracjiPlanowFinansowychDokument dokumentXML)
        {
            // Logger must be set before this is called, because both outcomes are logged.
            XmlSchema schema = XmlSchema.Read(Resources.ResourceManager.GetResource("XML.Uchwaly.UkladKonfiguracjiPlanowFinansowych.xsd"), null);
            dokumentXML.GetDomDocument().Schemas.Add(schema);

            try
            {
                // Validate stops at the first error thrown by the handler. The catch logs its
                // message and rethrows with a generic one.
                dokumentXML.GetDomDocument().Validate(WalidacjaXMLEventHandler);
                Logger.LogEvent(LogEventType.success, "Plik jest zgodny ze schematem XSD.");
            }
            catch (XmlUkladKonfiguracjiPlanowFinansowychException ex)
            {
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                throw new XmlUkladKonfiguracjiPlanowFinansowychException("Plik nie jest zgodny ze schematem XSD.");
            }
        }

        /// <summary>
        /// Sprawdzanie walidacji xml
        /// </summary>
        private void WalidacjaXMLEventHandler(object sender, ValidationEventArgs e)
        {
            // Warnings pass and only errors throw.
            if (e.Severity == XmlSeverityType.Error)
            {
                throw new XmlUkladKonfiguracjiPlanowFinansowychException(e.Message, e.Exception);
            }
        }
    }
}
