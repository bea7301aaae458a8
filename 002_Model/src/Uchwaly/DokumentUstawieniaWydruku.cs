/*
 * Serializable holder of document print settings: four flags for the WPF part, and for the Przeds
 * part a first and last year plus three flags. It has only automatic properties, with no defaults
 * or checks.
 */
using System;

namespace Model.Uchwaly
{
    [Serializable]
    public class DokumentUstawieniaWydruku
    {
        #region Właściwości

        public bool WPFPokazZmiane { get; set; }
        public bool WPFPokazPoprzednieWykonanie { get; set; }
        public bool WPFPokazPrzewidywaneWykonanie { get; set; }
        public bool WPFUkryjEOP { get; set; }
        public int PrzedsPierwszyRok { get; set; }
        public int PrzedsOstatniRok { get; set; }
        public bool PrzedsPokazZmiane { get; set; }
        public bool PrzedsUkryjRezygnacje { get; set; }
        public bool PrzedsTylkoZmiany { get; set; }
        
        #endregion
    }

}
