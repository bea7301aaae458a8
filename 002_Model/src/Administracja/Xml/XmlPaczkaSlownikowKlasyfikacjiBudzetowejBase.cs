using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej;
using Model.Common;
using Model.DistributionServiceReference;
using DBWrapper.Administracja;

namespace Model.Administracja.Xml
{
    /// <summary>
    /// Base for budget classification dictionary packages: checks a package against the embedded
    /// XSD and the schema version.
    /// </summary>
    public class XmlPaczkaSlownikowKlasyfikacjiBudzetowejBase : AbstractDomainClass
    {
        // Wersja schematu
        private const int _wersjaSchematu = 3;

        #region Konstruktor
        
        /// <summary>
        ///     Konstruktor
        /// </summary>
        public XmlPaczkaSlownikowKlasyfikacjiBudzetowejBase(Lista lista)
        {
            Lista = lista;
        }

        #endregion

        #region Właściwości

        /// <summary>
        ///     Wersja schematu
        /// </summary>
        public static int WersjaSchematu
        {
            get { return _wersjaSchematu; }
        }

        /// <summary>
        ///     Typ słownika
        /// </summary>
        public static string TypSlownika
        {
            get { return "SKB";}
        }
        /// <summary>
        ///     Logger operacji 
        /// </summary>
        public Logger Logger {
            get;
            set;
        }

        /// <summary>
        ///     Czy jakiś inny komponent zdecydował się przekazać swojego loggera 
        /// </summary>
        public bool OuterLogger
        {
            get;
            set;
        }

        /// <summary>
        ///     Właściwość dostęny dla klasy dziedziczącej - obiekt Lista
        /// </summary>
        protected Lista Lista
        {
            get;
            private set;
        }

        /// <summary>
        /// Wersja paczki. Wartość stała
        /// </summary>
        public static int WersjaPaczki
        {
            // Separate from WersjaSchematu, even though both are 3 now.
            get { return 3; }
        }


        #endregion

        #region Metody

        /// <summary>
        ///     Ładowanie i walidacja dokumentu schematem XSD
        /// </summary>
        protected void SprawdzZgodnoscZeSchematem(XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument dokumentXML)
        {                        
            // podpinamy schemat xsd
            XmlSchema resXsdFile = XmlSchema.Read(
                Resources.ResourceManager.GetResource("XML.Administracja.PaczkaSlownikowKlasyfikacjiBudzetowej.xsd"), null);
            // The schema is added on each call; calling again on the same document adds it once
            // more.
            dokumentXML.GetDomDocument().Schemas.Add(resXsdFile);

            try
            {
                // Validate reports problems through WalidacjaXMLEventHandler, which throws on
                // errors; warnings do not stop the import.
                dokumentXML.GetDomDocument().Validate(WalidacjaXMLEventHandler);
                if (Logger != null)
                {
                    Logger.LogEvent(LogEventType.success, "Plik jest zgodny ze schematem XSD.");
                }
            }
            catch (XmlPaczkaSlownikowKlasyfikacjiBudzetowejException)
            {
                // The detailed validation message is replaced by a general one, so the failing
                // element is not shown.
                throw new XmlPaczkaSlownikowKlasyfikacjiBudzetowejException(
                    "Plik niezgodny ze schematem XSD dla importu słownika klasyfikacji budżetowej.");
            }
        }


        /// <summary>
        ///     Zgodnosc numeru wersji aplikacji ze schematem
        /// </summary>
        protected void SprawdzZgodnoscWersji(XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 root)
        {
            // wersja inna niz wersja schematu aplikacji
            if (root.Wersja.Value != WersjaSchematu.ToString())
            {
                throw new XmlPaczkaSlownikowKlasyfikacjiBudzetowejException("Brak zgodnosci wersji");
            }
            if (Logger != null)
            {
                Logger.LogEvent(LogEventType.info, "Wersje schematu zgodne");
            }
        }

        #region Obsługa zdarzeń

        /// <summary>
        /// Delegat obsługujący zdarzenia powstałe w czasie wykonywania metody Validate po obiekcie XmlDocument ustawionym w schemacie pliku xml.
        /// Delegat przechwytuje wszystkie błędy ustawione ze schematu jako Error i zgłasza je przez wyjątek i przerwanie dalszego procesu importu słownika
        /// </summary>
        void WalidacjaXMLEventHandler(object sender, ValidationEventArgs e)
        {
            // Only errors stop the import; warnings are ignored.
            if (e.Severity == XmlSeverityType.Error)
            {
                throw new XmlPaczkaSlownikowKlasyfikacjiBudzetowejException(e.Message, e.Exception);
            }
        }

        #endregion

        #endregion


    }
}
