using System;
using System.Collections.Generic;
using Model.Common;
using Model.Administracja;

namespace Model.Sprawozdania
{
    /// <summary> Wlasne właściwości dla Sprawozdań JST </summary>
    public class SprawozdanieHelperJST : AbstractSprawozdanieHelper
    {
        /// <summary> Wlasne właściwości dla Sprawozdań JST </summary>
        public SprawozdanieHelperJST(Sprawozdanie spr) : base(spr)
        {
        }

        public override bool CzyUwagiJSTTylkoDoOdczytu
        {
            get 
            {
                if(this.spr.DokumentFullReadOnly)
                    return true;

                // A status attribute can lock remarks even when the document itself is editable;
                // both checks must stay so either one makes them read-only.
                if (this.spr.StatusManager.SprawdzAtrybut("StatusBlokujeMozliwoscEdycjiUwag"))
                    return true;

                return false; 
            }
        }

        /* nadpisany GET dla Sprawozdań JST - w tym przypadku zawsze wartość 2 */

        public override long OdbiorcyWartoscBitowa
        {
            // The recipient bit for a local unit report is fixed at 2; MF uses 8 and RIO uses 4,
            // so each recipient owns a distinct bit.
            get { return 2; }
        }

        public override bool CzyUwagiRIOTylkoDoOdczytu
        {
            // Audit chamber remarks can never be edited from a local unit report.
            get { return true; }
        }

        public override bool CzyDostepneGenerowanieKorektySprawozdania
        {
            get
            {
                if (this.spr.DokumentFullReadOnly)
                    return false;

                return true;
            }
        }

        public override bool CzyDostepneKreatory
        {

            get
            {
                if (this.spr.DokumentFullReadOnly)
                    return false;

                return true;
            }
        }

        public override bool CzyDostepnyImportDBF
        {
            get
            {
                if (this.spr.DokumentFullReadOnly)
                    return false;

                return true;
            }
        }

        public override bool CzyDostepnyImportXML
        {

            get
            {
                if (this.spr.DokumentFullReadOnly)
                    return false;

                return true;
            }
        }

        public override bool CzyDostepnyImportXMLDodawanie
        {
            get
            {
                if (this.spr.DokumentFullReadOnly)
                    return false;


                //Licencja Jednostki samorządu terytorialnego    
                if (spr.CzySprawozdanieJo && spr.Jednostka != null && spr.Jednostka.ConstID == Common.Licencja.Instance.ConstID)
                    return true;


                //Metoda imporut umożliwienia dodatnia wartości z odpowienich spwrazdań za 2022 - na poziom Gmin

                if (spr.Okres != null && spr.Jednostka != null && (int)spr.Okres.Rok == 2022 && (Guid)spr.Okres.OkresSpr == Administracja.SlownikHelper.GetInstance(this.spr.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "4") && spr.CzySprawozdanieJo && spr.Jednostka.Typ.Kod.ToString() == "ORG")
                {
                    // Adding imported values is allowed here only for a 2022 report of an
                    // organ-type unit, for the period whose okresyMF code is "4", and only when
                    // the report is a Jo report.
                    return true;
                }

                // No other case allows additive XML import, even when the document is editable.
                return false;


            }
        }

        public override string WartoscDomyslnaZnacznika
        {
            get
            {
                return "wersja robocza";
            }
        }

        public override bool CzyDostepnaDataWyslaniaPrzezRIO
        {
            get
            {
                return false;
            }
        }

        public override string OpisPolaDataWyslaniaPrzezJST { get { return "Data wysłania"; } }

        public override bool CzyDostepnyGusTrans
        {
            // GUS transfer follows the report's own send flag rather than any recipient rule.
            get { return spr.CzyWysylkaGus; }
        }

        public override bool CzyEdytowalnaInformacjaOPoprawnosciPodpisu
        {
            get { return false; }
        }

        public override bool CzyWidocznaInformacjaOPoprawnosciPodpisu
        {
            get { return false; }
        }

        public override bool CzyDostepneJednostkowe                                                /*sprawozdania jednostkowe*/
        {
            get { return true; }
        }

        public override bool CzyPokazywacZakladkeAgregacje
        {
            // Throws if Jednostkowe is null because of the cast; the aggregation tab shows only
            // for non-unit reports.
            get { return !(bool)spr.Jednostkowe; }
        }

    }


    /// <summary> Wlasne właściwości dla Sprawozdań MF </summary>
    public class SprawozdanieHelperMF : AbstractSprawozdanieHelper
    {
        /// <summary> Wlasne właściwości dla Sprawozdań MF </summary>
        public SprawozdanieHelperMF(Sprawozdanie spr) : base(spr)
        {
        }

        public override bool CzyUwagiJSTTylkoDoOdczytu
        {
            get
            {
                // Local unit remarks are always read-only in a finance ministry report.
                return true;
            }
        }

        /* nadpisany GET dla Sprawozdań MF - w tym przypadku zawsze wartość 8 */


        public override long OdbiorcyWartoscBitowa
        {
            get { return 8; }
        }

        public override bool CzyUwagiRIOTylkoDoOdczytu
        {
            get
            {
                if (this.spr.DokumentFullReadOnly)
                    return true;

                if (this.spr.StatusManager.SprawdzAtrybut("StatusBlokujeMozliwoscEdycjiUwag"))
                    return true;

                // Ministry remarks stay editable until the document is fully read-only or the
                // status locks remarks.
                return false;
            }
        }

        /* nadpisany GET dla Sprawozdań MF - dla MF nie pojwaia sie znacznik*/

        public override bool CzyDostepnyZnacznik
        {
            get
            {
                return false;
            }
        }


        /* nadpisany GET dla Sprawozdań MF - w przypadku MF wszsytkie sprawozdania powinny wyświetlać informację o potwierdzeniu*/

        public override bool CzyDostepnePotwierdzenie
        {
            get
            {
                return true;
            }
        }

        public override void UstawDateWyslaniaJST(DateTime dataWyslania)
        {
            this.spr.DataWyslaniaJST = dataWyslania;
        }

        // ustawienie potwierdzenia
        public override void UstawPotwierdzenie()
        {
            // Confirmation is always reset to false here, whatever its previous value, so each
            // call leaves the report unconfirmed.
            this.spr.Potwierdzone = false;
        }
    }

    /// <summary> Wlasne właściwości dla Sprawozdań RIO </summary>
    public class SprawozdanieHelperRIO : AbstractSprawozdanieHelper
    {
        /// <summary> Wlasne właściwości dla Sprawozdań RIO </summary>
        public SprawozdanieHelperRIO(Sprawozdanie spr) : base(spr)
        {
        }

        public override bool CzyUwagiJSTTylkoDoOdczytu
        {
            get
            {
                // Local unit remarks are always read-only in an audit chamber report.
                return true;
            }
        }

        /* nadpisany GET dla Sprawozdań RIO - w tym przypadku zawsze wartość 4 */

        public override long OdbiorcyWartoscBitowa
        {
            get { return 4; }
        }

        public override bool CzyUwagiRIOTylkoDoOdczytu
        {
            get
            {
                if (this.spr.DokumentFullReadOnly)
                    return true;

                if (this.spr.StatusManager.SprawdzAtrybut("StatusBlokujeMozliwoscEdycjiUwag"))
                    return true;

                return false;
            }
        }

        public override string WartoscDomyslnaZnacznika
        {
            get
            {
                return "znacznik niezweryfikowany";
            }
        }


        /* GET dla sprawozdań RIO nadający wartość daty zależnej od servera komunikacyjnego */
        public override object PodajDateWyslaniaWedlugSerweraKomunikacyjnego
        {
            get
            {
                // The date returned is the one stored by UstawDateWyslaniaJST, not one read from
                // the server.
                return this.spr.DataWyslaniaJST;
            }
        }

        /* nadpisany GET dla Sprawozdań RIO - możliwość edycji w RIO dopóki sprawozdanie nie zostało wysłane*/

        public override bool CzyEdytowalnaInformacjaOPoprawnosciPodpisu
        {
            get
            {
                // Signature validity stays editable only until a status set after sending is
                // reached.
                return !this.spr.StatusManager.SprawdzAtrybut("StatusUstwianyPoWysylce");
            }
        }

        public override void UstawDateWyslaniaJST(DateTime dataWyslania)
        {
            this.spr.DataWyslaniaJST = dataWyslania;
        }

        // ustawia informacje o podpisie w przypadku RIO
        public override void UstawInformacjeOPodpisie(PodpisInfo info, List<PodpisXades> listapodpisow)
        {
            // Either source of signatures is enough; with none, the flag is cleared, so a repeated
            // call with empty input removes an earlier true.
            if (info.Ilosc > 0 || listapodpisow.Count > 0)
                this.spr.PodpisaneElektronicznie = true;
            else
                this.spr.PodpisaneElektronicznie = false;
        }
    }
}
