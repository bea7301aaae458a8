/*
 * Holds a Dokument and gives default answers for signature and visibility questions, plus hook
 * methods a subclass can override. The base hooks do nothing, except UstawPotwierdzenie, which
 * marks the held document as confirmed.
 */
using System;
using System.Collections.Generic;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly
{
    public class AbstractDokumentHelper
    {
        /// <summary>
        /// Set once by the constructor; every hook that touches document state works on this
        /// reference.
        /// </summary>
        protected Dokument dok;

        public AbstractDokumentHelper(Dokument dok)
        {
            this.dok = dok;
        }

        public virtual Boolean CzyDostepneInformacjeOPodpisieElektronicznym
        {
            get
            {
                return true;
            }
        }

        public virtual Boolean CzyEdytowalnaInformacjaOPoprawnosciPodpisu
        {
            get
            {
                return false;
            }
        }

        public virtual Boolean CzyWidocznaDataWyslaniaPrzezRIO
        {
            get
            {
                return true;
            }
        }

        public virtual Boolean CzyWidocznePotwierdzenie
        {
            get
            {
                return false;
            }
        }

        public virtual void UstawDateWyslaniaJST(DateTime dataWyslania)
        {
        }

        /// <summary>
        /// This is the only base hook with an effect. An override that does not call it leaves
        /// Potwierdzony unchanged.
        /// </summary>
        public virtual void UstawPotwierdzenie()
        {
            dok.Potwierdzony = true;
        }

        public virtual void UstawInformacjeOPodpisie(PodpisInfo info, List<PodpisXades> listapodpisow)
        {
        }



        public virtual void UstawDomyslneDanePoPrzetworzeniu()
        {
        }
    }
}
