/*
 * Holds one report package in memory: name, description, software version, document bytes, file
 * name, report id and type, and the identity of the reporting unit. GetObjectXml serializes the
 * whole object to XML without a declaration. PobierzXml exposes the stored document bytes as a
 * stream.
 */
using static Model.Common.DomainDialog;
using Velletec.Commons;
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Model.Administracja.Xml;
using Model.Administracja;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Model.Komunikacja
{
    public class PaczkaKomunikacyjnaGus
    {
        private string _typSprawozdania;
        private Guid _sprawozdanieId;
        private object _dysponentId;
        private string _dysponentNazwa;
        private string _dysponentSymbol;
        private string _nazwa;
        public string Nazwa
        {
            get
            {
                return _nazwa;
            }
            set
            {
                _nazwa = value;
            }
        }

        private string _opis;
        public string Opis
        {
            get
            {
                return _opis;
            }
            set
            {
                _opis = value;
            }
        }

        private string _softVersion;
        public string SoftwareVersion
        {
            get
            {
                return _softVersion;
            }
            set
            {
                _softVersion = value;
            }
        }

        private byte[] _dokumentDane;
        public byte[] DokumentDane
        {
            get
            {
                return _dokumentDane;
            }
            set
            {
                _dokumentDane = value;
            }
        }

        /// <summary>
        /// Max liczba znaków
        /// </summary>
        public int NazwaMaxLength
        {
            get
            {
                // Fixed limit. The Nazwa setter does not check it, so callers must.
                return 128;
            }
        }

        /// <summary>
        /// Max liczba znaków
        /// </summary>
        public int OpisMaxLength
        {
            get
            {
                // Fixed limit. The Opis setter does not check it.
                return 256;
            }
        }

        public string NazwaPliku { get; set; }

        public Guid SprawozdanieId
        {
            get
            {
                return _sprawozdanieId;
            }
            set
            {
                _sprawozdanieId = value;
            }
        }

        public object DysponentId
        {
            get
            {
                return _dysponentId;
            }

            set
            {
                _dysponentId = value;
            }
        }

        public string DysponentNazwa
        {
            get
            {
                return _dysponentNazwa;
            }

            set
            {
                _dysponentNazwa = value;
            }
        }

        public string DysponentSymbol
        {
            get
            {
                return _dysponentSymbol;
            }

            set
            {
                _dysponentSymbol = value;
            }
        }

        public string TypSprawozdania { get => _typSprawozdania; set => _typSprawozdania = value; }

        /// <summary>
        /// A public parameterless constructor is required for XmlSerializer to handle this type.
        /// </summary>
        public PaczkaKomunikacyjnaGus() { }

        /// <summary>
        /// Sets the description to "Sprawozdanie " with a trailing space and leaves the document
        /// bytes null. PobierzXml then throws until DokumentDane is set.
        /// </summary>
        public PaczkaKomunikacyjnaGus(string nazwa)
            : this(nazwa, "Sprawozdanie ", null)
        {
        }

        public PaczkaKomunikacyjnaGus(string nazwa, string opis, byte[] dokumentDane)
        {
            this._nazwa = nazwa;
            this._opis = opis;
            this._dokumentDane = dokumentDane;
        }

        public bool KonwertujXmlNaDokumentDane()
        {
            return true;
        }

        public string GetObjectXml()
        {
            // Uses the runtime type, so a derived instance is serialized with its own members.
            // Get-only members such as NazwaMaxLength are skipped by XmlSerializer, and
            // DokumentDane is written as base64 text.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            StringBuilder output = new StringBuilder();
            serializer.Serialize(
                XmlWriter.Create(output, new XmlWriterSettings() { OmitXmlDeclaration = true }), this);
            return output.ToString();
        }

        /// <summary>
        /// Służy do wstrzykiwania wszystkich dokumentów załączonych w paczce SD do załącników raportu paczki wykonawcy
        /// </summary>
        /// <returns></returns>
        public MemoryStream PobierzXml()
        {
            // The MemoryStream wraps the stored array without copying it. Writes through the
            // stream change DokumentDane, and a null array throws ArgumentNullException.
            return new MemoryStream(_dokumentDane);
        }
    }
}
