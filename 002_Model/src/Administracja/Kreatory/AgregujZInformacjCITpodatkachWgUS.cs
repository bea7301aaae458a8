/*
 * Wizard action that runs the CIT information aggregation on the element it was built for, then
 * returns null so nothing new is opened.
 */
using Model.Common;
using Velletec;
using System.Windows;
using static Model.Common.DomainDialog;

namespace Model.Administracja.Kreatory
{
    public class AgregujZInformacjCITpodatkachWgUS : AbstractKreator
    {
        public AgregujZInformacjCITpodatkachWgUS(
            Element element)
            : base(element) { }

        public override string PodajNazwe() => "Zagreguj Informacje o CIT do danych kontrolnych";

        /// <summary>
        /// The element must be a DanaKontrolna; any other type makes the cast throw
        /// InvalidCastException before any work is done.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((DanaKontrolna)_element).AgregujZInformacjCITpodatkachWgUS();

            return null;
        }
    }
}
