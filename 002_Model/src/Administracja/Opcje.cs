using DBWrapper.ACL;
using Model.Common;

namespace Model.Administracja
{
    public class Opcje : Element
    {
        private AbstractOptions options;

        public AbstractOptions Options
        {
            get { return this.options; }
        }

        /// <summary>
        /// True only when this wraps the very same object as the manager's user options, compared
        /// by reference.
        /// </summary>
        public bool czyUzytkownika
        {
            get
            {
                return options == Manager.OpcjeUzytkownika;
            }
        }

        /// <summary>
        /// Any kind other than system or default options falls back to the current user's options.
        /// </summary>
        public Opcje(RodzajOpcji rodzajOpcji)
        {
            switch (rodzajOpcji)
            {
                case RodzajOpcji.OpcjeSystemowe:
                    this.options = (Manager.OpcjeSystemowe);
                    break;
                case RodzajOpcji.OpcjeDomyslne:
                    this.options = (Manager.OpcjeDomyslne);
                    break;
                default:
                    this.options = Manager.OpcjeUzytkownika;
                    break;
            }
        }

        /// <summary>
        /// Wraps the given user options directly, so czyUzytkownika is true only if it is the
        /// manager's own instance.
        /// </summary>
        public Opcje(UserOptions uo)
        {
            this.options = uo;
        }


        #region od ogol_MetaSlownikOpcji
        
        /// <summary>
        /// Przywraca domyślną wartość dla jednej opcji.
        /// </summary>
        public void PrzywrocDomyslne()
        {
            this.options.ResetToDefault();
        }

        /// <summary>
        /// Zapisuje wartość programową opcji w bazie danych.
        /// </summary>
        public override bool ZapiszDane()
        {
            return this.options.SaveAll();
        }

        /// <summary>
        /// Przywraca ostatnią wartość dla jednej opcji zapisaną w bazie danych.
        /// </summary>
        public void Przywroc()
        {
            this.options.ResetAll();
        }

        /// <summary>
        /// Ekran zamknięty bez zapisu: niezapisane wartości opcji wracają do zapisanych.
        /// </summary>
        public override void OdrzucZmiany()
        {
            Przywroc();
        }

        #endregion
    }
}
