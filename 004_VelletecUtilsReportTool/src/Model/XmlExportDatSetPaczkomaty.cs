/*
 * Defines XmlSerializer shapes for a Nadawca root element that holds one Zbior element, which in
 * turn holds a list of Przesylka elements. Each scalar property maps to an XML attribute named by
 * its XmlAttribute string, not by the property name. Renaming a property therefore leaves the
 * document unchanged, but editing an attribute string changes it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool.Model
{
    [XmlRoot(ElementName = "Nadawca")]
    public class Nadawca<T> {
        [XmlAttribute("Struktura")]
        public T struktura { get; set; }
        [XmlAttribute("Nazwa")]
        public T nazwa { get; set; }
        [XmlAttribute("NazwaSkrocona")]
        public T nazwaSkrocona { get; set; }
        [XmlAttribute("Ulica")]
        public T ulica { get; set; }
        [XmlAttribute("Dom")]
        public T dom { get; set; }
        [XmlAttribute("Lokal")]
        public T lokal { get; set; }
        [XmlAttribute("Miejscowosc")]
        public T miejscowosc { get; set; }
        [XmlAttribute("Kod")]
        public T kod { get; set; }
        [XmlAttribute("Guid")]
        public T GUID { get; set; }
        [XmlAttribute("NIP")]
        public T NIP { get; set; }
        [XmlAttribute("Zrodlo")]
        public T zrodlo { get; set; }
        /// <summary>
        /// Zbior is fixed to string whatever T is chosen for Nadawca.
        /// </summary>
        [XmlElement("Zbior")]
        public Zbior<string> zbior { get; set; }
    }

    public class Zbior<T>
    {
        [XmlAttribute("Nazwa")]
        public T nazwa { get; set; }
        [XmlAttribute("DataUtworzenia")]
        public T dataUtworzenia { get; set; }
        [XmlAttribute("Opis")]
        public T opis { get; set; }
        [XmlAttribute("IloscPrzesylek")]
        public T iloscPrzesylek { get; set; }
        [XmlAttribute("Guid")]
        public T GUID { get; set; }
        /// <summary>
        /// Each list item is serialized as a repeated Przesylka element directly inside Zbior, with
        /// no wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "Przesylka")]
        public List<Przesylka<string>> przesylka { get; set; }
    }
}
