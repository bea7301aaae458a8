using DBWrapper;
using Model.Common;

namespace Model.Uchwaly.Kreatory
{
    /// <summary>
    /// Copies the attachment layout from the previous year's drafts into this layout.
    /// </summary>
    public class PobierzUkladPoprzRokuProjektow : AbstractKreator
    {
        private string _skad = "z poprzedniego roku z Projektów";

        public PobierzUkladPoprzRokuProjektow(Element element)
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
            // The copy uses RokOd - 1, so a layout starting in 2024 pulls from 2023.
            if (ukladDoc.SkopiujUklad("Projekt", ukladDoc.RokOd - 1))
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
