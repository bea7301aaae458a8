using System.Xml.Schema;
using Model.Administracja.Xml.JednostkaOrganizacyjna;
using Model.Common;

namespace Model.Administracja.Xml
{
	/// <summary>
	/// Klasa z metodami bazowymi importu i eksportu XML jednostki organizacyjnej
	/// </summary>
	public class XmlJednostkaOrganizacyjnaBase : AbstractDomainClass
	{
		/// <summary>
		/// Wersja schematu XML
		/// </summary>
        private const int _wersjaSchematu = 7;

        /// <summary>
        /// Only stores the list; Logger and OuterLogger must be set separately by the caller or by
        /// Eksportuj.
        /// </summary>
        public XmlJednostkaOrganizacyjnaBase(ListaJednostekOrganizacyjnych listaJednostekOrganizacyjnych)
			: base()
		{
			ListaJednostekOrganizacyjnych = listaJednostekOrganizacyjnych;
		}

        #region Publiczne właściwości
        /// <summary>
        /// Shared by import and export, so both sides agree on the version written to and expected
        /// in files.
        /// </summary>
        public static int WersjaSchematu { get { return _wersjaSchematu; } }
		public bool LogEvents { get; protected set; }
		public Logger Logger { get; set; }
		/// <summary>
		/// Flaga uruchomienia Loggera przez klasę obsługuję wywołanie - aby nadmiarowo nie zamykać Loggera
		/// </summary>
		public bool OuterLogger { get; set; }
		#endregion

		#region Lokalne kontenery
		protected ListaJednostekOrganizacyjnych ListaJednostekOrganizacyjnych { get; private set; }
		#endregion
        
		#region Metody
		/// <summary>
		///Sprawdza zgodnośc pliku ze schematem.
		/// </summary>
		/// <param name="dokumentXML">Dokument xml importu jednostki</param>
        protected void SprawdzZgodnoscZeSchematem(XmlJednostkaOrganizacyjnaDokument dokumentXML)
		{
            // The schema is read from embedded resources on every call and added to the document's
            // schema set before validation.
            XmlSchema schemaXsd = XmlSchema.Read(Resources.ResourceManager.GetResource("XML.Administracja.JednostkaOrganizacyjna.xsd"), null);
            dokumentXML.GetDomDocument().Schemas.Add(schemaXsd);

			try
			{
				// The handler throws on the first error-severity event, so validation stops there;
				// warnings are ignored.
				dokumentXML.GetDomDocument().Validate(WalidacjaXMLEventHandler);

				if (LogEvents)
				{
					Logger.LogEvent(LogEventType.success, "Plik jest zgodny ze schematem XSD.");
				}
			}
			catch (XmlJednostkaOrganizacyjnaException )
			{
				// The detailed validator message is dropped and replaced by a generic one; the
				// message text names import even when exporting.
				throw new XmlJednostkaOrganizacyjnaException("Plik niezgodny ze schematem XSD dla importu jednostki organizacyjnej.");
			}
		}

		/// <summary>
		/// Rzuca wyjątek gdy typ eventu wskazuje na błąd walidacji
		/// </summary>
		/// <param name="sender">Nie używany</param>
		/// <param name="e">Argument eventu</param>
		private void WalidacjaXMLEventHandler(object sender, ValidationEventArgs e)
		{
			if (e.Severity == XmlSeverityType.Error)
			{
				// Warnings fall through without action; only errors abort validation.
				throw new XmlJednostkaOrganizacyjnaException(e.Message, e.Exception);
			}
		}
		#endregion
	}
}
