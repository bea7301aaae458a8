/*
 * Document header attachment whose delete only sets a DoUsuniecia flag and whose XML export and
 * import do nothing.
 */
namespace Model.UchwalyWPF
{
    public class WPFPrzedsiewzieciaNaglowek : Uchwaly.Zalacznik
    {
        private bool _DoUsuniecia;
        public bool DoUsuniecia
        { get { return _DoUsuniecia; } set { _DoUsuniecia = value; } }

        /// <summary>
        /// Hands the base the document, the document's own ID and a new DBWPFPrzedsiewziecia
        /// object.
        /// </summary>
        public WPFPrzedsiewzieciaNaglowek(Uchwaly.Dokument dokument)
            : base(dokument, dokument.ID, new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecia(), true)
        {
        }

        protected override void UstawTyp()
        {
        }
        

        public override void PobierzXml(System.Xml.XmlWriter xml)
        { 
        }

        public override void WczytajZXml(System.Xml.XmlReader xml)
        { 
        }

        /// <summary>
        /// Clears no data; it only sets DoUsuniecia to true.
        /// </summary>
        public override void KasujDane()
        { DoUsuniecia = true; }

        public bool ZapiszDoBazy() { return base.ZapiszDoBazy(); }
    }
}
