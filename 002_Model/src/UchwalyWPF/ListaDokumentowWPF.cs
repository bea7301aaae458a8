/*
 * A document list for multi-year financial forecast (WPF) documents and their simulations, built
 * on ListaDokumentow with the WPF document ACL domain. It supplies the WPF-specific creators, a
 * fixed lookup for the average-choice column and feature switches derived from the licence's unit
 * type. Two events let a handler supply values: UaktualnijLataGraniczne raises
 * UstalenieLatGranicznychWPF so a handler fills in the boundary years.
 * UaktualnijDaneRozsztygniecieNadzorcze raises WyborRozstrzygniecia and then writes the chosen
 * decision details into the selected documents.
 */
using System;
using System.Data;
using Model.Common;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;

namespace Model.UchwalyWPF
{
    /// <summary>
    /// Lista dokumentów wieloletniej prognozy finansowej i ich symulacji.
    /// </summary>
    public class ListaDokumentowWPF : ListaDokumentow
    {
        /// <summary>
        /// The same object passed to UaktualnijLataGraniczne carries the handler's years back to
        /// the caller.
        /// </summary>
        public class UstalenieLatGranicznychWPFEventArgs : EventArgs
        {
            public int RokBazowy { get; set; }
            public int OstRokPrognozyDlugu { get; set; }
            public int OstRokLimituWydatkow { get; set; }
        }

        /// <summary>
        /// CzyProjekty goes to the handler, and the handler sets SzczegolyRozstrzygniecia and
        /// Zmienione. Documents are changed only when Zmienione ends up true.
        /// </summary>
        public class WyborRozstrzygnieciaEventArgs : EventArgs
        {
            public bool CzyProjekty { get; set; }
            public string SzczegolyRozstrzygniecia { get; set; }
            public bool Zmienione { get; set; }
        }

        public delegate void UstalenieLatGranicznychWPFEventHandler(object sender, UstalenieLatGranicznychWPFEventArgs e);
        public delegate void WyborRozstrzygnieciaEventHandler(object sender, WyborRozstrzygnieciaEventArgs e);

        public event UstalenieLatGranicznychWPFEventHandler UstalenieLatGranicznychWPF;
        public event WyborRozstrzygnieciaEventHandler WyborRozstrzygniecia;

        private bool _sortOrderAscending = true;

        public ListaDokumentowWPF(SimpleParameterCollection parametry)
            : this(parametry, null)
        {
        }

        public ListaDokumentowWPF(SimpleParameterCollection parametry, string filtr)
            : base(parametry, filtr, DBWrapper.ACL.WPF_Dokument.Domain)
        {
        }

        protected override KoleckcjaKreatorow PodajKreatoryPrzygotujDoWyslania()
        {
            return SubSystemFactory.Concrete.PodajKreatoryDlaPrzygotowaniaWysylkiDokumentow(this);
        }

        protected override Model.Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny[] PodajKreatoryTworzaceDokumenty()
        {
            // Each creator is built with this list as its owner.
            return new Model.Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny[] {
                new Kreatory.WPFNaPodstawieWybranegoWPF(this), new Kreatory.WPFNaPodstawieProjektu(this),
                new Kreatory.WPFNaPodstawieSymulacjiWPF(this), new Kreatory.ProjektWPFNaPodstawieZeszlorocznegoProjektuWPF(this),
                new Kreatory.ProjektWPFNaPodstawieZeszlorocznegoWPF(this), new Kreatory.ProjektWPFNaPodstawieSymulacjiWPF(this),
                new Kreatory.ProjektZmianyWPFNaPodstawieZeszlorocznegoWPF(this), new Kreatory.ZmianaWPFNaPodstawieSymulacjiWPF(this),
                new Kreatory.AutopoprawkaWPFNaPodstawieSymulacjiWPF(this), new Kreatory.SymulacjaWPFNaPodstawieWPF(this),
                new Kreatory.SymulacjaWPFNaPodstawieProjektuWPF(this) };
        }

        public bool SortOrderAscending
        {
            get { return _sortOrderAscending; }
            set { _sortOrderAscending = value; }
        }

        /// <summary>
        /// Opisy wyboru średniej (kolumna pl_WyborSredniejSiedmioletniej listy).
        /// </summary>
        public DataView WyborSredniejSlownik
        {
            get
            {
                // A new table is built on every read, so each call gets its own view. 0 and 1 are
                // the values stored in the list column.
                DataTable slownik = new DataTable("WyborSredniej");
                slownik.Columns.Add("Wartosc", typeof(int));
                slownik.Columns.Add("Opis", typeof(string));
                slownik.Rows.Add(0, "Średnia z trzech lat");
                slownik.Rows.Add(1, "Średnia z siedmiu lat");
                return slownik.DefaultView;
            }
        }

        /// <summary>
        /// Symulacji nie dodaje się ręcznie, tylko kreatorami na podstawie innych dokumentów.
        /// </summary>
        public bool MoznaRecznieDodawac(string kodKategorii)
        {
            // Every category except SymulacjaWPF can be added by hand.
            return kodKategorii != Dokument.KodKategorii.SymulacjaWPF;
        }

        private static Licencja.TypJednostkiEnum TypJednostki
        {
            get { return Licencja.Instance.TypJednostki; }
        }

        public bool CzyDostepnaInformacjaOLiczbiePodpisowXades
        {
            // Signature information is available to JST and RIO units. The next two properties
            // reuse this result, so they change with it.
            get { return TypJednostki == Licencja.TypJednostkiEnum.JST || TypJednostki == Licencja.TypJednostkiEnum.RIO; }
        }

        public bool CzyDostepneInformacjeStaniePrawnymPodpisu
        {
            get { return CzyDostepnaInformacjaOLiczbiePodpisowXades; }
        }

        public bool CzyDostepnaWeryfikacjaPodpisow
        {
            get { return CzyDostepnaInformacjaOLiczbiePodpisowXades; }
        }

        public bool CzyDostepneDodawaniePodpisu
        {
            get { return TypJednostki == Licencja.TypJednostkiEnum.JST; }
        }

        public bool CzyDostepnaZmianaStanuPrawnegoPodpisu
        {
            get { return TypJednostki == Licencja.TypJednostkiEnum.RIO; }
        }

        public bool CzyDostepnaFunkcjonalnoscSprawdzeniuSpojnosciDanych
        {
            // This is the reverse of the other switches: it is available to every unit type except
            // JO and JST.
            get { return TypJednostki != Licencja.TypJednostkiEnum.JO && TypJednostki != Licencja.TypJednostkiEnum.JST; }
        }

        public bool CzyDostepnaFunkcjonalnoscZmianyRozstrzygniecieNadzorczego
        {
            get { return TypJednostki == Licencja.TypJednostkiEnum.RIO; }
        }

        /// <summary>
        /// Pyta o ostatnie lata prognozy długu i limitu wydatków nowego dokumentu.
        /// </summary>
        public void UaktualnijLataGraniczne(UstalenieLatGranicznychWPFEventArgs args)
        {
            // With no handler attached, args keep whatever values the caller put in them.
            if (UstalenieLatGranicznychWPF != null)
                UstalenieLatGranicznychWPF(this, args);
        }

        /// <summary>
        /// Ostatni rok limitu wydatków co najmniej 3 lata po roku bazowym, ostatni rok prognozy nie
        /// wcześniejszy niż ostatni rok limitu.
        /// </summary>
        public bool Weryfikuj_OstRokWPF(int rokBazowy, int ostRokPrognozyDlugu, int ostRokLimituWydatkow)
        {
            // Both rules show an error dialog and stop at the first failure. Equality passes both,
            // so a limit ending exactly three years after the base year, with a forecast ending in
            // that same year, is accepted.
            if (ostRokLimituWydatkow < rokBazowy + 3)
            {
                onDomainDialog("Ostatni rok limitu wydatków musi być co najmniej o 3 lata większy od bazowego", DomainDialog.MessageType.error);
                return false;
            }
            if (ostRokPrognozyDlugu < ostRokLimituWydatkow)
            {
                onDomainDialog("Ostatni rok prognozy nie może być mniejszy od ostatniego roku limitu wydatków", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Kreator wyboru dokumentów, których rozstrzygnięcie nadzorcze zostanie uaktualnione.
        /// </summary>
        public AbstractDomainClass UaktualnijDaneRozsztygniecieNadzorcze(ListaDokumentowWPF lista)
        {
            // Runs the creator built on the given list, which need not be this one, and returns
            // its result.
            return new Kreatory.UaktualnijDaneRozsztygniecieNadzorcze(lista).Wykonaj();
        }

        /// <summary>
        /// Zapisuje podane szczegóły rozstrzygnięcia w wybranych dokumentach.
        /// </summary>
        public void UaktualnijDaneRozsztygniecieNadzorcze(bool czyProjekty, DataRow[] wybraneDokumenty)
        {
            WyborRozstrzygnieciaEventArgs args = new WyborRozstrzygnieciaEventArgs();
            args.CzyProjekty = czyProjekty;
            // With no handler attached, Zmienione stays false and nothing is saved.
            if (WyborRozstrzygniecia != null)
                WyborRozstrzygniecia(this, args);
            if (!args.Zmienione)
                return;
            foreach (Dokument dokument in PodajDokumenty(wybraneDokumenty))
            {
                dokument.NumerRozstrzygniecia = args.SzczegolyRozstrzygniecia;
                // The flag is set before each save, so ZapiszDane runs with NieZapisujZalacznikow
                // on for every selected document.
                dokument.NieZapisujZalacznikow = true;
                dokument.ZapiszDane();
            }
            // The list reloads once, after all documents are saved.
            OdswiezDane();
        }
    }
}
