/*
 * XML layout of one shipment: a Guid attribute typed T followed by 23 child elements, all named
 * Atrybut, each an Atrybut<string> with its own Typ, Nazwa and text. Because every child shares
 * one element name, the Order values alone fix which property sits at which position, so
 * reordering or inserting a property changes the XML. XmlSerializer needs the public parameterless
 * constructor to create instances when reading.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.Model
{
    public class Przesylka<T>
    {

        [XmlAttribute("Guid")]
        public T GUID { get; set; }
        /// <summary>
        /// XmlSerializer leaves out a property that is null, so the element sequence can be shorter
        /// than 23.
        /// </summary>
        [XmlElement("Atrybut", Order = 1)]
        public Atrybut<string> symbol { get; set; }
        [XmlElement("Atrybut", Order = 2)]
        public Atrybut<string> kartaUmowy { get; set; }
        [XmlElement("Atrybut", Order = 3)]
        public Atrybut<string> umowa { get; set; }
        [XmlElement("Atrybut", Order = 4)]
        public Atrybut<string> nrNadania { get; set; }
        [XmlElement("Atrybut", Order = 5)]
        public Atrybut<string> uwagi { get; set; }
        [XmlElement("Atrybut", Order = 6)]
        public Atrybut<string> uslugi { get; set; }
        [XmlElement("Atrybut", Order = 7)]
        public Atrybut<string> posteRestante { get; set; }
        [XmlElement("Atrybut", Order = 8)]
        public Atrybut<string> egzBibl { get; set; }
        [XmlElement("Atrybut", Order = 9)]
        public Atrybut<string> dlaOciemn { get; set; }
        [XmlElement("Atrybut", Order = 10)]
        public Atrybut<string> kategoria { get; set; }
        [XmlElement("Atrybut", Order = 11)]
        public Atrybut<string> ilosc { get; set; }
        [XmlElement("Atrybut", Order = 12)]
        public Atrybut<string> masa { get; set; }
        [XmlElement("Atrybut", Order = 13)]
        public Atrybut<string> wersja { get; set; }
        [XmlElement("Atrybut", Order = 14)]
        public Atrybut<string> strefa { get; set; }
        [XmlElement("Atrybut", Order = 15)]
        public Atrybut<string> nazwa { get; set; }
        [XmlElement("Atrybut", Order = 16)]
        public Atrybut<string> nazwaII { get; set; }
        [XmlElement("Atrybut", Order = 17)]
        public Atrybut<string> ulica { get; set; }
        [XmlElement("Atrybut", Order = 18)]
        public Atrybut<string> dom { get; set; }
        [XmlElement("Atrybut", Order = 19)]
        public Atrybut<string> miejscowosc { get; set; }
        [XmlElement("Atrybut", Order = 20)]
        public Atrybut<string> kod { get; set; }
        [XmlElement("Atrybut", Order = 21)]
        public Atrybut<string> kraj { get; set; }
        [XmlElement("Atrybut", Order = 22)]
        public Atrybut<string> iloscPotwOdb { get; set; }
        [XmlElement("Atrybut", Order = 23)]
        public Atrybut<string> wartosc { get; set; }

        #region Konstruktory

        public Przesylka()
        {
        }

        #endregion
       
    }

}
