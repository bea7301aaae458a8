/*
 * Three AbstractDokumentHelper variants adjust how a Dokument behaves on the JST, MF and RIO
 * sides, each overriding only what differs from the base. JST shows signature information but
 * keeps it read-only and hides the RIO send date. MF shows the confirmation, records the JST send
 * date and clears the confirmation. RIO records the JST send date, derives the
 * electronic-signature flag from the signatures found, and sets a default supervision result after
 * processing.
 */
using System;
using System.Collections.Generic;
using DBWrapper;
using Model.Administracja;
using Velletec.DbWrapper.Dane;
using Model.Uchwaly.UserRights;

namespace Model.Uchwaly
{
    #region DokumentHelper

    /// <summary>
    /// Dostęp do informacji koniecznych w odwołaniu na strone do dokumentu,
    /// w wersji dla JST
    /// </summary>
    public class DokumentHelperJST : AbstractDokumentHelper
    {        
        public DokumentHelperJST(Dokument dok)
            : base ( dok )
        {
        }

        public override bool CzyDostepneInformacjeOPodpisieElektronicznym
        {
            get
            {
                return true;
            }
        }

        public override bool CzyEdytowalnaInformacjaOPoprawnosciPodpisu
        {
            get
            {
                return false;
            }
        }

        public override bool CzyWidocznaDataWyslaniaPrzezRIO
        {
            get
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Dostęp do informacji koniecznych w odwołaniu na strone do dokumentu,
    /// w wersji dla MF
    /// </summary>
    public class DokumentHelperMF : AbstractDokumentHelper
    {
        public DokumentHelperMF(Dokument dok)
            : base(dok)
        {
        }

        public override bool CzyWidocznePotwierdzenie
        {
            get
            {
                return true;
            }
        }

        public override void UstawDateWyslaniaJST(System.DateTime dataWyslania)
        {
            dok.DataWyslaniaJST = dataWyslania;
        }

        public override void UstawPotwierdzenie()
        {
            // Confirmation is cleared here, not set.
            dok.Potwierdzony = false;
        }

    }
    /// <summary>
    /// Dostęp do informacji koniecznych w odwołaniu na strone do dokumentu,
    /// w wersji dla RIO
    /// </summary>
    public class DokumentHelperRIO : AbstractDokumentHelper
    {
        public DokumentHelperRIO(Dokument dok)
            : base ( dok )
        {
        }
        #region DokumentHelper Members

        public override bool CzyEdytowalnaInformacjaOPoprawnosciPodpisu
        {
            get
            {
                // Documents whose CzyNadkategoriaWPF is true are always editable; others only
                // while the status lacks the StatusUstwianyPoWysylce attribute.
                if (dok.CzyNadkategoriaWPF)
                {
                    return true;
                }
                return !dok.StatusManager.SprawdzAtrybut("StatusUstwianyPoWysylce");
            }
        }

        public override void UstawDateWyslaniaJST(System.DateTime dataWyslania)
        {
            dok.DataWyslaniaJST = dataWyslania;
        }

        public override void UstawInformacjeOPodpisie(Model.Common.PodpisInfo info , List<PodpisXades> listapodpisow ) 
        {
            // Either a positive Ilosc or any XAdES entry in the list marks the document signed;
            // for example, Ilosc 0 with one list entry still gives true.
            if ( info.Ilosc > 0 || listapodpisow.Count > 0 )
            {
                dok.PodpisaneElektronicznie = true;
            }
            //uelastycznienie systemu podpisów
            else
            {
                dok.PodpisaneElektronicznie = false;
            }
        }

        public override void UstawDomyslneDanePoPrzetworzeniu()
        {
            //nie ustawiac statusu nadzoru dla projektow budzetu
            if(!dok.CzyToProjekt)
            {
                // Looks up the WTrakcieNadzoru entry in the supervisory-decisions dictionary and
                // assigns its ID only when that ID is a Guid.
                object objWynik = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.rozstrzygnieciaNadzorcze, "WTrakcieNadzoru").ID;

                if (objWynik is Guid)
                    dok.WynikNadzoru = objWynik;
            }
        }

        #endregion
    }
    #endregion
}
