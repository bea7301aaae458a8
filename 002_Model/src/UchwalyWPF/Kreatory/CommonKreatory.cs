/*
 * Holds the wizards for WPF documents, each overriding PodajNazwe for its caption and Wykonaj for
 * its action. Some act directly on the element's detail DataTables. They walk the comma-separated
 * KolumnyWartosci list and copy or sum values between rows picked by template symbol, all inside
 * an onProgressStart/onProgressStop bracket. Others build a ListaDokumentowWPF picker, hook
 * AfterSelected and hand the list out, so the real work runs later in the handler once the user
 * has chosen rows. The document-creating wizards then pass the filled document on through
 * OnObiektWystrzelony and set _element to null.
 */
using System;
using System.Windows.Forms;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using System.Data;
using DBWrapper;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using Model.WPFModule2;
using System.Linq;
using Model.UchwalyWPF;
using Model.UchwalyWPF.Xml;

namespace Model.UchwalyWPF.Kreatory
{
    /// <summary>
    /// Base for wizards that turn the document list into communication packages; a subclass
    /// supplies only PrzygotujPaczke and inherits Wykonaj.
    /// </summary>
    public abstract class AbstractKreatorPrzygotujDoWyslania : AbstractKreator
    {
        protected AbstractKreatorPrzygotujDoWyslania(Model.Common.Lista lista)
            : base(lista)
        {

        }

        public abstract Model.Komunikacja.PaczkaKomunikacyjna[] PrzygotujPaczke();

        public override AbstractDomainClass Wykonaj()
        {
            // The returned packages are discarded and null is returned, so running the wizard
            // yields no domain object to open.
            PrzygotujPaczke();
            return null;
        }
    }

    public class PrzenumerujPrzedsiewziecia : AbstractKreator
    {

        public PrzenumerujPrzedsiewziecia(Model.Common.Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Przenumeruj pozycje przedsięwzięć";
        }

        public override Model.Common.AbstractDomainClass Wykonaj()
        {
            return null;
        }

    }

    public class SumujLacznaKwoteWylaczeniDoPoz511 : AbstractKreator
    {
        public SumujLacznaKwoteWylaczeniDoPoz511(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Sumuj łączną kwotę wyłączeń do poz. 5.1.1";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // The element must be a WPF or the cast throws InvalidCastException; its Dokument
            // supplies the WPF object whose table is edited.
            Model.Uchwaly.Dokument dokument = ((WPF)_element).Dokument;
            WPF wpf = (WPF)dokument.WPF;
            WPFPrzedsiewziecia przedsiewziecia = (WPFPrzedsiewziecia)dokument.WPFPrzedsiewziecia;

            int kolumna = 0;
            // KolumnyWartosci is split on commas; its length is the progress total because
            // onProgressChanged runs once per name, whether the name is skipped or not.
            string[] _kolumnyWartosci = (wpf).KolumnyWartosci.Split(',');
            onProgressStart("Sumowanie danych ...", _kolumnyWartosci.Length);
            try
            {
                // Select filters DetailDataTable by template symbol and [0] takes the first match,
                // so a missing row throws IndexOutOfRangeException before any value is written.
                DataRow a511 = wpf.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='5.1.1'")[0];
                DataRow a5111 = wpf.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='5.1.1.1'")[0];
                DataRow a5112 = wpf.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='5.1.1.2'")[0];
                DataRow a5113 = wpf.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='5.1.1.3'")[0];

                foreach (string nazwa in _kolumnyWartosci)
                {
                    onProgressChanged("Sumowanie danych ...");
                    // Only column names containing Prognoza are summed; the others keep their
                    // values.
                    if (nazwa.IndexOf("Prognoza") == -1) continue;
                    // All four rows come from DetailDataTable, so a name absent from that table is
                    // skipped rather than throwing.
                    if (!a5111.Table.Columns.Contains(nazwa)) continue;
                    if (!a5112.Table.Columns.Contains(nazwa)) continue;
                    if (!a5113.Table.Columns.Contains(nazwa)) continue;
                    // Convert.ToDecimal throws on a DBNull cell, which ends the run with earlier
                    // columns already updated; for example, 100 + 20.5 + 0 stores 120.5.
                    a511[nazwa] = Convert.ToDecimal(a5111[nazwa]) + Convert.ToDecimal(a5112[nazwa]) + Convert.ToDecimal(a5113[nazwa]);
                    kolumna++;
                }
            }
            finally { onProgressStop(); }
            return null;
        }
    }

    /// <summary>
    /// Copies limit values from rows 1.a and 1.b of the WPFPrzedsiewziecia table into WPF rows
    /// 10.1.1 and 10.1.2, one forecast column per year.
    /// </summary>
    public class PobierzWydatkiNaPrzedsiewziecia : AbstractKreator
    {
        public PobierzWydatkiNaPrzedsiewziecia(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz wydatki na przedsięwzięcia";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Model.Uchwaly.Dokument dokument = ((WPF)_element).Dokument;
            // Runs ahead of the read of dokument.WPFPrzedsiewziecia below; keep this order when
            // editing.
            dokument.ZaladujZalacznik("PrzedsiewzieciaWPF");
            WPF wpf = (WPF)dokument.WPF;
            WPFPrzedsiewziecia przedsiewziecia = (WPFPrzedsiewziecia)dokument.WPFPrzedsiewziecia;

            int kolumna = 0;
            string[] _kolumnyWartosci = (wpf).KolumnyWartosci.Split(',');
            onProgressStart("Kopiowanie danych ...", _kolumnyWartosci.Length);
            try
            {
                DataRow _10_1_1 = wpf.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='10.1.1'")[0];
                DataRow _1_a = przedsiewziecia.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.a'")[0];
                foreach (string nazwa in _kolumnyWartosci)
                {
                    onProgressChanged("Kopiowanie danych ...");
                    if (nazwa.IndexOf("Prognoza") == -1) continue;
                    // kolumna counts the columns copied so far, so the n-th copied forecast column
                    // takes the limit column for year RokBudzetowy + n: with RokBudzetowy R, the
                    // first uses R and the second R + 1.
                    string nazwaKolumnyPrzedsiewziecia = przedsiewziecia.NazwaKolumnyLimit(dokument.RokBudzetowy + kolumna);
                    // When the limit column is missing, kolumna does not advance, so the next
                    // forecast column asks for the same year again.
                    if (!_1_a.Table.Columns.Contains(nazwaKolumnyPrzedsiewziecia)) continue;
                    // The cell value is assigned as it is, with no conversion, so a DBNull limit
                    // stays DBNull.
                    _10_1_1[nazwa] = _1_a[nazwaKolumnyPrzedsiewziecia];
                    kolumna++;
                }
                // Reset so the second pass, from row 1.b to row 10.1.2, again starts at
                // RokBudzetowy.
                kolumna = 0;
                _10_1_1 = wpf.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='10.1.2'")[0];
                _1_a = przedsiewziecia.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.b'")[0];
                foreach (string nazwa in _kolumnyWartosci)
                {
                    onProgressChanged("Kopiowanie danych ...");
                    if (nazwa.IndexOf("Prognoza") == -1) continue;
                    string nazwaKolumnyPrzedsiewziecia = przedsiewziecia.NazwaKolumnyLimit(dokument.RokBudzetowy + kolumna);
                    if (!_1_a.Table.Columns.Contains(nazwaKolumnyPrzedsiewziecia)) continue;
                    _10_1_1[nazwa] = _1_a[nazwaKolumnyPrzedsiewziecia];
                    kolumna++;
                }
            }
            finally { onProgressStop(); }
            return null;
        }
    }

    /// <summary>
    /// Opens a multi-select list of documents of the chosen type from the list's year; once rows
    /// are chosen, it has the list run UaktualnijDaneRozsztygniecieNadzorcze on them.
    /// </summary>
    public class UaktualnijDaneRozsztygniecieNadzorcze : AbstractKreator
    {

        /// <summary>
        /// Set in Wykonaj and read in the AfterSelected handler, so Wykonaj must run before the
        /// list fires its event.
        /// </summary>
        private bool _czyProjekty;

        public UaktualnijDaneRozsztygniecieNadzorcze(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "UaktualnijDaneRozsztygniecieNadzorcze opis";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Without a typ parameter on the source list, nothing is opened and null is returned.
            if (!_lista.parameters.Contains("typ")) return null;
            Guid cel = ((Guid)_lista.parameters["typ"].Value);
            SlownikHelper slownik = SlownikHelper.Instance;
            // True when the dictionary entry for cel has Kod Projekt or ProjektWPF; the entry is
            // looked up a second time only when the first test fails.
            _czyProjekty = slownik
                 .PodajPozycjeSlownika(cel)
                 .Kod.ToString() == "Projekt" || slownik.PodajPozycjeSlownika(cel)
                .Kod.ToString() == "ProjektWPF";

            // The year of StanSlownikaNaDzien becomes the filter text, for example " pl_Rok =N  "
            // for year N, which restricts the new list to documents of that year.
            int filtrRok = _lista.StanSlownikaNaDzien.Year;
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("typ", cel);
            Model.UchwalyWPF.ListaDokumentowWPF listaDokumentow = new Model.UchwalyWPF.ListaDokumentowWPF(parameters, string.Format(" pl_Rok ={0}  ", filtrRok))
            {
                RodzajListy = RodzajListy.wyborWielokrotny,
                Title = "Wybierz dokumenty, które mają zostać uaktualnione"

            };
            listaDokumentow.AfterSelected += new EventHandler(listaDokumentow_AfterSelected);
            // The picker is returned to the caller as the result of Wykonaj instead of being
            // raised through OnObiektWystrzelony.
            return listaDokumentow;
        }

        private void listaDokumentow_AfterSelected(object sender, EventArgs e)
        {
            Model.UchwalyWPF.ListaDokumentowWPF lista = (Model.UchwalyWPF.ListaDokumentowWPF)sender;
            // ErrorList is emptied first, so entries from any earlier run are gone before the
            // update.
            ErrorList.Clear();
            // Unhooked at once, so a later AfterSelected on the same list does not repeat the
            // update.
            lista.AfterSelected -= new EventHandler(listaDokumentow_AfterSelected);
            DataRow[] wybranieDokumenty = (DataRow[])lista.ChosenRows;

            // The flag set in Wykonaj and all chosen rows go to the list, which performs the
            // update.
            lista.UaktualnijDaneRozsztygniecieNadzorcze(_czyProjekty, wybranieDokumenty);

        }
    }

    public class PrzygotujDoWyslaniaWszystkieDokumenty : AbstractKreatorPrzygotujDoWyslania
    {

        public PrzygotujDoWyslaniaWszystkieDokumenty(Model.Common.Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Dla wszystkich JST";
        }

        public override Model.Komunikacja.PaczkaKomunikacyjna[] PrzygotujPaczke()
        {
            // The list must be a ListaDokumentowWPF or the cast throws; true is passed here, where
            // the caption reads Dla wszystkich JST.
            return ((Model.UchwalyWPF.ListaDokumentowWPF)_lista).Wyslij(true);
        }
    }

    public class PrzygotujDoWyslaniaZaznaczoneDokumenty : AbstractKreatorPrzygotujDoWyslania
    {

        public PrzygotujDoWyslaniaZaznaczoneDokumenty(Model.Common.Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Dla zaznaczonych JST";
        }

        public override Model.Komunikacja.PaczkaKomunikacyjna[] PrzygotujPaczke()
        {
            // Passes false here against true in the all-JST wizard; that argument is the only
            // difference between the two.
            return ((Model.UchwalyWPF.ListaDokumentowWPF)_lista).Wyslij(false);
        }
    }

    /// <summary>
    /// Creates an Autopoprawka WPF document from a WPF simulation chosen by the user.
    /// </summary>
    public class AutopoprawkaWPFNaPodstawieSymulacjiWPF : KreatorTworzacyDokumentWPF
    {

        public AutopoprawkaWPFNaPodstawieSymulacjiWPF(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Autopoprawka WPF na podstawie symulacji WPF";
        }

        public override Model.Common.AbstractDomainClass Wykonaj()
        {
            // When the licence lacks simulation analyses and the document's base year is at or
            // past the year in the condition, a warning is shown and no list is opened.
            if (Licencja.Instance.CzyDostepneAnalizySymulacjiWPF == false &&
                ((Dokument) _element).RokBudzetowy >= 2022)
            {
                onDomainDialog("Od roku bazowego 2022 możliwość tworzenia 'Symulacji WPF' została tymczasowo wstrzymana.", Model.Common.DomainDialog.MessageType.warning);
                return null;
            }

            SimpleParameterCollection parameters = new SimpleParameterCollection();

            // The picker lists documents of category SWPF with the same base year as the document
            // being built.
            parameters.Add("kategoria", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "SWPF").ID);
            parameters.Add("rok", ((Dokument)_element).RokBudzetowy);

            Model.UchwalyWPF.ListaDokumentowWPF lista = new Model.UchwalyWPF.ListaDokumentowWPF(parameters);
            lista.RodzajListy = RodzajListy.wybor;
            lista.Title = "Wybierz symulacje, na podstawie której ma powstać dokument 'Autopoprawka WPF'";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            // The list is handed out through OnObiektWystrzelony and null is returned; the
            // document is filled later in lista_AfterSelected.
            this.OnObiektWystrzelony(lista);
            return null;
        }

        private void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            // A null ChosenRows ends the handler and leaves the document unchanged.
            if (((Lista)sender).ChosenRows == null) return;
            /*---------------------------------*/
            Model.Uchwaly.Dokument dokumentWybrany = new Model.Uchwaly.Dokument((Guid)((DataRow[])((Lista)sender).ChosenRows)[0][NameFactory.uch_Plan.ID]);
            
            // The source is built from the first chosen row's uch_Plan.ID; a source with critical
            // errors stops the handler here, before any data is copied.
            if (CzyDokumentZrodlowyPosiadaBledyKrytyczne(dokumentWybrany))
                return;
            
            this.PrzeniesDaneZDokumentu(dokumentWybrany, (Dokument)_element);

            // UstalLataGraniczne receives the picker as well as the target and runs only after the
            // copy.
            UstalLataGraniczne(sender, (Dokument)_element);
            WyswietlDodatkoweWskazowki(dokumentWybrany);

            //---- Reintegracja z systemem ----------
            this.OnObiektWystrzelony(_element);
            // Clearing _element after handing the document out leaves the wizard holding no
            // document.
            this._element = null;
            //---------------------------------------
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "AutopoprawkaWPF").ID;
        }
    }

    /// <summary>
    /// Creates a WPF document from the data of one or more chosen WPF documents with the same base
    /// year.
    /// </summary>
    public class WPFNaPodstawieWybranegoWPF : Model.Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny
    {

        public WPFNaPodstawieWybranegoWPF(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "WPF na podstawie wybranego WPF";
        }

        public override AbstractDomainClass Wykonaj()
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            // Filters by typ WPF rather than by kategoria, and by the document's base year.
            parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF").ID);
            parameters.Add("rok", ((Dokument)_element).RokBudzetowy);

            Model.UchwalyWPF.ListaDokumentowWPF lista = new Model.UchwalyWPF.ListaDokumentowWPF(parameters);
            lista.RodzajListy = RodzajListy.wybor;
            lista.Title = "Wybierz dokument, na podstawie której ma powstać dokument 'WPF'";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            this.OnObiektWystrzelony(lista);
            return null;
        }

        private void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            if (((Lista)sender).ChosenRows == null) return;
            //---------------------------------
            this.PrzeniesDaneZDokumentow((DataRow[])((Lista)sender).ChosenRows, (Dokument)_element);
            ((Dokument)_element).DataWejscia = DateTime.Today;

            //---- Reintegracja z systemem ----------
            this.OnObiektWystrzelony(_element);
            // The document goes out carrying data from every chosen row and today's DataWejscia,
            // and then _element is released.
            this._element = null;
            //---------------------------------------
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "WPF").ID;
        }
    }
}
