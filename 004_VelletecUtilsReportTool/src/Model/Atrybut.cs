/*
 * Generic XML-serializable holder: Typ and Nazwa become XML attributes and wartosc becomes the
 * element text, all typed T.
 */
using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool.Model
{
    public class Atrybut<T>
    {
        [XmlAttribute("Typ")]
        public T typ { get; set; }
        [XmlAttribute("Nazwa")]
        public T nazwa { get; set; }
        [XmlText]
        public T wartosc { get; set; }

        #region Konstruktory

        public Atrybut()
        {
        }

        #endregion
    }
}
