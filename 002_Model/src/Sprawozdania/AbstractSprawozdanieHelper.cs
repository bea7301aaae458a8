/*
 * Holds per-report-type switches for a report: each virtual property returns a fixed default
 * (mostly false, some true, an empty string, a label text or null) that a subclass overrides to
 * change behaviour for its report type. The two setter methods are empty hooks that do nothing
 * until overridden. The report given to the constructor is kept in a protected field, and
 * UstawPotwierdzenie is the only member here that changes it.
 */
using System;
using System.Collections.Generic;
using Model.Common;

namespace Model.Sprawozdania
{
    public class AbstractSprawozdanieHelper
    {
        /// <summary>
        /// Shared with subclasses so their overrides can read and change the same report; nothing
        /// checks it for null, so with null UstawPotwierdzenie throws NullReferenceException.
        /// </summary>
        protected Sprawozdanie spr;
        public AbstractSprawozdanieHelper(Sprawozdanie spr)
        {
            this.spr = spr;
        }
        //podział na jst i rio nie musi być zachowany
        public virtual bool CzyUwagiJSTTylkoDoOdczytu { get { return false; } }
        public virtual long OdbiorcyWartoscBitowa { get { return 0; } }

        public virtual bool CzyUwagiRIOTylkoDoOdczytu { get { return false; } }

        public virtual bool CzyDostepneGenerowanieKorektySprawozdania { get { return false; } }

        public virtual bool CzyDostepneKreatory { get { return false; } }

        public virtual bool CzyDostepnyZnacznik { get { return true; } }

        public virtual bool CzyDostepnePotwierdzenie { get { return false; } }

        public virtual bool CzyDostepneJednostkowe { get { return false; } }

        public virtual bool CzyDostepnaDataWyslaniaPrzezRIO
        {
            get { return true; }
        }

        /// <summary>
        /// Default label text for the JST send-date field; a subclass overrides it to show a
        /// different caption.
        /// </summary>
        public virtual string OpisPolaDataWyslaniaPrzezJST
        {
            get { return "Data wysłania przez JST"; }
        }
        
        public virtual bool CzyDostepnyImportDBF
        {
            get { return false; }
        }
        public virtual bool CzyDostepnyImportXML
        {
            get { return false; }
        }

        public virtual bool CzyDostepnyImportXMLDodawanie
        {
            get { return false; }
        }

        public virtual string WartoscDomyslnaZnacznika
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Typed as object and null by default, so callers must handle null before treating it as a
        /// date.
        /// </summary>
        public virtual object PodajDateWyslaniaWedlugSerweraKomunikacyjnego
        {
            get { return null; }
        }

        public virtual bool CzyDostepneInformacjeOPodpisieElektronicznym
        {
            get { return true; }
        }

        public virtual bool CzyDostepnyGusTrans
        {
            get { return false; }
        }

        public virtual bool CzyEdytowalnaInformacjaOPoprawnosciPodpisu
        {
            get { return true; }
        }

        public virtual bool CzyWidocznaInformacjaOPoprawnosciPodpisu
        {
            get { return true; }
        }

        public virtual bool CzyPokazywacZakladkeAgregacje
        {
            get { return false; }
        }


        /// <param name="dataWyslania">Data wysłania sprawozdania</param>
        public virtual void UstawDateWyslaniaJST(DateTime dataWyslania)
        { }
        /// <param name="info">Przechowuje informacje o złożeniu sprawozdania przez RIO</param>
        /// <param name="listapodpisow">Informacje o osobach, które podpisały sprawozdanie i jego załączniki.</param>
        public virtual void UstawInformacjeOPodpisie(PodpisInfo info, List<Model.Administracja.PodpisXades> listapodpisow)
        { }

        /// <summary>
        /// An override that does not call the base version leaves Potwierdzone unset.
        /// </summary>
        public virtual void UstawPotwierdzenie()
        {
            spr.Potwierdzone = true;
        }
    }
}
