/*
 * Shared checks for importing and exporting the supplementary-information package. One validates
 * the document against an embedded XSD; the other compares schema versions. Both report failure by
 * throwing XmlPaczkaInformacjeUzupelniajaceException and log success through Logger, so Logger
 * must be assigned before either runs. Subclasses start the logger themselves unless OuterLogger
 * says the caller provides and finishes it.
 */
#region

using System.Xml.Schema;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using Model.Administracja.Xml.PaczkaInformacjeUzupelniajace;

#endregion

namespace Model.Administracja.Xml
{
    public class XmlPaczkaInformacjeUzupelniajaceBase : AbstractDomainClass
    {
        /// <summary>
        /// Version written on export and required on import.
        /// </summary>
        private const int _wersjaSchematu = 1;

        public XmlPaczkaInformacjeUzupelniajaceBase(ListaPozycjiUzupelnien listaPozycjiUzupelnien)
        {
            ListaPozycjiUzupelnien = listaPozycjiUzupelnien;
        }

        public static int WersjaSchematu
        {
            get { return _wersjaSchematu; }
        }

        public Logger Logger
        {
            get;
            set;
        }

        /// <summary>
        /// When true, the caller owns Logger: subclasses neither create it nor call FinishLogging.
        /// </summary>
        public bool OuterLogger
        {
            get;
            set;
        }

        protected ListaPozycjiUzupelnien ListaPozycjiUzupelnien
        {
            get;
            private set;
        }

        /// <summary>
        /// Errors throw, which ends Validate at the first one; warnings are ignored.
        /// </summary>
        private void WalidacjaXMLEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
                throw new XmlPaczkaInformacjeUzupelniajaceException(e.Message, e.Exception);
        }

        #region schematy

        /// <summary>
        /// The detailed validation message is replaced by a fixed one before it leaves this method.
        /// </summary>
        protected void SprawdzZgodnoscZeSchematem(XmlPaczkaInformacjeUzupelniajaceDokument dokumentXML)
        {
            XmlSchema schemat = XmlSchema.Read(Resources.ResourceManager.GetResource("XML.Administracja.PaczkaInformacjeUzupelniajace.xsd"), null);
            dokumentXML.GetDomDocument().Schemas.Add(schemat);
            try
            {
                dokumentXML.GetDomDocument().Validate(WalidacjaXMLEventHandler);
                Logger.LogEvent(LogEventType.success, "Plik jest zgodny ze schematem XSD.");
            }
            catch (XmlPaczkaInformacjeUzupelniajaceException)
            {
                throw new XmlPaczkaInformacjeUzupelniajaceException("Plik niezgodny ze schematem XSD dla importu słownika informacji uzupełniających.");
            }
        }
        #endregion

        protected void SprawdzZgodnoscWersji(XmlPaczkaInformacjeUzupelniajace2 root)
        {
            // Plain string comparison with "1", so a file carrying "1.0" or " 1" is rejected.
            if (root.Wersja.Value != WersjaSchematu.ToString())
                throw new XmlPaczkaInformacjeUzupelniajaceException("Brak zgodnosci wersji");
            Logger.LogEvent(LogEventType.info, "Wersje schematu zgodne");
        }
    }
}
