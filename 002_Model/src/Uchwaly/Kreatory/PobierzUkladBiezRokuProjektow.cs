using DBWrapper;
using Model.Common;

namespace Model.Uchwaly.Kreatory
{
    /// <summary>
    /// Copies the attachment layout from this year's drafts, using RokOd itself and not the year
    /// before.
    /// </summary>
    public class PobierzUkladBiezRokuProjektow : AbstractKreator
    {
        private string _skad = "z Projektów";

        public PobierzUkladBiezRokuProjektow(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz układ " + _skad; ;
        }

        public override AbstractDomainClass Wykonaj()
        {
            UkladDokumentowPlanistycznych ukladDoc = (UkladDokumentowPlanistycznych)Element;
            if (ukladDoc.SkopiujUklad("Projekt", ukladDoc.RokOd))
            {
                onDomainDialog("Pobrano układ " + _skad + ".",
                                DomainDialog.MessageType.information);
            }
            else
            {
                onDomainDialog("Wystąpił problem z pobraniem układu " + _skad + ".",
                                DomainDialog.MessageType.warning);
            }
            return _element;
        }
    }
}
