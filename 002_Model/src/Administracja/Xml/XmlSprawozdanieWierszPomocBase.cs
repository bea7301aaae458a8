/*
 * Base for the SprawozdanieWierszPomoc XML classes. It sets up a two-column table, Numer and
 * Tresc, for subclasses to fill, and validates a document against the embedded
 * SprawozdanieWierszPomoc XSD. A validation error becomes XmlSprawozdanieWierszPomocException;
 * this class shows a message box and then passes the exception on.
 */
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using Model.Administracja.Xml.SprawozdanieWierszPomoc_2_;

namespace Model.Administracja.Xml
{
    public class XmlSprawozdanieWierszPomocBase : AbstractDomainClass
    {
        /// <summary>
        /// The tabela field initializer runs before this body, so the columns can be added here.
        /// Both columns hold strings.
        /// </summary>
        public XmlSprawozdanieWierszPomocBase()
        {
            tabela.Columns.Add(_tabelaNumer);
            tabela.Columns.Add(_tabelaTresc);
        }

        public static int WersjaSchematu
        {
            get { return _wersjaSchematu; }
        }

        /// <summary>
        /// Only subclasses can change this flag.
        /// </summary>
        public bool LogEvents
        {
            get;
            protected set;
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

        /// <summary>
        /// Exposes the column names so callers can index tabela without repeating the strings.
        /// </summary>
        public string TabelaNumer
        {
            get { return _tabelaNumer; }
        }

        public string TabelaTresc
        {
            get { return _tabelaTresc; }
        }


        protected System.Data.DataTable tabela = new System.Data.DataTable();

        #region schematy

        /// <summary>
        /// A schema error shows a message box and is then passed on to the caller.
        /// </summary>
        protected void SprawdzZgodnoscZeSchematem(XmlSprawozdanieWierszPomoc_2_Dokument dokumentXML)
        {
            XmlSchema schemat = XmlSchema.Read(Resources.ResourceManager.GetResource("XML.Administracja.SprawozdanieWierszPomoc.xsd"), null);
            dokumentXML.GetDomDocument().Schemas.Add(schemat);
            try
            {
                dokumentXML.GetDomDocument().Validate(WalidacjaXMLEventHandler);
            }
            catch (XmlSprawozdanieWierszPomocException)
            {
                MessageBox.Show("Plik pomocy nie jest zgodna ze schematem XSD.");
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Errors throw, which ends Validate at the first one; warnings are ignored.
        /// </summary>
        private void WalidacjaXMLEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
                throw new XmlSprawozdanieWierszPomocException(e.Message, e.Exception);
        }

        private const int _wersjaSchematu = 1;
        private const string _tabelaNumer = "Numer";
        private const string _tabelaTresc = "Tresc";
    }
}
